/*
 * Drives the receivable screens and services against a test database seeded in the constructor. It
 * covers contract pricing, quotes and what is made from them, account upkeep, contract files and
 * invoicing. Forms are worked the way a user would work them: private controls are set by name
 * through TestDatabase.Field, and handlers are invoked by name through TestDatabase.Call. Results
 * are then checked with SQL through Count or TestDatabase.Scalar. MakeQuote builds, prices and
 * saves the quote most tests start from and returns its Oid. OpenQuote reopens that quote and
 * takes its edit lock, and every form is closed through Close.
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
	/// <summary>
	/// Customer accounts and quotes: two accounts with contracts, a quote for one of them priced by contract, turned
	/// into a sales order, purchase orders and contracts; and the pricing rules these rest on.
	/// </summary>
	public class QuoteAndAccountTests
	{
		/// <summary>
		/// Taken from the application factory once per instance and shared by every test and helper
		/// below.
		/// </summary>
		private readonly ReceivableService receivableService;

		/// <summary>
		/// xUnit builds a new instance for each test, so this seeding runs before every test.
		/// Entities 1 and 2 back accounts 10 (ACME) and 11 (BETA), and account 20 is the supplier.
		/// BOLT and NUT sit in stock group FIX with supplier 20. WASHER has no group or supplier.
		/// Only account 10 has contracts.
		/// </summary>
		public QuoteAndAccountTests()
		{
			// Called first, so the service lookup and every insert below run after it.
			TestDatabase.Start();
			receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (1, 'ACME', 'Acme Ltd')");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (2, 'BETA', 'Beta Ltd')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Branch) VALUES (10, 'ACME', 'Trading', 1, 1, 1)");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity, AccountType, Branch) VALUES (11, 'BETA', 'Trading', 2, 1, 1)");
			// Default discounts of 0 for ACME and 5 for BETA are the last step of the price
			// lookup, used when no contract matches.
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid, DefaultDiscountPercent) VALUES (10, 0)");
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid, DefaultDiscountPercent) VALUES (11, 5)");
			// Supplier account used as PreferredPayableAccount for BOLT and NUT, and set as the
			// quote lines' supplier in the purchase order test.
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, AccountType) VALUES (20, 'SUPP', 'Supplier', 1)");
			TestDatabase.Execute("INSERT INTO PayableAccount (Oid) VALUES (20)");
			TestDatabase.Execute("INSERT INTO StockGroup (Oid, Code) VALUES (1, 'FIX')");
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, SellingPrice, CostPrice, StockGroup, PreferredPayableAccount) VALUES (1, 'BOLT', 'Bolt', 10, 6, 1, 20)");
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, SellingPrice, CostPrice, StockGroup, PreferredPayableAccount) VALUES (2, 'NUT', 'Nut', 2, 1, 1, 20)");
			// WASHER has no StockGroup, so account 10's group contract never reaches it and it
			// keeps its selling price of 1 with no discount.
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, SellingPrice, CostPrice) VALUES (3, 'WASHER', 'Washer', 1, 0.5)");
			// Stock contract: BOLT for account 10 at a fixed price of 9 with no discount.
			TestDatabase.Execute("INSERT INTO ReceivableContract (ReceivableAccount, Stock, Price, DiscountPercent, ContractRef) VALUES (10, 1, 9, 0, 'C-BOLT')");
			// Group contract: price 0 with 20% off for group FIX. The tests expect the list price
			// to stand here with only the discount applied, so NUT is priced at 2 less 20% = 1.6.
			TestDatabase.Execute("INSERT INTO ReceivableContract (ReceivableAccount, StockGroup, Price, DiscountPercent, ContractRef) VALUES (10, 1, 0, 20, 'C-FIX')");
		}

		/// <summary>
		/// Marks the close as requested by the program before closing. Tests call this in finally
		/// blocks, so a failed assertion still closes the form. Closing a quote form is also what
		/// releases its edit lock.
		/// </summary>
		private static void Close(BaseForm form)
		{
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		/// <summary>
		/// Despite the name, this turns any scalar query into an int. It is also used to read a
		/// single Oid or the EditLockByUser value. Parameters are passed as alternating name and
		/// value.
		/// </summary>
		private static int Count(string sql, params object[] nameValuePairs)
		{
			return HelperObject.ObjectToInt(TestDatabase.Scalar(sql, nameValuePairs));
		}

		/// <summary>The cost a line is priced on is the stock's standard cost, as the stock screen enters it.</summary>
		[Fact]
		public void StockCostIsTheStandardCost()
		{
			// WASHER's CostPrice is 0.5, so getting 0.7 back shows StandardCostPrice is used in
			// preference to it.
			TestDatabase.Execute("UPDATE Stock SET StandardCostPrice = 0.7 WHERE Oid = 3");
			Assert.Equal(0.7m, ClientApplicationManager.Instance.Factory.GetStockService().StockGetCostPriceMarginReport(3, 1));
		}

		[Fact]
		public void FindsPriceByStockContractThenGroupContractThenAccountDiscount()
		{
			// The same four out variables are reused by each lookup below and overwritten every
			// time.
			decimal price, discount;
			string reference, description;
			// Account 10 and BOLT: the stock contract wins with price 9. Its reference begins with
			// "RC[".
			receivableService.ReceivableAccountFindDiscountRateAndPrice(10, DateTime.Today, 1, 1, out price, out discount, out reference, out description);
			Assert.Equal(9m, price);
			Assert.StartsWith("RC[", reference);
			// NUT has no stock contract, so the FIX group contract applies: list price 2 stays and
			// discount becomes 20.
			receivableService.ReceivableAccountFindDiscountRateAndPrice(10, DateTime.Today, 2, 1, out price, out discount, out reference, out description);
			Assert.Equal(2m, price);
			Assert.Equal(20m, discount);
			// Account 11 has no contracts, so NUT falls back to the account's default discount of
			// 5.
			receivableService.ReceivableAccountFindDiscountRateAndPrice(11, DateTime.Today, 2, 1, out price, out discount, out reference, out description);
			Assert.Equal(5m, discount);
			// An expiry date of yesterday puts C-BOLT out of date for today's lookup.
			TestDatabase.Execute("UPDATE ReceivableContract SET ExpiryDate = @Date WHERE ContractRef = 'C-BOLT'", "@Date", DateTime.Today.AddDays(-1));
			// With C-BOLT expired, BOLT drops to the group contract: list price 10 with 20 off.
			receivableService.ReceivableAccountFindDiscountRateAndPrice(10, DateTime.Today, 1, 1, out price, out discount, out reference, out description);
			Assert.Equal(10m, price);
			Assert.Equal(20m, discount);
		}

		/// <summary>A new quote for ACME with three lines priced by contract, saved with lines 10, 20, 30; the lock goes on close.</summary>
		private int MakeQuote()
		{
			SalesQuoteEdit form = new SalesQuoteEdit();
			form.DataSet = receivableService.GetNewSalesQuoteDataSet();
			form.Show();
			try
			{
				// Account and branch are set before any line is added. The prices asserted below
				// are account 10's contract prices.
				TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = 10;
				TestDatabase.Field<BranchLookUp>(form, "branchLookUp_Branch").IntValue = 1;
				// Lines are BOLT ×4, NUT ×10 and WASHER ×100. At 9, 1.6 and 1 they total 36 + 16 +
				// 100 = 152, the figure the report test looks for.
				AddLine(form, 1, 4);
				AddLine(form, 2, 10);
				AddLine(form, 3, 100);
				DataTable lines = form.DataSet.Tables["SalesQuoteLine"];
				Assert.Equal(3, lines.Rows.Count);
				// BOLT takes the stock contract price of 9.
				Assert.Equal(9m, new SalesQuoteLineDR(lines.Select("Stock = 1")[0]).Price);
				// NUT: 2 less the group's 20% is 2 × 0.8 = 1.6.
				Assert.Equal(1.6m, new SalesQuoteLineDR(lines.Select("Stock = 2")[0]).DiscountedPrice);
				// HandleAccept saves the quote and returns false on failure; the status text
				// becomes the assertion message.
				Assert.True(form.HandleAccept(), form.StatusStripText);
				// The Oid is read after the save, from the quote row in the form's DataSet.
				int oid = new SalesQuoteDR(form.DataSet).Oid;
				// The form's DataSet is read through TestDatabase.Field here. Sort orders run 10,
				// 20, 30 in the order the lines were added.
				Assert.Equal("10,20,30", string.Join(",", TestDatabase.Field<DataSet>(form, "DataSet").Tables["SalesQuoteLine"].Rows.Cast<DataRow>().Select(r => r["SortOrder"].ToString())));
				return oid;
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>
		/// Setting a value from code does not move focus, so each Leave handler is called by hand.
		/// Stock is entered before quantity, and both come before the add button, as a user would
		/// do it.
		/// </summary>
		private static void AddLine(SalesQuoteEdit form, int stockOid, decimal quantity)
		{
			TestDatabase.Field<StockLookUp>(form, "stockLookUp_Stock").IntValue = stockOid;
			TestDatabase.Call(form, "stockLookUp_Stock_Leave", null, EventArgs.Empty);
			TestDatabase.Field<QuantityEdit>(form, "quantityEdit_Quantity").DecimalValue = quantity;
			TestDatabase.Call(form, "quantityEdit_Quantity_Leave", null, EventArgs.Empty);
			TestDatabase.Call(form, "button_AddStock_Click", null, EventArgs.Empty);
		}

		/// <summary>
		/// Once loaded and shown, the quote row holds EditLockByUser 1, as the next test checks.
		/// The caller must close the form to release the lock.
		/// </summary>
		private SalesQuoteEdit OpenQuote(int oid)
		{
			SalesQuoteEdit form = new SalesQuoteEdit();
			form.DataSet = receivableService.GetSalesQuoteDataSet(oid);
			form.Show();
			return form;
		}

		[Fact]
		public void QuoteIsSavedWithLinesAndUnlockedOnClose()
		{
			int oid = MakeQuote();
			Assert.Equal(3, Count("SELECT COUNT(*) FROM SalesQuoteLine WHERE SalesQuote = @Oid", "@Oid", oid));
			// MakeQuote closed its form, so no lock should remain on the saved quote.
			Assert.Equal(0, Count("SELECT COUNT(*) FROM SalesQuote WHERE Oid = @Oid AND EditLockByUser = 1", "@Oid", oid));
			SalesQuoteEdit form = OpenQuote(oid);
			Assert.Equal(1, Count("SELECT EditLockByUser FROM SalesQuote WHERE Oid = @Oid", "@Oid", oid));
			// 2,000,000 is over the one million unit limit. The Leave handler reports it in the
			// status text.
			TestDatabase.Field<QuantityEdit>(form, "quantityEdit_Quantity").DecimalValue = 2000000;
			TestDatabase.Call(form, "quantityEdit_Quantity_Leave", null, EventArgs.Empty);
			Assert.Equal("Quantity must not be more than one million units", form.StatusStripText);
			Close(form);
			form.Dispose();
			// Checked after Close and Dispose: closing released the lock that opening took.
			Assert.Equal(0, Count("SELECT COUNT(*) FROM SalesQuote WHERE Oid = @Oid AND EditLockByUser = 1", "@Oid", oid));
		}

		/// <summary>Quick-adding stock controlled More_Than_One opens the line editor on the new line.</summary>
		[Fact]
		public void QuickAddOfMultiControlStockOpensTheLineEditorOnIt()
		{
			// Sets WASHER's StockControl to More_Than_One, the case this test covers.
			TestDatabase.Execute("UPDATE Stock SET StockControl = @C WHERE Oid = 3", "@C", (int)enumStockControl.More_Than_One);
			SalesQuoteEdit form = new SalesQuoteEdit();
			form.DataSet = receivableService.GetNewSalesQuoteDataSet();
			form.Show();
			DataRow edited = null;
			// Setting DialogResult to Cancel closes a form shown as a modal dialog, which lets
			// AddLine return. A Windows Forms timer ticks on the message loop that such a dialog
			// runs, so it can find the line editor and dismiss it.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				SalesQuoteLineEdit lineEdit = Application.OpenForms.OfType<SalesQuoteLineEdit>().FirstOrDefault();
				if (lineEdit != null)
				{
					// Keeps the row the line editor was given, so the test can check which line it
					// was opened on.
					edited = lineEdit.DataRowPassed;
					lineEdit.DialogResult = DialogResult.Cancel;
				}
			};
			timer.Start();
			try
			{
				TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = 10;
				TestDatabase.Field<BranchLookUp>(form, "branchLookUp_Branch").IntValue = 1;
				// BOLT is added first, so the captured row must belong to the WASHER line, as the
				// Stock 3 check below confirms.
				AddLine(form, 1, 4);
				AddLine(form, 3, 100);
				// A null here means the line editor never opened.
				Assert.True(edited != null, form.StatusStripText);
				Assert.Equal(3, new SalesQuoteLineDR(edited).Stock);
			}
			finally
			{
				timer.Dispose();
				Close(form);
			}
		}

		[Fact]
		public void QuoteLockedByAnotherUserIsRefused()
		{
			int oid = MakeQuote();
			// The lock value 99 stands for a user other than the test's user, whose lock shows as
			// 1 above.
			TestDatabase.Execute("UPDATE SalesQuote SET EditLockByUser = 99 WHERE Oid = @Oid", "@Oid", oid);
			// Assert.Throws passes only when exactly System.Exception is thrown, not a derived
			// type.
			Assert.Throws<Exception>(() => receivableService.LockSalesQuote(oid));
		}

		/// <summary>Sending by email goes to the SMTP server of the settings; the quote is marked sent.</summary>
		[Fact]
		public void QuoteIsSentByEmailThroughSmtpServer()
		{
			int oid = MakeQuote();
			using (MailServer sink = MailServer.Smtp())
			{
				// Points the email settings at the local sink's port, so the send below lands in
				// it.
				TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @Port", "@Port", sink.Port);
				receivableService.SalesQuoteSendQuote(oid, "buyer@example.com", enumCommunicationTransportMethod.Email);
				// The received text must hold the recipient and at least one line's stock code.
				string received = sink.Received();
				Assert.Contains("buyer@example.com", received);
				Assert.Contains("BOLT", received);
			}
			// Checked after the sink is disposed: sending stamps TransportDateTime on the quote.
			Assert.Equal(1, Count("SELECT COUNT(*) FROM SalesQuote WHERE Oid = @Oid AND TransportDateTime IS NOT NULL", "@Oid", oid));
		}

		/// <summary>The preview shows each line and the total; without discount the nett price is the price.</summary>
		[Fact]
		public void QuoteReportShowsLinesAndTotal()
		{
			int oid = MakeQuote();
			Veldazo.Report.SalesQuoteReport report = new Veldazo.Report.SalesQuoteReport();
			report.Init(oid, false, "", true);
			report.CreateDocument();
			Assert.Contains("BOLT", report.DocumentText);
			// 152.00 is the sum of the three lines from MakeQuote: 4 × 9 + 10 × 1.6 + 100 × 1.
			Assert.Contains("152.00", report.DocumentText);
		}

		/// <summary>The order made from the quote opens with the quote's lines and prices; the quote notes it.</summary>
		[Fact]
		public void QuoteMakesSalesOrder()
		{
			int oid = MakeQuote();
			SalesQuoteEdit form = OpenQuote(oid);
			// The handler opens a SalesOrderEdit. Single requires exactly one to be open.
			TestDatabase.Call(form, "button_MakeSalesOrder_Click", null, EventArgs.Empty);
			SalesOrderEdit order = Application.OpenForms.OfType<SalesOrderEdit>().Single();
			// The order form is closed first; its DataSet is still read afterwards.
			Close(order);
			// The new order keeps a link back to the quote it came from.
			Assert.Equal(oid, new SalesOrderDR(order.DataSet).SalesQuote);
			DataTable lines = order.DataSet.Tables["SalesOrderLine"];
			Assert.Equal(3, lines.Rows.Count);
			Assert.Equal(9m, new SalesOrderLineDR(lines.Select("Stock = 1")[0]).Price);
			Assert.Equal("BOLT", new SalesOrderLineDR(lines.Select("Stock = 1")[0]).StockCode);
			Assert.Contains("Made sales order", HelperObject.ObjectToString(TestDatabase.Scalar("SELECT InternalNotes FROM SalesQuote WHERE Oid = @Oid", "@Oid", oid)));
		}

		/// <summary>The lines with a supplier go on one purchase order per supplier; a line deleted on the screen goes on none.</summary>
		[Fact]
		public void QuoteMakesOnePurchaseOrderPerSupplier()
		{
			int oid = MakeQuote();
			// Every line gets a supplier override price of 5, so the purchase order prices below
			// come from it and not from the stock's cost prices of 6 and 1.
			TestDatabase.Execute("UPDATE SalesQuoteLine SET SupplierOverridePrice = 5 WHERE SalesQuote = @Oid", "@Oid", oid);
			TestDatabase.Execute("UPDATE SalesQuoteLine SET SupplierPayableAccount = 20 WHERE SalesQuote = @Oid", "@Oid", oid);
			SalesQuoteEdit form = OpenQuote(oid);
			// The row is deleted only in the screen's DataSet, never saved. It still counts as
			// removed for the purchase order.
			form.DataSet.Tables["SalesQuoteLine"].Select("Stock = 3")[0].Delete();
			TestDatabase.Call(form, "button_MakePurchaseOrder_Click", null, EventArgs.Empty);
			PurchaseOrderEdit order = Application.OpenForms.OfType<PurchaseOrderEdit>().Single();
			Close(order);
			Assert.Equal(20, new PurchaseOrderDR(order.DataSet).PayableAccount);
			// Two lines remain, BOLT and NUT, both for supplier 20, so they share a single order.
			Assert.Equal(2, order.DataSet.Tables["PurchaseOrderLine"].Rows.Count);
			Assert.Equal(5m, new PurchaseOrderLineDR(order.DataSet.Tables["PurchaseOrderLine"].Rows[0]).Price);
			Assert.Equal(1, order.DataSet.Tables["PurchaseOrderLine"].Select("StockCode = 'BOLT'").Length);
		}

		/// <summary>Contracts by item, once per window, need an expiry date.</summary>
		[Fact]
		public void QuoteMakesContractsPerItem()
		{
			int oid = MakeQuote();
			// The quote's expiry date is set six months ahead. The per-item contracts need it and
			// take their window from it.
			TestDatabase.Execute("UPDATE SalesQuote SET ExpiryDate = @Date WHERE Oid = @Oid", "@Date", DateTime.Today.AddMonths(6), "@Oid", oid);
			SalesQuoteEdit form = OpenQuote(oid);
			try
			{
				TestDatabase.Call(form, "button_MakeReceivableContract_Items_Click", null, EventArgs.Empty);
				// One contract per quote line: three, each with a ContractRef beginning "HO" and
				// all for account 10.
				Assert.Equal(3, Count("SELECT COUNT(*) FROM ReceivableContract WHERE ContractRef LIKE 'HO%' AND ReceivableAccount = 10"));
				TestDatabase.Call(form, "button_MakeReceivableContract_Items_Click", null, EventArgs.Empty);
				// A second click in the same window adds none. The count stays at 3 with no
				// account filter at all.
				Assert.Equal(3, Count("SELECT COUNT(*) FROM ReceivableContract WHERE ContractRef LIKE 'HO%'"));
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>Contracts by group take the first line's discount off the list price per group; without the role none are made.</summary>
		[Fact]
		public void QuoteMakesContractsPerGroupWithTheRole()
		{
			int oid = MakeQuote();
			// Removes role 500 from every user, so the first attempt is refused.
			TestDatabase.Execute("DELETE FROM UserSecurityRole WHERE SecurityRole = 500");
			SalesQuoteEdit form = OpenQuote(oid);
			try
			{
				TestDatabase.Call(form, "button_MakeReceivableContract_Groups_Click", null, EventArgs.Empty);
				Assert.Contains("does not have the security role", form.StatusStripText);
				// Grants the role to user 1, the test's user going by the lock checks above.
				TestDatabase.Execute("INSERT INTO UserSecurityRole ([User], SecurityRole) VALUES (1, 500)");
				TestDatabase.Call(form, "button_MakeReceivableContract_Groups_Click", null, EventArgs.Empty);
				DataTable made = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT StockGroup, DiscountPercent FROM ReceivableContract WHERE ContractRef LIKE 'HO%'");
				// Only BOLT and NUT are in a group, both FIX, so one group contract results.
				// WASHER has no group and gives none.
				Assert.Equal(1, made.Rows.Count);
				Assert.Equal(1, HelperObject.ObjectToInt(made.Rows[0]["StockGroup"]));
				// The first line is BOLT at 9 against a list price of 10: (10 − 9) / 10 = 10% off.
				Assert.Equal(10m, HelperObject.ObjectToDecimal(made.Rows[0]["DiscountPercent"]));
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>Resetting the selling price takes the account's contract prices again.</summary>
		[Fact]
		public void ResetSellingPriceUsesContracts()
		{
			int oid = MakeQuote();
			DataSet quote = receivableService.GetSalesQuoteDataSet(oid);
			foreach (DataRow row in quote.Tables["SalesQuoteLine"].Rows)
				new SalesQuoteLineDR(row).Price = 50;
			// The reset returns a DataSet, which replaces the one passed in. BOLT goes back to its
			// contract price of 9.
			quote = receivableService.SalesQuoteResetSellingPriceAndDiscount(quote);
			Assert.Equal(9m, new SalesQuoteLineDR(quote.Tables["SalesQuoteLine"].Select("Stock = 1")[0]).Price);
		}

		/// <summary>The copy is a new quote with the same lines and no account.</summary>
		[Fact]
		public void QuoteIsCopiedIntoNewQuote()
		{
			int oid = MakeQuote();
			SalesQuoteEdit form = OpenQuote(oid);
			TestDatabase.Call(form, "button_CopyQuote_Click", null, EventArgs.Empty);
			SalesQuoteEdit copy = Application.OpenForms.OfType<SalesQuoteEdit>().Single();
			try
			{
				SalesQuoteDR copyDR = new SalesQuoteDR(copy.DataSet);
				// The copy has its own code, different from the saved quote's.
				Assert.NotEqual(new SalesQuoteDR(receivableService.GetSalesQuoteDataSet(oid)).Code, copyDR.Code);
				Assert.Equal(3, copy.DataSet.Tables["SalesQuoteLine"].Rows.Count);
			}
			finally
			{
				Close(copy);
			}
		}

		/// <summary>A national price file item picked for the quote becomes a stock item and a quote line.</summary>
		[Fact]
		public void NationalStockItemIsAddedAsQuoteLine()
		{
			// An in-memory national price file row with code, description, unit, sell price 20 and
			// buy price 12.
			DataTable national = new DataTable("NationalStock");
			foreach (string column in new string[] { "Code", "Description", "UnitDescription" })
				national.Columns.Add(column, typeof(string));
			national.Columns.Add("Price", typeof(decimal));
			national.Columns.Add("BuyPrice", typeof(decimal));
			national.Rows.Add("NPF1", "National widget", "EA", 20m, 12m);
			SalesQuoteEdit form = new SalesQuoteEdit();
			form.DataSet = receivableService.GetNewSalesQuoteDataSet();
			form.Show();
			try
			{
				TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp_ReceivableAccount").IntValue = 10;
				TestDatabase.Field<BranchLookUp>(form, "branchLookUp_Branch").IntValue = 1;
				// The pick callback is invoked directly with the row, as if the national stock
				// search had returned it.
				TestDatabase.Call(form, "nationalStockCompleteCallBack", new NationalStockDR(national.Rows[0]));
				TestDatabase.Field<QuantityEdit>(form, "quantityEdit_Quantity").DecimalValue = 2;
				TestDatabase.Call(form, "button_AddStock_Click", null, EventArgs.Empty);
				SalesQuoteLineDR line = new SalesQuoteLineDR(form.DataSet.Tables["SalesQuoteLine"].Rows[0]);
				// Count reads the Oid of the stock row the pick created.
				Assert.Equal(Count("SELECT Oid FROM Stock WHERE Code = 'NPF1'"), line.Stock);
				Assert.Equal(20m, line.Price);
				// The buy price of 12 becomes the line's margin cost and the price of 20 its
				// selling price.
				Assert.Equal(12m, line.CostPriceMarginReport);
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>An attachment is saved with the quote; the margin sets the prices; the email becomes a contact.</summary>
		[Fact]
		public void QuoteAttachmentMarginAndEmailContact()
		{
			int oid = MakeQuote();
			// GetTempFileName creates an empty file, so the attachment path points at a real file.
			string file = Path.GetTempFileName();
			SalesQuoteEdit form = OpenQuote(oid);
			try
			{
				TestDatabase.Call(form, "HandleAddFileAttachment");
				SalesQuoteFileAttachmentEdit attachment = Application.OpenForms.OfType<SalesQuoteFileAttachmentEdit>().Single();
				TestDatabase.Field<PathFilenameEdit>(attachment, "pathFilenameEdit1").Text = file;
				// Saving the attachment dialog adds the file to the quote's DataSet; the quote
				// save below writes it.
				Assert.True(attachment.HandleAccept());
				Close(attachment);
				// A required margin of 50% is applied to all lines by the button below.
				TestDatabase.Field<PercentEdit>(form, "percentEdit_RequiredMargin").DecimalValue = 50;
				TestDatabase.Call(form, "button_SetMarginAdjustSellingPrice_Click", null, EventArgs.Empty);
				SalesQuoteLineDR bolt = new SalesQuoteLineDR(form.DataSet.Tables["SalesQuoteLine"].Select("Stock = 1")[0]);
				Assert.Equal(50m, bolt.Margin);
				// The line's excluding-tax amount is kept in step with the new price: the
				// discounted price times quantity, rounded to 2 places.
				Assert.Equal(Math.Round(bolt.DiscountedPrice * bolt.Quantity, 2), HelperObject.ObjectToDecimal(bolt.Row["ExcludingTaxAmount"]));
				Assert.True(form.HandleAccept(), form.StatusStripText);
				Assert.Equal(file, TestDatabase.Scalar("SELECT PathAndFilename FROM SalesQuoteFileAttachment WHERE SalesQuote = @Oid", "@Oid", oid));
				// With BOLT's seeded cost price of 6, the saved price of 12 gives (12 − 6) / 12 =
				// 50%.
				Assert.Equal(12m, HelperObject.ObjectToDecimal(TestDatabase.Scalar("SELECT Price FROM SalesQuoteLine WHERE SalesQuote = @Oid AND Stock = 1", "@Oid", oid)));
				// The address goes into both the quote row and its text box before the contact is
				// added from them.
				form.DataSet.Tables["SalesQuote"].Rows[0]["LastManualEmailAddress"] = "buyer@example.com";
				TestDatabase.Field<GeneralTextEdit>(form, "generalTextEdit_LastManualEmailAddress").Text = "buyer@example.com";
				TestDatabase.Field<NameEdit>(form, "nameEdit_NewEmailContactName").Text = "Buyer";
				TestDatabase.Call(form, "button_AddEmailToContacts_Click", null, EventArgs.Empty);
				// The contact point goes on entity 1, ACME's main entity, with type Email.
				Assert.Equal(1, Count("SELECT COUNT(*) FROM ContactPoint WHERE Entity = 1 AND DeliveryAddress = 'buyer@example.com' AND Type = @Email", "@Email", (int)enumContactPointType.Email));
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>Every quote line left on the screen is appended to an existing order after its own lines.</summary>
		[Fact]
		public void QuoteLinesAreCopiedIntoExistingSalesOrder()
		{
			int oid = MakeQuote();
			// Order 5 for account 10 already has one BOLT line at sort order 10.
			TestDatabase.Execute("INSERT INTO SalesOrder (Oid, Code, ReceivableAccount) VALUES (5, 'S5', 10)");
			TestDatabase.Execute("INSERT INTO SalesOrderLine (SalesOrder, SortOrder, Stock, Quantity, Price, Tax) VALUES (5, 10, 1, 1, 10, 1)");
			SalesQuoteEdit form = OpenQuote(oid);
			// A line deleted on the screen is left out of the cost reset and of the copy.
			form.DataSet.Tables["SalesQuoteLine"].Select("Stock = 1")[0].Delete();
			// A standard cost of 0.7 on WASHER must show up on its line after the cost reset.
			TestDatabase.Execute("UPDATE Stock SET StandardCostPrice = 0.7 WHERE Oid = 3");
			TestDatabase.Call(form, "button_ResetCostPrice_Click", null, EventArgs.Empty);
			Assert.Equal(0.7m, new SalesQuoteLineDR(form.DataSet.Tables["SalesQuoteLine"].Select("Stock = 3")[0]).CostPriceMarginReport);
			TestDatabase.Field<SalesOrderLookUp>(form, "salesOrderLookUp1").IntValue = 5;
			TestDatabase.Call(form, "button_CopyToSalesOrder_Click", null, EventArgs.Empty);
			SalesOrderEdit order = Application.OpenForms.OfType<SalesOrderEdit>().Single();
			Close(order);
			// The order's single existing line plus the NUT and WASHER lines left on the screen
			// make 3.
			Assert.Equal(3, order.DataSet.Tables["SalesOrderLine"].Rows.Count);
			Assert.Equal(oid, new SalesOrderDR(order.DataSet).SalesQuote);
		}

		/// <summary>The customer stock file has the account's prices; exported contracts load into another account.</summary>
		[Fact]
		public void StockFileAndContractsAreExported()
		{
			// The stock file already exists from GetTempFileName. The contract path adds ".csv" to
			// that name, giving a new file for the export to write.
			string stockFile = Path.GetTempFileName(), contractFile = Path.GetTempFileName() + ".csv";
			ReceivableAccountEdit form = new ReceivableAccountEdit();
			form.DataSet = receivableService.GetReceivableAccountDataSet(true, 10, false, true);
			form.Show();
			try
			{
				TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit_StockExport").Text = stockFile;
				// The stock export writes quoted code and description, followed by account 10's
				// price. BOLT shows 9 from its contract, not its list price of 10.
				TestDatabase.Call(form, "button1_Click", null, EventArgs.Empty);
				Assert.Contains("\"BOLT\",\"Bolt\",9", File.ReadAllText(stockFile));
				TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit_NewContractCsvFilename").Text = contractFile;
				TestDatabase.Call(form, "button_ExportContract_Click", null, EventArgs.Empty);
			}
			finally
			{
				Close(form);
			}
			// The exported file is loaded for account 11, so the contracts move from ACME to BETA.
			DataSet errors = receivableService.LoadReceivableContractForReceivableAccount(11, HelperImport.LoadTableFromCSV(contractFile, "TableName"));
			Assert.False(LLErrorDR.DataSetContainsErrors(errors));
			// The contract keeps its reference C-BOLT and price 9 under the new account.
			Assert.Equal(9m, HelperObject.ObjectToDecimal(TestDatabase.Scalar("SELECT Price FROM ReceivableContract WHERE ReceivableAccount = 11 AND ContractRef = 'C-BOLT'")));
		}

		/// <summary>Search by code and by keywords; the summary shows the account.</summary>
		[Fact]
		public void AccountBrowseSearchesByCodeAndKeywords()
		{
			ReceivableAccountBrowse browse = new ReceivableAccountBrowse();
			browse.Show();
			try
			{
				// "ACM" is matched only by the ACME account, giving one row.
				browse.upperCaseEdit_Code.Text = "ACM";
				browse.HandleSearch();
				DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
				Assert.Equal(1, grid.Rows.Count);
				// The code filter is cleared so that only the keywords narrow the search.
				browse.upperCaseEdit_Code.Text = "";
				browse.generalTextEdit_Keywords.Text = "beta trading";
				browse.HandleSearch();
				Assert.Equal("BETA", ((DataRowView)grid.Rows[0].DataBoundItem)["Code"]);
				Assert.Contains("Beta Ltd", receivableService.GetReceivableAccountSummaryHtml(11));
			}
			finally
			{
				Close(browse);
			}
		}

		/// <summary>A new account saved through the edit form gets its Account, ReceivableAccount and audit rows; delete removes it.</summary>
		[Fact]
		public void AccountIsAddedThroughEditFormAndDeleted()
		{
			ReceivableAccountEdit form = new ReceivableAccountEdit();
			form.DataSet = receivableService.GetNewReceivableAccountDataSet();
			form.Show();
			// A new account DataSet starts with one Account row, filled in here as the form would
			// be.
			DataRow account = form.DataSet.Tables["Account"].Rows[0];
			account["Code"] = "GAMMA";
			account["Description"] = "Gamma";
			account["AccountType"] = 1;
			// The save is refused while MainEntity is empty, with the message checked below.
			Assert.False(form.HandleAccept());
			Assert.Equal("An entity must be entered", form.StatusStripText);
			account["MainEntity"] = 2;
			Assert.True(form.HandleAccept(), form.StatusStripText);
			Close(form);
			// Count reads the new account's Oid by code.
			int oid = Count("SELECT Oid FROM Account WHERE Code = 'GAMMA'");
			Assert.Equal(1, Count("SELECT COUNT(*) FROM ReceivableAccount WHERE Oid = @Oid", "@Oid", oid));
			form = new ReceivableAccountEdit();
			form.DataSet = receivableService.GetReceivableAccountDataSet(true, oid, false, true);
			form.Show();
			TestDatabase.Call(form, "button_Audit_Click", null, EventArgs.Empty);
			AuditEdit audit = Application.OpenForms.OfType<AuditEdit>().Single();
			// The first audit line of the new account names its code.
			Assert.Contains("GAMMA", audit.DataSet.Tables["AuditLine"].Rows[0]["Details"].ToString());
			Close(audit);
			Close(form);
			receivableService.DeleteReceivableAccount(oid);
			Assert.Equal(0, Count("SELECT COUNT(*) FROM Account WHERE Oid = @Oid", "@Oid", oid));
		}

		/// <summary>The account opens, its delivery addresses are edited and saved with it; selected contracts are updated and deleted in bulk; the report lists them.</summary>
		[Fact]
		public void AccountContractsAreListedUpdatedAndDeleted()
		{
			ReceivableAccountEdit form = new ReceivableAccountEdit();
			form.DataSet = receivableService.GetReceivableAccountDataSet(true, 10, false, true);
			form.Show();
			try
			{
				Assert.Contains("ACME", form.Text);
				TestDatabase.Call(form, "button_EditDeliveryAddresses_Click", null, EventArgs.Empty);
				// Values are given in column order. The fourth is the address read back after the
				// save.
				form.DataSet.Tables["ReceivableAccountDeliveryAddress"].Rows.Add(null, null, "SITE", "1 Site Road", true);
				Assert.True(form.HandleAccept(), form.StatusStripText);
				Assert.Equal("1 Site Road", TestDatabase.Scalar("SELECT Address FROM ReceivableAccountDeliveryAddress WHERE ReceivableAccount = 10"));
				Veldazo.Report.ReceivableContractReport report = new Veldazo.Report.ReceivableContractReport();
				report.ReceivableAccountOid = 10;
				report.Init();
				report.CreateDocument();
				Assert.Contains("C-FIX", report.DocumentText);
				// Fills the contracts grid: C-BOLT and C-FIX, so 2 rows.
				TestDatabase.Call(form, "LoadReceivableContracts");
				DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase_ReceivableContracts");
				Assert.Equal(2, grid.Rows.Count);
				// All rows are selected, so both contracts take the new reference.
				grid.SelectAll();
				TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_NewContractRef").Text = "NEWREF";
				TestDatabase.Call(form, "button_UpdateSelectedContracts_Click", null, EventArgs.Empty);
				Assert.Equal(2, Count("SELECT COUNT(*) FROM ReceivableContract WHERE ContractRef = 'NEWREF'"));
				// All rows are selected again before the bulk delete.
				grid.SelectAll();
				TestDatabase.Call(form, "button_DeleteSelectedContracts_Click", null, EventArgs.Empty);
				// Both selected contracts are removed, leaving account 10 none.
				Assert.Equal(0, Count("SELECT COUNT(*) FROM ReceivableContract WHERE ReceivableAccount = 10"));
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>A contract file loads its valid rows; an unknown stock code is an error line.</summary>
		[Fact]
		public void ContractCsvLoadsValidRowsAndReportsErrors()
		{
			// A unique name keeps this file apart from any other run's.
			string path = Path.Combine(Path.GetTempPath(), "contracts-" + Guid.NewGuid().ToString("N") + ".csv");
			// One row names the existing WASHER stock, the other an unknown code that must become
			// an error line.
			File.WriteAllText(path, "StockCode,Price,DiscountPercent,ContractRef\r\nWASHER,0.8,0,CSV1\r\nNOSUCH,1,0,CSV2\r\n");
			DataSet errors = receivableService.LoadReceivableContractForReceivableAccount(11, HelperImport.LoadTableFromCSV(path, "TableName"));
			Assert.True(LLErrorDR.DataSetContainsErrors(errors));
			// The valid row is still loaded despite the error in the other row.
			Assert.Equal(1, Count("SELECT COUNT(*) FROM ReceivableContract WHERE ReceivableAccount = 11 AND ContractRef = 'CSV1'"));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM ReceivableContract WHERE ContractRef = 'CSV2'"));
		}

		/// <summary>Invoices are made for the account's delivered orders, show on the allocation tab, then are printed, or emailed to an email invoice contact, and marked sent.</summary>
		[Fact]
		public void AccountInvoicesDeliveredOrdersThenPrintsThem()
		{
			// An open order whose packing slip status is LOGGED, the delivered state the invoicing
			// picks up.
			TestDatabase.Execute("INSERT INTO SalesOrder (Oid, Code, ReceivableAccount, PackingSlipStatus, Status) VALUES (1, 'S1', 10, @Logged, @Open)",
				"@Logged", (int)enumPackingSlipStatus.LOGGED, "@Open", (int)enumSalesOrderStatus.Open);
			// 2 at 10 less 10% is 2 × 9 = 18, the amount the invoice and the balance must show.
			TestDatabase.Execute("INSERT INTO SalesOrderLine (Oid, SalesOrder, Stock, Quantity, Price, DiscountPercent) VALUES (1, 1, 1, 2, 10, 10)");
			TestDatabase.Execute("INSERT INTO PackingSlip (Oid, SalesOrder, PackingSlipNo) VALUES (1, 1, 1)");
			// The slip line carries the same figures already worked out: discounted price 9 and
			// amount 18.
			TestDatabase.Execute("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount) VALUES (1, 1, 1, 2, 10, 10, 9, 18)");
			ReceivableAccountEdit form = new ReceivableAccountEdit();
			form.DataSet = receivableService.GetReceivableAccountDataSet(true, 10, false, true);
			form.Show();
			try
			{
				TestDatabase.Call(form, "button_CreateInvoices_Click", null, EventArgs.Empty);
				Assert.Equal(18m, HelperObject.ObjectToDecimal(TestDatabase.Scalar("SELECT Amount FROM ReceivableInvoice WHERE SalesOrder = 1")));
				// Invoicing also raises the account balance by the invoice amount.
				Assert.Equal(18m, HelperObject.ObjectToDecimal(TestDatabase.Scalar("SELECT Balance FROM Account WHERE Oid = 10")));
				// The allocation tab is selected before its totals label is read.
				form.tabControl1.SelectedTab = TestDatabase.Field<TabPage>(form, "tabPage_Allocation");
				Assert.Contains("Debits 18.00", TestDatabase.Field<Label>(TestDatabase.Field<AccountTransactionAllocateUserControl>(form, "accountTransactionAllocateUserControl1"), "label_Totals").Text);
				// No invoice contact is set yet, so this pass prints. Every invoice is then marked
				// delivered.
				TestDatabase.Call(form, "button_TransportInvoices_Click", null, EventArgs.Empty);
				Assert.Equal(0, Count("SELECT COUNT(*) FROM ReceivableInvoice WHERE InvoiceDeliveredDateTime IS NULL"));
				// Freeing the slip from its invoice lets the call below make a second invoice for
				// the same order.
				TestDatabase.Execute("UPDATE PackingSlip SET ReceivableInvoice = NULL");
				receivableService.SalesOrderInvoiceOutstandingPackingSlips(1, "", 0, DateTime.MinValue);
				TestDatabase.Execute("INSERT INTO ContactPoint (Oid, Entity, Type, DeliveryAddress) VALUES (7, 1, @Email, 'accounts@acme.example')", "@Email", (int)enumContactPointType.Email);
				// Set only in the form's DataSet. The email reaching this address shows the
				// transport takes the contact from the screen.
				form.DataSet.Tables["ReceivableAccount"].Rows[0]["InvoiceContactPoint"] = 7;
				using (MailServer sink = MailServer.Smtp())
				{
					TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @Port", "@Port", sink.Port);
					TestDatabase.Call(form, "button_TransportInvoices_Click", null, EventArgs.Empty);
					Assert.Contains("accounts@acme.example", sink.Received());
				}
				// The emailed invoice is marked delivered too, leaving no invoice unsent.
				Assert.Equal(0, Count("SELECT COUNT(*) FROM ReceivableInvoice WHERE InvoiceDeliveredDateTime IS NULL"));
			}
			finally
			{
				Close(form);
			}
		}

		/// <summary>A recurring invoice added through its edit form is listed by the browse.</summary>
		[Fact]
		public void RecurringInvoiceIsAddedAndListed()
		{
			// The DataSet is built by the row class, and the reference and account are set before
			// the form is given it.
			DataSet dataSet = ReceivableRecurringInvoiceDR.ConstructDataSet();
			ReceivableRecurringInvoiceDR dr = new ReceivableRecurringInvoiceDR(dataSet);
			dr.Reference = "RENT";
			dr.ReceivableAccount = 10;
			ReceivableRecurringInvoiceEdit form = new ReceivableRecurringInvoiceEdit();
			form.DataSet = dataSet;
			form.Show();
			Assert.True(form.HandleAccept(), form.StatusStripText);
			Close(form);
			ReceivableRecurringInvoiceBrowse browse = new ReceivableRecurringInvoiceBrowse();
			browse.Show();
			try
			{
				// The browse lists exactly one recurring invoice: the one just saved.
				Assert.Equal(1, TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1").Rows.Count);
			}
			finally
			{
				Close(browse);
			}
		}
	}
}
