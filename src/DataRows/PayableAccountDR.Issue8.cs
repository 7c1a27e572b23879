using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableAccountDR
	{
		public int DefaultNonStockGeneralLedgerAccount { get { return GetInt("DefaultNonStockGeneralLedgerAccount"); } set { SetValue("DefaultNonStockGeneralLedgerAccount", value); } }
	}
}
