/*
 * Tests for the national price file jobs, run against a fresh database and a small price file held
 * in its own temporary folder. That folder also serves as the communication storage path, where
 * the update writes its CSV report and log. The helpers add stock whose PayableStock rows tie it
 * to payable account 10 (the ACME supplier) and to a national supplier. Dialogs that block a
 * handler are answered by a timer that must be armed before the handler is called. Forms are shown
 * and then driven through their public methods, or through private handlers and fields via
 * TestDatabase.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The national price file (NPF) jobs on a new database and a small NPF: supplier ACME (suffix AC,
	/// on payable account 10) with items P100, P200 and the obsolete V300, and supplier BOLT with B500.
	/// </summary>
	public class NationalPriceFileTests
	{
		/// <summary>
		/// A unique folder for each test instance. It holds npf.db, the written reports and the
		/// imported CSV.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "npf-tests-" + Guid.NewGuid().ToString("N"));

		public NationalPriceFileTests()
		{
			TestDatabase.Start();
			Directory.CreateDirectory(folder);
			// The price file database is created in the folder and set as the application's
			// national stock factory, so every form under test reads this data.
			ClientApplicationManager.Instance.NationalStockFactory = ClientApplicationManager.OpenNationalStockDatabase(Path.Combine(folder, "npf.db"));
			Npf("INSERT INTO NationalSupplier (Oid, Code, Name, Description, StockCodeSuffix) VALUES (1, 'ACME', 'Acme Supplies', 'Acme', 'AC'), (2, 'BOLT', 'Bolt Ltd', 'Bolt', 'BL')");
			Npf("INSERT INTO NationalStockCategory (Oid, Code, Description) VALUES (1, 'AC-FIT', 'Fittings')");
			Npf("INSERT INTO NationalStockGroup (Oid, Code, Description, NationalStockCategory) VALUES (1, 'AC-PIPE', 'Pipe fittings', 1), (2, 'AC-VALVE', 'Valves', 1)");
			Npf("INSERT INTO NationalStockDiscountGroup (Oid, Code, Description, HighDiscountPercent) VALUES (1, 'AC-D1', 'Trade', 40)");
			// P100 goes from 10 to 10.5 against our stock and stays within the default 10% rise.
			// P200 at 30 against our 20 goes beyond it. V300 carries an obsolete date and is kept
			// out of searches. B500 is the only item of supplier BOLT.
			Npf("INSERT INTO NationalStock (Oid, NationalSupplier, Code, StandardisedCode, Description, Brand, UnitDescription, Barcode, Price, BuyPrice, NationalStockGroup, NationalStockDiscountGroup, ObsoleteDate) VALUES "
				+ "(1, 1, 'P100', 'P100', 'Pipe elbow 20mm', 'ACME', 'EA', '9400000000011', 10.5, 6, 1, 1, NULL), "
				+ "(2, 1, 'P200', 'P200', 'Pipe tee 20mm', 'ACME', 'EA', '9400000000028', 30, 15, 1, 1, NULL), "
				+ "(3, 1, 'V300', 'V300', 'Valve 25mm', 'ACME', 'EA', NULL, 50, 0, 2, NULL, '2020-01-01'), "
				+ "(4, 2, 'B500', 'B500', 'Bolt 10mm', 'BOLT', 'EA', NULL, 1, 0, NULL, NULL, NULL)");
			// Powerbase code PB200 belongs to P200; items created from it carry that code, and
			// linking gives it priority over the stock code.
			Npf("INSERT INTO NationalPowerbase (NationalStock, StockCode) VALUES (2, 'PB200')");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (1, 'ACME', 'Acme Supplies')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity) VALUES (10, 'ACME', 'Acme Supplies', 1)");
			// Payable account 10 is tied to national supplier 1 and allows the update to change
			// selling price, standard cost, stock group and description.
			TestDatabase.Execute("INSERT INTO PayableAccount (Oid, NationalSupplier, NationalStockUpdateSellingPrice, NationalStockUpdateStandardCostPrice, "
				+ "NationalStockUpdateStockGroup, NationalStockUpdateStockDescription) VALUES (10, 1, 1, 1, 1, 1)");
			TestDatabase.Execute("INSERT INTO StockGroup (Oid, Code, Description) VALUES (1, 'GEN', 'General')");
			TestDatabase.Execute("INSERT INTO DiscountGroup (Oid, Code, Description) VALUES (1, 'GEN', 'General')");
			// A trailing separator is added so the stored path can be joined directly with file
			// names; the update's CSV and log are found here.
			TestDatabase.Execute("UPDATE CommunicationType SET StoragePath = @Path", "@Path", folder + Path.DirectorySeparatorChar);
		}

		private static void Npf(string sql)
		{
			ClientApplicationManager.Instance.NationalStockFactory.DataAccess.ExecuteNonQuery(sql);
		}

		/// <summary>
		/// Stock codes in these tests follow the price file's code, a colon and the supplier's
		/// suffix (P100:AC), the same form that created items are given. The new Oid comes back
		/// from SCOPE_IDENTITY.
		/// </summary>
		private static int AddStock(string code, decimal price, decimal cost, string manufactureMarking = null)
		{
			return Convert.ToInt32(TestDatabase.Scalar("INSERT INTO Stock (Code, DescriptionLineOne, SellingPrice, StandardCostPrice, ManufactureMarking, UnitDescription, PreferredPayableAccount) "
				+ "VALUES (@Code, 'Old', @Price, @Cost, @Mark, 'EA', 10); SELECT SCOPE_IDENTITY()", "@Code", code, "@Price", price, "@Cost", cost, "@Mark", manufactureMarking));
		}

		/// <summary>
		/// A national supplier of 0 makes a plain supplier link, which the link check test treats
		/// as a manual link to keep.
		/// </summary>
		private static void Link(int stock, string supplierCode, int nationalSupplier = 1)
		{
			TestDatabase.Execute("INSERT INTO PayableStock (Stock, PayableAccount, SupplierStockCode, NationalSupplierOid) VALUES (@Stock, 10, @Code, @Npf)",
				"@Stock", stock, "@Code", supplierCode, "@Npf", nationalSupplier);
		}

		private static object StockValue(int stock, string column)
		{
			return TestDatabase.Scalar("SELECT " + column + " FROM Stock WHERE Oid = @Oid", "@Oid", stock);
		}

		private static object LinkedStock(string supplierCode)
		{
			return TestDatabase.Scalar("SELECT Stock FROM PayableStock WHERE SupplierStockCode = @Code AND NationalSupplierOid = 1", "@Code", supplierCode);
		}

		/// <summary>Clicks the button of that text on the next modal window (a message box or CommunicationEdit) that opens.</summary>
		private static void AnswerNextDialog(string buttonText, Action<Form> inspect = null)
		{
			System.Collections.Generic.List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					if (form.Modal && !before.Contains(form))
					{
						timer.Stop();
						// An exception leaving a modal loop from a timer leaves Mono's message loop pointing at the dialog.
						try
						{
							if (inspect != null)
								inspect(form);
						}
						catch (Exception)
						{
						}
						foreach (Control control in form.Controls)
							if (control is System.Windows.Forms.Button && control.Text.Replace("&", "").StartsWith(buttonText))
								((System.Windows.Forms.Button)control).PerformClick();
						return;
					}
			};
			timer.Start();
		}

		private static T Show<T>(T form) where T : Form
		{
			// Pending messages are handled so the form's load work is done before the test touches
			// it.
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static void Click(object form, string handler)
		{
			TestDatabase.Call(form, handler, null, EventArgs.Empty);
		}

		/// <summary>
		/// Picks the national supplier and runs the search, which fills the grid that the link and
		/// add handlers work on.
		/// </summary>
		private static void Search(LinkItemsToVeldazoV7Form form, int nationalSupplier)
		{
			TestDatabase.Field<NationalSupplierLookUp>(form, "nationalSupplierLookUp1").IntValue = nationalSupplier;
			Click(form, "button_SearchNationalStock_Click");
		}

		[Fact]
		public void UpdateAppliesPricesWithinTheLimitReportsTheRestAndMakesAnOfflineCommunication()
		{
			// Three linked items: one whose price rise is inside the limit, one outside it, and
			// one whose code the price file no longer has.
			int inside = AddStock("P100:AC", 10m, 6.5m);
			int outside = AddStock("P200:AC", 20m, 15m);
			int stale = AddStock("GONE:AC", 5m, 1m);
			Link(inside, "P100");
			Link(outside, "P200");
			Link(stale, "GONE");
			UpdateFromNationalStockForm form = Show(new UpdateFromNationalStockForm());
			string subject = null;
			// The update opens a CommunicationEdit. The subject is read from its single text edit,
			// and Cancel closes it.
			AnswerNextDialog("Cancel", dialog => subject = dialog.Controls.OfType<GeneralTextEdit>().Single().Text);

			Assert.False(form.HandleAccept());

			Assert.Equal(10.5m, StockValue(inside, "SellingPrice"));
			Assert.Equal(6m, StockValue(inside, "StandardCostPrice"));
			Assert.Equal("Pipe elbow 20mm", StockValue(inside, "DescriptionLineOne"));
			Assert.Equal("AC-PIPE", TestDatabase.Scalar("SELECT G.Code FROM Stock S INNER JOIN StockGroup G ON G.Oid = S.StockGroup WHERE S.Oid = @Oid AND G.Active = 1", "@Oid", inside));
			Assert.Equal("9400000000011", TestDatabase.Scalar("SELECT Code FROM StockBarcode WHERE Stock = @Oid", "@Oid", inside));
			Assert.Equal("AC-FIT", TestDatabase.Scalar("SELECT SupplierStockCategory FROM PayableStock WHERE Stock = @Oid", "@Oid", inside));
			// P200 would rise from 20 to 30, a 50% rise, so it stays at 20 and is listed in the
			// CSV as TOO HIGH.
			Assert.Equal(20m, StockValue(outside, "SellingPrice"));
			// The stale item's supplier link is removed because the price file has no GONE item.
			Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM PayableStock WHERE Stock = @Oid", "@Oid", stale)));
			Assert.Equal(1, Convert.ToInt32(StockValue(inside, "IsLinkedToNationalStockFile")));
			Assert.Equal("NPF Price Update", subject);
			DataRow communication = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM Communication").Rows[0];
			Assert.Equal((int)enumCommunicationTransportMethod.Offline, Convert.ToInt32(communication["TransportMethod"]));
			Assert.False(communication["TransportDateTime"] is DBNull);
			// From the staff member, not about one: the communication browse lists it.
			Assert.True(communication["Staff"] is DBNull);
			string csv = Directory.GetFiles(folder, "NPF-Update-*.csv").Single();
			Assert.Contains(File.ReadAllLines(csv), line => line.Contains("P200:AC") && line.Contains("Selling Price TOO HIGH"));
			Assert.Single(Directory.GetFiles(folder, "NPF-Update-*-Log.txt"));
			// Two attachments are expected on the communication, in line with the CSV report and
			// the log file found in the folder.
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM CommunicationAttachment WHERE Communication = @Oid", "@Oid", communication["Oid"])));
		}

		/// <summary>Runs the update with a 0.01% down limit and lower costs switched on; the communication is cancelled.</summary>
		private static UpdateFromNationalStockForm UpdateWithLowerCosts()
		{
			UpdateFromNationalStockForm form = Show(new UpdateFromNationalStockForm());
			TestDatabase.Field<PercentEdit>(form, "percentEdit_SellingPriceDownRate").DecimalValue = 0.01m;
			TestDatabase.Field<SwitchEdit>(form, "switchEdit_UpdateLowerCostPrices").Checked = true;
			AnswerNextDialog("Cancel");

			form.HandleAccept();
			return form;
		}

		[Fact]
		public void DownLimitHoldsBackACutButALowerCostStillAppliesWhenAsked()
		{
			// A cut from 12 to 10.5 is 12.5%, beyond the 0.01% down limit, so neither the price
			// nor the description is changed. The cost still drops from 7 to 6 because lower costs
			// were asked for. The up rate stays at its default of 10.
			int item = AddStock("P100:AC", 12m, 7m);
			Link(item, "P100");
			UpdateFromNationalStockForm form = UpdateWithLowerCosts();

			Assert.Equal(12m, StockValue(item, "SellingPrice"));
			Assert.Equal("Old", StockValue(item, "DescriptionLineOne"));
			Assert.Equal(6m, StockValue(item, "StandardCostPrice"));
			Assert.Equal(10m, TestDatabase.Field<PercentEdit>(form, "percentEdit_SellingPriceUpRate").DecimalValue);
			Assert.Contains("Selling Price TOO LOW", File.ReadAllText(Directory.GetFiles(folder, "NPF-Update-*.csv").Single()));
		}

		[Fact]
		public void ALowerCostIsNotWrittenForAClientWithoutStandardCostPrices()
		{
			// With this flag cleared, the lower cost of 6 is not written and the cost stays at 7.
			TestDatabase.Execute("UPDATE DatabaseManager SET IsDalderoVeldazoClient = 0");
			int item = AddStock("P100:AC", 12m, 7m);
			Link(item, "P100");
			UpdateFromNationalStockForm form = UpdateWithLowerCosts();

			Assert.Equal(7m, StockValue(item, "StandardCostPrice"));
		}

		[Fact]
		public void GroupLookUpPicksAnExactCodeInTheCategoryOrBrowses()
		{
			BaseForm host = new BaseForm();
			NationalStockCategoryLookUp category = new NationalStockCategoryLookUp();
			NationalStockGroupLookUp group = new NationalStockGroupLookUp { NationalStockCategoryLookUp = category };
			host.Controls.Add(category);
			host.Controls.Add(group);
			Show(host);
			// The category has to be set first: the group lookup looks for the typed code within
			// category 1.
			category.IntValue = 1;
			group.Text = "AC-VALVE";
			group.HandleLeaveWhenTextChanged();
			// An exact code gives group 2, and the text becomes the code followed by the
			// description.
			Assert.Equal(2, group.IntValue);
			Assert.Equal("AC-VALVE Valves", group.Text);

			// Text that is not a code opens the group browse with that text as keywords; accepting
			// it picks group 1, Pipe fittings.
			group.Text = "PIPE FITTINGS";
			group.HandleLeaveWhenTextChanged();
			NationalStockGroupBrowse browse = Application.OpenForms.OfType<NationalStockGroupBrowse>().Single();
			Application.DoEvents();
			Assert.Equal("PIPE FITTINGS", browse.upperCaseEdit_Keywords.Text);
			Assert.True(browse.HandleAccept());
			Assert.Equal(1, group.IntValue);
		}

		[Fact]
		public void SearchFindsCurrentItemsByCodeAndSupplier()
		{
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			// Code P finds P100 and P200 but not V300, which is obsolete. Each row carries its
			// supplier's name.
			form.upperCaseEdit_Code.Text = "P";
			Click(form, "button_SearchNationalStock_Click");
			DataTable found = TestDatabase.Field<DataTable>(form, "NationalStockItemTable");
			Assert.Equal(new[] { "P100", "P200" }, found.Rows.Cast<DataRow>().Select(x => (string)x["Code"]));
			Assert.Equal("Acme Supplies", found.Rows[0]["NationalSupplierName"]);

			form.upperCaseEdit_Code.Text = "";
			form.upperCaseEdit_Keywords.Text = "BOLT 10MM";
			Click(form, "button_SearchNationalStock_Click");
			Assert.Equal("B500", TestDatabase.Field<DataTable>(form, "NationalStockItemTable").Rows.Cast<DataRow>().Single()["Code"]);
		}

		[Fact]
		public void AddHighlightedItemsLinksAnExistingItemAndCreatesTheRest()
		{
			// Existing stock coded P100, with no suffix, is linked instead of being duplicated.
			// Only P200 is created, so Stock ends with two rows.
			int existing = AddStock("P100", 9m, 5m);
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			Search(form, 1);
			TestDatabase.Field<StockGroupLookUp>(form, "stockGroupLookUp1").IntValue = 1;
			TestDatabase.Field<DiscountGroupLookUp>(form, "discountGroupLookUp1").IntValue = 1;
			TestDatabase.Field<DataGridViewBase>(form, "dataGridView1").SelectAll();

			Click(form, "button_AddListToV7Database_Click");

			Assert.Equal("", form.StatusStripText);
			Assert.Equal(existing, Convert.ToInt32(LinkedStock("P100")));
			int created = Convert.ToInt32(LinkedStock("P200"));
			Assert.Equal("P200:AC", StockValue(created, "Code"));
			// The created item takes the price file's price and buy price, the Powerbase code, and
			// the override discount group chosen on the form.
			Assert.Equal(30m, StockValue(created, "SellingPrice"));
			Assert.Equal(15m, StockValue(created, "StandardCostPrice"));
			Assert.Equal("PB200", StockValue(created, "PowerbaseCode"));
			Assert.Equal(1, Convert.ToInt32(StockValue(created, "OverrideDiscountGroup")));
			Assert.Equal(2L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM Stock")));
		}

		[Fact]
		public void AddFromFileAddsTheListedCodesFoundForTheSupplier()
		{
			string csv = Path.Combine(folder, "codes.csv");
			// The file has a StockCode header. NOPE is not in the price file, so only P200 is
			// created.
			File.WriteAllText(csv, "StockCode\r\nP200\r\nNOPE\r\n");
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			TestDatabase.Field<NationalSupplierLookUp>(form, "nationalSupplierLookUp1").IntValue = 1;
			TestDatabase.Field<StockGroupLookUp>(form, "stockGroupLookUp1").IntValue = 1;
			TestDatabase.Field<DiscountGroupLookUp>(form, "discountGroupLookUp1").IntValue = 1;
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = csv;

			Click(form, "button_ImportFromFile_Click");

			Assert.Equal("P200:AC", TestDatabase.Scalar("SELECT Code FROM Stock"));
			Assert.NotNull(LinkedStock("P200"));
		}

		[Fact]
		public void CheckAndLinkPrefersAnExistingLinkThenBarcodeThenCode()
		{
			// X1 holds P100's barcode and wins over stock coded P100. Z1 already has a plain link
			// to P200, and that link stays even though W1 holds P200's barcode. Only the item
			// linked by barcode is flagged as linked to the national file.
			int byBarcode = AddStock("X1", 1m, 1m);
			int byCode = AddStock("P100", 1m, 1m);
			int manualLink = AddStock("Z1", 1m, 1m);
			int byBarcode2 = AddStock("W1", 1m, 1m);
			TestDatabase.Execute("INSERT INTO StockBarcode (Stock, Code) VALUES (@A, '9400000000011'), (@B, '9400000000028')", "@A", byBarcode, "@B", byBarcode2);
			Link(manualLink, "P200", 0);
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			Search(form, 1);

			Click(form, "button_CheckAndLinkOnly_Click");

			Assert.Equal(byBarcode, Convert.ToInt32(LinkedStock("P100")));
			Assert.Equal(manualLink, Convert.ToInt32(LinkedStock("P200")));
			Assert.Equal(1, Convert.ToInt32(StockValue(byBarcode, "IsLinkedToNationalStockFile")));
			Assert.Equal(0, Convert.ToInt32(StockValue(byCode, "IsLinkedToNationalStockFile")));
		}

		[Fact]
		public void LinkPrefersPowerbaseOverCodeAndFallsBackToManufactureMarkingBeforeAlternateCode()
		{
			// Q1 has Powerbase code PB200 and takes P200 ahead of the stock coded P200. No stock
			// is coded P100, so Q2, whose manufacture marking is P100, takes it ahead of Q3, whose
			// alternate code is P100.
			int byPowerbase = AddStock("Q1", 1m, 1m);
			AddStock("P200", 1m, 1m);
			int byMarking = AddStock("Q2", 1m, 1m, "P100");
			int byAlternate = AddStock("Q3", 1m, 1m);
			TestDatabase.Execute("UPDATE Stock SET PowerbaseCode = 'PB200' WHERE Oid = @Oid", "@Oid", byPowerbase);
			TestDatabase.Execute("UPDATE Stock SET AlternateCode = 'P100' WHERE Oid = @Oid", "@Oid", byAlternate);
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			Search(form, 1);

			Click(form, "button_CheckAndLinkOnly_Click");

			Assert.Equal(byPowerbase, Convert.ToInt32(LinkedStock("P200")));
			Assert.Equal(byMarking, Convert.ToInt32(LinkedStock("P100")));
		}

		[Fact]
		public void CheckAndLinkAllLinksEverySupplierOnAPayableAccount()
		{
			int p100 = AddStock("P100", 1m, 1m);
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			// The OK answer is queued for the prompt this handler raises. Linking covers each
			// supplier tied to a payable account, here ACME on account 10.
			AnswerNextDialog("OK");

			Click(form, "button_CheckAndLinkAllSuppliers_Click");

			Assert.Equal(p100, Convert.ToInt32(LinkedStock("P100")));
		}

		[Fact]
		public void UnlinkSupplierTurnsItsLinksIntoPlainSupplierLinks()
		{
			int item = AddStock("P100:AC", 1m, 1m);
			Link(item, "P100");
			TestDatabase.Execute("UPDATE Stock SET IsLinkedToNationalStockFile = 1");
			LinkItemsToVeldazoV7Form form = Show(new LinkItemsToVeldazoV7Form());
			TestDatabase.Field<NationalSupplierLookUp>(form, "nationalSupplierLookUp1").IntValue = 1;
			AnswerNextDialog("OK");

			// Unlinking sets the link's national supplier to 0, making it a plain supplier link,
			// and clears the stock's national-file flag.
			Click(form, "button_UnlinkSupplier_Click");

			Assert.Equal(0, Convert.ToInt32(TestDatabase.Scalar("SELECT NationalSupplierOid FROM PayableStock WHERE Stock = @Oid", "@Oid", item)));
			Assert.Equal(0, Convert.ToInt32(StockValue(item, "IsLinkedToNationalStockFile")));
		}

		[Fact]
		public void NationalStockBrowseReturnsTheHighlightedItemToItsCaller()
		{
			// In lookup mode, accepting hands the highlighted row to AcceptHandler as a
			// NationalStockDR.
			NationalStockBrowse browse = new NationalStockBrowse { InLookup = true };
			NationalStockDR picked = null;
			browse.AcceptHandler = x => picked = (NationalStockDR)x;
			Show(browse);
			browse.nationalSupplierLookUp1.IntValue = 2;
			browse.upperCaseEdit_Keywords.Text = "bolt";
			browse.HandleSearch();

			Assert.True(browse.HandleAccept());
			Assert.Equal("B500", picked.Code);
			Assert.Equal("Bolt Ltd", picked.NationalSupplierName);
		}

		[Fact]
		public void CommunicationEditSavesTheTransportedFlagAndKeepsTheAttachments()
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The communication is made with one attachment path, a.csv. Only the first SwitchEdit
			// on CommunicationEdit is ticked, and it is saved as Transported.
			int oid = commonService.MakeCommunicationWithAttachments(1, "NPF Price Update", "Body", new System.Collections.Generic.List<string> { "a.csv" }, 0, 0, 0, false);
			CommunicationEdit edit = new CommunicationEdit { DataSet = commonService.GetCommunicationDataSet(false, oid) };
			Show(edit);
			edit.Controls.OfType<SwitchEdit>().Single().Checked = true;

			Assert.True(edit.HandleAccept());
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT Transported FROM Communication WHERE Oid = @Oid", "@Oid", oid)));
			Assert.Equal("a.csv", TestDatabase.Scalar("SELECT PathFilename FROM CommunicationAttachment WHERE Communication = @Oid", "@Oid", oid));
		}
	}
}
