/*
 * Drives the accounts, cash book, payroll and settings screens end to end against a seeded test
 * database, mostly by showing real forms and calling their handlers. The constructor restarts the
 * database through TestDatabase.Start and seeds a 15% tax, two transaction types, two account
 * types, two receivable accounts and one ledger account, which later tests depend on. Private
 * controls and methods are reached through TestDatabase.Field and TestDatabase.Call. Results are
 * checked with SQL through Count and TestDatabase.Scalar. Dispose closes every form a test left
 * open so the next test starts with no stray windows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veldazo.Report;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The accounts, cash book, payroll and administration jobs: account and transaction
	/// types, the CSV imports, points, collateral types, cash book analysis, the settings screens,
	/// security roles, the chart of accounts, mail and backup.
	/// </summary>
	public class AccountsAdminTests : IDisposable
	{
		/// <summary>
		/// Shared data service, used to read posted rows back as tables and to build standard
		/// security roles.
		/// </summary>
		private readonly CommonService service;

		/// <summary>
		/// xUnit builds a new instance for each test, so this seeding runs again before every test.
		/// </summary>
		public AccountsAdminTests()
		{
			TestDatabase.Start();
			service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Deleting Oid 1 first lets the insert succeed whether or not a row with that key is
			// already present; the same pattern protects AccountType.
			TestDatabase.Execute("DELETE FROM Tax WHERE Oid = 1; INSERT INTO Tax (Oid, Code, Description, TaxRate1) VALUES (1, 'GST', 'Goods and services tax', 15)");
			TestDatabase.Execute("INSERT INTO AccountTransactionType (Oid, Code, Description, InputType, Tax) VALUES (1, 'ADJ', 'Adjustment', 3, 1), (2, 'INV', 'Invoice', 1, 1)");
			TestDatabase.Execute("DELETE FROM AccountType WHERE Oid = 1; INSERT INTO AccountType (Oid, Code, Description, AccountTypeGroup) VALUES (1, 'TRADE', 'Trade customers', 1), (2, 'CASH', 'Cash sales', 1)");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, AccountType, Branch, Company, Department) VALUES (1, 'ACME', 'Acme Ltd', 1, 1, 1, 0), (2, 'BOLT', 'Bolt Co', 1, 1, 1, 0)");
			TestDatabase.Execute("INSERT INTO ReceivableAccount (Oid) VALUES (1), (2)");
			TestDatabase.Execute("INSERT INTO GeneralLedgerAccount (Oid, Code, Description) VALUES (1, '4000', 'Sales')");
		}

		public void Dispose()
		{
			// Disposing a form removes it from Application.OpenForms, so the loop walks a copy to
			// avoid changing the collection it enumerates.
			foreach (Form form in new ArrayList(Application.OpenForms))
				form.Dispose();
		}

		/// <summary>
		/// Runs a scalar query, passing the name/value parameter pairs through, and converts the
		/// first value to an int.
		/// </summary>
		private static int Count(string sql, params object[] nameValuePairs)
		{
			return Convert.ToInt32(TestDatabase.Scalar(sql, nameValuePairs));
		}

		/// <summary>
		/// A new GUID in each name keeps CSV files from separate calls and tests from overwriting
		/// each other.
		/// </summary>
		private static string WriteCsv(string text)
		{
			string path = Path.Combine(Path.GetTempPath(), "enterprise-import-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void AccountTypeBrowseReturnsTheChosenTypeInLookupMode()
		{
			// In lookup mode the browse hands the picked row to AcceptHandler instead of opening
			// an edit form.
			AccountTypeBrowse browse = new AccountTypeBrowse { InLookup = true };
			AccountTypeDR chosen = null;
			browse.AcceptHandler = delegate(object picked) { chosen = (AccountTypeDR)picked; };
			browse.upperCaseEdit_Keywords.Text = "CASH";
			browse.Show();
			// The keyword CASH matches only the second seeded type, so one grid row is expected
			// and accepting it yields Oid 2.
			browse.HandleSearch();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			Assert.Equal(1, grid.Rows.Count);
			grid.CurrentCell = grid.Rows[0].Cells[0];
			Assert.True(browse.HandleAccept());
			Assert.Equal(2, chosen.Oid);
		}

		[Fact]
		public void ImportListsTheBadRowsOfTheCsv()
		{
			AccountTransactionImportForm form = new AccountTransactionImportForm { IsReceivableAccount = true };
			form.Show();
			DataTable table = HelperImport.LoadTableFromCSV(WriteCsv("Code,Amount\r\nACME,100\r\nNOPE,20\r\nBOLT,0\r\n"), "");
			// CheckTableIsValid is not public, so it is invoked by name and its errors come back
			// as rows of the LLErrorLine table.
			DataSet errors = (DataSet)TestDatabase.Call(form, "CheckTableIsValid", table);
			Assert.Equal(new[] { "Line 3 Account Code [NOPE] is invalid", "Line 4 Amount is zero" }, errors.Tables["LLErrorLine"].Rows.Cast<DataRow>().Select(r => (string)r["Message"]));
		}

		[Fact]
		public void ImportPostsOneTransactionPerRowWithTheTypesTax()
		{
			AccountTransactionImportForm form = new AccountTransactionImportForm { IsReceivableAccount = true };
			form.Show();
			// The date, transaction type, ledger account and file path are set on the form's
			// private controls, as a user would set them, before HandleAccept reads them.
			TestDatabase.Field<DateEdit>(form, "dateEdit1").DateTimeValue = new DateTime(2026, 12, 5);
			TestDatabase.Field<AccountTransactionTypeLookup>(form, "accountTransactionTypeLookup1").IntValue = 1;
			TestDatabase.Field<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1").IntValue = 1;
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = WriteCsv("Code,Amount\r\nACME,115\r\nBOLT,-23\r\n");
			form.HandleAccept();
			Assert.Equal("POSTING COMPLETE", TestDatabase.Field<BaseListBox>(form, "baseListBox1").Items.Cast<object>().Last());
			DataTable posted = service.GetDataTableFromSql("SELECT Account, Amount, TaxAmount, GeneralLedgerAccount, Description FROM AccountTransaction ORDER BY Account");
			// Rows are ordered by account, so row 0 is ACME and row 1 is BOLT; with the type's 15%
			// tax inside the amount, 115 gives 115 × 15 / 115 = 15 and -23 gives -3.
			Assert.Equal(115m, posted.Rows[0]["Amount"]);
			Assert.Equal(15m, posted.Rows[0]["TaxAmount"]);
			Assert.Equal(-3m, posted.Rows[1]["TaxAmount"]);
			Assert.Equal("Adjustment", posted.Rows[0]["Description"]);
			// Only ACME's posting of 115 touches account 1, so its balance equals that one amount.
			Assert.Equal(115m, TestDatabase.Scalar("SELECT Balance FROM Account WHERE Oid = 1"));
		}

		[Fact]
		public void ImportRefusesADateBeforeTheMonthEnd()
		{
			AccountTransactionImportForm form = new AccountTransactionImportForm { IsReceivableAccount = true };
			form.Show();
			// A month ending date later than the transaction date makes the form refuse to post
			// and report the reason in its status strip.
			TestDatabase.Execute("UPDATE ReceivableManager SET MonthEndingDate = '2026-12-31'");
			TestDatabase.Field<DateEdit>(form, "dateEdit1").DateTimeValue = new DateTime(2026, 11, 30);
			Assert.False(form.HandleAccept());
			Assert.Contains("current month end", form.StatusStripText);
		}

		[Fact]
		public void TransactionTypeLookUpResolvesATypedCode()
		{
			Form host = new Form();
			AccountTransactionTypeLookup lookUp = new AccountTransactionTypeLookup();
			host.Controls.Add(lookUp);
			host.Show();
			TestDatabase.Field<TextBox>(lookUp, "textEditCode").Text = "INV";
			// Calling the leave handler directly stands in for focus leaving the code box; it
			// resolves the typed INV to the seeded type Oid 2.
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(2, lookUp.IntValue);
		}

		[Fact]
		public void TransactionTypeAddedFromTheBrowseIsSaved()
		{
			AccountTransactionTypeBrowse browse = new AccountTransactionTypeBrowse();
			browse.Show();
			browse.HandleAdd();
			// HandleAdd opens a new edit form; Last picks the one just opened.
			AccountTransactionTypeEdit edit = Application.OpenForms.OfType<AccountTransactionTypeEdit>().Last();
			edit.DataSet.Tables[0].Rows[0]["Code"] = "XFER";
			// The status strip text is the failure message, so a refused save shows why.
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			Assert.Equal(1, Count("SELECT COUNT(*) FROM AccountTransactionType WHERE Code = 'XFER' AND Active = 1"));
		}

		[Fact]
		public void PointTransactionsSetTheAccountsBalancesAndTheReports()
		{
			// ConstructDataSet gives one blank row to fill before the form is shown and saved.
			AccountPointTransactionEdit edit = new AccountPointTransactionEdit { DataSet = AccountPointTransactionDR.ConstructDataSet() };
			DataRow row = edit.DataSet.Tables[0].Rows[0];
			row["Account"] = 1;
			row["ValueDate"] = new DateTime(2026, 5, 1);
			row["Amount"] = 250m;
			edit.Show();
			Assert.True(edit.HandleAccept());
			Assert.Equal(250m, TestDatabase.Scalar("SELECT PointBalance FROM Account WHERE Oid = 1"));

			// The secondary point edit keeps its own balance column, so the second account's
			// PointSecondaryBalance rises by 40 with no change to PointBalance asserted.
			AccountPointSecondaryTransactionEdit secondary = new AccountPointSecondaryTransactionEdit { DataSet = AccountPointSecondaryTransactionDR.ConstructDataSet() };
			row = secondary.DataSet.Tables[0].Rows[0];
			row["Account"] = 2;
			row["ValueDate"] = new DateTime(2026, 5, 10);
			row["Amount"] = 40m;
			row["Reference"] = "BONUS";
			secondary.Show();
			// With no posting type set on the row, the combo shows Adjustment once the form is
			// shown.
			Assert.Equal("Adjustment", TestDatabase.Field<BaseCombo>(secondary, "baseCombo_PostingType").Text);
			Assert.True(secondary.HandleAccept());
			Assert.Equal(40m, TestDatabase.Scalar("SELECT PointSecondaryBalance FROM Account WHERE Oid = 2"));

			// Both seeded accounts use account type 1 in group 1, so the analysis lists ACME with
			// its 250 points.
			AccountPointAnalysisReport analysis = new AccountPointAnalysisReport { AccountTypeGroupOid = 1 };
			analysis.Init();
			analysis.CreateDocument();
			Assert.Contains("ACME", analysis.DocumentText);
			Assert.Contains("250.00", analysis.DocumentText);

			AccountPointSecondaryStatementReport statement = new AccountPointSecondaryStatementReport();
			// The statement for account 2 covers the month of the BONUS posting, so that reference
			// and a closing balance appear.
			statement.Init(2, new DateTime(2026, 5, 1), new DateTime(2026, 5, 31), false, false, false, false, false, "");
			statement.CreateDocument();
			Assert.Contains("BONUS", statement.DocumentText);
			Assert.Contains("Closing balance", statement.DocumentText);

			AccountPointSecondaryStatementReportEdit batch = new AccountPointSecondaryStatementReportEdit();
			batch.Show();
			TestDatabase.Field<DateMonthEndEdit>(batch, "DateMonthEndEdit1").DateTimeValue = new DateTime(2026, 5, 31);
			// The start mark is one second back so a file written in the same instant still passes
			// the >= check below.
			DateTime start = DateTime.Now.AddSeconds(-1);
			batch.HandleAccept();
			string folder = System.Configuration.ConfigurationManager.AppSettings["PrintFolder"] ?? Path.GetTempPath();
			// Output goes to the PrintFolder setting or, without it, the temp folder; Single
			// demands exactly one statement file written during this run.
			string printed = File.ReadAllText(Directory.GetFiles(folder, "AccountPointSecondaryStatementReport_*.txt").Single(x => File.GetLastWriteTime(x) >= start));
			Assert.Contains("BOLT Bolt Co", printed);
		}

		[Fact]
		public void InterestProfileConsolidateMovesTheAccounts()
		{
			TestDatabase.Execute("INSERT INTO AccountInterestProfile (Oid, Code) VALUES (1, 'STD'), (2, 'STD2')");
			TestDatabase.Execute("UPDATE Account SET AccountInterestProfile = 2");
			AccountInterestProfileConsolidateForm form = new AccountInterestProfileConsolidateForm();
			form.Show();
			// Profile 2 is the one removed and profile 1 the one its accounts move to.
			TestDatabase.Field<AccountInterestProfileLookUp>(form, "accountInterestProfileLookUp_Delete").IntValue = 2;
			TestDatabase.Field<AccountInterestProfileLookUp>(form, "accountInterestProfileLookUp_Consolidate").IntValue = 1;
			form.HandleAccept();
			Assert.Equal(2, Count("SELECT COUNT(*) FROM Account WHERE AccountInterestProfile = 1"));
			Assert.Equal(1, Count("SELECT COUNT(*) FROM AccountInterestProfile"));
		}

		[Fact]
		public void CollateralTypesAreAddedThroughTheEditAndDeleted()
		{
			CollateralTypeBrowse browse = new CollateralTypeBrowse();
			browse.Show();
			browse.HandleAdd();
			// Single requires that the add opened exactly one collateral type edit.
			CollateralTypeEdit edit = Application.OpenForms.OfType<CollateralTypeEdit>().Single();
			DataRow row = edit.DataSet.Tables[0].Rows[0];
			row["Code"] = "VEHICLE";
			row["Register"] = true;
			Assert.True(edit.HandleAccept());
			Assert.Equal(1, Count("SELECT COUNT(*) FROM CollateralType WHERE Code = 'VEHICLE' AND Register = 1 AND Active = 1"));
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			// The new type is taken to be the last grid row; after deleting it the table must be
			// empty, so no other collateral types may exist.
			grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
			browse.HandleDelete();
			Assert.Equal(0, Count("SELECT COUNT(*) FROM CollateralType"));
		}

		[Fact]
		public void CashBookTransactionSplitsIntoAnalysisLinesWithTax()
		{
			TestDatabase.Execute("INSERT INTO CashBookBankAccount (Oid, Code, Description) VALUES (1, 'BANK', 'Main bank')");
			CashBookStatementTransactionEdit edit = new CashBookStatementTransactionEdit();
			edit.Init(0);
			edit.Show();
			DataSet dataSet = TestDatabase.Field<DataSet>(edit, "DataSet");
			dataSet.Tables["CashBookStatementTransaction"].Rows[0]["CashBookBankAccount"] = 1;
			dataSet.Tables["CashBookStatementTransaction"].Rows[0]["Amount"] = 230m;
			// Two analysis lines of 115 each make up the header's 230; the first line's 15 of tax
			// matches the seeded 15% inside 115.
			TestDatabase.Call(edit, "AddAnalysisLine", 1, DateTime.Today, 1, 1, 0, 0, 0, 0, 1, 115m, "R1", "Acme part", 0, "");
			TestDatabase.Call(edit, "AddAnalysisLine", 1, DateTime.Today, 0, 0, 1, 1, 1, 0, 1, 115m, "R2", "Sales", 0, "");
			DataTable lines = dataSet.Tables["CashBookStatementTransactionAnalysis"];
			Assert.Equal(15m, lines.Rows[0]["TaxAmount1"]);
			Assert.Equal(1, lines.Rows[0]["Company"]);
			// The third call, with different arguments and an amount of 5, makes AddAnalysisLine
			// throw; invoking by name wraps that exception in TargetInvocationException.
			Assert.Throws<System.Reflection.TargetInvocationException>(() => TestDatabase.Call(edit, "AddAnalysisLine", 1, DateTime.Today, 1, 1, 0, 0, 0, 0, 0, 5m, "", "", 0, ""));
			Assert.True(edit.HandleAccept());
			Assert.Equal(2, Count("SELECT COUNT(*) FROM CashBookStatementTransactionAnalysis A INNER JOIN CashBookStatementTransaction T ON T.Oid = A.CashBookStatementTransaction WHERE T.Amount = 230"));
			// Reopens the saved transaction through the main menu and its pick list, checking that
			// the stored amount of 230 loads back.
			MainForm main = new MainForm();
			main.Show();
			((ToolStripMenuItem)main.MainMenuStrip.Items["&Accounts"]).DropDownItems.Cast<ToolStripItem>().Single(x => x.Text == "Cash Book Statement Transaction...").PerformClick();
			Assert.True(Application.OpenForms.OfType<LookUpPickListForm>().Single().HandleAccept());
			CashBookStatementTransactionEdit opened = Application.OpenForms.OfType<CashBookStatementTransactionEdit>().Last();
			Assert.Equal(230m, TestDatabase.Field<DataSet>(opened, "DataSet").Tables["CashBookStatementTransaction"].Rows[0]["Amount"]);
			main.Dispose();
		}

		[Fact]
		public void BackupWritesTheDatabaseAndRecordsTheTime()
		{
			string path = Path.Combine(Path.GetTempPath(), "enterprise-backup-" + Guid.NewGuid().ToString("N"), "backup.db");
			BackupEdit form = new BackupEdit();
			form.Show();
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = path;
			// HandleAccept returns false here, yet the backup file must exist with content and the
			// last backup time must be set.
			Assert.False(form.HandleAccept());
			Assert.True(new FileInfo(path).Length > 0);
			Assert.NotEqual(DateTime.MinValue, service.GetDatabaseManagerDR().LastBackupDatetime);
		}

		[Fact]
		public void BackupNeedsAnAdministrationRole()
		{
			// Removes the current users' links to both roles named in DatabaseManager, so the form
			// has no role that allows a backup.
			TestDatabase.Execute("DELETE FROM UserSecurityRole WHERE SecurityRole IN (SELECT DatabaseMaintenanceSecurityRole FROM DatabaseManager UNION SELECT BackOfficeAdministratorSecurityRole FROM DatabaseManager)");
			Assert.Throws<Exception>(() => new BackupEdit());
		}

		/// <summary>
		/// Each of the three settings forms saves its one change; the final check shows the ledger
		/// save left SuspenseAccount unset.
		/// </summary>
		[Fact]
		public void SettingsScreensKeepTheirChanges()
		{
			DatabaseManagerEdit database = new DatabaseManagerEdit();
			database.Show();
			database.DataSet.Tables[0].Rows[0]["OtherDatabaseNames"] = "Branch2";
			Assert.True(database.HandleAccept());
			EmailManagerEdit email = new EmailManagerEdit();
			email.Show();
			TestDatabase.Field<DataSet>(email, "DataSet").Tables[0].Rows[0]["SMTPHost"] = "mail.example.test";
			Assert.True(email.HandleAccept());
			GeneralLedgerManagerEdit ledger = new GeneralLedgerManagerEdit();
			ledger.Show();
			ledger.DataSet.Tables[0].Rows[0]["ForeignCurrencyContraAccount"] = 1;
			Assert.True(ledger.HandleAccept());
			Assert.Equal("Branch2", TestDatabase.Scalar("SELECT OtherDatabaseNames FROM DatabaseManager"));
			Assert.Equal("mail.example.test", TestDatabase.Scalar("SELECT SMTPHost FROM EmailManager"));
			Assert.Equal(1, Count("SELECT ForeignCurrencyContraAccount FROM GeneralLedgerManager"));
			// COALESCE turns a null SuspenseAccount into 0, so the check passes whether the column
			// is null or zero.
			Assert.Equal(0, Count("SELECT COALESCE(SuspenseAccount, 0) FROM GeneralLedgerManager"));
		}

		[Fact]
		public void StandardSecurityRolesAreMadeSetAndGivenToAdministrators()
		{
			service.MakeStandardSecurityRoles();
			ClientApplicationManager.Instance.Factory.GetGeneralLedgerService().MakeStandardSecurityRoles();
			int role = Count("SELECT UserMaintenanceSecurityRole FROM DatabaseManager");
			Assert.Equal("USERMAINTENANCE", TestDatabase.Scalar("SELECT Code FROM SecurityRole WHERE Oid = @Oid", "@Oid", role));
			// The role number is checked as a literal stored value.
			Assert.Equal(306, Count("SELECT DatabaseMaintenanceSecurityRole FROM DatabaseManager"));
			// GLJOURNAL must exist exactly once after the ledger service adds its roles to the
			// common set.
			Assert.Equal(1, Count("SELECT COUNT(*) FROM SecurityRole WHERE Code = 'GLJOURNAL'"));
			// The current user must hold the user maintenance role once the standard roles are
			// made.
			Assert.True(ClientApplicationManager.Instance.DoesUserContainSecurityRole(role));
		}

		[Fact]
		public void StandardChartOfAccountsIsMadeOnceWithTheSuspenseAccount()
		{
			GeneralLedgerService ledger = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
			ledger.MakeStandardGeneralLedgerAccounts();
			// Calling it twice, with account 4000 already seeded, must still leave only one row
			// for that code.
			ledger.MakeStandardGeneralLedgerAccounts();
			Assert.Equal(1, Count("SELECT COUNT(*) FROM GeneralLedgerAccount WHERE Code = '4000'"));
			Assert.Equal("Suspense", TestDatabase.Scalar("SELECT G.Description FROM GeneralLedgerManager M INNER JOIN GeneralLedgerAccount G ON G.Oid = M.SuspenseAccount"));
		}

		[Fact]
		public void TestEmailAndErrorLogGoToTheSmtpServer()
		{
			string log = Path.Combine(Path.GetTempPath(), "enterprise-errors-" + Guid.NewGuid().ToString("N") + ".log");
			File.WriteAllText(log, "Something failed");
			TestDatabase.Execute("UPDATE DatabaseManager SET ErrorLogPathAndFilename = @Log", "@Log", log);
			// Each block starts its own local SMTP server, points EmailManager at its port, and
			// disposes it at the end of the block.
			using (MailServer smtp = MailServer.Smtp())
			{
				TestDatabase.Execute("UPDATE EmailManager SET SMTPHost = '127.0.0.1', SMTPPort = @Port", "@Port", smtp.Port);
				EmailManagerEdit email = new EmailManagerEdit();
				email.Show();
				// The click handler is private, so it is invoked by name with a null sender.
				TestDatabase.Call(email, "button_Test_Click", null, EventArgs.Empty);
				string message = smtp.Received();
				Assert.Contains("Subject: Test Email Subject", message);
				Assert.Contains("To: \"Main Company\" <admin@localhost>", message);
			}
			using (MailServer smtp = MailServer.Smtp())
			{
				TestDatabase.Execute("UPDATE EmailManager SET SMTPPort = @Port", "@Port", smtp.Port);
				DatabaseManagerEdit database = new DatabaseManagerEdit();
				database.Show();
				TestDatabase.Call(database, "button_SendErrorLog_Click", null, EventArgs.Empty);
				string message = smtp.Received();
				Assert.Contains("service@veldazo.example", message);
				// The log text appears Base64 encoded, as an attachment body is encoded in the
				// message.
				Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("Something failed")), message);
			}
		}

		[Fact]
		public void PayDetailLineTakesThePayItemDefaultsAndReturnsTheRow()
		{
			TestDatabase.Execute("INSERT INTO PayItem (Oid, Code, Description, DefaultRate, AccessLevel) VALUES (1, 'ORD', 'Ordinary time', 25.5, 1)");
			DataRow line = PayDetailLineDR.ConstructDataSet().Tables[0].Rows[0];
			line["PayItem"] = 1;
			line["EnteredQuantity"] = 8m;
			DataRow returned = null;
			PayDetailLineEdit edit = new PayDetailLineEdit { PayDetailDS = PayDetailDR.ConstructDataSet(1), DataRowPassed = line };
			edit.AcceptHandler = delegate(object row) { returned = (DataRow)row; };
			edit.Show();
			Assert.True(edit.HandleAccept());
			// AcceptHandler receives the same row object that was passed in, not a copy.
			Assert.Same(line, returned);
			Assert.Equal(25.5m, line["EnteredRate"]);
			// The line takes the pay item's default rate of 25.5, and 8 × 25.5 = 204 becomes the
			// amount.
			Assert.Equal(204m, line["Amount"]);
		}

		[Fact]
		public void PayStandardImportAddsLinesWithTheFixedRules()
		{
			TestDatabase.Execute("INSERT INTO PayItem (Oid, Code, Description) VALUES (1, 'ORD', 'Ordinary'), (2, 'PAYE', 'Tax'), (3, 'SUPER', 'Super')");
			PayImportStandardForm form = new PayImportStandardForm();
			form.Show();
			DataTable bad = HelperImport.LoadTableFromCSV(WriteCsv("StaffCode,PayItemCode,Rate,Quantity\r\nADMIN,XXX,1,1\r\n"), "");
			// An unknown pay item code XXX yields a single error row.
			Assert.Single(((DataSet)TestDatabase.Call(form, "CheckTableIsValid", bad)).Tables[0].Rows);
			TestDatabase.Field<PathFilenameEdit>(form, "pathFilenameEdit1").Text = WriteCsv("StaffCode,PayItemCode,Rate,Quantity\r\nADMIN,ORD,31.256,40\r\nADMIN,PAYE,0,1\r\nADMIN,SUPER,3,1\r\n");
			form.HandleAccept();
			Assert.Equal("", form.StatusStripText);
			// The ORD rate of 31.256 is stored on the staff record rounded to two places, 31.26.
			Assert.Equal(31.26m, TestDatabase.Scalar("SELECT PayStandardRate FROM Staff WHERE Oid = 1"));
			DataTable lines = service.GetDataTableFromSql("SELECT PayItem, Rate, SecondaryRate, Reference FROM PayStandard WHERE Staff = 1 ORDER BY PayItem");
			Assert.Equal(3, lines.Rows.Count);
			// Lines are ordered by pay item: the ORD line holds rate 0, PAYE gets reference M, and
			// SUPER's rate of 3 ends up as a secondary rate of 6.
			Assert.Equal(0m, lines.Rows[0]["Rate"]);
			Assert.Equal("M", lines.Rows[1]["Reference"]);
			Assert.Equal(6m, lines.Rows[2]["SecondaryRate"]);
		}
	}
}
