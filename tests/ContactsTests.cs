/*
 * Exercises the contacts features against a test database. Each test seeds rows with raw SQL
 * through TestDatabase, then drives forms and services directly, calling private handlers and
 * reading private controls by field name through TestDatabase.Call and TestDatabase.Field. It then
 * checks the stored rows or the DataTables behind the grids. xUnit builds a new instance for every
 * test, so the constructor seeds every test and Dispose runs after every test. Mail tests point
 * EmailManager at a local MailServer through SetMailPorts before the code under test connects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veldazo.Report;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The contacts jobs: calendar, follow-ups, communications with mail by SMTP and POP3, the
	/// account's communication tab, person consolidation and the company lookup.
	/// </summary>
	public class ContactsTests : IDisposable
	{
		/// <summary>
		/// Common service from the client factory; tests use it to load and save datasets and to
		/// run SQL outside the forms.
		/// </summary>
		private readonly CommonService service;

		public ContactsTests()
		{
			TestDatabase.Start();
			service = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Seeds the rows every test relies on: staff 2 as a staff member other than 1, entity
			// 1 whose e-mail address the mail tests match, and account 1 tied to entity 1 as its
			// main entity.
			TestDatabase.Execute("INSERT INTO Staff (Oid, Code, Description) VALUES (2, 'OTHER', 'Other Staff')");
			TestDatabase.Execute("INSERT INTO Entity (Oid, Code, Description, EmailAddress) VALUES (1, 'ACME', 'Acme Ltd', 'acme@example.test')");
			TestDatabase.Execute("INSERT INTO Account (Oid, Code, Description, MainEntity) VALUES (1, 'ACME', 'Acme account', 1)");
		}

		public void Dispose()
		{
			// Copies Application.OpenForms into a list first, because disposing a form removes it
			// from that collection and would break an enumeration over it directly. Every form a
			// test opened is disposed, including editors opened by handlers, so none is left open
			// for the next test.
			foreach (Form form in new ArrayList(Application.OpenForms))
				form.Dispose();
		}

		/// <summary>
		/// Inserts a follow-up on account 1 and returns its Oid. A followUpStaff of 0 is stored as
		/// DBNull, leaving the row with no override staff. The Oid is read back as MAX(Oid), so
		/// this relies on the new row having the largest key.
		/// </summary>
		private static int AddFollowUp(DateTime date, int enteredBy, int followUpStaff, string description)
		{
			TestDatabase.Execute("INSERT INTO FollowUp (FollowUpDate, EnteredByStaff, OverrideFollowUpStaff, OverrideDescription, Account) VALUES (@Date, @By, @Staff, @Description, 1)",
				"@Date", date, "@By", enteredBy, "@Staff", followUpStaff == 0 ? (object)DBNull.Value : followUpStaff, "@Description", description);
			return Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM FollowUp"));
		}

		/// <summary>
		/// Inserts an active communication of type 1 for entity 1 and account 1. It is entered by
		/// staff 1 at the current time, with body 'Body text', the given transport method and no
		/// TransportDateTime. The new key is read back as MAX(Oid).
		/// </summary>
		private static int AddCommunication(string description, enumCommunicationTransportMethod method)
		{
			TestDatabase.Execute("INSERT INTO Communication (Description, BodyNotes, CommunicationType, Entity, Account, EnteredByStaff, EnteredDateTime, TransportMethod, Active) "
				+ "VALUES (@Description, 'Body text', 1, 1, 1, 1, @Now, @Method, 1)", "@Description", description, "@Now", DateTime.Now, "@Method", (int)method);
			return Convert.ToInt32(TestDatabase.Scalar("SELECT MAX(Oid) FROM Communication"));
		}

		/// <summary>
		/// Runs a COUNT-style query with name/value parameter pairs and converts the scalar to int,
		/// whatever numeric type the provider returns.
		/// </summary>
		private static int Count(string sql, params object[] nameValuePairs)
		{
			return Convert.ToInt32(TestDatabase.Scalar(sql, nameValuePairs));
		}

		/// <summary>
		/// Returns the most recently opened form of type T. Last throws when none is open, so a
		/// test fails at this point when a handler did not open the expected editor.
		/// </summary>
		private static T OpenForm<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		[Fact]
		public void CalendarBoldsFollowUpDaysAndF8AddsOne()
		{
			// Both dates fall in March of the current year. The second is entered by staff 2 with
			// no override staff, yet both are expected to be bolded.
			DateTime first = new DateTime(DateTime.Today.Year, 3, 10), second = new DateTime(DateTime.Today.Year, 3, 12);
			AddFollowUp(first, 1, 1, "Call Acme");
			AddFollowUp(second, 2, 0, "Visit Acme");
			CalendarForm calendar = new CalendarForm();
			calendar.Show();
			MonthCalendar monthCalendar = TestDatabase.Field<MonthCalendar>(calendar, "monthCalendar1");
			Assert.Contains(first, monthCalendar.BoldedDates);
			Assert.Contains(second, monthCalendar.BoldedDates);

			DateTime third = new DateTime(DateTime.Today.Year, 3, 20);
			// Selecting 20 March and passing F8 to the calendar's key handler is expected to open
			// a FollowUpEdit for that date, which OpenForm picks up.
			monthCalendar.SetDate(third);
			TestDatabase.Call(calendar, "monthCalendar1_KeyDown", monthCalendar, new KeyEventArgs(Keys.F8));
			FollowUpEdit edit = OpenForm<FollowUpEdit>();
			TestDatabase.Field<MemoEdit>(edit, "memoEdit_Description").Text = "Quote follow up";
			Assert.True(edit.HandleAccept());
			Assert.Equal(1, Count("SELECT COUNT(*) FROM FollowUp WHERE OverrideDescription = 'Quote follow up' AND FollowUpDate = @Date", "@Date", third));
			// After accept, the calendar is expected to bold 20 March as well, without the form
			// being reopened.
			Assert.Contains(third, monthCalendar.BoldedDates);
		}

		[Fact]
		public void FollowUpBrowseListsOnlyMineDueByTheDateAndDeletes()
		{
			// Seeds three follow-ups: 'Mine' due yesterday for staff 1, one due yesterday for
			// staff 2, and one for staff 1 due in 30 days. With the browse date set to today only
			// 'Mine' is expected, so rows after the date and rows for staff 2 are both left out.
			int mine = AddFollowUp(DateTime.Today.AddDays(-1), 2, 1, "Mine");
			AddFollowUp(DateTime.Today.AddDays(-1), 2, 2, "Someone else's");
			AddFollowUp(DateTime.Today.AddDays(30), 1, 1, "Later");
			FollowUpBrowse browse = new FollowUpBrowse();
			browse.dateEdit1.DateTimeValue = DateTime.Today;
			browse.Show();
			browse.HandleSearch();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			Assert.Equal(new[] { "Mine" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["Description"]));

			// Delete acts on the grid's current row, the only one listed, and is expected to
			// remove it from FollowUp and from the grid's table.
			browse.HandleDelete();
			Assert.Equal(0, Count("SELECT COUNT(*) FROM FollowUp WHERE Oid = @Oid", "@Oid", mine));
			Assert.Empty(((DataTable)grid.DataSource).Rows);
		}

		[Fact]
		public void FollowUpOpensReadOnlyWithoutTheFollowUpRole()
		{
			int oid = AddFollowUp(DateTime.Today, 1, 1, "Mine");
			// Points the follow-up security role at 1000 and removes that role from every user, so
			// the current user lacks it.
			TestDatabase.Execute("UPDATE DatabaseManager SET FollowUpSecurityRole = 1000");
			TestDatabase.Execute("DELETE FROM UserSecurityRole WHERE SecurityRole = 1000");
			FollowUpEdit edit = new FollowUpEdit { DataSet = service.GetFollowUpDataSet(oid) };
			edit.Show();
			// Without the role the description is read-only, and accept returns false with a
			// status message naming the role.
			Assert.True(TestDatabase.Field<MemoEdit>(edit, "memoEdit_Description").ReadOnly);
			Assert.False(edit.HandleAccept());
			Assert.Contains("follow up security role", edit.StatusStripText);
		}

		[Fact]
		public void FollowUpWithoutDateIsRefused()
		{
			// A freshly constructed follow-up dataset has no date, and saving it is expected to
			// throw an Exception whose message mentions the date.
			DataSet dataSet = FollowUpDR.ConstructDataSet();
			Exception error = Assert.Throws<Exception>(() => service.SetFollowUpDataSet(dataSet));
			Assert.Contains("date", error.Message);
		}

		[Fact]
		public void CommunicationBrowseSearchesNotTransportedAndKeywords()
		{
			// Both e-mail communications match the keyword INVOICE. The second is then given a
			// TransportDateTime, which is the only difference between the two rows.
			AddCommunication("Invoice query", enumCommunicationTransportMethod.Email);
			int sent = AddCommunication("Invoice sent", enumCommunicationTransportMethod.Email);
			TestDatabase.Execute("UPDATE Communication SET TransportDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", sent);
			CommunicationBrowse browse = new CommunicationBrowse();
			browse.Show();
			TestDatabase.Field<UpperCaseEdit>(browse, "upperCaseEdit_Keywords").Text = "INVOICE";
			browse.HandleSearch();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridView_Communication");
			Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);

			// With not-transported switched on, only 'Invoice query' remains.
			TestDatabase.Field<SwitchEdit>(browse, "switchEdit_NotTransported").Checked = true;
			browse.HandleSearch();
			DataTable table = (DataTable)grid.DataSource;
			Assert.Equal("Invoice query", Assert.Single(table.Rows.Cast<DataRow>())["Description"]);

			// Deleting the current row, the single one listed, leaves only 'Invoice sent' in the
			// table.
			browse.HandleDelete();
			Assert.Equal(1, Count("SELECT COUNT(*) FROM Communication"));

			// A staff member's own communications are listed when that staff member is chosen.
			TestDatabase.Execute("UPDATE Communication SET Staff = 1");
			// The switch is cleared so that the transported row, now the only one left, is not
			// filtered out by it.
			TestDatabase.Field<SwitchEdit>(browse, "switchEdit_NotTransported").Checked = false;
			TestDatabase.Field<StaffLookup>(browse, "staffLookup_Staff").IntValue = 1;
			browse.HandleSearch();
			Assert.Single(((DataTable)grid.DataSource).Rows);
		}

		/// <summary>A communication added from the browse shows in its grid and, being no staff member's, in a search.</summary>
		[Fact]
		public void CommunicationAddedFromTheBrowseIsListed()
		{
			CommunicationBrowse browse = new CommunicationBrowse();
			browse.Show();
			// HandleAdd opens a CommunicationEdit. Its description is set directly on the dataset
			// row rather than through a control.
			browse.HandleAdd();
			CommunicationEdit edit = OpenForm<CommunicationEdit>();
			edit.DataSet.Tables["Communication"].Rows[0]["Description"] = "Delivery confirmed";
			Assert.True(edit.HandleAccept());
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridView_Communication");
			// The browse is expected to refresh itself after accept: the grid holds only the new
			// row and the status strip stays empty.
			Assert.Equal("Delivery confirmed", Assert.Single(((DataTable)grid.DataSource).Rows.Cast<DataRow>())["Description"]);
			Assert.Equal("", browse.StatusStripText ?? "");

			TestDatabase.Field<UpperCaseEdit>(browse, "upperCaseEdit_Keywords").Text = "DELIVERY";
			browse.HandleSearch();
			Assert.Single(((DataTable)grid.DataSource).Rows.Cast<DataRow>());
		}

		[Fact]
		public void TransportEmailsUnsentCommunicationsToTheSmtpServer()
		{
			int oid = AddCommunication("Your statement", enumCommunicationTransportMethod.Email);
			using (MailServer smtp = MailServer.Smtp())
			{
				// Only SMTP is served in this test, so the POP3 port is set to 0.
				SetMailPorts(smtp.Port, 0);
				CommunicationBrowse browse = new CommunicationBrowse();
				browse.Show();
				TestDatabase.Field<SwitchEdit>(browse, "switchEdit_NotTransported").Checked = true;
				browse.HandleSearch();
				// Clicks Transport for the one listed unsent communication. Received then waits
				// for the sink's session to end and returns the DATA text.
				TestDatabase.Call(browse, "button_Transport_Click", null, EventArgs.Empty);
				string message = smtp.Received();
				// The To header is built from entity 1's description and e-mail address, the
				// Subject from the communication's description, and the body from BodyNotes.
				Assert.Contains("To: \"Acme Ltd\" <acme@example.test>", message);
				Assert.Contains("Subject: Your statement", message);
				Assert.Contains("Body text", message);
			}
			// Checked after the server is disposed: sending is expected to stamp TransportDateTime
			// and set Transported to 1.
			Assert.NotEqual(DBNull.Value, TestDatabase.Scalar("SELECT TransportDateTime FROM Communication WHERE Oid = @Oid", "@Oid", oid));
			Assert.Equal(1, Convert.ToInt32(TestDatabase.Scalar("SELECT Transported FROM Communication WHERE Oid = @Oid", "@Oid", oid)));
		}

		[Fact]
		public void RetrieveEmailsMakesUnactionedIncomingCommunications()
		{
			// The From address equals entity 1's EmailAddress. The text ends in CRLF, so the POP3
			// server's closing dot lands on a line of its own.
			string email = "From: Bob Buyer <acme@example.test>\r\nTo: admin@localhost\r\nSubject: Order 42\r\nMessage-ID: <42@example.test>\r\n\r\nPlease send 3 pallets.\r\n";
			using (MailServer pop3 = MailServer.Pop3(email))
			{
				// Only POP3 is served in this test, so the SMTP port is set to 0.
				SetMailPorts(0, pop3.Port);
				CommunicationBrowse browse = new CommunicationBrowse();
				browse.Show();
				TestDatabase.Call(browse, "button_RetrieveIncomingEmails_Click", null, EventArgs.Empty);
				// Retrieval is expected to delete the message on the server and list one
				// communication under the message's subject.
				Assert.True(pop3.Deleted);
				DataTable table = (DataTable)TestDatabase.Field<DataGridViewBase>(browse, "dataGridView_Communication").DataSource;
				Assert.Equal("Order 42", Assert.Single(table.Rows.Cast<DataRow>())["Description"]);
			}
			// Reads the stored row back by joining IncomingEmail on the communication's Oid, and
			// IncomingEmailAddress on the sender address.
			DataRow row = service.GetDataTableFromSql("SELECT C.BodyNotes, C.Entity, C.CommunicationType, IE.Actioned, IEA.DisplayName FROM Communication C "
				+ "INNER JOIN IncomingEmail IE ON IE.Oid = C.Oid INNER JOIN IncomingEmailAddress IEA ON IEA.Oid = IE.FromAddress").Rows[0];
			Assert.Contains("3 pallets", (string)row["BodyNotes"]);
			// Entity 1 is the entity whose e-mail equals the sender's address. The test also
			// expects type 2, an unactioned row, and the display name taken from the From header.
			Assert.Equal(1, row["Entity"]);
			Assert.Equal(2, row["CommunicationType"]);
			Assert.Equal(false, row["Actioned"]);
			Assert.Equal("Bob Buyer", row["DisplayName"]);
		}

		[Fact]
		public void PrintedCommunicationIsWrittenToThePrintFolderAndMarkedSent()
		{
			int oid = AddCommunication("Printed letter", enumCommunicationTransportMethod.Print);
			// The report goes to the PrintFolder app setting, or to the temp folder when that
			// setting is absent.
			string folder = System.Configuration.ConfigurationManager.AppSettings["PrintFolder"] ?? Path.GetTempPath();
			// Start is taken one second early so a file written within the same second still
			// counts. Single then requires exactly one report written since that time.
			DateTime start = DateTime.Now.AddSeconds(-1);
			service.PrintOrEmailCommunication(oid);
			string text = File.ReadAllText(Directory.GetFiles(folder, "CommunicationReport_*.txt").Single(x => File.GetLastWriteTime(x) >= start));
			Assert.Contains("Printed letter", text);
			Assert.Contains("Acme Ltd", text);
			// Printing, like e-mailing, is expected to stamp TransportDateTime.
			Assert.NotEqual(DBNull.Value, TestDatabase.Scalar("SELECT TransportDateTime FROM Communication WHERE Oid = @Oid", "@Oid", oid));
		}

		[Fact]
		public void AccountTabCreatesMemosAndFollowUps()
		{
			// The control is hosted on a BaseEditForm so that it sits on a parent form when shown.
			Form host = new BaseEditForm();
			AccountCommunicationUserControl control = new AccountCommunicationUserControl();
			host.Controls.Add(control);
			control.Initialise(new BindingSource(service.GetDataSetFromSql("SELECT * FROM Account WHERE Oid = 1").Tables[0], null), 1, true, false, true);
			host.Show();
			// CreateMemo is private and takes the memo text. It is expected to store a type 1
			// communication on account 1 and refresh the communications grid.
			TestDatabase.Call(control, "CreateMemo", "Promised payment Friday");
			Assert.Equal(1, Count("SELECT COUNT(*) FROM Communication WHERE Account = 1 AND CommunicationType = 1 AND Description = 'Promised payment Friday'"));
			Assert.Single(((DataTable)TestDatabase.Field<DataGridViewBase>(control, "dataGridViewBase_Communications").DataSource).Rows);

			// The follow-up button opens a FollowUpEdit. After accept, the new row is expected to
			// carry account 1 and override staff 1, and the follow-ups grid to show it.
			TestDatabase.Call(control, "button_CreateNewFolowUp_Click", null, EventArgs.Empty);
			FollowUpEdit edit = OpenForm<FollowUpEdit>();
			TestDatabase.Field<MemoEdit>(edit, "memoEdit_Description").Text = "Check payment";
			Assert.True(edit.HandleAccept());
			Assert.Equal(1, Count("SELECT COUNT(*) FROM FollowUp WHERE Account = 1 AND OverrideFollowUpStaff = 1 AND OverrideDescription = 'Check payment'"));
			Assert.Single(((DataTable)TestDatabase.Field<DataGridViewBase>(control, "dataGridViewBase_FollowUps").DataSource).Rows);
		}

		[Fact]
		public void ProFormaStatementShowsTheRunningBalance()
		{
			// Seeds three transactions on account 1. INV1 100 and PAY1 −100 bring the running
			// balance to 0, then INV2 adds 45.50. The statement is expected to show INV2 and 45.50
			// but leave INV1 out.
			TestDatabase.Execute("INSERT INTO AccountTransaction (Account, TransactionDate, Reference, Amount) VALUES (1, '2026-01-05', 'INV1', 100), (1, '2026-01-20', 'PAY1', -100), (1, '2026-02-03', 'INV2', 45.5)");
			AccountTransactionSummaryReport report = new AccountTransactionSummaryReport();
			report.Init(1, true, false, false, false, true, false, "Pro Forma Statement");
			report.CreateDocument();
			Assert.Contains("Pro Forma Statement", report.DocumentText);
			Assert.Contains("INV2", report.DocumentText);
			Assert.DoesNotContain("INV1", report.DocumentText);
			Assert.Contains("45.50", report.DocumentText);
		}

		[Fact]
		public void PersonConsolidateMovesReferencesAndDeletesTheDuplicate()
		{
			// Person 2 is the duplicate and has two contact points; person 1 has one of its own.
			TestDatabase.Execute("INSERT INTO Person (Oid, Code, Description) VALUES (1, 'JSMITH', 'John Smith'), (2, 'JSMITH2', 'J Smith')");
			TestDatabase.Execute("INSERT INTO ContactPoint (Code, Person) VALUES ('PHONE', 2), ('EMAIL', 2), ('FAX', 1)");
			PersonConsolidateForm form = new PersonConsolidateForm();
			form.Show();
			// The accept button must lie inside the form's client area, where a user can reach it.
			Assert.True(form.ClientRectangle.Contains(TestDatabase.Field<System.Windows.Forms.Button>(form, "button_Accept").Bounds), "Accept is out of view");
			TestDatabase.Field<PersonLookup>(form, "personLookup_Delete").IntValue = 2;
			TestDatabase.Field<PersonLookup>(form, "personLookup_Consolidate").IntValue = 1;
			// HandleAccept returns false, yet the consolidation is expected to have run. All three
			// contact points now belong to person 1, person 2 is gone, and the delete lookup is
			// cleared.
			Assert.False(form.HandleAccept());
			Assert.Equal(3, Count("SELECT COUNT(*) FROM ContactPoint WHERE Person = 1"));
			Assert.Equal(0, Count("SELECT COUNT(*) FROM Person WHERE Oid = 2"));
			Assert.Equal(0, TestDatabase.Field<PersonLookup>(form, "personLookup_Delete").IntValue);
		}

		[Fact]
		public void PersonConsolidateNeedsTheMaintenanceRole()
		{
			// With every role except 306 removed the form still constructs. Removing 306 as well
			// makes the constructor throw.
			TestDatabase.Execute("DELETE FROM UserSecurityRole WHERE SecurityRole <> 306");
			new PersonConsolidateForm().Dispose();
			TestDatabase.Execute("DELETE FROM UserSecurityRole WHERE SecurityRole = 306");
			Assert.Throws<Exception>(() => new PersonConsolidateForm());
		}

		[Fact]
		public void ConsolidateRefusesTheSameRecordTwice()
		{
			// Consolidating Person 1 into itself is expected to throw.
			Assert.Throws<Exception>(() => service.ConsolidateDataTableRow("Person", 1, 1, delegate { }));
		}

		[Fact]
		public void CompanyLookUpResolvesATypedCodeAndEditsTheCompany()
		{
			Form host = new Form();
			CompanyLookUp lookUp = new CompanyLookUp();
			host.Controls.Add(lookUp);
			host.Show();
			// Typing the code MAIN and running the leave handler is expected to resolve the
			// company with Oid 1, which the test database holds without any insert here.
			TestDatabase.Field<TextBox>(lookUp, "textEditCode").Text = "MAIN";
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(1, lookUp.IntValue);

			// Round-trips company 1: load it, rename it through the CompanyDR wrapper, save it,
			// then read the column back.
			DataSet dataSet = service.GetCompanyDataSet(true, 1);
			new CompanyDR(dataSet).Description = "Renamed Company";
			service.SetCompanyDataSet(dataSet);
			Assert.Equal("Renamed Company", TestDatabase.Scalar("SELECT Description FROM Company WHERE Oid = 1"));
		}

		[Fact]
		public void CompanyBrowseReturnsTheChosenCompanyInLookupMode()
		{
			TestDatabase.Execute("INSERT INTO Company (Oid, Code, Description) VALUES (2, 'SECOND', 'Second Company')");
			// In lookup mode, accept hands the picked row to AcceptHandler, and the test captures
			// it as a CompanyDR.
			CompanyBrowse browse = new CompanyBrowse { InLookup = true };
			CompanyDR chosen = null;
			browse.AcceptHandler = delegate(object picked) { chosen = (CompanyDR)picked; };
			// The keyword matches only company 2, so the status reads 'Count: 1' and the first
			// grid row is the one to pick.
			browse.upperCaseEdit_Keywords.Text = "SECOND";
			browse.Show();
			browse.HandleSearch();
			DataGridViewBase grid = TestDatabase.Field<DataGridViewBase>(browse, "dataGridViewBase1");
			Assert.Equal("Count: 1", browse.StatusStripText);
			grid.CurrentCell = grid.Rows[0].Cells[0];
			Assert.True(browse.HandleAccept());
			Assert.Equal(2, chosen.Oid);
		}

		/// <summary>
		/// Points EmailManager at loopback with the given ports and fixed POP3 credentials. Each
		/// test passes 0 for the protocol it does not serve.
		/// </summary>
		private static void SetMailPorts(int smtpPort, int pop3Port)
		{
			TestDatabase.Execute("UPDATE EmailManager SET SMTPHost = '127.0.0.1', SMTPPort = @Smtp, POP3Host = '127.0.0.1', POP3Port = @Pop3, POP3UserName = 'admin', POP3Password = 'secret'", "@Smtp", smtpPort, "@Pop3", pop3Port);
		}
	}
}
