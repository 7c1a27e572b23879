using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The AccountSummary row of an account's summary DataSet (AccountService.GetAccountSummaryDataSet), whose
	/// AccountTransactionDue table holds the transactions still unallocated and due by the chosen date.
	/// </summary>
	public partial class AccountSummaryDR : VeldazoDR
	{
		public const string TableName = "AccountSummary";

		public AccountSummaryDR(DataRow row) : base(row) { }
		public AccountSummaryDR(DataSet dataSet) : base(dataSet, TableName) { }

		public decimal UnallocatedAmount { get { return GetDecimal("UnallocatedAmount"); } }
		public decimal DisputedAmount { get { return GetDecimal("DisputedAmount"); } }

		/// <summary>What is due to be paid: the unallocated amount of the due transactions less what is disputed.</summary>
		public static decimal GetTransactionUnallocatedAmountLessDisputedAmount(DataSet accountSummaryDataSet)
		{
			AccountSummaryDR accountSummaryDR = new AccountSummaryDR(accountSummaryDataSet);
			return accountSummaryDR.UnallocatedAmount - accountSummaryDR.DisputedAmount;
		}

		/// <summary>One account of a payment run, as the payments grid shows it.</summary>
		public class AccountToPay
		{
			public DataSet DataSet { get; private set; }
			public AccountDR AccountDR { get; private set; }
			public AccountTypeDR AccountTypeDR { get; private set; }
			public EntityDR EntityDR { get; private set; }
			public decimal AmountDue { get; private set; }
			public string AccountTypeCode { get { return AccountTypeDR.Code; } }
			public string EntityCode { get { return EntityDR.Code; } }
			public string Code { get { return AccountDR.Code; } }
			public string Description { get { return EntityDR.Description; } }

			public void SetDetails(DataSet accountSummaryDataSet, AccountDR accountDR, AccountTypeDR accountTypeDR, EntityDR entityDR)
			{
				DataSet = accountSummaryDataSet;
				AccountDR = accountDR;
				AccountTypeDR = accountTypeDR;
				EntityDR = entityDR;
				AmountDue = GetTransactionUnallocatedAmountLessDisputedAmount(accountSummaryDataSet);
			}
		}
	}
}
