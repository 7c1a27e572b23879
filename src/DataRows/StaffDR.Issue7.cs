using System;
using System.Data;

namespace Veldazo
{
	public partial class StaffDR
	{
		public int Branch { get { return GetInt("Branch"); } }
	}
}
