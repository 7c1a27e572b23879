/*
 * Tests the receivables screens, services and reports against a seeded database by driving the
 * forms directly. Each test gets a fresh class instance, so the constructor's seed of two
 * accounts, two stock items and two invoices runs before every test. A test then adds its own
 * rows, sets form controls, reached by field name through TestDatabase, and invokes the form's
 * handlers. Results are read back from grid rows, status text, report previews, captured SMTP mail
 * or direct SQL. Dates are all relative to last month's end, so the expected values hold whatever
 * day the tests run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veldazo.Report;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>Receivable invoices, overdue management, statements, analysis reports, inter-company charging.</summary>
	public class ReceivablesTests
	{
		/// <summary>
		/// End of the previous calendar month, taken from today. The seed dates, the statement
		/// period and the expected due dates are all offset from it.
		/// </summary>
		private readonly DateTime lastMonthEnd = HelperDate.GetMonthEndDate(DateTime.Today.AddMonths(-1));

		/// <summary>
		/// xUnit constructs the class once per test, so this seed is laid down before every test.
		/// The receivables month end is set to lastMonthEnd first, then accounts, stock and
		/// invoices are added in dependency order. ACME's balance of 300 exceeds its credit limit
		/// of 200 and its debt sits in Month3. BETA's 50 is all in MonthThis.
		/// </summary>
		public ReceivablesTests()
		{
			TestDatabase.Start();
			TestDatabase.Execute("UPDATE ReceivableManager SET MonthEndingDate = @Date", "@Date", lastMonthEnd);
			// AddInvoice's rows refer to these account and stock Oids, so accounts and stock have
			// to exist before the invoices.
			AddAccount(10, "ACME", 300, 0, 100);
			AddAccount(11, "BETA", 50, 50, 0);
			AddStock(10, "BOLT", 1);
			AddStock(11, "NUT", 2);
			// INV-100 is 2 × 50 = 100 excluding tax, plus 15 tax, giving 115. INV-101 is 5 × 10 =
			// 50, plus 7.5 tax, giving 57.5.
			AddInvoice(100, 10, "INV-100", "PO1", 115, 15, 10, 2, 50, 30, lastMonthEnd.AddDays(-5));
			AddInvoice(101, 11, "INV-101", "PO2", 57.5m, 7.5m, 11, 5, 10, 6, lastMonthEnd.AddDays(-3));
		}

		/// <summary>
		/// Writes three rows that share one Oid: the entity, the account (its own main entity,
		/// credit limit 200, next statement due at last month's end) and the receivable account,
		/// which is set to deliver invoices immediately.
		/// </summary>
		private static void AddAccount(int oid, string code, decimal balance, decimal monthThis, decimal month3)
		{
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description, Staff) VALUES (@Oid, @Code, @Code, 1)", "@Oid", oid, "@Code", code);
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Branch, Balance, MonthThis, Month3, CreditLimit, StatementNextDate) " +
				"VALUES (@Oid, @Code, 'Ltd', @Oid, 900, 1, @Balance, @MonthThis, @Month3, 200, @Next)", "@Oid", oid, "@Code", code, "@Balance", balance, "@MonthThis", monthThis,
				"@Month3", month3, "@Next", HelperDate.GetMonthEndDate(DateTime.Today.AddMonths(-1)));
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid, InvoiceDeliverTime) VALUES (@Oid, @Time)", "@Oid", oid, "@Time", (int)enumReceivableAccountInvoiceDeliverTime.Immediate);
		}

		/// <summary>
		/// Every stock item gets the same selling price of 50 and last purchase cost of 30. Only
		/// the code and the stock group differ.
		/// </summary>
		private static void AddStock(int oid, string code, int group)
		{
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockGroup, StockControl, SellingPrice, LastPurchaseCostPrice) VALUES (@Oid, @Code, @Code, @Group, @Control, 50, 30)",
				"@Oid", oid, "@Code", code, "@Group", group, "@Control", (int)enumStockControl.Standard);
		}

		/// <summary>
		/// The account transaction, the invoice and its single line all use one Oid. The invoice is
		/// sold to and billed to the same account, and the invoice code is the reference. The
		/// amount passed in includes tax, while the line's ExcludingTaxAmount is worked out as
		/// quantity × price.
		/// </summary>
		private static void AddInvoice(int oid, int account, string reference, string yourReference, decimal amount, decimal tax, int stock, decimal quantity, decimal price, decimal cost, DateTime date)
		{
			TestDatabase.Execute("INSERT INTO AccountTransaction (Oid, Account, TransactionDate, OurReference, YourReference, Amount, TaxAmount) VALUES (@Oid, @Account, @Date, @Ref, @YourRef, @Amount, @Tax)",
				"@Oid", oid, "@Account", account, "@Date", date, "@Ref", reference, "@YourRef", yourReference, "@Amount", amount, "@Tax", tax);
			TestDatabase.Execute("INSERT INTO ReceivableInvoice (Oid, Code, ReceivableAccount, BillToReceivableAccount, Branch, AccountTransaction) VALUES (@Oid, @Ref, @Account, @Account, 1, @Oid)", "@Oid", oid, "@Ref", reference, "@Account", account);
			TestDatabase.Execute("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Quantity, Price, DiscountedPrice, ExcludingTaxAmount, CostPrice) VALUES (@Oid, @Stock, 'Line', @Qty, @Price, @Price, @Amount, @Cost)",
				"@Oid", oid, "@Stock", stock, "@Qty", quantity, "@Price", price, "@Amount", quantity * price, "@Cost", cost);
		}

		/// <summary>
		/// Shows the form without blocking, so its controls are created, and returns it so a test
		/// can construct and show it in one expression.
		/// </summary>
		private static T Show<T>(T form) where T : Form
		{
			form.Show();
			return form;
		}

		/// <summary>
		/// Picks the first visible cell of the row, because a DataGridView refuses a hidden cell as
		/// its current cell. First throws if the row has no visible cell.
		/// </summary>
		private static void Select(DataGridView grid, int row)
		{
			grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		}

		[Fact]
		public void InvoiceBrowseFindsByTwoFiltersWithTotalsAndClearTurnsNotSentOn()
		{
			ReceivableInvoiceBrowse browse = Show(new ReceivableInvoiceBrowse());
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp_SoldTo").IntValue = 10;
			TestDatabase.Field<UpperCaseEdit>(browse, "upperCaseEdit_Reference").Text = "INV";
			browse.HandleSearch();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal(100m, TestDatabase.Field<MoneyEdit>(browse, "moneyEdit_TotalExcludingTax").DecimalValue);
			Assert.Equal(115m, TestDatabase.Field<MoneyEdit>(browse, "moneyEdit_TotalIncludingTax").DecimalValue);
			Assert.Equal("Count: 1", browse.StatusStripText);
			// Marking INV-101 delivered makes HandleClear's not-sent filter leave only INV-100.
			TestDatabase.Execute("UPDATE ReceivableInvoice SET InvoiceDeliveredDateTime = @Now WHERE Oid = 101", "@Now", DateTime.Now);
			browse.HandleClear();
			Assert.True(browse.switchEdit_NotSent.Checked);
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal("INV-100", ((DataRowView)grid.Rows[0].DataBoundItem)["AccountTransactionOurReference"]);
			browse.Close();
		}

		[Fact]
		public void InvoiceBrowseInLookupModeReturnsTheInvoice()
		{
			ReceivableInvoiceDR chosen = null;
			// In lookup mode, HandleAccept passes the highlighted row to AcceptHandler, which
			// stores it here.
			ReceivableInvoiceBrowse browse = Show(new ReceivableInvoiceBrowse { InLookup = true, AcceptHandler = x => chosen = (ReceivableInvoiceDR)x });
			browse.HandleClear();
			// After HandleClear, row 1 is INV-101, which the assertions below confirm through Oid
			// 101 and bill-to 11.
			Select(TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1"), 1);
			Assert.True(browse.HandleAccept());
			Assert.Equal(101, chosen.Oid);
			Assert.Equal(11, chosen.BillToReceivableAccount);
		}

		[Fact]
		public void InvoiceBrowsePreviewsPrintsAndMarksSent()
		{
			ReceivableInvoiceBrowse browse = Show(new ReceivableInvoiceBrowse());
			browse.HandleClear();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			Select(grid, 0);
			browse.button_PreviewHighlighted.PerformClick();
			Assert.Contains("INV-100", TestDatabase.TakePreview(browse));
			// INV-100 is billed to account 10, so sending it while the bill-to filter is 11 is
			// refused, and sending it with the filter at 10 succeeds.
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp_BillTo").IntValue = 11;
			TestDatabase.Call(browse, "button_SendHighlighted_Click", null, EventArgs.Empty);
			Assert.Equal("Selected Invoice is not for this Bill-To Receivable Account", browse.StatusStripText);
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp_BillTo").IntValue = 10;
			TestDatabase.Call(browse, "button_SendHighlighted_Click", null, EventArgs.Empty);
			Assert.Equal("Invoice(s) sent", browse.StatusStripText);
			Assert.NotNull(TestDatabase.Scalar("SELECT InvoiceDeliveredDateTime FROM ReceivableInvoice WHERE Oid = 100"));
			// With the bill-to filter cleared and INV-100 sent, only INV-101 is still unsent.
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp_BillTo").IntValue = 0;
			browse.HandleClear();
			Assert.Equal(1, grid.Rows.Count);
			// Gives BETA a receivables email contact point and makes it BETA's invoice contact.
			// INV-101 can then go by mail.
			TestDatabase.Execute("INSERT INTO ContactPoint (Oid, Entity, Type, DeliveryAddress) VALUES (301, 11, @Type, 'beta@localhost')", "@Type", (int)enumContactPointType.ReceivablesEmail);
			TestDatabase.Execute("UPDATE ReceivableAccount SET InvoiceContactPoint = 301 WHERE Oid = 11");
			// Sold to BETA but billed to ACME, which has no contact point: it is printed, not mailed to BETA.
			AddInvoice(102, 11, "INV-102", "PO3", 11.5m, 1.5m, 10, 1, 10, 6, lastMonthEnd.AddDays(-1));
			TestDatabase.Execute("UPDATE ReceivableInvoice SET BillToReceivableAccount = 10 WHERE Oid = 102");
			browse.HandleSearch();
			// The mail server catches what is sent. Pointing SMTPPort at it routes the
			// print-and-send-all output there.
			using (MailServer sink = MailServer.Smtp())
			{
				TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @Port", "@Port", sink.Port);
				browse.button_PrintSendAll.PerformClick();
				string mail = sink.Received();
				Assert.Contains("INV-101", mail);
				Assert.DoesNotContain("INV-102", mail);
			}
			// Afterwards no invoice is left undelivered, whether it was mailed or printed.
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM ReceivableInvoice WHERE InvoiceDeliveredDateTime IS NULL")));
		}

		[Fact]
		public void ContactPointFollowsTheBillToAccountAndClearsWhenSoldToChanges()
		{
			// With only sold-to set, the contact point lookup takes its account from sold-to. Once
			// bill-to is set, entering the lookup again switches it to the bill-to account.
			ReceivableInvoiceBrowse browse = Show(new ReceivableInvoiceBrowse());
			ContactPointLookUp contactPoint = TestDatabase.Field<ContactPointLookUp>(browse, "contactPointLookUp1");
			ReceivableAccountLookUp soldTo = TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp_SoldTo");
			soldTo.IntValue = 10;
			TestDatabase.Call(browse, "contactPointLookUp1_Enter", null, EventArgs.Empty);
			Assert.Same(soldTo, contactPoint.AssociatedReceivableAccountLookUp);
			TestDatabase.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp_BillTo").IntValue = 11;
			TestDatabase.Call(browse, "contactPointLookUp1_Enter", null, EventArgs.Empty);
			Assert.Equal(11, contactPoint.AssociatedReceivableAccountLookUp.IntValue);
		}

		[Fact]
		public void OverdueBrowseListsByBucketAndRefreshesTheRowAfterEdit()
		{
			// Only ACME has Month3 debt, so only ACME passes the worse-than-30-days bucket.
			ReceivableOverdueManagementBrowse browse = Show(new ReceivableOverdueManagementBrowse());
			TestDatabase.Field<BaseCombo>(browse, "baseCombo_OverdueSelection").SelectedValue = enumAccountOverdueSelection.OverdueAmountWorseThan30Days;
			browse.HandleSearch();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			Assert.Equal(1, grid.Rows.Count);
			Assert.Equal("ACME", ((DataRowView)grid.Rows[0].DataBoundItem)["Code"]);
			// With no overdue bucket but the credit-limit switch on, ACME still shows alone: its
			// balance of 300 exceeds the limit of 200, while BETA's 50 does not.
			browse.switchEdit_ExceedCreditLimit.Checked = true;
			TestDatabase.Field<BaseCombo>(browse, "baseCombo_OverdueSelection").SelectedValue = enumAccountOverdueSelection.None;
			browse.HandleSearch();
			Assert.Equal(1, grid.Rows.Count);
			Select(grid, 0);
			browse.HandleEdit();
			// HandleEdit opens the account edit on its Communication tab. The note is written
			// straight to the database, and the assertion shows that accepting the edit reloads
			// the grid row from there.
			ReceivableAccountEdit edit = Application.OpenForms.OfType<ReceivableAccountEdit>().Single();
			Assert.Same(edit.tabPage_Communication, edit.tabControl1.SelectedTab);
			TestDatabase.Execute("UPDATE Account SET OverdueNotes = 'Promised Friday' WHERE Oid = 10");
			edit.HandleAccept();
			Assert.Equal("Promised Friday", ((DataRowView)grid.Rows[0].DataBoundItem)["OverdueNotes"]);
			edit.Close();
		}

		[Theory]
		[InlineData(enumAccountOverdueSelection.AllOverduePeriods, "ACME,BETA")]
		[InlineData(enumAccountOverdueSelection.Only30Days, "BETA")]
		[InlineData(enumAccountOverdueSelection.OverdueAmountWorseThan30Days, "ACME")]
		[InlineData(enumAccountOverdueSelection.OverdueAmountWorseThan60Days, "")]
		public void OverdueBucketsStartAtTheirMonth(enumAccountOverdueSelection selection, string codes)
		{
			TestDatabase.Execute("UPDATE Account SET Month2 = 20 WHERE Oid = 11");
			ReceivableOverdueManagementBrowse browse = Show(new ReceivableOverdueManagementBrowse());
			TestDatabase.Field<BaseCombo>(browse, "baseCombo_OverdueSelection").SelectedValue = selection;
			browse.HandleSearch();
			Assert.Equal(codes, string.Join(",", TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1").Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["Code"])));
			browse.Close();
		}

		[Fact]
		public void StatementsAreCreatedWithBalancesAndADirectDebit()
		{
			// Both accounts are flagged as having transactions since their last statement, so both
			// are required and both are created. BETA also gets a direct debit with a 10 discount
			// and a 20 transaction from two months back.
			TestDatabase.Execute("UPDATE Account SET StatementTransactionCountSinceLastStatement = 1");
			TestDatabase.Execute("UPDATE Account SET DirectDebitStatementBalance = 1, DirectDebitStatementBalanceDiscount = 10 WHERE Oid = 11");
			TestDatabase.Execute("INSERT INTO AccountTransaction (Account, TransactionDate, OurReference, Amount) VALUES (11, @Date, 'OLD', 20)", "@Date", lastMonthEnd.AddMonths(-2));
			ReceivableStatementCreateForm form = Show(new ReceivableStatementCreateForm());
			form.HandleAccept();
			Assert.EndsWith("Accounts:2 Required:2 Created:2", TestDatabase.Field<BaseListBox>(form, "baseListBox1").Items.Cast<object>().Last().ToString());
			DataRow statement = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM AccountStatement WHERE Account = 11").Rows.Cast<DataRow>().Single();
			// The 20 from before the period is BETA's opening balance. The closing balance is 20 +
			// 57.5 (INV-101) = 77.5.
			Assert.Equal(20m, statement["OpeningBalance"]);
			Assert.Equal(77.5m, statement["ClosingBalance"]);
			DataRow debit = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM DirectDebit").Rows[0];
			// The debit falls due 20 days after the statement date. Its amount is 77.5 less 10%,
			// which is 69.75.
			Assert.Equal(lastMonthEnd.AddDays(20), Convert.ToDateTime(debit["DueDate"]));
			Assert.Equal(69.75m, debit["Amount"]);
			// Creating the statement moves StatementNextDate on to this month's end. A second call
			// for the same date then returns 0 instead of a statement Oid.
			Assert.Equal(HelperDate.GetMonthEndDate(DateTime.Today), Convert.ToDateTime(TestDatabase.Scalar("SELECT StatementNextDate FROM Account WHERE Oid = 11")));
			Assert.Equal(0, new AccountService(ClientApplicationManager.Instance.Factory).CreateStatementForAccount(11, lastMonthEnd, true, false));
		}

		[Fact]
		public void InvoicedOrderIsDueAStatementAndItsDebtAgesByMonthAtMonthEnd()
		{
			// With no next statement date, BETA is due a statement only because of the invoice
			// created below.
			TestDatabase.Execute("UPDATE Account SET StatementNextDate = NULL WHERE Oid = 11");
			TestDatabase.Execute("INSERT INTO SalesOrder (Oid, Code, ReceivableAccount, ClientOrderNo) VALUES (5, 'S5', 11, 'PO9')");
			TestDatabase.Execute("INSERT INTO SalesOrderLine (Oid, SalesOrder, Stock, Quantity, Price, CostPriceMarginReport) VALUES (5, 5, 10, 1, 10, 6)");
			TestDatabase.Execute("INSERT INTO PackingSlip (Oid, SalesOrder, PackingSlipNo) VALUES (5, 5, 1)");
			TestDatabase.Execute("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity, Price, DiscountedPrice, ExcludingTaxAmount) VALUES (5, 5, 10, 1, 10, 10, 10)");
			// Invoicing the outstanding slips dated inside last month sets the next statement date
			// to that month's end and counts one new transaction. The transaction reference is the
			// order code and slip number, followed by the client order number and the transaction
			// type code.
			new ReceivableService(ClientApplicationManager.Instance.Factory).SalesOrderInvoiceOutstandingPackingSlips(5, "", 0, lastMonthEnd.AddDays(-1));
			Assert.Equal(lastMonthEnd.Date, Convert.ToDateTime(TestDatabase.Scalar("SELECT StatementNextDate FROM Account WHERE Oid = 11")));
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT StatementTransactionCountSinceLastStatement FROM Account WHERE Oid = 11")));
			Assert.Equal("S5-1 PO9 RINV", TestDatabase.Scalar("SELECT T.OurReference || ' ' || T.YourReference || ' ' || Y.Code FROM AccountTransaction T INNER JOIN AccountTransactionType Y ON Y.Oid = T.AccountTransactionType WHERE T.Account = 11"));
			// The invoice line's cost of 6 is the sales order line's CostPriceMarginReport. The
			// Oid above 101 picks out the new invoice rather than the seeded ones.
			Assert.Equal(6m, HelperObject.ObjectToDecimal(TestDatabase.Scalar("SELECT CostPrice FROM ReceivableInvoiceLine WHERE Stock = 10 AND ReceivableInvoice > 101")));
			TestDatabase.Execute("UPDATE AccountTransaction SET UnallocatedAmount = Amount WHERE Account = 11");
			// Adds 20 from two months back and a credit of −5 on the month end, with everything
			// marked unallocated so the statement run can age it.
			TestDatabase.Execute("INSERT INTO AccountTransaction (Account, TransactionDate, Amount, UnallocatedAmount) VALUES (11, @Old, 20, 20), (11, @Date, -5, -5)",
				"@Old", lastMonthEnd.AddMonths(-2), "@Date", lastMonthEnd);
			new AccountService(ClientApplicationManager.Instance.Factory).CreateStatementForAccount(11, lastMonthEnd, true, false);
			DataRow account = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM Account WHERE Oid = 11").Rows[0];
			// The two invoices this month come to 67.5 in MonthThis, and the 20 lands in Month2.
			// The −5 goes to Unallocated, giving a current balance of 67.5 + 20 − 5 = 82.5.
			Assert.Equal(new[] { 67.5m, 0, 20, 0, -5, 82.5m }, new[] { "MonthThis", "Month1", "Month2", "Month3", "Unallocated", "BalanceCurrent" }.Select(c => HelperObject.ObjectToDecimal(account[c])));
		}

		[Fact]
		public void AccountsWithTransactionsButNoStatementAreListed()
		{
			string shown = null;
			// A WinForms Timer ticks on the UI thread, so it can run while HandleAccept waits
			// behind the error dialog. Once the dialog is open, it copies the dialog's messages
			// and closes it, and the test can continue.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				LLErrorDisplayDialog dialog = Application.OpenForms.OfType<LLErrorDisplayDialog>().FirstOrDefault();
				if (dialog == null)
					return;
				shown = string.Join("\n", ((DataTable)TestDatabase.Field<DataGridViewBase>(dialog, "dataGridViewBase1").DataSource).Rows.Cast<DataRow>().Select(r => r["Message"]));
				timer.Stop();
				dialog.Close();
			};
			timer.Start();
			Show(new ReceivableStatementCreateForm()).HandleAccept();
			// Here neither account has a transaction count since its last statement. ACME's
			// INV-100 of 115 is listed as this month's activity with an opening balance of 0.
			Assert.Contains("Account:ACME Opening: 0 Mth: 115", shown);
		}

		[Fact]
		public void UntransportedStatementsAreEmailedOrPrintedThenMarked()
		{
			AccountService accountService = new AccountService(ClientApplicationManager.Instance.Factory);
			// The returned statement Oids are used at the end to check that both statements were
			// transported. Only BETA then gets a statement contact point of type 300, so ACME's
			// statement has no mail route.
			int printed = accountService.CreateStatementForAccount(10, lastMonthEnd, true, false);
			int emailed = accountService.CreateStatementForAccount(11, lastMonthEnd, true, false);
			TestDatabase.Execute("INSERT INTO ContactPoint (Oid, Entity, Type, DeliveryAddress) VALUES (300, 11, 300, 'beta@localhost')");
			TestDatabase.Execute("UPDATE Account SET StatementContactPoint = 300 WHERE Oid = 11");
			using (MailServer sink = MailServer.Smtp())
			{
				TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @Port", "@Port", sink.Port);
				ReceivableStatementCreateForm form = Show(new ReceivableStatementCreateForm());
				TestDatabase.Call(form, "button_Transport_Click", null, EventArgs.Empty);
				// The emailed statement's text carries the statement date in dd-MMM-yy form.
				Assert.Contains("Statement to " + lastMonthEnd.ToString("dd-MMM-yy"), sink.Received());
			}
			// Both statements end up with a transport time, the mailed one and the printed one
			// alike.
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM AccountStatement WHERE TransportDateTime IS NULL AND Oid IN (@A, @B)", "@A", printed, "@B", emailed)));
		}

		[Fact]
		public void OverdueAccountReportDropsAccountsBelowTheBucket()
		{
			ReceivableOverdueAccountReportEdit form = Show(new ReceivableOverdueAccountReportEdit());
			// ACME has Month3 debt and BETA has only MonthThis, so the worse-than-30-days report
			// keeps ACME and drops BETA.
			TestDatabase.Field<BaseCombo>(form, "cmbOverdue").SelectedValue = enumAccountOverdueSelection.OverdueAmountWorseThan30Days;
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("ACME", text);
			Assert.DoesNotContain("BETA", text);
		}

		[Fact]
		public void StockConfidentialReportShowsOneAccountsItemsWithCost()
		{
			ReceivableStockConfidentialReportEdit form = Show(new ReceivableStockConfidentialReportEdit());
			// BETA bought only NUT. The 30.00 matches the LastPurchaseCostPrice that AddStock
			// gives every item, not INV-101's line cost of 6.
			TestDatabase.Field<ReceivableAccountLookUp>(form, "lkupReceivableAccount").IntValue = 11;
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("NUT", text);
			Assert.Contains("30.00", text);
			Assert.DoesNotContain("BOLT", text);
		}

		[Fact]
		public void AcrossMonthReportFiltersByAccount()
		{
			ReceivableInvoiceAnalysisAcrossMonthReportEdit form = Show(new ReceivableInvoiceAnalysisAcrossMonthReportEdit());
			// Both seed invoices fall in last month, so only the account filter of 10 separates
			// INV-100 from INV-101.
			TestDatabase.Field<DateMonthEndEdit>(form, "edtMonthEndDate").DateTimeValue = lastMonthEnd;
			TestDatabase.Field<ReceivableAccountLookUp>(form, "lkupReceivableAccount").IntValue = 10;
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("INV-100", text);
			Assert.DoesNotContain("INV-101", text);
		}

		[Fact]
		public void CustomerInvoiceAnalysisFiltersByStockCodeRangeAndSummarises()
		{
			CustomerInvoiceAnalysisReportEdit form = Show(new CustomerInvoiceAnalysisReportEdit());
			// Starting the stock range at NUT's Oid of 11 leaves out BOLT's line and with it
			// INV-100. Summary-only shows a total per invoice.
			TestDatabase.Field<StockLookUp>(form, "lkupStartStockCode").IntValue = 11;
			TestDatabase.Field<SwitchEdit>(form, "swedtSummaryOnly").Checked = true;
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("Total INV-101", text);
			Assert.DoesNotContain("INV-100", text);
		}

		[Fact]
		public void InvoiceAnalysisFiltersByPricingReferenceAndHidesTrucksWhenTransportIsOff()
		{
			// Only INV-101's line gets a pricing reference. "CON%" is a LIKE pattern, and it
			// matches "CONTRACT".
			TestDatabase.Execute("UPDATE ReceivableInvoiceLine SET PricingReference = 'CONTRACT' WHERE ReceivableInvoice = 101");
			// With the transport system off, the truck filter is hidden.
			TestDatabase.Execute("UPDATE DatabaseManager SET IsTransportSystemActive = 0");
			InvoiceAnalysisReportEdit form = Show(new InvoiceAnalysisReportEdit());
			Assert.False(TestDatabase.Field<TruckLookUp>(form, "truckLookUp1").Visible);
			TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_PricingReference").Text = "CON%";
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("INV-101", text);
			Assert.DoesNotContain("INV-100", text);
		}

		/// <summary>
		/// Builds a sales order coded "SO" plus the Oid, with one line at price 50 and cost 30, and
		/// one slip dispatched yesterday for the same stock and quantity. An invoice of 0 is
		/// written as null, meaning the slip is not invoiced. The cast to object lets the
		/// conditional mix null and int.
		/// </summary>
		private static void AddPackingSlip(int oid, int account, int stock, decimal quantity, int invoice)
		{
			TestDatabase.Execute("INSERT INTO SalesOrder (Oid, Code, ReceivableAccount, Branch) VALUES (@Oid, @Code, @Account, 1)", "@Oid", oid, "@Code", "SO" + oid, "@Account", account);
			TestDatabase.Execute("INSERT INTO SalesOrderLine (Oid, SalesOrder, Stock, Quantity, DiscountedPrice, CostPriceMarginReport) VALUES (@Oid, @Oid, @Stock, @Qty, 50, 30)", "@Oid", oid, "@Stock", stock, "@Qty", quantity);
			TestDatabase.Execute("INSERT INTO PackingSlip (Oid, SalesOrder, PackingSlipNo, Staff, DispatchedDateTime, ReceivableInvoice) VALUES (@Oid, @Oid, 1, 1, @Date, @Invoice)",
				"@Oid", oid, "@Date", DateTime.Today.AddDays(-1), "@Invoice", invoice == 0 ? null : (object)invoice);
			TestDatabase.Execute("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity) VALUES (@Oid, @Oid, @Stock, @Qty)", "@Oid", oid, "@Stock", stock, "@Qty", quantity);
		}

		[Fact]
		public void InvoicedPackingSlipAnalysisLeavesOutSlipsNotInvoiced()
		{
			// Slip 1 is invoiced as INV-100 and slip 2 is not, so only SO1 appears.
			AddPackingSlip(1, 10, 10, 2, 100);
			AddPackingSlip(2, 11, 11, 5, 0);
			InvoicedPackingSlipAnalysisReportEdit form = Show(new InvoicedPackingSlipAnalysisReportEdit());
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("SO1", text);
			Assert.DoesNotContain("SO2", text);
		}

		[Fact]
		public void PackingSlipAnalysisFiltersReturns()
		{
			AddPackingSlip(1, 10, 10, 2, 0);
			// The negative quantity makes slip 2 a return, and it is the only row the returns-only
			// switch keeps.
			AddPackingSlip(2, 11, 11, -1, 0);
			PackingSlipAnalysisReportEdit form = Show(new PackingSlipAnalysisReportEdit());
			TestDatabase.Field<SwitchEdit>(form, "switchEdit_ReturnsOnly").Checked = true;
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("SO2", text);
			Assert.DoesNotContain("SO1", text);
		}

		[Fact]
		public void MarginSummaryFiltersByStockGroup()
		{
			// Group 2, NUTS, holds NUT and BOLT is in group 1. The 40.00 equals the margin percent
			// both from INV-101's line, (10 − 6) / 10, and from the stock prices, (50 − 30) / 50.
			TestDatabase.Execute("INSERT INTO StockGroup (Oid, Code, Description) VALUES (2, 'NUTS', 'Nuts')");
			MarginSummaryReportEdit form = Show(new MarginSummaryReportEdit());
			TestDatabase.Field<StockGroupLookUp>(form, "stockGroupLookUp1").IntValue = 2;
			form.HandleAccept();
			string text = TestDatabase.TakePreview(form);
			Assert.Contains("NUT", text);
			Assert.Contains("40.00", text);
			Assert.DoesNotContain("BOLT", text);
		}
	}
}
