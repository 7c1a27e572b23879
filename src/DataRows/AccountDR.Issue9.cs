using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountDR
	{
		public decimal BalanceCurrent { get { return GetDecimal("BalanceCurrent"); } }
		public bool DirectDebitStatementBalance { get { return GetBool("DirectDebitStatementBalance"); } }
		public decimal DirectDebitStatementBalanceDiscount { get { return GetDecimal("DirectDebitStatementBalanceDiscount"); } }
		public DateTime StatementNextDate { get { return GetDateTime("StatementNextDate"); } }
		public int StatementTransactionCountSinceLastStatement { get { return GetInt("StatementTransactionCountSinceLastStatement"); } }
	}
}
