/*
 * Drives the stock screens, services and reports end to end, acting as a user would through real
 * forms, then checks the results with direct TestDatabase queries. The constructor runs before
 * each test. It starts TestDatabase, opens a national stock database at a new temporary file and
 * takes the StockService from the application factory. AddStock is the shared way to create items,
 * and its returned Oid links later inserts and queries to the right row. A call that shows a modal
 * dialog blocks until that dialog closes, so AnswerNextDialog must be armed before the call that
 * opens it.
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
	public class StockTests
	{
		/// <summary>
		/// Used by tests that call service methods directly, bypassing the forms. It is fetched
		/// only after the national stock factory is assigned in the constructor.
		/// </summary>
		private readonly StockService stockService;

		/// <summary>
		/// xUnit builds a new instance for each test, so this setup runs once per test.
		/// </summary>
		public StockTests()
		{
			TestDatabase.Start();
			// TempFile gives a new name on each call, so every test gets its own national stock
			// database file.
			ClientApplicationManager.Instance.NationalStockFactory = ClientApplicationManager.OpenNationalStockDatabase(TempFile(".db"));
			stockService = ClientApplicationManager.Instance.Factory.GetStockService();
		}

		/// <summary>Enters a stock item in StockEdit as a user would and saves it; returns its Oid.</summary>
		private static int AddStock(string code, string description, decimal price, int lifeCycle = 0, int stockGroup = 0)
		{
			StockEdit edit = new StockEdit();
			// The DataSet must be set before Show. A fresh constructed set holds the single Stock
			// row that Rows[0] edits below.
			edit.DataSet = StockDR.ConstructDataSet();
			edit.Show();
			// The row is edited after the form is shown, so the values pass through the same bound
			// row that typing into the form's controls would change.
			DataRow row = edit.DataSet.Tables["Stock"].Rows[0];
			row["Code"] = code;
			row["DescriptionLineOne"] = description;
			row["SellingPrice"] = price;
			row["LifeCycle"] = lifeCycle;
			// Callers pass 0 to mean no group. The column is then left at whatever
			// ConstructDataSet gave it.
			if (stockGroup != 0)
				row["StockGroup"] = stockGroup;
			DataSet saved = null;
			// The returned Oid is read from the DataSet handed to this handler on accept, not from
			// the form's own DataSet.
			edit.AcceptHandler = delegate(object o) { saved = (DataSet)o; };
			// The form's status text is the failure message, so a rejected save reports the form's
			// own validation error.
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			edit.Close();
			return new StockDR(saved).Oid;
		}

		/// <summary>Answers the next modal dialog (a MessageBox or a form's ShowDialog) once it is open.</summary>
		private static void AnswerNextDialog(DialogResult answer, Action<Form> inspect = null)
		{
			// Snapshot of the forms already open. The tick then ignores them and answers only a
			// dialog opened after this call.
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			// This is a Windows Forms timer, so its ticks are handled by the message loop. While
			// the caller is blocked in a modal dialog, that dialog's own loop keeps the ticks
			// running. The handler polls every 100 ms until the dialog appears.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// If more than one new modal form is open, the one listed last is taken.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !before.Contains(f));
				// No dialog yet: the handler returns and the timer fires again on the next tick.
				if (dialog == null)
					return;
				// The timer is stopped before answering, so one call answers exactly one dialog.
				timer.Stop();
				// An exception leaving a modal loop from a timer leaves Mono's message loop pointing at the dialog.
				try
				{
					// The inspect callback runs while the dialog is still open, so its controls
					// and grid can still be read.
					if (inspect != null)
						inspect(dialog);
				}
				catch (Exception)
				{
				}
				// Setting DialogResult on a modal form closes it, and ShowDialog returns this
				// answer to the blocked caller.
				dialog.DialogResult = answer;
			};
			timer.Start();
		}

		private static string TempFile(string name, string text = null)
		{
			// GUID format "N" gives 32 hex digits with no hyphens, and name is appended as the
			// suffix. For example, ".csv" yields a unique CSV path in the temp folder.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
			// Without text the file is not created, and only a path is returned. Tests use this
			// for export targets.
			if (text != null)
				File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Reads a member of the owner by name through TestDatabase. Tests use it to reach form
		/// controls by their designer names.
		/// </summary>
		private static T Field<T>(object owner, string name) { return TestDatabase.Field<T>(owner, name); }

		private static int Count(string sql, params object[] pairs) { return Convert.ToInt32(TestDatabase.Scalar(sql, pairs)); }

		/// <summary>
		/// Only WID1 matches both the code prefix "WID" and group 7. WID2 has no group, and BOLT is
		/// in the group but has the wrong code.
		/// </summary>
		[Fact]
		public void SearchUsesCodeAndGroupFiltersAndMarksMatureItems()
		{
			TestDatabase.Execute("INSERT INTO StockGroup (Oid, Code) VALUES (7, 'PAINT')");
			AddStock("WID1", "Blue widget", 10m, (int)enumStockLifeCycle.Mature, 7);
			AddStock("WID2", "Red widget", 10m, 0, 0);
			AddStock("BOLT", "Bolt", 1m, 0, 7);
			StockBrowse browse = new StockBrowse();
			browse.Show();
			// A search with no criteria entered leaves the grid unbound, which the null DataSource
			// below confirms.
			browse.HandleSearch();
			Assert.Null(Field<DataGridView>(browse, "dataGridViewBase1").DataSource);
			browse.upperCaseEdit_Code.Text = "WID";
			Field<LookUp>(browse, "stockGroupLookUp1").IntValue = 7;
			browse.HandleSearch();
			DataTable found = (DataTable)Field<DataGridView>(browse, "dataGridViewBase1").DataSource;
			Assert.Equal(new[] { "WID1" }, found.Rows.Cast<DataRow>().Select(r => (string)r["Code"]));
			// Lifecycle Mature is the only thing WID1 adds over the others, and the row reports it
			// as the warning "Mature".
			Assert.Equal("Mature", found.Rows[0]["WarningMessage"]);
			Assert.Equal("Count: 1", browse.StatusStripText);
		}

		[Fact]
		public void StockLookUpPicksThroughStockBrowseInLookupModeAndEscapeKeepsTheItem()
		{
			// Both items have a price of 1 and differ only in code and description, so the keyword
			// search alone picks between them.
			int first = AddStock("WID1", "Blue widget", 1m), second = AddStock("WID2", "Red widget", 1m);
			BaseForm host = new BaseForm();
			StockLookUp lookUp = new StockLookUp();
			host.Controls.Add(lookUp);
			host.Show();
			// The lookup starts on the first item. Changing the text to "RED" and leaving must
			// open StockBrowse in lookup mode with that text as its keywords.
			lookUp.IntValue = first;
			lookUp.Text = "RED";
			lookUp.HandleLeaveWhenTextChanged();
			StockBrowse browse = Application.OpenForms.OfType<StockBrowse>().Single();
			Assert.True(browse.InLookup);
			Assert.Equal("RED", browse.upperCaseEdit_Keywords.Text);
			browse.HandleSearch();
			// Accepting in lookup mode puts the chosen item, WID2 "Red widget", back into the
			// lookup's IntValue.
			Assert.True(browse.HandleAccept(), browse.StatusStripText);
			Assert.Equal(second, lookUp.IntValue);
			Assert.False(lookUp.InHandleBrowse);

			lookUp.Text = "BLUE";
			lookUp.HandleBrowse();
			// Last is taken because the browse from the first pick may still be among the open
			// forms. Cancelling must leave the earlier pick untouched.
			Application.OpenForms.OfType<StockBrowse>().Last().HandleCancel();
			Assert.Equal(second, lookUp.IntValue);
			// After cancel, the text is restored from the kept item as its code, a space, then its
			// description.
			Assert.Equal("WID2 Red widget", lookUp.Text);
			Assert.False(lookUp.InHandleBrowse);
			host.Close();
		}

		[Fact]
		public void AddAndEditThroughTheBrowseRefreshTheGrid()
		{
			StockBrowse browse = new StockBrowse();
			browse.Show();
			browse.HandleAdd();
			StockEdit edit = Application.OpenForms.OfType<StockEdit>().Single();
			// HandleAdd opens an edit form whose new row starts with the code "NEW".
			Assert.Equal("NEW", edit.DataSet.Tables["Stock"].Rows[0]["Code"]);
			edit.DataSet.Tables["Stock"].Rows[0]["Code"] = "ADDED";
			edit.DataSet.Tables["Stock"].Rows[0]["SellingPrice"] = 5m;
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			edit.Close();
			DataGridView grid = Field<DataGridView>(browse, "dataGridViewBase1");
			// After the add is accepted and the edit form closed, the browse grid is expected to
			// be rebound and to show the new item in its first row.
			Assert.Equal("ADDED", ((DataTable)grid.DataSource).Rows[0]["Code"]);

			browse.upperCaseEdit_Code.Text = "ADDED";
			browse.HandleSearch();
			browse.HandleEdit();
			edit = Application.OpenForms.OfType<StockEdit>().Single();
			edit.DataSet.Tables["Stock"].Rows[0]["DescriptionLineOne"] = "Changed";
			// The StockBarcode row's values are positional. The barcode code is the third column,
			// and the first two are left null.
			edit.DataSet.Tables["StockBarcode"].Rows.Add(null, null, "99998888");
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			edit.Close();
			// FullDescription may carry padding, so it is trimmed before comparing.
			Assert.Equal("Changed", ((DataTable)grid.DataSource).Rows[0]["FullDescription"].ToString().Trim());
			Assert.Equal(1, Count("SELECT COUNT(*) FROM StockBarcode WHERE Code = '99998888'"));
			// The item was saved with a selling price on the test's day, and the stored price
			// change date is expected to be today.
			Assert.Equal(DateTime.Today, TestDatabase.Scalar("SELECT LastSellingPriceChangeDate FROM Stock WHERE Code = 'ADDED'"));
		}

		[Fact]
		public void SavingRefusesADuplicateCodeAndKeepsTheFormsRows()
		{
			AddStock("DUP", "First", 1m);
			DataSet dataSet = StockDR.ConstructDataSet();
			dataSet.Tables["Stock"].Rows[0]["Code"] = "DUP";
			// A new row reusing code "DUP" must be rejected with an exception whose message
			// contains "already used".
			Exception error = Assert.Throws<Exception>(() => stockService.SetStockDataSet(dataSet));
			Assert.Contains("already used", error.Message);
			// The failed save must leave the caller's row at its unsaved Oid of -1, not at a
			// partly assigned key.
			Assert.Equal(-1, dataSet.Tables["Stock"].Rows[0]["Oid"]);
		}

		[Fact]
		public void DeleteAfterTheWarningRemovesTheItemAndItsBranchRows()
		{
			int oid = AddStock("GONE", "To delete", 1m);
			// The adjustment for branch 1 creates the StockBranch row that the delete must also
			// remove.
			stockService.RecordManualAdjustment("Count", oid, 1, DateTime.Today, 1m, 3m, true, true);
			StockBrowse browse = new StockBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "GONE";
			browse.HandleSearch();
			// The timer is armed first because HandleDelete blocks on its confirmation until the
			// dialog is answered Yes.
			AnswerNextDialog(DialogResult.Yes);
			browse.HandleDelete();
			Assert.Equal(0, Count("SELECT COUNT(*) FROM Stock WHERE Oid = @Oid", "@Oid", oid));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockBranch WHERE Stock = @Oid", "@Oid", oid));
			Assert.Empty(((DataTable)Field<DataGridView>(browse, "dataGridViewBase1").DataSource).Rows);
		}

		[Fact]
		public void SummaryShowsTheItemAsText()
		{
			int oid = AddStock("SUMM", "Summary item", 3m);
			stockService.AddStockBarcode(oid, "12121212");
			StockBrowse browse = new StockBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "SUMM";
			browse.HandleSearch();
			string shown = null;
			// Cancel closes the summary dialog. The inspect callback copies the "display"
			// control's text while the dialog is still open.
			AnswerNextDialog(DialogResult.Cancel, dialog => shown = dialog.Controls["display"].Text);
			browse.HandleViewSummary();
			Assert.Contains("SUMM - Summary item", shown);
			Assert.Contains("12121212", shown);
			// The summary is expected to be plain text, containing no "<" from any markup.
			Assert.DoesNotContain("<", shown);
		}

		[Fact]
		public void QuickAddBarcodeSavesTheBarcodeAndReturnsTheItem()
		{
			int oid = AddStock("QB", "Quick", 1m);
			StockBrowse browse = new StockBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "QB";
			browse.HandleSearch();
			// The private click handler is invoked by name, the same as pressing the Add Barcode
			// button with the searched item selected.
			TestDatabase.Call(browse, "button_AddBarcode_Click", null, EventArgs.Empty);
			QuickAddBarcodeForm form = Application.OpenForms.OfType<QuickAddBarcodeForm>().Single();
			StockDR returned = null;
			form.AcceptHandler = o => returned = (StockDR)o;
			Field<UpperCaseEdit>(form, "upperCaseEdit_Barcode").Text = "55556666";
			Assert.True(form.HandleAccept(), form.StatusStripText);
			// Accept hands the AcceptHandler a StockDR for the item the barcode was added to.
			Assert.Equal(oid, returned.Oid);
			Assert.Equal(1, Count("SELECT COUNT(*) FROM StockBarcode WHERE Stock = @Oid AND Code = '55556666'", "@Oid", oid));
			// Adding the same barcode to the same item again is refused, and the reason is shown
			// in the status strip.
			Assert.False(form.HandleAccept());
			Assert.Contains("already on this stock item", form.StatusStripText);
			form.Close();
		}

		[Fact]
		public void StockListIsAddedWithItemsFoundReturnedAndDeleted()
		{
			int oid = AddStock("LISTED", "Listed item", 2m);
			StockListBrowse browse = new StockListBrowse();
			browse.Show();
			browse.HandleAdd();
			StockListEdit edit = Application.OpenForms.OfType<StockListEdit>().Single();
			edit.DataSet.Tables["StockList"].Rows[0]["Code"] = "KITCHEN";
			edit.DataSet.Tables["StockList"].Rows[0]["Description"] = "Kitchen fit out";
			Field<LookUp>(edit, "stockLookUpAddStock").IntValue = oid;
			Field<QuantityEdit>(edit, "quantityEditAddStock").DecimalValue = 4m;
			// The add button turns the lookup and quantity values into a StockListItem row, which
			// carries the item's code for display.
			TestDatabase.Call(edit, "buttonAddStock_Click", null, EventArgs.Empty);
			Assert.Equal("LISTED", edit.DataSet.Tables["StockListItem"].Rows[0]["StockCode"]);
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			edit.Close();
			Assert.Equal(4m, TestDatabase.Scalar("SELECT SLI.Quantity FROM StockListItem SLI INNER JOIN StockList SL ON SL.Oid = SLI.StockList WHERE SL.Code = 'KITCHEN'"));

			// "FIT" matches the list's description "Kitchen fit out", not its code.
			browse.upperCaseEditKeywords.Text = "FIT";
			browse.HandleSearch();
			// With InLookup set, HandleAccept passes the selected list to AcceptHandler instead of
			// opening it for editing.
			browse.InLookup = true;
			StockListDR picked = null;
			browse.AcceptHandler = o => picked = (StockListDR)o;
			Assert.True(browse.HandleAccept());
			Assert.Equal("KITCHEN", picked.Code);
			// Deleting the list must remove its item lines as well, so both tables end up empty.
			browse.HandleDelete();
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockList"));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockListItem"));
		}

		[Fact]
		public void ItemLinesAreEditedAndDeletedBeforeSaving()
		{
			int first = AddStock("A1", "First", 1m), second = AddStock("A2", "Second", 1m);
			DataSet dataSet = StockListDR.ConstructDataSet();
			dataSet.Tables["StockList"].Rows[0]["Code"] = "L1";
			// The list line is built in code here, and SetStock copies the details of the first
			// item from its loaded DataSet.
			StockListItemDR line = new StockListItemDR(dataSet.Tables["StockListItem"].Rows.Add());
			line.Quantity = 1m;
			line.SetStock(stockService.GetStockDataSet(false, first, false, false, false, false, false, false, false, false));
			// The Oid is read from the DataSet that SetStockListDataSet returns, not from the one
			// passed in.
			int listOid = new StockListDR(stockService.SetStockListDataSet(dataSet)).Oid;

			StockListEdit edit = new StockListEdit();
			edit.DataSet = stockService.GetStockListDataSet(listOid);
			edit.Show();
			StockListItemEdit itemEdit = new StockListItemEdit();
			// The line editor works on the list form's own row, so its changes reach the database
			// only when the list form is accepted afterwards.
			itemEdit.DataRowPassed = edit.DataSet.Tables["StockListItem"].Rows[0];
			itemEdit.Show();
			Field<LookUp>(itemEdit, "stockLookUp1").IntValue = second;
			Field<QuantityEdit>(itemEdit, "quantityEdit1").DecimalValue = 7m;
			Assert.True(itemEdit.HandleAccept(), itemEdit.StatusStripText);
			itemEdit.Close();
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			// The line saved with quantity 7 must now point at the second item.
			Assert.Equal(second, Convert.ToInt32(TestDatabase.Scalar("SELECT Stock FROM StockListItem WHERE Quantity = 7")));

			edit.DataSet = stockService.GetStockListDataSet(listOid);
			// The grid is bound to the reloaded lines so that the private delete handler finds a
			// current row to remove.
			Field<DataGridView>(edit, "dataGridStockItems").DataSource = edit.DataSet.Tables["StockListItem"];
			TestDatabase.Call(edit, "HandleDeleteStockItem");
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockListItem"));
		}

		[Fact]
		public void DuplicateAndInvalidBarcodesAreListedDeletedAndExported()
		{
			int first = AddStock("D1", "One", 1m), second = AddStock("D2", "Two", 1m);
			stockService.AddStockBarcode(first, "11112222");
			// The same barcode on two items gives the two duplicate rows counted below. "AB12" is
			// used later for the invalid list.
			stockService.AddStockBarcode(second, "11112222");
			stockService.AddStockBarcode(second, "AB12");
			StockDuplicateCodesDisplayForm form = new StockDuplicateCodesDisplayForm();
			form.Show();
			TestDatabase.Call(form, "button_ShowDuplicateBarCodes_Click", null, EventArgs.Empty);
			DataGridViewBase grid = Field<DataGridViewBase>(form, "dataGridViewBase1");
			Assert.Equal(2, grid.Rows.Count);
			// In duplicate mode, accept deletes nothing and explains that only invalid barcodes
			// can be deleted.
			Assert.False(form.HandleAccept());
			Assert.Equal("Only Invalid Stock Bar Codes can be deleted", form.StatusStripText);

			string path = TempFile(".csv");
			Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = path;
			TestDatabase.Call(form, "button_Export_Click", null, EventArgs.Empty);
			Assert.Contains("11112222", File.ReadAllText(path));

			// Switching to invalid mode and showing again lists "AB12". Selecting every row and
			// accepting then deletes it.
			Field<SwitchEdit>(form, "switchEdit_Invalid").Checked = true;
			TestDatabase.Call(form, "button_ShowDuplicateBarCodes_Click", null, EventArgs.Empty);
			Assert.Equal("AB12", ((DataTable)grid.DataSource).Rows[0]["BarCode"]);
			grid.SelectAll();
			form.HandleAccept();
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockBarcode WHERE Code = 'AB12'"));
		}

		[Fact]
		public void FileAdjustmentSetsQuantityAndCostPerRowAndLogsBadRows()
		{
			int oid = AddStock("ADJ", "Adjusted", 1m);
			StockFileDrivenStockAdjustmentForm form = new StockFileDrivenStockAdjustmentForm();
			form.Show();
			// The file has three data rows. Only HO,ADJ is valid, while NOSUCH and XX each fail on
			// a different column, and the log must report both.
			Field<PathFilenameEdit>(form, "edtFileName").Text = TempFile(".csv",
				"BranchCode,StockCode,NewStockQuantity,NewBranchAverageCost\r\nHO,ADJ,10,2.50\r\nHO,NOSUCH,5,\r\nXX,ADJ,1,\r\n");
			Field<GeneralTextEdit>(form, "generalTextEdit1").Text = "Stocktake";
			form.HandleAccept();
			string log = Field<BaseListBox>(form, "baseListBox1").GetContents();
			Assert.Contains("Stock Code NOSUCH not found", log);
			Assert.Contains("BranchCode XX not found", log);
			Assert.Equal(10m, TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Stock = @Oid", "@Oid", oid));
			Assert.Equal(2.5m, TestDatabase.Scalar("SELECT CurrentAverageCost FROM StockBranch WHERE Stock = @Oid", "@Oid", oid));
			// The text in generalTextEdit1 is stored as the adjustment's Reason.
			Assert.Equal("Stocktake", TestDatabase.Scalar("SELECT Reason FROM StockAdjustment WHERE Stock = @Oid", "@Oid", oid));
		}

		[Fact]
		public void AnAdjustmentMovesTheBranchMonthAndTheItemTotalByTheDifference()
		{
			int oid = AddStock("MOVE", "Moved", 1m);
			TestDatabase.Execute("INSERT INTO Branch (Oid, Code) VALUES (2, 'B2')");
			// The fifth argument is applied as branch 1's average cost (3) and the sixth as the
			// new quantity (10).
			stockService.RecordManualAdjustment("Count", oid, 1, DateTime.Today, 3m, 10m, true, true);
			stockService.RecordManualAdjustment("Count", oid, 2, DateTime.Today, 0m, 5m, false, true);
			// The recount sets branch 1 from 10 to 4 and records 10 as OldQuantity. Its flag is
			// false with a cost of 0, and the average cost stays 3.
			stockService.RecordManualAdjustment("Recount", oid, 1, DateTime.Today, 0m, 4m, false, true);
			// The item total is the sum over branches: 4 at branch 1 plus 5 at branch 2 gives 9.
			Assert.Equal(9m, TestDatabase.Scalar("SELECT OnHand FROM Stock WHERE Oid = @Oid", "@Oid", oid));
			// Branch 1's month changes are +10 and then -6, for a net of 4.
			Assert.Equal(4m, TestDatabase.Scalar("SELECT SUM(SBM.ChangedQuantity) FROM StockBranchMonth SBM INNER JOIN StockBranch SB ON SB.Oid = SBM.StockBranch WHERE SB.Branch = 1"));
			Assert.Equal(3m, TestDatabase.Scalar("SELECT CurrentAverageCost FROM StockBranch WHERE Branch = 1"));
			Assert.Equal(10m, TestDatabase.Scalar("SELECT OldQuantity FROM StockAdjustment WHERE Reason = 'Recount'"));
			// An empty reason and a negative new quantity are both rejected with exceptions.
			Assert.Throws<Exception>(() => stockService.RecordManualAdjustment("", oid, 1, DateTime.Today, 0m, 1m, false, true));
			Assert.Throws<Exception>(() => stockService.RecordManualAdjustment("Bad", oid, 1, DateTime.Today, 0m, -1m, false, true));
		}

		[Fact]
		public void KitExportWritesEachComponentWithItsCostInLocalCurrency()
		{
			int kit = AddStock("KIT", "Kit", 30m), part = AddStock("PART", "Part", 10m);
			TestDatabase.Execute("INSERT INTO Currency (Oid, Code) VALUES (2, 'USD')");
			TestDatabase.Execute("INSERT INTO CurrencyExchangeRate (Currency, [Date], Rate) VALUES (2, @Date, 0.5)", "@Date", DateTime.Today);
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code) VALUES (1, 'ACME')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, MainEntity, Currency) VALUES (1, 'ACME', 1, 2)");
			TestDatabase.Execute("UPDATE Stock SET IsKit = 1 WHERE Oid = @Oid", "@Oid", kit);
			TestDatabase.Execute("UPDATE Stock SET PreferredPayableAccount = 1, LastPurchaseCostPrice = 4 WHERE Oid = @Oid", "@Oid", part);
			// The kit holds 3 of PART. PART's supplier account is in currency 2 at a rate of 0.5,
			// and its last purchase cost is 4.
			TestDatabase.Execute("INSERT INTO StockComponent (Stock, Component, Quantity) VALUES (@Kit, @Part, 3)", "@Kit", kit, "@Part", part);
			StockKitExportForm form = new StockKitExportForm();
			form.Show();
			string path = TempFile(".csv");
			Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = path;
			form.HandleAccept();
			DataTable export = HelperImport.LoadTableFromCSV(path, "Kits");
			Assert.Equal("KIT", export.Rows[0]["KitCode"]);
			Assert.Equal("PART", export.Rows[0]["ComponentCode"]);
			// The expected local cost agrees with dividing the cost by the rate, 4 / 0.5 = 8. The
			// sum for 3 components is then 8 × 3 = 24.
			Assert.Equal(8m, decimal.Parse((string)export.Rows[0]["GenericCostPriceLocal"]));
			Assert.Equal(24m, decimal.Parse((string)export.Rows[0]["SumGenericCostPriceLocal"]));
		}

		[Fact]
		public void ReorderImportShowsEveryErrorAndPostsNothingThenPostsAGoodFile()
		{
			int oid = AddStock("RO", "Reorder", 1m);
			StockBranchImportReorderLevelForm form = new StockBranchImportReorderLevelForm();
			form.Show();
			PathFilenameEdit file = Field<PathFilenameEdit>(form, "pathFilenameEdit1");
			file.Text = TempFile(".csv", "BranchCode,StockCode,ReorderLevel,ReorderQuantity\r\nHO,RO,5,10\r\nHO,NOSUCH,-1,2\r\n");
			List<string> errors = null;
			// Errors appear in a modal dialog whose grid is read by the inspect callback before it
			// is closed with OK.
			AnswerNextDialog(DialogResult.OK, dialog => errors = ((DataTable)Field<DataGridView>(dialog, "dataGridViewBase1").DataSource)
				.Rows.Cast<DataRow>().Select(r => (string)r["Message"]).ToList());
			form.HandleAccept();
			Assert.Equal(new[] { "Line 3 Reorder Level is less than zero", "Line 3 Stock Code [NOSUCH] is invalid" }, errors);
			Assert.Equal("Errors found.  Processing aborted", form.StatusStripText);
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockBranch"));

			// A new form is used for the second run, so nothing is carried over from the aborted
			// one.
			form = new StockBranchImportReorderLevelForm();
			form.Show();
			Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = TempFile(".csv", "BranchCode,StockCode,ReorderLevel,ReorderQuantity\r\nHO,RO,5,10\r\n");
			form.HandleAccept();
			Assert.Equal(5m, TestDatabase.Scalar("SELECT ReorderLevel FROM StockBranch WHERE Stock = @Oid AND Branch = 1", "@Oid", oid));
			Assert.Equal(10m, TestDatabase.Scalar("SELECT ReorderQuantity FROM StockBranch WHERE Stock = @Oid AND Branch = 1", "@Oid", oid));
		}

		[Fact]
		public void NegativeStockIsShownAndAdjustedToZero()
		{
			int oid = AddStock("NEG", "Negative", 1m);
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch, OnHand, CurrentAverageCost) VALUES (9, @Oid, 1, -3, 2)", "@Oid", oid);
			// The month row's -3 matches the branch's on hand, and the adjustment must bring both
			// back to zero.
			TestDatabase.Execute("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, ChangedQuantity) VALUES (9, @Date, -3)", "@Date", DateTime.Today);
			StockBranchClearanceAdjustmentEdit form = new StockBranchClearanceAdjustmentEdit();
			form.Show();
			Field<LookUp>(form, "branchLookUp1").IntValue = 1;
			TestDatabase.Call(form, "button_ShowNegativeStock_Click", null, EventArgs.Empty);
			// The list shows the negative quantity to three decimals, tab separated after the word
			// "Missing".
			Assert.Contains("Missing\t NEG\t -3.000", Field<BaseListBox>(form, "baseListBox1").GetContents());
			TestDatabase.Call(form, "button_AdjustNegativeStockToZero_Click", null, EventArgs.Empty);
			Assert.Equal(0m, TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Oid = 9"));
			Assert.Equal(0m, TestDatabase.Scalar("SELECT SUM(ChangedQuantity) FROM StockBranchMonth WHERE StockBranch = 9"));
		}

		[Fact]
		public void ClearingABinCanRemoveTheStockFromItAndDeleteTheEmptyBin()
		{
			int oid = AddStock("BIN", "In a bin", 1m);
			TestDatabase.Execute("INSERT INTO BinLocation (Oid, Code) VALUES (4, 'A01')");
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch, OnHand) VALUES (9, @Oid, 1, 6)", "@Oid", oid);
			TestDatabase.Execute("INSERT INTO StockBranchBinLocation (StockBranch, BinLocation) VALUES (9, 4)");
			// Bin A01 has Oid 4, and that value is passed here. With both flags true, the stock is
			// set to zero, its bin link removed and the empty bin deleted.
			stockService.SetStockBranchClearanceAdjustments(1, 4, 1, "ClearBin", true, true);
			Assert.Equal(0m, TestDatabase.Scalar("SELECT OnHand FROM StockBranch WHERE Oid = 9"));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockBranchBinLocation"));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM BinLocation"));
		}

		[Fact]
		public void YearOldPurchaseOrdersAreDeletedExceptUnfinishedCredits()
		{
			TestDatabase.Execute("INSERT INTO Account (Oid, Code) VALUES (1, 'SUPP')");
			// Two years back puts both orders past the one year cut-off.
			DateTime old = DateTime.Today.AddYears(-2);
			for (int po = 1; po <= 2; po++)
			{
				TestDatabase.Execute("INSERT INTO PurchaseOrder (Oid, PurchaseOrderNo, Branch, PayableAccount, OrderDate) VALUES (@Po, @No, 1, 1, @Date)", "@Po", po, "@No", "PO" + po, "@Date", old);
				TestDatabase.Execute("INSERT INTO PurchaseOrderLine (Oid, PurchaseOrder, Quantity, Price) VALUES (@Po, @Po, 1, 10)", "@Po", po);
			}
			TestDatabase.Execute("INSERT INTO DeliveryNote (Oid, PurchaseOrder) VALUES (1, 2)");
			// The -1 delivery line on PO2 makes it an unfinished credit request, which must keep
			// it from deletion.
			TestDatabase.Execute("INSERT INTO DeliveryNoteLine (DeliveryNote, PurchaseOrderLine, Quantity) VALUES (1, 2, -1)");
			StockBranchClearanceAdjustmentEdit form = new StockBranchClearanceAdjustmentEdit();
			form.Show();
			Field<LookUp>(form, "branchLookUp1").IntValue = 1;
			// Deleting before the year old orders are shown is refused, so the show step must come
			// first.
			TestDatabase.Call(form, "button_DeleteYearOldUninvoicedPurchaseOrders_Click", null, EventArgs.Empty);
			Assert.Contains("Must show Year Old", Field<BaseListBox>(form, "baseListBox1").GetContents());
			TestDatabase.Call(form, "button_ShowYearOldUninvoiocedPurchaseorders_Click", null, EventArgs.Empty);
			Assert.Contains("UNFINISHED CREDIT REQUEST", Field<BaseListBox>(form, "baseListBox1").GetContents());
			TestDatabase.Call(form, "button_DeleteYearOldUninvoicedPurchaseOrders_Click", null, EventArgs.Empty);
			Assert.Equal(1, Count("SELECT COUNT(*) FROM PurchaseOrder"));
			Assert.Equal("PO2", TestDatabase.Scalar("SELECT PurchaseOrderNo FROM PurchaseOrder"));
			// PO1's lines are removed together with PO1, while PO2 survives.
			Assert.Equal(0, Count("SELECT COUNT(*) FROM PurchaseOrderLine WHERE PurchaseOrder = 1"));
		}

		[Fact]
		public void ConsolidatingABinMovesItsStockToTheKeptBin()
		{
			TestDatabase.Execute("INSERT INTO BinLocation (Oid, Code) VALUES (1, 'A01')");
			TestDatabase.Execute("INSERT INTO BinLocation (Oid, Code) VALUES (2, 'A02')");
			// StockBranch 5 has no matching row inserted, since only the bin link moves here.
			TestDatabase.Execute("INSERT INTO StockBranchBinLocation (StockBranch, BinLocation) VALUES (5, 1)");
			BinLocationConsolidateForm form = new BinLocationConsolidateForm();
			form.Show();
			Field<LookUp>(form, "binLocationLookUp_delete").IntValue = 1;
			Field<LookUp>(form, "binLocationLookUp_Consolidate").IntValue = 2;
			form.HandleAccept();
			Assert.Equal(2, Convert.ToInt32(TestDatabase.Scalar("SELECT BinLocation FROM StockBranchBinLocation")));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM BinLocation WHERE Oid = 1"));
			// After a consolidation, the delete lookup is cleared to 0. The second accept then
			// fails because no bin to delete is entered.
			Assert.Equal(0, Field<LookUp>(form, "binLocationLookUp_delete").IntValue);
			form.HandleAccept();
			Assert.Contains("must be entered", form.StatusStripText);
		}

		[Fact]
		public void LabelsListTheBranchsBinsAndClearingResetsTheNewLabelFlags()
		{
			int oid = AddStock("LBL", "Labelled", 1m);
			TestDatabase.Execute("INSERT INTO BinLocation (Oid, Code) VALUES (1, 'A01')");
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch) VALUES (3, @Oid, 1)", "@Oid", oid);
			TestDatabase.Execute("INSERT INTO StockBranchBinLocation (StockBranch, BinLocation, NewLabelRequired) VALUES (3, 1, 1)");
			// NewLabelRequired limits the report to links that are flagged. The only link here is
			// flagged, so its bin and item appear.
			StockBinLocationLabelReport report = new StockBinLocationLabelReport { BranchOid = 1, NewLabelRequired = true };
			report.Init();
			Assert.Contains("A01", report.DocumentText);
			Assert.Contains("LBL", report.DocumentText);

			StockBinLocationLabelReportEdit form = new StockBinLocationLabelReportEdit();
			form.Show();
			Field<LookUp>(form, "lkupBranch").IntValue = 1;
			// Clearing asks for confirmation, which is answered Yes before the click handler runs.
			AnswerNextDialog(DialogResult.Yes);
			TestDatabase.Call(form, "btnClearNewLabels_Click", null, EventArgs.Empty);
			Assert.Equal(0, Count("SELECT COUNT(*) FROM StockBranchBinLocation WHERE NewLabelRequired = 1"));
		}

		[Fact]
		public void ListingReportAppliesItsFilters()
		{
			TestDatabase.Execute("INSERT INTO StockGroup (Oid, Code) VALUES (7, 'PAINT')");
			AddStock("PAINT1", "Paint", 10m, 0, 7);
			int obsolete = AddStock("PAINT2", "Old paint", 10m, (int)enumStockLifeCycle.Obsolete, 7);
			AddStock("OTHER", "Other", 10m);
			// PAINT2 gets an on hand of 2 at branch 1, which the NoOnHand filter below must
			// exclude.
			stockService.RecordManualAdjustment("Count", obsolete, 1, DateTime.Today, 1m, 2m, true, true);
			StockListingReport report = new StockListingReport { StockGroupOid = 7 };
			report.Init();
			Assert.Contains("PAINT1", report.DocumentText);
			Assert.Contains("PAINT2", report.DocumentText);
			Assert.DoesNotContain("OTHER", report.DocumentText);
			report = new StockListingReport { StockGroupOid = 7, NoOnHand = true };
			report.Init();
			Assert.DoesNotContain("PAINT2", report.DocumentText);
			// With no group filter, MatureOrAbove keeps PAINT1 and drops the obsolete PAINT2.
			report = new StockListingReport { StockLifeCycleSelection = enumStockLifeCycleSelection.MatureOrAbove, NoStockBranch = true };
			report.Init();
			Assert.Contains("PAINT1", report.DocumentText);
			Assert.DoesNotContain("PAINT2", report.DocumentText);

			StockListingReportEdit form = new StockListingReportEdit();
			form.Show();
			// Accepting the form with nothing entered returns false and leaves the status text
			// empty.
			Assert.False(form.HandleAccept());
			Assert.Equal("", form.StatusStripText ?? "");
		}

		[Fact]
		public void ManagementReportWorksOutMonthsOfCoverAndFiltersOverstock()
		{
			int slow = AddStock("SLOW", "Slow seller", 1m), fast = AddStock("FAST", "Fast seller", 1m);
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch, OnHand, OnOrder, CurrentAverageCost) VALUES (1, @Oid, 1, 60, 0, 2)", "@Oid", slow);
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch, OnHand, OnOrder, CurrentAverageCost) VALUES (2, @Oid, 1, 10, 2, 2)", "@Oid", fast);
			// NEG gets a negative on hand and no month rows, so it has no sales.
			TestDatabase.Execute("INSERT INTO StockBranch (Oid, Stock, Branch, OnHand, OnOrder, CurrentAverageCost) VALUES (3, @Oid, 1, -5, 0, 2)", "@Oid", AddStock("NEG", "Oversold", 1m));
			TestDatabase.Execute("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, SoldQuantity) VALUES (1, @Date, -12)", "@Date", DateTime.Today);
			TestDatabase.Execute("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, SoldQuantity) VALUES (2, @Date, -36)", "@Date", DateTime.Today);
			// Only SLOW is listed as overstocked at 6 months. The expected 30 agrees with on hand
			// plus on order over a monthly rate of the 12 sold across six months: (60 + 0) / (12 /
			// 6) = 30.
			StockManagementReport report = new StockManagementReport { BranchOid = 1, OverStockMonths = 6 };
			report.Init();
			DataTable rows = (DataTable)report.DataSource;
			Assert.Equal("SLOW", rows.Rows.Cast<DataRow>().Single()["Code"]);
			Assert.Equal(30m, rows.Rows[0]["MonthsOfCover"]);
			report = new StockManagementReport { BranchOid = 1, UnderStockMonths = 6 };
			report.Init();
			// The same reading gives FAST (10 + 2) / (36 / 6) = 2, which is under the 6 month
			// limit.
			Assert.Equal(2m, ((DataTable)report.DataSource).Rows.Cast<DataRow>().Single(r => (string)r["Code"] == "FAST")["MonthsOfCover"]);
			Assert.Contains("FAST", report.DocumentText);
			// With no value entered, negative stock (value below zero) is listed too.
			Assert.Contains("NEG", report.DocumentText);

			StockManagementReportEdit form = new StockManagementReportEdit();
			form.Show();
			// Accepting with nothing entered returns false and leaves the status text empty.
			Assert.False(form.HandleAccept());
			Assert.Equal("", form.StatusStripText ?? "");
		}
	}
}
