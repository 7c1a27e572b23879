/*
 * Tests for the form that bills our customers for what a sister company's database invoiced us.
 * The constructor builds that sister database in its own file beside ours and gives it one invoice
 * to us: two bolts at 45, with its sales order and packing slip. It then sets our database to
 * point at that file under the prefix US, and adds a customer, a sales order, a payable account
 * for the sister company and matching stock. Each test opens the form, highlights the grid's first
 * row, and calls its public methods, or its private handlers through TestDatabase.Call.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>Charging our customers for what a sister company's database invoiced us.</summary>
	public class InterCompanyTests
	{
		/// <summary>
		/// Access to the sister database. The constructor seeds it directly, and tests read its
		/// OtherSystemAllocated flag to see whether a charge was recorded on their side.
		/// </summary>
		private readonly DataAccess other;
		/// <summary>
		/// A fresh name for each test instance, so every test gets its own sister database; the
		/// same name is written into our OtherDatabaseNames so the form can list it.
		/// </summary>
		private readonly string otherName = "other-" + Guid.NewGuid().ToString("N") + ".db";

		public InterCompanyTests()
		{
			// This has to run first, because NewDatabaseBesideOurs places the sister file in the
			// folder of our own database.
			TestDatabase.Start();
			other = NewDatabaseBesideOurs(otherName);
			other.ExecuteNonQuery("UPDATE DatabaseManager SET ThisDatabaseAccountPrefixForTransfers = 'THEM'");
			// Account code US matches the prefix our database is given below. The fourth test
			// shows that a database without this account is reported and produces no rows.
			other.ExecuteNonQuery("INSERT INTO Account (Oid, Code, Description) VALUES (5, 'US', 'Sister company')");
			other.ExecuteNonQuery("INSERT INTO AccountTransactionType (Oid, Code) VALUES (1, 'INV')");
			other.ExecuteNonQuery("INSERT INTO Stock (Oid, Code, Description) VALUES (7, 'BOLT', 'Bolt')");
			// An amount of 103.5 including 13.5 tax leaves 90, which is the single invoice line of
			// 2 × 45. The first test expects our order's ClientOrderNo to be PO9, the part of
			// YourReference before the slash.
			other.ExecuteNonQuery("INSERT INTO AccountTransaction (Oid, Account, AccountTransactionType, TransactionDate, OurReference, YourReference, Amount, TaxAmount) " +
				"VALUES (50, 5, 1, @Date, 'T-500', 'PO9/REF9', 103.5, 13.5)", "@Date", DateTime.Today.AddDays(-5));
			// Invoice 60 ties transaction 50 to account 5; its packing slip number S1-1 appears in
			// the details box of the third test.
			other.ExecuteNonQuery("INSERT INTO ReceivableInvoice (Oid, ReceivableAccount, Branch, AccountTransaction, PackingSlipNos) VALUES (60, 5, 1, 50, 'S1-1')");
			other.ExecuteNonQuery("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Quantity, Price, DiscountedPrice, ExcludingTaxAmount) VALUES (60, 7, 'Bolt', 2, 45, 45, 90)");
			other.ExecuteNonQuery("INSERT INTO SalesOrder (Oid, Code, ClientNotes) VALUES (1, 'S1', 'Urgent')");
			// The packing slip links order S1 (client notes 'Urgent') to invoice 60 and was taken
			// by Jo; the double-click details show all three.
			other.ExecuteNonQuery("INSERT INTO PackingSlip (SalesOrder, PackingSlipNo, Staff, DispatchedDateTime, ReceivableInvoice, TakenBy) VALUES (1, 1, 1, @Now, 60, 'Jo')", "@Now", DateTime.Now);

			// OtherDatabaseNames is the list the form offers; the fourth test gives it two names
			// separated by a semicolon.
			TestDatabase.Execute("UPDATE DatabaseManager SET ThisDatabaseAccountPrefixForTransfers = 'US', OtherDatabaseNames = @Name", "@Name", otherName);
			TestDatabase.Execute("DELETE FROM Tax WHERE Oid = 1; INSERT INTO Tax (Oid, Code, TaxRate1) VALUES (1, 'GST', 15)");
			TestDatabase.Execute("UPDATE AccountType SET DefaultTax = 1");
			// Stock 12 is made the inter-company non-stock item on the next line. Stock 13 shares
			// the code BOLT with the sister's item and sells at 60, so the charged line uses stock
			// 13 at our price.
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, SellingPrice) VALUES (12, 'ICNS', 'Inter company', @NoControl, 0)", "@NoControl", (int)enumStockControl.NoStockControl);
			TestDatabase.Execute("INSERT INTO Stock (Oid, Code, Description, StockControl, SellingPrice) VALUES (13, 'BOLT', 'Bolt', @Standard, 60)", "@Standard", (int)enumStockControl.Standard);
			TestDatabase.Execute("UPDATE ReceivableManager SET InterCompanyNonStockItem = 12");
			// Our payable account for the sister company. The form shows it as the payable account
			// for us, and the charge creates its payable invoice on this account.
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, AccountType) VALUES (20, 'THEM-S', 'Sister supplier', 900)");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (21, 'CUST', 'Customer')");
			// The customer being charged: an entity, an account on branch 1, a receivable account,
			// and sales order SO30 for that account.
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, AccountType, Branch, MainEntity) VALUES (21, 'CUST', 'Customer', 900, 1, 21)");
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid) VALUES (21)");
			TestDatabase.Execute("INSERT INTO SalesOrder (Oid, Code, ReceivableAccount, Branch) VALUES (30, 'SO30', 21, 1)");
		}

		/// <summary>A database of that name made from schema.sql and seed.sql in our database's folder, as the other databases are found.</summary>
		private static DataAccess NewDatabaseBesideOurs(string name)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			// The new database goes in the same folder as our database file, built from the schema
			// and seed scripts under the test output's Database folder.
			return DataAccess.OpenDatabase(Path.Combine(Path.GetDirectoryName(ClientApplicationManager.Instance.Factory.DataAccess.DatabasePath), name),
				Path.Combine(folder, "Database", "schema.sql"), Path.Combine(folder, "Database", "seed.sql"));
		}

		private ChargeOurInterCompanyCustomersForm OpenForm()
		{
			ChargeOurInterCompanyCustomersForm form = new ChargeOurInterCompanyCustomersForm();
			form.Show();
			return form;
		}

		/// <summary>
		/// WinForms refuses to make a hidden cell current, so the first visible cell is picked. The
		/// row is also selected, because the form acts on the highlighted rows.
		/// </summary>
		private static void SelectFirstRow(DataGridViewBase grid)
		{
			grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
			grid.Rows[0].Selected = true;
		}

		/// <summary>
		/// 0.9 is the AUD rate dated yesterday, taken because account 20 is in AUD. The order line
		/// gets our price of 60 and records their 45 as cost. Quantity 2 comes from their invoice
		/// line. Afterwards their transaction is flagged, the grid is empty, and a SalesOrderEdit
		/// is open with nothing left unsaved.
		/// </summary>
		[Fact]
		public void ChargesTheOtherDatabasesInvoiceAtOurPricesAndTheirs()
		{
			// Our payable account for them is in another currency than the customer's: its rate is used.
			TestDatabase.Execute("INSERT INTO Currency (Oid, Code) VALUES (2, 'AUD'); INSERT INTO CurrencyExchangeRate (Currency, [Date], Rate) VALUES (2, @Date, 0.9); UPDATE Account SET Currency = 2 WHERE Oid = 20",
				"@Date", DateTime.Today.AddDays(-1));
			ChargeOurInterCompanyCustomersForm form = OpenForm();
			Assert.Equal("US", TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_OtherDatabaseReceivableAccountForUs").Text);
			Assert.Equal("THEM-S", TestDatabase.Field<UpperCaseEdit>(form, "upperCaseEdit_OtherBranchPayableAccountForUs").Text);
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1");
			Assert.Equal(1, grid.Rows.Count);
			SelectFirstRow(grid);
			TestDatabase.Field<SalesOrderLookUp>(form, "salesOrderLookUp1").IntValue = 30;
			form.HandleAccept();
			// An empty status strip means the charge passed every check; null counts as empty.
			Assert.Equal("", form.StatusStripText ?? "");
			Assert.Equal(0.9m, TestDatabase.Scalar("SELECT ExchangeRate FROM PayableInvoice WHERE SupplierInvoiceNo = 'T-500'"));
			DataRow line = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM SalesOrderLine WHERE SalesOrder = 30").Rows.Cast<DataRow>().Single();
			Assert.Equal(60m, line["Price"]);
			Assert.Equal(45m, line["CostPriceMarginReport"]);
			Assert.Equal(13, Convert.ToInt32(line["Stock"]));
			Assert.Equal(2m, TestDatabase.Scalar("SELECT Quantity FROM PackingSlipLine WHERE SalesOrderLine = @Oid", "@Oid", line["Oid"]));
			Assert.Equal("PO9", TestDatabase.Scalar("SELECT ClientOrderNo FROM SalesOrder WHERE Oid = 30"));
			Assert.Equal(45m, TestDatabase.Scalar("SELECT PayableInvoiceLine.Price FROM PayableInvoiceLine INNER JOIN PayableInvoice ON PayableInvoice.Oid = PayableInvoiceLine.PayableInvoice WHERE SupplierInvoiceNo = 'T-500' AND PayableAccount = 20"));
			Assert.True(Convert.ToBoolean(other.ExecuteScalar("SELECT OtherSystemAllocated FROM AccountTransaction WHERE Oid = 50")));
			Assert.Equal(0, grid.Rows.Count);
			SalesOrderEdit soe = Assert.Single(Application.OpenForms.OfType<SalesOrderEdit>());
			Assert.Equal("", HelperDataSet.GetMemberChangedDetails(TestDatabase.Field<DataSet>(soe, "DataSet")));
			// Pending window messages are handled before the opened order form is closed.
			Application.DoEvents();
			soe.Close();
		}

		[Fact]
		public void ChargingNeedsAnAccountOrAnOrderForThatAccount()
		{
			ChargeOurInterCompanyCustomersForm form = OpenForm();
			SelectFirstRow(TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1"));
			form.HandleAccept();
			// With neither a receivable account nor a sales order entered, the form refuses to
			// charge.
			Assert.Equal("At least one of Receivable Account or Sales Order must be entered", form.StatusStripText);
			// Account 20 is made a receivable account so the lookup accepts it. Order 30 belongs
			// to customer 21, which gives the mismatch.
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid) VALUES (20)");
			TestDatabase.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp2").IntValue = 20;
			TestDatabase.Field<SalesOrderLookUp>(form, "salesOrderLookUp1").IntValue = 30;
			form.HandleAccept();
			Assert.Equal("The entered Sales Order must be for the entered Receivable Account", form.StatusStripText);
		}

		[Fact]
		public void ShowsTheOtherDatabasesOrderAndPackingSlip()
		{
			ChargeOurInterCompanyCustomersForm form = OpenForm();
			SelectFirstRow(TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1"));
			string shown = null;
			// The details come up in a modal box, and the double-click handler only returns once
			// that box is closed. The timer is therefore started before the call; every 200 ms it
			// looks for the box, reads its private msgbox_text by reflection, and closes it.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Sales Order And Packing Slip Details");
				if (box == null)
					return;
				timer.Stop();
				shown = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box) as string;
				box.Close();
			};
			timer.Start();
			TestDatabase.Call(form, "dataGridViewBase1_DoubleClick", null, EventArgs.Empty);
			Assert.Contains("S/O Client Notes: \r\nUrgent", shown);
			Assert.Contains("Number: S1-1", shown);
			Assert.Contains("Taken By: Jo", shown);
		}

		[Fact]
		public void ADatabaseNotSetUpForUsLeavesNoRowsOfTheOneBefore()
		{
			// The bare database has only schema and seed data, so it has no account with our
			// prefix code. Picking it must clear the sister's earlier row rather than leave it in
			// the grid.
			string bare = "bare-" + Guid.NewGuid().ToString("N") + ".db";
			NewDatabaseBesideOurs(bare);
			TestDatabase.Execute("UPDATE DatabaseManager SET OtherDatabaseNames = @Names", "@Names", otherName + ";" + bare);
			ChargeOurInterCompanyCustomersForm form = OpenForm();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1");
			Assert.Equal(1, grid.Rows.Count);
			TestDatabase.Field<BaseCombo>(form, "baseCombo_OtherCompanyDatabase").SelectedItem = bare;
			Assert.Equal("Our Inter Company Receivable account with a code of [US] not found in other database.", form.StatusStripText);
			Assert.Equal(0, grid.Rows.Count);
		}

		[Fact]
		public void MarksHighlightedTransactionsProcessedWithoutCharging()
		{
			ChargeOurInterCompanyCustomersForm form = OpenForm();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(form, "dataGridViewBase1");
			SelectFirstRow(grid);
			// button1 marks the highlighted transaction as allocated on the sister's side without
			// charging anyone: no sales order line is created.
			TestDatabase.Call(form, "button1_Click", null, EventArgs.Empty);
			Assert.True(Convert.ToBoolean(other.ExecuteScalar("SELECT OtherSystemAllocated FROM AccountTransaction WHERE Oid = 50")));
			Assert.Equal(0, grid.Rows.Count);
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM SalesOrderLine")));
		}
	}
}
