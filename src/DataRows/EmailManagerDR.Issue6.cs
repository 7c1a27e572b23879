using System;
using System.Data;

namespace Veldazo
{
	public partial class EmailManagerDR
	{
		public string DefaultEmailAddress { get { return GetString("DefaultEmailAddress"); } set { SetValue("DefaultEmailAddress", value); } }
	}
}
