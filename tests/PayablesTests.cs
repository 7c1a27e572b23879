/*
 * Tests for the payables jobs: paying suppliers, matching their statements, importing files,
 * keying sundry invoices and returns, and the buying screens. The constructor sets up two
 * suppliers on branch 1. SUPA has an email address and owes 115, now due, and 50 due in 40 days.
 * SUPB has no email address and owes 230, now due. Amounts owed are stored as negatives, and
 * balances match the invoices. Tests drive forms through private handlers and fields via
 * TestDatabase, call services directly, and check the outcome with SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>The payables jobs: payment runs, statement matching, imports, sundry invoices and the buying screens.</summary>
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
			TestDatabase.Execute("INSERT INTO PayableAccount (Oid, DefaultNonStockGeneralLedgerAccount) VALUES (1001, 83), (1002, 83)");
			AddInvoice(1001, "INV-A1", DateTime.Today.AddDays(-5), 115m);
			AddInvoice(1001, "INV-A2", DateTime.Today.AddDays(40), 50m);
			AddInvoice(1002, "INV-B1", DateTime.Today.AddDays(-2), 230m);
		}

		/// <summary>
		/// The invoice is dated 20 days back, with type 10, and stored as the negative of the
		/// amount, fully unallocated. MAX(Oid) right after the insert gives the new row's Oid.
		/// </summary>
		private static int AddInvoice(int account, string reference, DateTime due, decimal amount)
		{
			TestDatabase.Execute("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, DueDate, Reference, Amount, UnallocatedAmount)"
				+ " VALUES (@Account, 10, @Date, @Due, @Reference, @Amount, @Amount)", "@Account", account, "@Date", DateTime.Today.AddDays(-20), "@Due", due, "@Reference", reference, "@Amount", -amount);
			return Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM AccountTransaction"));
		}

		/// <summary>
		/// Sets the due-by date to today and runs the account search, which fills
		/// AccountListMaster.
		/// </summary>
		private static PayableManagePaymentsForm SearchPayments()
		{
			PayableManagePaymentsForm form = new PayableManagePaymentsForm();
			form.Show();
			TestDatabase.Field<DateEdit>(form, "dateEdit_Due").DateTimeValue = DateTime.Today;
			TestDatabase.Call(form, "button_SearchAccounts_Click_1", null, EventArgs.Empty);
			return form;
		}

		[Fact]
		public void SearchListsAccountsDueByTheDateAndTheTotal()
		{
			// Only amounts due by today are listed: SUPA shows -115, since INV-A2 is not yet due,
			// and the total is -115 + -230 = -345.
			PayableManagePaymentsForm form = SearchPayments();
			List<AccountSummaryDR.AccountToPay> accounts = TestDatabase.Field<List<AccountSummaryDR.AccountToPay>>(form, "AccountListMaster");
			Assert.Equal(new[] { "SUPA", "SUPB" }, accounts.ConvertAll(x => x.Code).ToArray());
			Assert.Equal(-115m, accounts[0].AmountDue);
			Assert.Equal(-345m, TestDatabase.Field<MoneyEdit>(form, "moneyEdit_Total").DecimalValue);
			form.Close();
		}

		[Fact]
		public void PayListedAccountsPostsOneCashBookTransactionAllocatesAndMakesRemittances()
		{
			// Each account is approved for exactly its amount due, which creating the payment
			// requires, as a later test shows.
			TestDatabase.Execute("UPDATE Account SET ApprovedPaymentAmount = -115 WHERE Oid = 1001");
			TestDatabase.Execute("UPDATE Account SET ApprovedPaymentAmount = -230 WHERE Oid = 1002");
			PayableManagePaymentsForm form = SearchPayments();
			List<AccountSummaryDR.AccountToPay> accounts = TestDatabase.Field<List<AccountSummaryDR.AccountToPay>>(form, "AccountListMaster");
			// The steps run in a fixed order. The cash book transaction is saved, then posted by
			// its Oid. Remittances go out, approvals are reset, and the payments are allocated
			// using the posting result.
			DataSet saved = (DataSet)TestDatabase.Call(form, "CreateCashBookTransaction", accounts);
			DataSet posted = (DataSet)TestDatabase.Call(form, "PostCashBookTransaction", new CashBookStatementTransactionDR(saved).Oid);
			TestDatabase.Execute("UPDATE CommunicationManager SET OutboundCommunicationType = 2");
			// A local SMTP sink stands in as the mail server on its port. SUPA's remittance is
			// emailed and must mention INV-A1.
			using (MailServer sink = MailServer.Smtp())
			{
				TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @Port", "@Port", sink.Port);
				TestDatabase.Call(form, "CreateAndTransportRemittances", accounts);
				Assert.Contains("INV-A1", sink.Received());
			}
			TestDatabase.Call(form, "ResetApprovalDetails", accounts);
			TestDatabase.Call(form, "AllocatePaymentTransactionsBasedOnPostingResult", accounts, posted);
			form.Close();

			// One cash book line for -345 with two analysis lines, one per supplier, each creating
			// an account transaction. The general ledger nets to zero. INV-A1 is cleared while
			// INV-A2 keeps -50. SUPA's balance goes -165 + 115 = -50, SUPB's month closes at 0,
			// and SUPA's approval is back to 0.
			Assert.Equal(-345m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Amount FROM CashBookStatementTransaction")));
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM CashBookStatementTransactionAnalysis WHERE CreatedAccountTransaction IS NOT NULL")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SUM(Amount) FROM GeneralLedgerTransaction")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Reference = 'INV-A1'")));
			Assert.Equal(-50m, Convert.ToDecimal(TestDatabase.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Reference = 'INV-A2'")));
			Assert.Equal(-50m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Balance FROM Account WHERE Oid = 1001")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT ClosingBalance FROM AccountMonth WHERE Account = 1002 ORDER BY MonthEndingDate DESC")));
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT ApprovedPaymentAmount FROM Account WHERE Oid = 1001")));
			// Two remittance communications are recorded with a staff member, one per supplier.
			// SUPB's has no email address but is counted too, and none is left without a transport
			// time.
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM Communication WHERE BodyNotes LIKE '%INV-%' AND EnteredByStaff IS NOT NULL")));
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM Communication WHERE TransportDateTime IS NULL")));
		}

		private static string WriteCsv(params string[] lines)
		{
			string path = Path.Combine(Path.GetTempPath(), "payables-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllLines(path, lines);
			return path;
		}

		[Fact]
		public void ViewTransactionsAndPreviewThePaymentsDueAndRemittanceReports()
		{
			PayableManagePaymentsForm form = SearchPayments();
			// The view lists two rows, and its grid must have columns set up.
			TestDatabase.Call(form, "viewTransactions");
			Form view = Application.OpenForms.Cast<Form>().First(x => x is PayableManagePaymentsViewTransactionsForm);
			Assert.Equal(2, TestDatabase.Field<DataGridViewBase>(view, "dataGridViewBase1").Rows.Count);
			Assert.NotEqual(0, TestDatabase.Field<DataGridViewBase>(view, "dataGridViewBase1").Columns.Count);
			List<AccountSummaryDR.AccountToPay> accounts = TestDatabase.Field<List<AccountSummaryDR.AccountToPay>>(form, "AccountListMaster");
			Report.AccountPaymentsDueReport due = new Report.AccountPaymentsDueReport();
			// The due report takes the same account list and shows SUPB and the -345.00 total.
			due.Init(accounts);
			due.CreateDocument();
			Assert.Contains("SUPB", due.DocumentText);
			Assert.Contains("-345.00", due.DocumentText);
			Report.AccountRemittanceReport remittance = new Report.AccountRemittanceReport();
			// The remittance for SUPA is built from that account's due transactions, so INV-A2,
			// not yet due, is left out.
			remittance.Init(1001, DateTime.Today, accounts[0].DataSet.Tables["AccountTransactionDue"], false, "");
			remittance.CreateDocument();
			Assert.Contains("INV-A1", remittance.DocumentText);
			Assert.DoesNotContain("INV-A2", remittance.DocumentText);
			form.Close();
		}

		[Fact]
		public void EditThePayableAccountSavesItsPaymentDetails()
		{
			PayableAccountEdit edit = new PayableAccountEdit();
			edit.DataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetPayableAccountDataSet(true, 1002);
			edit.Show();
			new AccountDR(edit.DataSet).DirectCreditBankReference = "NEW-REF";
			// On success AcceptAndClose disposes the form. If it fails, the status strip text
			// becomes the assertion message.
			TestDatabase.Call(edit, "AcceptAndClose");
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			Assert.Equal("NEW-REF", TestDatabase.Scalar("SELECT DirectCreditBankReference FROM Account WHERE Oid = 1002"));
		}

		[Fact]
		public void UnapproveTheHighlightedAccount()
		{
			TestDatabase.Execute("UPDATE Account SET ApprovedPaymentAmount = -115 WHERE Oid = 1001");
			PayableManagePaymentsForm form = SearchPayments();
			// The handler clears the approved amount of the highlighted account, here SUPA.
			TestDatabase.Call(form, "button_UnapproveHighlighted_Click", null, EventArgs.Empty);
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT ApprovedPaymentAmount FROM Account WHERE Oid = 1001")));
			form.Close();
		}

		[Fact]
		public void PaymentIsRefusedUnlessEveryAccountIsApprovedForItsAmountDue()
		{
			TestDatabase.Execute("UPDATE Account SET ApprovedPaymentAmount = -100 WHERE Oid = 1001");
			PayableManagePaymentsForm form = SearchPayments();
			List<AccountSummaryDR.AccountToPay> accounts = TestDatabase.Field<List<AccountSummaryDR.AccountToPay>>(form, "AccountListMaster");
			// TestDatabase.Call works through reflection, so the refusal arrives wrapped in
			// TargetInvocationException. The inner message names SUPA's -100.00 against -115.00,
			// and also SUPB, which was never approved. No cash book transaction is written.
			Exception error = Assert.Throws<System.Reflection.TargetInvocationException>(() => TestDatabase.Call(form, "CreateCashBookTransaction", accounts)).InnerException;
			Assert.Contains("Account SUPA Approved amount -100.00 To Pay Amount -115.00", error.Message);
			Assert.Contains("Account SUPB", error.Message);
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM CashBookStatementTransaction")));
			form.Close();
		}

		[Fact]
		public void DisputedAmountsAreLeftOutOfTheAmountDue()
		{
			// The amount due leaves out disputed amounts: -230 less -30 disputed is -200.
			TestDatabase.Execute("UPDATE AccountTransaction SET DisputedAmount = -30 WHERE Reference = 'INV-B1'");
			DataSet summary = ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountSummaryDataSet(1002, DateTime.Today);
			Assert.Equal(-200m, AccountSummaryDR.GetTransactionUnallocatedAmountLessDisputedAmount(summary));
		}

		[Fact]
		public void AllocationPaysTheOldestDueFirstAndLeavesTheRestUnallocated()
		{
			// INV-B0 (-100, due 9 days ago) is older than INV-B1 (-230, due 2 days ago). A payment
			// of 150 is made, and the list passes the newer invoice first.
			int older = AddInvoice(1002, "INV-B0", DateTime.Today.AddDays(-9), 100m);
			TestDatabase.Execute("INSERT INTO AccountTransaction (Account, TransactionDate, Reference, Amount, UnallocatedAmount) VALUES (1002, @Date, 'PAY', 150, 150)", "@Date", DateTime.Today);
			int payment = Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM AccountTransaction"));
			int newer = Convert.ToInt32(TestDatabase.Scalar("SELECT Oid FROM AccountTransaction WHERE Reference = 'INV-B1'"));
			ClientApplicationManager.Instance.Factory.GetAccountService().AllocateTransactions(payment, new System.Collections.ArrayList { newer, older }, true, false, true);
			// Allocation still clears the older invoice first (-100 + 100 = 0). The remaining 50
			// leaves INV-B1 at -230 + 50 = -180, giving two allocation rows.
			Assert.Equal(0m, Convert.ToDecimal(TestDatabase.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Oid = @Oid", "@Oid", older)));
			Assert.Equal(-180m, Convert.ToDecimal(TestDatabase.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Oid = @Oid", "@Oid", newer)));
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM AccountTransactionAllocation WHERE FromAccountTransaction = @Oid", "@Oid", payment)));
			// Calling it again with an empty list and the second flag false throws.
			Assert.Throws<Exception>(() => ClientApplicationManager.Instance.Factory.GetAccountService().AllocateTransactions(payment, new System.Collections.ArrayList(), false, false, true));
		}

		[Fact]
		public void ImportAStatementAndMatchItsLinesWithinTheTolerance()
		{
			PayableAutoAllocateSupplierTransactionsForm form = new PayableAutoAllocateSupplierTransactionsForm();
			form.Show();
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 1001;
			// Statement dates are written as dd/MM/yyyy in the invariant culture, whatever the
			// machine's culture.
			string day = DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
			// INV-A1 at -115.03 is 0.03 off our -115 and is expected to match within the
			// tolerance. INV-A9 has no counterpart. Both lines are loaded.
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = WriteCsv("OurReference,YourReference,TransactionDate,Amount",
				"INV-A1,P1," + day + ",-115.03", "INV-A9,P9," + day + ",-999");
			TestDatabase.Call(form, "button_Import_Click", null, EventArgs.Empty);
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM AccountOtherPartyTransaction WHERE Account = 1001")));
			TestDatabase.Call(form, "button_AutoApprove_Click", null, EventArgs.Empty);
			// Auto approve links the INV-A1 line to our invoice, leaves INV-A9 unlinked, and the
			// grid marks INV-A1 as matched with Y.
			Assert.Equal(TestDatabase.Scalar("SELECT Oid FROM AccountTransaction WHERE Reference = 'INV-A1'"),
				TestDatabase.Scalar("SELECT AccountTransaction FROM AccountOtherPartyTransaction WHERE OurReference = 'INV-A1'"));
			Assert.IsType<DBNull>(TestDatabase.Scalar("SELECT AccountTransaction FROM AccountOtherPartyTransaction WHERE OurReference = 'INV-A9'"));
			DataTable shown = (DataTable)TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_OtherPartyTransactions").DataSource;
			Assert.Equal("Y", shown.Select("OurReference = 'INV-A1'")[0]["Matched"]);
			form.Close();
		}

		[Fact]
		public void AStatementLineWithAnImpossibleDateOrAmountIsListedAsAnError()
		{
			DataTable table = new DataTable();
			foreach (string column in new[] { "OurReference", "YourReference", "TransactionDate", "Amount" })
				table.Columns.Add(column);
			table.Rows.Add("INV-A1", "P1", "31/13/2026", "-1");
			table.Rows.Add("INV-A2", "P2", DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), "abc");
			DataSet errors = (DataSet)TestDatabase.Call(new PayableAutoAllocateSupplierTransactionsForm(), "CheckTableIsValid", table);
			Assert.True(LLErrorDR.DataSetContainsErrors(errors));
			Assert.Contains(errors.Tables["LLErrorLine"].Rows.Cast<DataRow>(), x => x["Message"].ToString().StartsWith("Line 3 Amount  abc is not a Number"));
		}

		[Fact]
		public void DoubleClickAStatementLineOpensInvoiceApprovalForItsPurchaseOrder()
		{
			// The statement line's YourReference, P7, matches purchase order P7. Double-clicking
			// it opens invoice approval.
			TestDatabase.Execute("INSERT INTO PurchaseOrder (Oid, PurchaseOrderNo, PayableAccount, Branch) VALUES (7, 'P7', 1001, 1)");
			TestDatabase.Execute("INSERT INTO AccountOtherPartyTransaction (Account, OurReference, YourReference, TransactionDate, Amount) VALUES (1001, 'SINV-9', 'P7', @Date, -40)", "@Date", DateTime.Today);
			PayableAutoAllocateSupplierTransactionsForm form = new PayableAutoAllocateSupplierTransactionsForm();
			form.Show();
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 1001;
			TestDatabase.Call(form, "LoadDataGrids");
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_OtherPartyTransactions");
			grid.CurrentCell = grid.Rows[0].Cells[0];
			TestDatabase.Call(form, "dataGridViewBase_OtherPartyTransactions_DoubleClick", null, EventArgs.Empty);
			Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is PayableApproveSupplierInvoiceEdit);
			form.Close();
		}

		[Fact]
		public void AStatementLineWithDeliveryNotesNotYetInvoicedIsInvoicedThenMatched()
		{
			// The delivery note for order P1 is received but not invoiced: 2 × 50 = 100, plus 15
			// tax, is 115, which equals the statement line's -115.
			TestDatabase.Execute("INSERT INTO PurchaseOrder (Oid, PurchaseOrderNo, PayableAccount, Branch) VALUES (1, 'P1', 1002, 1)");
			TestDatabase.Execute("INSERT INTO DeliveryNote (Oid, PurchaseOrder, Branch, DeliveryDate) VALUES (1, 1, 1, @Date)", "@Date", DateTime.Today);
			TestDatabase.Execute("INSERT INTO DeliveryNoteLine (DeliveryNote, Description, Quantity, Price, Tax, ExcludingTaxAmount, TaxAmount, IncludingTaxAmount) VALUES (1, 'Widgets', 2, 50, 1, 100, 15, 115)");
			TestDatabase.Execute("INSERT INTO AccountOtherPartyTransaction (Oid, Account, OurReference, YourReference, TransactionDate, Amount) VALUES (1, 1002, 'SINV-7', 'P1', @Date, -115)", "@Date", DateTime.Today);
			AccountService accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			// Matching returns 0 while no invoice exists. Creating the payable invoice, with a
			// 0.05 tolerance, then returns a nonzero result.
			Assert.Equal(0, accountService.MatchOtherPartyTransaction(0.05m, 1));
			Assert.NotEqual(0, ClientApplicationManager.Instance.Factory.GetPayableService().CreatePayableInvoiceForAccountOtherPartyTransaction(0.05m, 1));
			// The second match returns the Oid of the matched transaction: the new invoice at
			// -115, which is also linked to the delivery note.
			int matched = accountService.MatchOtherPartyTransaction(0.05m, 1);
			Assert.Equal(-115m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Amount FROM AccountTransaction WHERE Oid = @Oid", "@Oid", matched)));
			Assert.IsNotType<DBNull>(TestDatabase.Scalar("SELECT PayableInvoice FROM DeliveryNote WHERE Oid = 1"));
		}

		[Fact]
		public void StatementLinesInErrorAreListedAndNotLoaded()
		{
			// 31/02 does not exist, and abc is not a number; the 01/01/2000 line is counted as an
			// error too. All three lines are listed and none is loaded.
			DataTable table = HelperImport.LoadTableFromCSV(WriteCsv("OurReference,YourReference,TransactionDate,Amount", "A,B,31/02/2026,-1", "A,B,01/01/2000,-1",
				"A,B," + DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",abc"), "table");
			DataSet errors = ClientApplicationManager.Instance.Factory.GetAccountService().LoadAccountOtherPartyTransactions(1001, true, new DateTime(2026, 12, 31), table);
			Assert.Equal(3, errors.Tables["LLErrorLine"].Rows.Count);
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM AccountOtherPartyTransaction")));
		}

		[Fact]
		public void LoadContractsPerSupplierListsBadRowsAndDeleteAllEmptiesThem()
		{
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description) VALUES (1, 'BOLT', 'Bolt'), (2, 'NUT', 'Nut')");
			PayableContractLoadFileForm form = new PayableContractLoadFileForm();
			form.Show();
			// The supplier code is matched regardless of case, since supb loads. NOSUCH is listed
			// in the form's list box, and the other two rows are saved. HandleAccept returns
			// false.
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = WriteCsv("SupplierCode,StockCode,Price,DiscountPercent,MinimumOrderQuantity", "SUPA,BOLT,1.50,10,100", "supb,NUT,0.20,,", "NOSUCH,NUT,1,,");
			Assert.False(form.HandleAccept());
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableContract")));
			Assert.Contains("Supplier code [NOSUCH] not found", TestDatabase.Field<BaseListBox>(form, "baseListBox1").GetContents());
			form.Close();
			DataSet errors = ClientApplicationManager.Instance.Factory.GetPayableService().LoadPayableContractForPayableAccount(1001, true,
				HelperImport.LoadTableFromCSV(WriteCsv("SupplierCode,StockCode,Price", "SUPA,BOLT,2", "SUPA,SCREW,1", "SUPA,NUT,cheap"), "table"));
			Assert.Equal(2, errors.Tables["LLErrorLine"].Rows.Count);
			Assert.Contains("stock code [SCREW] not found", errors.Tables["LLErrorLine"].Rows[0]["Message"].ToString());
			Assert.Equal(2m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Price FROM PayableContract WHERE PayableAccount = 1001")));
			ClientApplicationManager.Instance.Factory.GetPayableService().DeleteAllPayableContractForAllPayableAccounts();
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableContract")));
		}

		[Fact]
		public void DeliveryNoteAnalysisListsTheLinesReceivedInThePeriod()
		{
			TestDatabase.Execute("INSERT INTO PurchaseOrder (Oid, PurchaseOrderNo, PayableAccount, Branch) VALUES (1, 'P1', 1002, 1)");
			TestDatabase.Execute("INSERT INTO DeliveryNote (Oid, PurchaseOrder, Branch, DeliveryDate, Reference) VALUES (1, 1, 1, @Date, 'DN1')", "@Date", DateTime.Today);
			// Only the line received with a positive quantity, Widgets, is expected in the report;
			// the negative Returned line is not.
			TestDatabase.Execute("INSERT INTO DeliveryNoteLine (DeliveryNote, Description, Quantity, Price, ExcludingTaxAmount) VALUES (1, 'Widgets', 2, 50, 100), (1, 'Returned', -1, 50, -50)");
			Report.PayableDeliveryNoteAnalysis report = new Report.PayableDeliveryNoteAnalysis { StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today, flow_Inwards = true, PayableAccountOid = 1002 };
			report.Init();
			report.CreateDocument();
			Assert.Contains("Widgets", report.DocumentText);
			Assert.DoesNotContain("Returned", report.DocumentText);
			// Created Packing Slips alone keeps an invoiced note that has the supplier's number.
			TestDatabase.Execute("UPDATE DeliveryNote SET SupplierDeliveryNote = 'SD1', PayableInvoice = 1");
			PayableDeliveryNoteAnalysisEdit form = new PayableDeliveryNoteAnalysisEdit();
			form.Show();
			TestDatabase.Field<SwitchEdit>(form, "switchEdit_CreatedPackingSlips").Checked = true;
			// HandleAccept returns false, and an empty status strip shows the form had no error.
			// The preview must still show the invoiced note's Widgets line.
			Assert.False(form.HandleAccept());
			Assert.True(string.IsNullOrEmpty(form.StatusStripText), form.StatusStripText);
			Assert.Contains("Widgets", TestDatabase.TakePreview(form));
			form.Close();
		}

		[Fact]
		public void ImportBankAccountsCreatesAndLinksTheDirectCreditAccount()
		{
			// SUPB has no direct credit account, so the import creates one. The number is split
			// into its parts, and the account stored is 7654321.
			TestDatabase.Execute("UPDATE Account SET DirectCreditBankAccount = NULL WHERE Oid = 1002");
			PayableImportBankAccountForm form = new PayableImportBankAccountForm();
			form.Show();
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = WriteCsv("AccountCode,BankAccountNo,AccountReference", "SUPB,12-3456-7654321-00,INV PAY", "SUPA,12-3456-1111111-00,X");
			Assert.False(form.HandleAccept());
			Assert.Equal("7654321", TestDatabase.Scalar("SELECT B.AccountNumber FROM Account A INNER JOIN BankAccount B ON B.Oid = A.DirectCreditBankAccount WHERE A.Oid = 1002"));
			Assert.Equal("INV PAY", TestDatabase.Scalar("SELECT DirectCreditBankReference FROM Account WHERE Oid = 1002"));
			// The count of two is SUPA's existing bank account plus SUPB's new one, so SUPA's line
			// adds none.
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM BankAccount")));
			form.Close();
		}

		[Fact]
		public void BankAccountNumbersAreSplitIntoBankBranchAccountAndSuffix()
		{
			BankAccountDR bankAccountDR = new BankAccountDR(BankAccountDR.ConstructDataSet());
			// The four parts are separated by spaces, and the suffix 12 is stored as 012. A number
			// with too few parts, such as 12-34, throws.
			bankAccountDR.Parse("01 0123 0012345 12");
			Assert.Equal("012", bankAccountDR.Suffix);
			Assert.Throws<Exception>(() => bankAccountDR.Parse("12-34"));
		}

		[Fact]
		public void KeyASundryInvoiceWithGLCodedLinesAndSaveIt()
		{
			PayableInvoiceNewSundryInvoice form = new PayableInvoiceNewSundryInvoice();
			form.Show();
			PayableAccountLookUp supplier = TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1");
			supplier.IntValue = 1001;
			// The leave handler fills branch 1, tax 1 and general ledger account 83 from the
			// supplier's defaults.
			TestDatabase.Call(form, "payableAccountLookUp1_Leave", null, EventArgs.Empty);
			Assert.Equal(1, TestDatabase.Field<BranchLookUp>(form, "branchLookUp1").IntValue);
			Assert.Equal(1, TestDatabase.Field<TaxLookUp>(form, "taxLookUp1").IntValue);
			Assert.Equal(83, TestDatabase.Field<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1").IntValue);
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_IncludingTaxAmount").DecimalValue = 230.02m;
			foreach (string description in new[] { "Cleaning", "Mistake", "Repairs" })
			{
				TestDatabase.Field<QuantityEdit>(form, "quantityEdit1").DecimalValue = 1;
				TestDatabase.Field<GeneralTextEdit>(form, "generalTextEdit_Line").Text = description;
				TestDatabase.Field<PriceEdit>(form, "priceEdit1").DecimalValue = 100;
				TestDatabase.Call(form, "button_AddLine_Click", null, EventArgs.Empty);
			}
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1");
			// Row 1 is the second line, Mistake. Deleting it leaves two lines of 100, and the
			// variance is the 230.02 total less what those two lines come to, 0.02.
			grid.CurrentCell = grid.Rows[1].Cells[1];
			TestDatabase.Call(form, "button_DeleteLine_Click", null, EventArgs.Empty);
			Assert.Equal(0.02m, TestDatabase.Field<MoneyEdit>(form, "moneyEdit_Variance").DecimalValue);
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_OurRef").Text = "CLEAN";
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_YourRef").Text = "S-100";
			// HandleAccept returns false, and the grid is empty afterwards. The invoice is saved
			// as -230.02, due on the 20th of next month (month start, plus one month, plus 19
			// days), and 0.02 is kept as rounding.
			Assert.False(form.HandleAccept());
			Assert.Equal(-230.02m, Convert.ToDecimal(TestDatabase.Scalar("SELECT Amount FROM AccountTransaction WHERE Reference = 'S-100'")));
			Assert.Equal(HelperDate.GetMonthBeginDate(DateTime.Today).AddMonths(1).AddDays(19), Convert.ToDateTime(TestDatabase.Scalar("SELECT DueDate FROM AccountTransaction WHERE Reference = 'S-100'")));
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableInvoiceLine WHERE GeneralLedgerAccount = 83 AND Branch = 1")));
			Assert.Equal(0.02m, Convert.ToDecimal(TestDatabase.Scalar("SELECT RoundingAmount FROM PayableInvoice")));
			Assert.Equal(0, grid.Rows.Count);
			form.Close();
		}

		[Fact]
		public void SundryInvoiceOutsideTheRoundingToleranceIsRefused()
		{
			PayableInvoiceNewSundryInvoice form = new PayableInvoiceNewSundryInvoice();
			form.Show();
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 1001;
			TestDatabase.Call(form, "payableAccountLookUp1_Leave", null, EventArgs.Empty);
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_OurRef").Text = "X";
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_YourRef").Text = "Y";
			// A total of 10 with no lines misses by far more than the 0.05 tolerance, so nothing
			// is saved.
			TestDatabase.Field<MoneyEdit>(form, "moneyEdit_IncludingTaxAmount").DecimalValue = 10m;
			Assert.False(form.HandleAccept());
			Assert.StartsWith("Supplier invoice total is not within +/- 0.05", form.StatusStripText);
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableInvoice")));
			// The close is marked as requested by the program before the form is closed.
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		private static void AddStock()
		{
			// BOLT has 3 on hand, should order 20 and 5 on order, with 12 sold this month, stored
			// as -12. NUT has 50 on hand and should order 0. Both are bought from SUPA.
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, FullDescription, StandardCostPrice, PreferredPayableAccount) VALUES (1, 'BOLT', 'Bolt', 'Bolt 10mm', 2, 1001), (2, 'NUT', 'Nut', 'Nut 10mm', 1, 1001)");
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch, OnHand, ShouldOrderQuantity, OnOrderQuantity) VALUES (1, 1, 1, 3, 20, 5), (2, 2, 1, 50, 0, 0)");
			TestDatabase.Execute("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, SoldQuantity) VALUES (1, @Month, -12)", "@Month", HelperDate.GetMonthEndDate(DateTime.Today).Date);
		}

		[Fact]
		public void ReviewShouldOrderTicksItemsAndOpensANewPurchaseOrder()
		{
			AddStock();
			PayableReviewShouldOrderForm form = new PayableReviewShouldOrderForm();
			form.Show();
			TestDatabase.Field<BranchLookUp>(form, "branchLookUp1").IntValue = 1;
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 1001;
			TestDatabase.Call(form, "button_LoadStock_Click", null, EventArgs.Empty);
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1");
			DataTable rows = (DataTable)grid.DataSource;
			// Only BOLT is listed, with a should-order quantity, and this month's -12 sold shows
			// as 12 in the last three months' sales.
			Assert.Equal(1, rows.Rows.Count);
			Assert.Equal(12m, rows.Rows[0]["Last3MonthSales"]);
			grid.CurrentCell = grid.Rows[0].Cells[0];
			// Double-clicking ticks Required. Accepting opens a purchase order for SUPA with
			// BOLT's should-order quantity of 20.
			TestDatabase.Call(form, "dataGridViewBase1_DoubleClick", null, EventArgs.Empty);
			Assert.Equal(true, rows.Rows[0]["Required"]);
			Assert.True(form.HandleAccept());
			PurchaseOrderEdit edit = Application.OpenForms.OfType<PurchaseOrderEdit>().Last();
			Assert.Equal(1001, new PurchaseOrderDR(edit.DataSet).PayableAccount);
			Assert.Equal(20m, new PurchaseOrderLineDR(edit.DataSet.Tables["PurchaseOrderLine"].Rows[0]).Quantity);
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
			form.Close();
		}

		[Fact]
		public void ExtractTheSalesTrendForecastAndCoverOfTheSuppliersItems()
		{
			AddStock();
			// Setting the stock policy to Buy and the stock month end puts BOLT in the extract.
			TestDatabase.Execute("UPDATE Stock SET StockPolicy = @Buy", "@Buy", (int)enumStockPolicy.Buy);
			TestDatabase.Execute("UPDATE StockManager SET MonthEndingDate = @Date", "@Date", HelperDate.GetMonthEndDate(DateTime.Today));
			// An invoice dated a month back sells 6 BOLT.
			TestDatabase.Execute("INSERT INTO AccountTransaction (Oid, Account, TransactionDate, Amount) VALUES (5000, 1001, @Date, 10)", "@Date", DateTime.Today.AddMonths(-1));
			TestDatabase.Execute("INSERT INTO ReceivableInvoice (Oid, Branch, AccountTransaction) VALUES (1, 1, 5000)");
			TestDatabase.Execute("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Quantity) VALUES (1, 1, 6)");
			PayableReviewShouldOrderForm form = new PayableReviewShouldOrderForm();
			form.Show();
			TestDatabase.Field<BranchLookUp>(form, "branchLookUp1").IntValue = 1;
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 1001;
			string path = Path.Combine(Path.GetTempPath(), "payables-" + Guid.NewGuid().ToString("N") + ".csv");
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = path;
			TestDatabase.Call(form, "button_CreateExtract_Click", null, EventArgs.Empty);
			Assert.StartsWith("Saved Should Order extract", form.StatusStripText);
			DataTable extract = HelperImport.LoadTableFromCSV(path, "table");
			Assert.Equal("BOLT", extract.Rows[0]["Stock"]);
			// The 6 is summed over both end columns at each side, so the check holds whichever end
			// of the month columns last month lands in.
			Assert.Equal(6m, Convert.ToDecimal(extract.Rows[0]["Sales12"]) + Convert.ToDecimal(extract.Rows[0]["Sales11"]) + Convert.ToDecimal(extract.Rows[0]["Sales2"]) + Convert.ToDecimal(extract.Rows[0]["Sales1"]));
			form.Close();
		}

		[Fact]
		public void OneOffReturnSavesANegativeOrderAndItsGoodsReturnNote()
		{
			AddStock();
			PayableOneOffReturnGoodsEdit form = new PayableOneOffReturnGoodsEdit();
			form.Show();
			TestDatabase.Field<BranchLookUp>(form, "branchLookUp1").IntValue = 1;
			TestDatabase.Field<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = 1001;
			// BOLT is added twice, NUT once, 4 of each. Deleting the third row leaves 4 BOLT at
			// cost 2 and 4 NUT at cost 1: -12 excluding tax, shown as -13.80 including.
			foreach (int stock in new[] { 1, 2, 1 })
			{
				TestDatabase.Field<StockLookUp>(form, "stockLookUp1").IntValue = stock;
				TestDatabase.Call(form, "stockLookUp1_Leave", null, EventArgs.Empty);
				TestDatabase.Field<QuantityEdit>(form, "quantityEdit_LineQuantity").DecimalValue = 4;
				TestDatabase.Call(form, "button_AddReturn_Click", null, EventArgs.Empty);
			}
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1");
			grid.CurrentCell = grid.Rows[2].Cells[0];
			TestDatabase.Call(form, "button_Delete_Click", null, EventArgs.Empty);
			Assert.Equal(-13.80m, TestDatabase.Field<MoneyEdit>(form, "moneyEdit_Including").DecimalValue);
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_SupplierGRA").Text = "GRA1";
			TestDatabase.Field<GeneralTextEdit>(form, "generalTextEdit_SupplierGoodsReturnedNotes").Text = "Damaged";
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_SupplierGoodsReturnMethodNotes").Text = "COURIER";
			TestDatabase.Call(form, "AcceptAndClose");
			Assert.True(form.IsDisposed, form.StatusStripText);
			// The return is saved as a purchase order of -8 in total and a delivery note marked
			// CREDIT REQUEST, whose lines come to -12 excluding tax.
			Assert.Equal(-8m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SUM(Quantity) FROM PurchaseOrderLine")));
			Assert.Equal("CREDIT REQUEST", TestDatabase.Scalar("SELECT SupplierDeliveryNote FROM DeliveryNote"));
			Assert.Equal(-12m, Convert.ToDecimal(TestDatabase.Scalar("SELECT SUM(ExcludingTaxAmount) FROM DeliveryNoteLine")));
		}

		[Fact]
		public void PackSizesAreTheSuppliersOptions()
		{
			DataSet stock = new DataSet();
			DataTable table = stock.Tables.Add("PayableStock");
			table.Columns.Add("PayableAccount", typeof(int));
			table.Columns.Add("SupplierPackSizeOptions", typeof(string));
			table.Rows.Add(1001, "1 10 100");
			table.Rows.Add(1002, "6");
			Payable.PayablePackSizeComboBox combo = new Payable.PayablePackSizeComboBox();
			// Only account 1001's options are used, split on spaces into 1, 10 and 100; Clear
			// removes them all.
			combo.InitItemsFromStock(stock, 1001);
			Assert.Equal(new object[] { "1", "10", "100" }, combo.Items.Cast<object>().ToArray());
			combo.Clear();
			Assert.Empty(combo.Items);
		}
	}
}
