using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>The payables jobs (G1-G29): payment runs, statement matching, imports, sundry invoices and the buying screens.</summary>
	public class PayablesTests
	{
		public PayablesTests()
		{
			TestDatabase.Start();
			// Two suppliers owed money: SUPA (emailed remittances) 115 due and 50 not yet due, SUPB (printed) 230 due.
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description, EmailAddress) VALUES (1001, 'SUPA', 'Supplier A Ltd', 'a@supplier.test'), (1002, 'SUPB', 'Supplier B Ltd', NULL)");
			TestDatabase.Execute("INSERT INTO BankAccount (Oid, Entity, AccountName, BankNumber, BranchNumber, AccountNumber, Suffix) VALUES (1001, 1001, 'Supplier A Ltd', '12', '3456', '1234567', '001')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Currency, Branch, DirectCreditBankAccount, DirectCreditBankReference, Balance)"
				+ " VALUES (1001, 'SUPA', 'Supplier A', 1001, 20, 1, 1, 1001, 'OUR-A', -165), (1002, 'SUPB', 'Supplier B', 1002, 20, 1, 1, 1001, 'OUR-B', -230)");
			TestDatabase.Execute("INSERT INTO PayableAccount (Oid, DefaultNonStockGeneralLedgerAccount) VALUES (1001, 3), (1002, 3)");
			AddInvoice(1001, "INV-A1", DateTime.Today.AddDays(-5), 115m);
			AddInvoice(1001, "INV-A2", DateTime.Today.AddDays(40), 50m);
			AddInvoice(1002, "INV-B1", DateTime.Today.AddDays(-2), 230m);
		}

		private static int AddInvoice(int account, string reference, DateTime due, decimal amount)
		{
			TestDatabase.Execute("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, Amount, UnallocatedAmount)"
				+ " VALUES (@Account, 10, @Date, @Due, @Reference, @Amount, @Amount)", "@Account", account, "@Date", DateTime.Today.AddDays(-20), "@Due", due, "@Reference", reference, "@Amount", -amount);
			return Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM AccountTransaction"));
		}

		private static PayableManagePaymentsForm SearchPayments()
		{
			PayableManagePaymentsForm form = new PayableManagePaymentsForm();
			form.Show();
			TestDatabase.Field<DateEdit>(form, "dateEdit_Due").DateTimeValue = DateTime.Today;
			TestDatabase.Call(form, "button_SearchAccounts_Click_1", null, EventArgs.Empty);
			return form;
		}

		[Fact]
		public void G1_SearchListsAccountsDueByTheDateAndTheTotal()
		{
			PayableManagePaymentsForm form = SearchPayments();
			List<AccountSummaryDR.AccountToPay> accounts = TestDatabase.Field<List<AccountSummaryDR.AccountToPay>>(form, "AccountListMaster");
			Assert.Equal(new[] { "SUPA", "SUPB" }, accounts.ConvertAll(x => x.Code).ToArray());
			Assert.Equal(-115m, accounts[0].AmountDue);
			Assert.Equal(-345m, TestDatabase.Field<MoneyEdit>(form, "moneyEdit_Total").DecimalValue);
			form.Close();
		}

		[Fact]
		public void G8_PayListedAccountsPostsOneCashBookTransactionAllocatesAndMakesRemittances()
		{
			TestDatabase.Execute("UPDATE Account SET ApprovedPaymentAmount = -115 WHERE Oid = 1001");
			TestDatabase.Execute("UPDATE Account SET ApprovedPaymentAmount = -230 WHERE Oid = 1002");
			PayableManagePaymentsForm form = SearchPayments();
			List<AccountSummaryDR.AccountToPay> accounts = TestDatabase.Field<List<AccountSummaryDR.AccountToPay>>(form, "AccountListMaster");
			DataSet saved = (DataSet)TestDatabase.Call(form, "CreateCashBookTransaction", accounts);
			DataSet posted = (DataSet)TestDatabase.Call(form, "PostCashBookTransaction", new CashBookStatementTransactionDR(saved).Oid);
			TestDatabase.Call(form, "CreateAndTransportRemittances", accounts);
			TestDatabase.Call(form, "ResetApprovalDetails", accounts);
			TestDatabase.Call(form, "AllocatePaymentTransactionsBasedOnPostingResult", accounts, posted);
			form.Close();

			Assert.Equal(-345m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Amount FROM CashBookStatementTransaction")));
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM CashBookStatementTransactionAnalysis WHERE CreatedAccountTransaction IS NOT NULL")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SUM(Amount) FROM GeneralLedgerTransaction")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Reference = 'INV-A1'")));
			Assert.Equal(-50m, Convert.ToDecimal(TestDatabase.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Reference = 'INV-A2'")));
			Assert.Equal(-50m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Balance FROM Account WHERE Oid = 1001")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT ClosingBalance FROM AccountMonth WHERE Account = 1002 ORDER BY MonthEndingDate DESC")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT ApprovedPaymentAmount FROM Account WHERE Oid = 1001")));
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM Communication WHERE Body LIKE '%INV-%'")));
		}
	}
}
