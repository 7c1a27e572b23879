using System;
using System.Data;

namespace Veldazo
{
	public partial class CommunicationDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
