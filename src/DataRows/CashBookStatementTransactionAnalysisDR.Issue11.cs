namespace Veldazo
{
	public partial class CashBookStatementTransactionAnalysisDR
	{
		public int GeneralLedgerAccount { get { return GetInt("GeneralLedgerAccount"); } set { SetValue("GeneralLedgerAccount", value); } }
		public bool Posted { get { return GetBool("Posted"); } }
	}
}
