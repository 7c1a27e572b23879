/*
 * Payment is zero, so a default or unset field reads as Payment.
 */
namespace Veldazo
{
	public enum enumCashBookStatementTransactionBankTransactionType
	{
		Deposit = 1,
		Payment = 0,
	}
}
