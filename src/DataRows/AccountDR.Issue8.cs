using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountDR
	{
		public int AccountType { get { return GetInt("AccountType"); } set { SetValue("AccountType", value); } }
		public decimal ApprovedPaymentAmount { get { return GetDecimal("ApprovedPaymentAmount"); } set { SetValue("ApprovedPaymentAmount", value); } }
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int DirectCreditBankAccount { get { return GetInt("DirectCreditBankAccount"); } set { SetValue("DirectCreditBankAccount", value); } }
		public string DirectCreditBankReference { get { return GetString("DirectCreditBankReference"); } set { SetValue("DirectCreditBankReference", value); } }
		public string RemittanceAdviceNotes { get { return GetString("RemittanceAdviceNotes"); } set { SetValue("RemittanceAdviceNotes", value); } }
	}
}
