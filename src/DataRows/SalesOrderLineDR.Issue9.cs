using System.Data;

namespace Veldazo
{
	public partial class SalesOrderLineDR
	{
		public int OverrideSalesGeneralLedgerAccount { get { return GetInt("OverrideSalesGeneralLedgerAccount"); } set { SetValue("OverrideSalesGeneralLedgerAccount", value); } }
	}
}
