using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountTransactionDR
	{
		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } set { SetValue("TransactionDate", value); } }
		public DateTime DueDate { get { return GetDateTime("DueDate"); } set { SetValue("DueDate", value); } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public decimal UnallocatedAmount { get { return GetDecimal("UnallocatedAmount"); } set { SetValue("UnallocatedAmount", value); } }
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
	}
}
