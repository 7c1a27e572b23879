using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountOtherPartyTransactionDR
	{
		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public string OurReference { get { return GetString("OurReference"); } set { SetValue("OurReference", value); } }
		public string YourReference { get { return GetString("YourReference"); } set { SetValue("YourReference", value); } }
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } set { SetValue("TransactionDate", value); } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public int AccountTransaction { get { return GetInt("AccountTransaction"); } set { SetValue("AccountTransaction", value); } }
	}
}
