using System;
using System.Data;

namespace Veldazo
{
	public partial class BinLocationDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
	}
}
