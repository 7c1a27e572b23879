/*
 * Drives the truck screens through their public handlers, plus reflection for private fields and
 * click handlers, on a new database that TestDatabase.Start builds for each test. Trucks are saved
 * through TransportService the same way the editor saves them, and invoice rows are written
 * straight into the tables. The tests cover browse searching and filters, adding, editing and
 * deleting trucks, role checks, validation messages, month and year-to-date totals, invoice line
 * keyword search, the details report and the truck lookup control. Dispose closes every form a
 * test opened so none is left open for the next test.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Veldazo.Report;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The fleet jobs through the truck screens, the truck lookup, the details report and
	/// TransportService, on a new database.
	/// </summary>
	public class TruckTests : IDisposable
	{
		/// <summary>
		/// Set in the constructor only after Start has run, because Start creates the
		/// ClientApplicationManager instance that the service comes from.
		/// </summary>
		private readonly TransportService service;

		public TruckTests()
		{
			TestDatabase.Start();
			service = ClientApplicationManager.Instance.Factory.GetTransportService();
		}

		public void Dispose()
		{
			// The open forms are copied into a separate list first, because disposing a form
			// removes it from Application.OpenForms while the loop is still running.
			foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
				form.Dispose();
		}

		/// <summary>Saves a truck as TruckEdit does; VinOrSerialNo stays NULL.</summary>
		private int AddTruck(string code, string registration, string make, string location)
		{
			// ConstructDataSet supplies one new row with its defaults, and only the fields a saved
			// truck needs are filled in here.
			DataSet dataSet = TruckDR.ConstructDataSet();
			DataRow row = dataSet.Tables["Truck"].Rows[0];
			row["Active"] = true;
			row["Code"] = code;
			row["Description"] = "Truck " + code;
			row["RegistrationNo"] = registration;
			row["Make"] = make;
			row["Model"] = "500";
			row["Location"] = location;
			row["Branch"] = 1;
			row["BrakeType"] = (int)enumBrakeType.Drum;
			// SetTruckDataSet returns the saved data set, and TruckDR reads the key the database
			// gave the new truck from it.
			return new TruckDR(service.SetTruckDataSet(dataSet)).Oid;
		}

		private static TruckBrowse OpenBrowse(string code)
		{
			TruckBrowse browse = new TruckBrowse();
			browse.upperCaseEdit_Code.Text = code;
			browse.Show();
			return browse;
		}

		private static TruckEdit OpenEdit(DataSet dataSet)
		{
			TruckEdit edit = new TruckEdit();
			edit.DataSet = dataSet;
			edit.Show();
			return edit;
		}

		private static void AddInvoiceLines(int truck)
		{
			// Transactions 1 and 2 fall in November 2026 and transaction 3 in October. Receivable
			// invoice 1 uses the 10 November one, invoice 2 the 5 October one, and payable invoice
			// 1 the 20 November one.
			TestDatabase.Execute("INSERT INTO AccountTransaction (Oid, Account, TransactionDate) VALUES (1, 1, '2026-11-10'), (2, 1, '2026-11-20'), (3, 1, '2026-10-05')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, MainEntity) VALUES (1, 'ACC', 1)");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description) VALUES (1, 'ACC', 'Account One')");
			TestDatabase.Execute("INSERT INTO ReceivableInvoice (Oid, ReceivableAccount, AccountTransaction) VALUES (1, 1, 1), (2, 1, 3)");
			TestDatabase.Execute("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Truck, Description, Quantity, Price, ExcludingTaxAmount) VALUES " +
				"(1, @Truck, 'HIRE OF FORKLIFT', 1, 1200, 1200), (2, @Truck, 'HIRE IN OCTOBER', 1, 100, 100)", "@Truck", truck);
			TestDatabase.Execute("INSERT INTO PayableInvoice (Oid, PayableAccount, AccountTransaction) VALUES (1, 1, 2)");
			TestDatabase.Execute("INSERT INTO PayableInvoiceLine (PayableInvoice, Truck, Description, Quantity, Price, DiscountPercent) VALUES " +
				"(1, @Truck, 'FORKLIFT SERVICE PARTS', 3, 200, 25)", "@Truck", truck);
		}

		[Fact]
		public void BrowseSearchesByCodeKeywordsAndFilters()
		{
			// Both codes start with TR, so searching on TR finds both trucks.
			AddTruck("TR1", "ABC123", "HINO", "YARD");
			AddTruck("TR2", "XYZ789", "ISUZU", "DEPOT");
			TruckBrowse browse = OpenBrowse("TR");
			Assert.Equal("Count: 2", browse.StatusStripText);

			// Every keyword must match somewhere in the joined fields; the NULL VIN does not hide the truck.
			browse.upperCaseEdit_Code.Text = "";
			browse.upperCaseEdit_Keywords.Text = "hino yard";
			browse.HandleSearch();
			Assert.Equal("Count: 1", browse.StatusStripText);

			// TR2's WOF/COF date is due in 13 days, which counts as action required. At 14 days it
			// no longer does, so the cut-off lies between the two.
			TestDatabase.Execute("UPDATE Truck SET NextWofCofDate = @Due, InOut = 1 WHERE Code = 'TR2'", "@Due", DateTime.Today.AddDays(13));
			browse.upperCaseEdit_Keywords.Text = "";
			browse.switchEdit_ActionRequired.Checked = true;
			browse.HandleSearch();
			Assert.Equal("Count: 1", browse.StatusStripText);
			TestDatabase.Execute("UPDATE Truck SET NextWofCofDate = @Due WHERE Code = 'TR2'", "@Due", DateTime.Today.AddDays(14));
			browse.HandleSearch();
			Assert.Equal("Count: 0", browse.StatusStripText);

			browse.switchEdit_ActionRequired.Checked = false;
			// TR2 was given InOut 1 above, which makes it the only truck that is out.
			TestDatabase.Field<BaseCombo>(browse, "baseCombo_InOut").SelectedValue = enumTruckInOutSelection.Out;
			browse.HandleSearch();
			Assert.Equal("Count: 1", browse.StatusStripText);
		}

		[Fact]
		public void BrowseAddsEditsAndDeletesTrucks()
		{
			TruckBrowse browse = OpenBrowse("");
			browse.HandleAdd();
			// HandleAdd opens the editor as the newest form, so the last entry in OpenForms is the
			// new TruckEdit.
			TruckEdit edit = (TruckEdit)Application.OpenForms[Application.OpenForms.Count - 1];
			TruckDR truckDR = new TruckDR(edit.DataSet);
			Assert.Equal("NEW", truckDR.Code);
			truckDR.Code = "FL9";
			Assert.True(edit.HandleAccept());
			// A saved new truck gets the VEHICLE type. The count is turned into text so it can be
			// compared in the same form the browse uses.
			Assert.Equal("Count: 1", "Count: " + TestDatabase.Scalar("SELECT COUNT(*) FROM Truck WHERE Code = 'FL9' AND Type = @Type", "@Type", (int)enumTruckType.VEHICLE));

			DataGridView grid = TestDatabase.Field<DataGridView>(browse, "dataGridViewBase1");
			Assert.Equal(1, grid.Rows.Count);
			// Setting a current cell selects the row that HandleDelete acts on.
			grid.CurrentCell = grid.Rows[0].Cells[1];
			browse.HandleDelete();
			Assert.Equal(0, Convert.ToInt32(TestDatabase.Scalar("SELECT COUNT(*) FROM Truck")));
			Assert.Equal(0, grid.Rows.Count);
		}

		[Fact]
		public void EditSavesTheTruckAndKeepsTheChangeAfterReopening()
		{
			int oid = AddTruck("TR1", "ABC123", "HINO", "YARD");
			TruckEdit edit = OpenEdit(service.GetTruckDataSet(oid));
			// The title joins the code, the registration and the make, with the model 500 added
			// after the make.
			Assert.Equal("Truck - TR1 - ABC123 - HINO 500", edit.Text);
			edit.DataSet.Tables["Truck"].Rows[0]["RegistrationNo"] = "";
			edit.DataSet.Tables["Truck"].Rows[0]["Location"] = "WORKSHOP";
			Assert.True(edit.HandleAccept());

			DataRow saved = service.GetTruckDataSet(oid).Tables["Truck"].Rows[0];
			Assert.Equal("WORKSHOP", saved["Location"]);
			// An empty registration is saved as NULL.
			Assert.Equal(DBNull.Value, saved["RegistrationNo"]);
		}

		[Fact]
		public void WithoutTheMaintenanceRoleTheEditorDoesNotOpenAndAddIsRefused()
		{
			int oid = AddTruck("TR1", "ABC123", "HINO", "YARD");
			TestDatabase.Execute("DELETE FROM UserSecurityRole");
			// With no security roles left, building the editor throws, and the truck's
			// SecurityCrud row no longer allows updates.
			Assert.Throws<Exception>(() => new TruckEdit());
			Assert.False(new SecurityCrudDR(service.GetTruckDataSet(oid).Tables["SecurityCrud"].Rows[0]).Update);

			TruckBrowse browse = OpenBrowse("");
			browse.HandleAdd();
			Assert.Equal("The truck maintenance security role is required", browse.StatusStripText);
		}

		[Fact]
		public void SavingRefusesAnEmptyOrRepeatedFleetNumber()
		{
			AddTruck("TR1", "ABC123", "HINO", "YARD");
			TruckEdit edit = OpenEdit(TruckDR.ConstructDataSet());
			// The new row has no code yet, so the first accept is refused before the duplicate
			// check is reached.
			Assert.False(edit.HandleAccept());
			Assert.Equal("A fleet number (code) must be entered", edit.StatusStripText);
			edit.DataSet.Tables["Truck"].Rows[0]["Code"] = "TR1";
			Assert.False(edit.HandleAccept());
			Assert.Equal("Fleet number TR1 is already used by another truck", edit.StatusStripText);
		}

		[Fact]
		public void MonthAndYearToDateAnalysisTotalsIncomeExpensesAndProfit()
		{
			int oid = AddTruck("TR1", "ABC123", "HINO", "YARD");
			AddInvoiceLines(oid);
			TruckEdit edit = OpenEdit(service.GetTruckDataSet(oid));
			// With the month ending 30 November 2026, only the November invoices count: 1200 of
			// income against the payable line.
			TestDatabase.Field<DateMonthEndEdit>(edit, "dateMonthEndEdit1").DateTimeValue = new DateTime(2026, 11, 30);

			TestDatabase.Call(edit, "button_ViewMonthTotals_Click", null, EventArgs.Empty);
			Assert.Equal(1200m, TestDatabase.Field<MoneyEdit>(edit, "moneyEdit_Income").DecimalValue);
			// 3 at 200 less 25% is 450.
			Assert.Equal(450m, TestDatabase.Field<MoneyEdit>(edit, "moneyEdit_Expenses").DecimalValue);
			// Profit is income less expenses, 1200 - 450 = 750.
			Assert.Equal(750m, TestDatabase.Field<MoneyEdit>(edit, "moneyEdit_Profit").DecimalValue);

			// The financial year (seeded to end on 31 March) started on 1-Apr-2026, so October counts too and 31 March does not.
			TestDatabase.Execute("INSERT INTO AccountTransaction (Oid, Account, TransactionDate) VALUES (4, 1, '2026-03-31'); INSERT INTO ReceivableInvoice (Oid, ReceivableAccount, AccountTransaction) VALUES (3, 1, 4)");
			TestDatabase.Execute("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Truck, Description, Quantity, Price, ExcludingTaxAmount) VALUES (3, @Truck, 'HIRE IN MARCH', 1, 50, 50)", "@Truck", oid);
			// Year to date adds October's 100 to the 1200 to give 1300, while the 50 dated 31
			// March falls outside the year.
			TestDatabase.Call(edit, "button_ViewYTDTotals_Click", null, EventArgs.Empty);
			Assert.Equal(1300m, TestDatabase.Field<MoneyEdit>(edit, "moneyEdit_Income").DecimalValue);

			// DateTime.MinValue stands for an empty date, so no totals are worked out and a
			// message is shown instead.
			TestDatabase.Field<DateMonthEndEdit>(edit, "dateMonthEndEdit1").DateTimeValue = DateTime.MinValue;
			TestDatabase.Call(edit, "button_ViewMonthTotals_Click", null, EventArgs.Empty);
			Assert.Equal("Month End Date must be entered", edit.StatusStripText);
		}

		[Fact]
		public void KeywordSearchListsReceivableAndPayableLinesOfTheTruck()
		{
			int oid = AddTruck("TR1", "ABC123", "HINO", "YARD");
			AddInvoiceLines(oid);
			TruckEdit edit = OpenEdit(service.GetTruckDataSet(oid));
			UpperCaseEdit keywords = TestDatabase.Field<UpperCaseEdit>(edit, "upperCaseEdit_SearchKeywords");
			DataGridView grid = TestDatabase.Field<DataGridView>(edit, "dataGridViewBase_InvoiceLines");

			keywords.Text = "FORKLIFT";
			// FORKLIFT matches the receivable line HIRE OF FORKLIFT and the payable line FORKLIFT
			// SERVICE PARTS, but not HIRE IN OCTOBER. The payable line comes second, and its
			// amount after the discount is 450.
			TestDatabase.Call(edit, "button_Search_Click", null, EventArgs.Empty);
			DataTable lines = (DataTable)grid.DataSource;
			Assert.Equal(2, lines.Rows.Count);
			Assert.Equal(450m, Convert.ToDecimal(lines.Rows[1]["ExcludingTaxAmount"]));

			// Every keyword has to be found, and only the payable line contains both FORKLIFT and
			// PARTS.
			keywords.Text = "FORKLIFT PARTS";
			TestDatabase.Call(edit, "button_Search_Click", null, EventArgs.Empty);
			Assert.Equal(1, ((DataTable)grid.DataSource).Rows.Count);

			keywords.Text = "";
			TestDatabase.Call(edit, "button_Search_Click", null, EventArgs.Empty);
			Assert.Equal("Enter some keywords before searching", edit.StatusStripText);
		}

		[Fact]
		public void DetailsReportShowsTheTrucksValues()
		{
			int oid = AddTruck("TR1", "ABC123", "HINO", "YARD");
			TruckDetailsReport report = new TruckDetailsReport();
			// Init builds the report text for the given truck. Drum is the name of the brake type
			// AddTruck set.
			report.Init(oid);
			Assert.Contains("Main Company - TR1", report.DocumentText);
			Assert.Contains("ABC123", report.DocumentText);
			Assert.Contains("YARD", report.DocumentText);
			Assert.Contains("Drum", report.DocumentText);
		}

		[Fact]
		public void LookupFindsATruckByCodeThenRegistrationThenPrefix()
		{
			int first = AddTruck("TR1", "ABC123", "HINO", "YARD");
			int second = AddTruck("TR22", "TR1X", "ISUZU", "DEPOT");
			Form form = new Form();
			TruckLookUp lookUp = new TruckLookUp();
			// The lookup control is placed on a form that is shown before its text is set and
			// read.
			form.Controls.Add(lookUp);
			form.Show();

			// TR1 is an exact code match for the first truck, which wins even though the second
			// truck's registration TR1X starts with TR1.
			lookUp.Text = "TR1";
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(first, lookUp.IntValue);
			// No truck has the code TR1X, so the lookup falls back to the registration and finds
			// the second truck.
			lookUp.Text = "TR1X";
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(second, lookUp.IntValue);
			// ABC matches no code or full registration, so it is taken as the start of the first
			// truck's registration, ABC123.
			lookUp.Text = "ABC";
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(first, lookUp.IntValue);
		}
	}
}
