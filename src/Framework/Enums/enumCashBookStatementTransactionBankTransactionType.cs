namespace Veldazo
{
	public enum enumCashBookStatementTransactionBankTransactionType
	{
		Payment,
	}
}
