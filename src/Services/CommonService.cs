using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using MailKit.Net.Pop3;
using MimeKit;
using SqlServer;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// The services every module shares: SQL reads, settings rows, security, communications.
	/// </summary>
	public partial class CommonService
	{
		private readonly ServiceFactory factory;
		/// <summary>
		/// Every query, save and transaction in the class goes through this one DataAccess taken
		/// from the factory. A BeginTransaction in a method therefore covers each later call that
		/// method makes on it, until Commit or Rollback.
		/// </summary>
		private readonly DataAccess dataAccess;

		public CommonService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		/// <summary>
		/// Runs the SQL text exactly as given, with no parameters bound, so the caller must build a
		/// complete statement.
		/// </summary>
		public DataSet GetDataSetFromSql(string sql)
		{
			return dataAccess.GetDataSet(sql);
		}

		public DataTable GetDataTableFromSql(string sql)
		{
			return dataAccess.GetDataTable(sql);
		}

		/// <summary>
		/// Loads the whole DatabaseManager table on each call, so a change saved through
		/// SetDatabaseManagerDataSet shows on the next read. GetCurrencyExchangeRate reads the
		/// default currency through this.
		/// </summary>
		public DatabaseManagerDR GetDatabaseManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "DatabaseManager", "SELECT * FROM DatabaseManager");
			return new DatabaseManagerDR(dataSet);
		}

		/// <summary>
		/// Returns the FollowUp row plus a SecurityCrud table. Its permission is whether the
		/// current user holds the role whose Oid is stored in DatabaseManager.FollowUpSecurityRole.
		/// SetFollowUpDataSet reads that table back to allow or refuse the save.
		/// </summary>
		public DataSet GetFollowUpDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, FollowUpDR.TableName, oid, "Follow up");
			int role = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT FollowUpSecurityRole FROM DatabaseManager"));
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.DoesUserContainSecurityRole(role), "The follow up security role is needed to change follow ups"));
			return dataSet;
		}

		/// <summary>
		/// Checks run before anything is written. A follow-up date still at DateTime.MinValue is
		/// refused. A SecurityCrud row whose Update is false is refused with its own error text. A
		/// set with no SecurityCrud table is saved without that check. The saved row is then read
		/// again with a fresh SecurityCrud table.
		/// </summary>
		public DataSet SetFollowUpDataSet(DataSet dataSet)
		{
			FollowUpDR followUpDR = new FollowUpDR(dataSet);
			if (followUpDR.FollowUpDate == DateTime.MinValue)
				throw new Exception("A follow up date must be entered");
			if (dataSet.Tables.Contains("SecurityCrud") && !new SecurityCrudDR(dataSet.Tables["SecurityCrud"].Rows[0]).Update)
				throw new Exception(new SecurityCrudDR(dataSet.Tables["SecurityCrud"].Rows[0]).UpdateErrorText);
			dataAccess.SaveTable(dataSet.Tables[FollowUpDR.TableName], FollowUpDR.TableName);
			return GetFollowUpDataSet(followUpDR.Oid);
		}

		/// <summary>
		/// Returns true only when exactly one row went. An Oid with no row gives false rather than
		/// an exception.
		/// </summary>
		public bool DeleteFollowUp(int oid)
		{
			return dataAccess.ExecuteNonQuery("DELETE FROM FollowUp WHERE Oid = @Oid", "@Oid", oid) == 1;
		}

		/// <summary>
		/// The SecurityCrud table is added only on request and allows changes to administrators
		/// alone.
		/// </summary>
		public DataSet GetCompanyDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, CompanyDR.TableName, oid, "Company");
			if (includeSecurityCrud)
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.IsUserAdmin, "Only administrators may change companies"));
			return dataSet;
		}

		public DataSet SetCompanyDataSet(DataSet dataSet)
		{
			CompanyDR companyDR = new CompanyDR(dataSet);
			if (string.IsNullOrEmpty(companyDR.Code))
				throw new Exception("A company code must be entered");
			// The count leaves out the row's own Oid, so saving company 5 again with its own code
			// passes. If company 7 already has that code, the count is 1 and the save is refused.
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Company WHERE Code = @Code AND Oid <> @Oid", "@Code", companyDR.Code, "@Oid", companyDR.Oid)) > 0)
				throw new Exception("Company code " + companyDR.Code + " is already used");
			dataAccess.SaveTable(dataSet.Tables[CompanyDR.TableName], CompanyDR.TableName);
			return GetCompanyDataSet(true, companyDR.Oid);
		}

		public void DeleteCommunication(int oid)
		{
			// The IncomingEmail row shares its communication's Oid (see SaveIncomingEmail), so
			// both are removed by the same Oid. Inside one transaction a failure in either undoes
			// both and is rethrown.
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("DELETE FROM IncomingEmail WHERE Oid = @Oid", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM Communication WHERE Oid = @Oid", "@Oid", oid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>
		/// PrintCommunication and PreviewCommunication each build and initialise a new report for
		/// the Oid.
		/// </summary>
		private CommunicationReport GetCommunicationReport(int oid)
		{
			CommunicationReport report = new CommunicationReport();
			report.Init(oid);
			return report;
		}

		public void PrintCommunication(int oid)
		{
			GetCommunicationReport(oid).Print();
		}

		public void PreviewCommunication(int oid)
		{
			GetCommunicationReport(oid).ShowPreview();
		}

		/// <summary>
		/// Sends the communication by its transport method (email to its address, else to its entity's,
		/// or printed), then marks it transported.
		/// </summary>
		public void PrintOrEmailCommunication(int oid)
		{
			// The left joins keep the communication when it has no entity or no entering staff
			// member; those columns then come back null. Rows[0] throws IndexOutOfRangeException
			// when the Oid has no row.
			DataRow row = dataAccess.GetDataTable("SELECT C.*, E.EmailAddress AS EntityEmailAddress, E.Description AS EntityDescription, S.EmailAddress AS StaffEmailAddress, S.Description AS StaffDescription "
				+ "FROM Communication C LEFT OUTER JOIN Entity E ON E.Oid = C.Entity LEFT OUTER JOIN Staff S ON S.Oid = C.EnteredByStaff WHERE C.Oid = @Oid", "@Oid", oid).Rows[0];
			// Only the Email transport method sends mail; every other value prints the report
			// instead.
			if ((enumCommunicationTransportMethod)HelperObject.ObjectToInt(row["TransportMethod"]) == enumCommunicationTransportMethod.Email)
			{
				// The communication's own address wins over the entity's. When both are empty the
				// method throws before the communication is marked transported.
				string to = HelperObject.ObjectToString(row["EmailAddress"]);
				if (string.IsNullOrEmpty(to))
					to = HelperObject.ObjectToString(row["EntityEmailAddress"]);
				if (string.IsNullOrEmpty(to))
					throw new Exception("Communication " + oid + " has no email address to send to");
				EmailManagerDR emailManagerDR = GetEmailManagerDR();
				// The sender is the staff member who entered the communication. When that member
				// has no address, the name and address both come from the settings defaults, so a
				// staff name is never paired with the default address.
				string from = HelperObject.ObjectToString(row["StaffEmailAddress"]);
				string fromName = HelperObject.ObjectToString(row["StaffDescription"]);
				if (string.IsNullOrEmpty(from))
				{
					from = emailManagerDR.DefaultEmailAddress;
					fromName = emailManagerDR.DefaultEmailSenderName;
				}
				// The recipient name is the entity description, the subject the communication
				// description and the body its BodyNotes. No attachment, CC or BCC is added.
				SendEmail(from, fromName, to, HelperObject.ObjectToString(row["EntityDescription"]), HelperObject.ObjectToString(row["Description"]),
					HelperObject.ObjectToString(row["BodyNotes"]), null, null, null);
			}
			else
				PrintCommunication(oid);
			// This runs only after the send or print returns, so a failed send leaves Transported
			// and TransportDateTime unchanged.
			dataAccess.ExecuteNonQuery("UPDATE Communication SET TransportDateTime = @Now, Transported = 1 WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", oid);
		}

		/// <summary>Sends an email by SMTP through the server in the email settings.</summary>
		public void SendEmail(string fromAddress, string fromName, string toAddress, string toName, string subject, string body, string attachmentPathAndFilename, string ccAddress, string bccAddress)
		{
			// MailAddress throws FormatException for a malformed address before anything is sent.
			// Disposing the message at the end of the using block also releases the attached file.
			using (MailMessage message = new MailMessage(new MailAddress(fromAddress, fromName), new MailAddress(toAddress, toName)))
			{
				message.Subject = subject;
				message.Body = body;
				// Each of CC and BCC is one string, which MailAddressCollection.Add may hold as
				// several comma-separated addresses.
				if (!string.IsNullOrEmpty(ccAddress))
					message.CC.Add(ccAddress);
				if (!string.IsNullOrEmpty(bccAddress))
					message.Bcc.Add(bccAddress);
				if (!string.IsNullOrEmpty(attachmentPathAndFilename))
					message.Attachments.Add(new Attachment(attachmentPathAndFilename));
				SendEmail(message);
			}
		}

		/// <summary>Sends the message by SMTP through the server, port, SSL and credentials of the email settings.</summary>
		public void SendEmail(MailMessage message)
		{
			// The settings are read on every send, so a changed SMTP setup applies at once. A port
			// of zero or less falls back to 25.
			EmailManagerDR emailManagerDR = GetEmailManagerDR();
			if (string.IsNullOrEmpty(emailManagerDR.SMTPHost))
				throw new Exception("The SMTP host has not been set up in the email settings");
			using (SmtpClient client = new SmtpClient(emailManagerDR.SMTPHost, emailManagerDR.SMTPPort > 0 ? emailManagerDR.SMTPPort : 25))
			{
				client.EnableSsl = emailManagerDR.SMTPEnableSSL;
				// Credentials are set only when a user name is present. Otherwise the client sends
				// with no credentials.
				if (!string.IsNullOrEmpty(emailManagerDR.SMTPUserName))
					client.Credentials = new NetworkCredential(emailManagerDR.SMTPUserName, emailManagerDR.SMTPPassword);
				try
				{
					client.Send(message);
				}
				catch (SmtpException ex)
				{
					// Only SmtpException is rewrapped, with the inner message and the host
					// appended so the caller sees which server failed. Other exceptions pass
					// through unchanged.
					throw new Exception(ex.Message + " " + (ex.InnerException != null ? ex.InnerException.Message : "") + " (SMTP " + emailManagerDR.SMTPHost + ")");
				}
			}
		}

		/// <summary>
		/// Fetches the messages of the POP3 mailbox(es) in the email settings into communications of the
		/// incoming email type (with an unactioned IncomingEmail row of the same Oid), then deletes them
		/// from the server.
		/// </summary>
		public void RetrieveEmails(ProgressDelegate progress)
		{
			// The primary POP3 host is required and the secondary is optional. Both mailboxes feed
			// the same communication type. The secondary is read only after the primary finishes
			// without error.
			EmailManagerDR emailManagerDR = GetEmailManagerDR();
			if (string.IsNullOrEmpty(emailManagerDR.POP3Host))
				throw new Exception("The POP3 host has not been set up in the email settings");
			RetrieveEmails(emailManagerDR.POP3Host, emailManagerDR.POP3Port, emailManagerDR.POP3UserName, emailManagerDR.POP3Password, emailManagerDR.IncomingEmailCommunicationType, progress);
			if (!string.IsNullOrEmpty(emailManagerDR.SecondaryPOP3Host))
				RetrieveEmails(emailManagerDR.SecondaryPOP3Host, emailManagerDR.SecondaryPOP3Port, emailManagerDR.SecondaryPOP3UserName, emailManagerDR.SecondaryPOP3Password, emailManagerDR.IncomingEmailCommunicationType, progress);
		}

		private void RetrieveEmails(string host, int port, string userName, string password, int communicationType, ProgressDelegate progress)
		{
			// The progress delegate is called with no null check, so this path needs a non-null
			// one.
			using (Pop3Client client = new Pop3Client())
			{
				progress("Connecting to " + host);
				// Port zero or less falls back to 110. With SecureSocketOptions.Auto MailKit picks
				// SSL or STARTTLS from the port and the server's offer.
				client.Connect(host, port > 0 ? port : 110, MailKit.Security.SecureSocketOptions.Auto);
				client.Authenticate(userName, password);
				// Count is read once, so messages arriving during the loop wait for the next run.
				int count = client.Count;
				for (int i = 0; i < count; i++)
				{
					progress("Retrieving email " + (i + 1) + " of " + count);
					// Each message is saved before it is marked for deletion. Under POP3, marked
					// messages go only when the session ends with QUIT, which Disconnect(true)
					// sends. After an exception the mailbox keeps every message; already saved
					// ones are skipped next time by the MessageId check.
					SaveIncomingEmail(client.GetMessage(i), communicationType);
					client.DeleteMessage(i);
				}
				client.Disconnect(true);
				progress("Retrieved " + count + " email(s) from " + host);
			}
		}

		private void SaveIncomingEmail(MimeMessage message, int communicationType)
		{
			// A message whose MessageId is already stored is skipped. A message with no MessageId
			// is always saved, so it can be stored twice.
			if (!string.IsNullOrEmpty(message.MessageId) && HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM IncomingEmail WHERE MessageId = @Id", "@Id", message.MessageId)) > 0)
				return;
			// The first From mailbox is the sender. A message with none gets an empty address,
			// which is then looked up and stored like any other.
			MailboxAddress sender = System.Linq.Enumerable.FirstOrDefault(message.From.Mailboxes) ?? new MailboxAddress("", "");
			dataAccess.BeginTransaction();
			try
			{
				// The sender's address row is found or created. SCOPE_IDENTITY returns the new
				// row's Oid from the same INSERT batch.
				object addressOid = dataAccess.ExecuteScalar("SELECT Oid FROM IncomingEmailAddress WHERE Address = @Address", "@Address", sender.Address);
				if (addressOid == null)
					addressOid = dataAccess.ExecuteScalar("INSERT INTO IncomingEmailAddress (Address, DisplayName) VALUES (@Address, @Name); SELECT SCOPE_IDENTITY()", "@Address", sender.Address, "@Name", sender.Name);
				// An entity is linked only when its EmailAddress equals the sender's. With no
				// match the Entity column is set to DBNull.
				object entityOid = dataAccess.ExecuteScalar("SELECT Oid FROM Entity WHERE EmailAddress = @Address", "@Address", sender.Address);
				// The body prefers the plain text part, then the HTML part, then an empty string.
				// A message Date equal to DateTimeOffset.MinValue is replaced by the current time.
				// The NotApplicable transport method keeps incoming mail out of the email branch
				// of PrintOrEmailCommunication.
				object oid = dataAccess.ExecuteScalar("INSERT INTO Communication (Description, BodyNotes, CommunicationType, Entity, EnteredDateTime, EmailAddress, TransportMethod, Active) "
					+ "VALUES (@Description, @Body, @Type, @Entity, @Entered, @Address, @Method, 1); SELECT SCOPE_IDENTITY()",
					"@Description", message.Subject ?? "", "@Body", message.TextBody ?? message.HtmlBody ?? "", "@Type", communicationType, "@Entity", entityOid ?? DBNull.Value,
					"@Entered", message.Date == DateTimeOffset.MinValue ? DateTime.Now : message.Date.LocalDateTime, "@Address", sender.Address, "@Method", (int)enumCommunicationTransportMethod.NotApplicable);
				// The IncomingEmail row takes the new communication's Oid and starts with Actioned
				// 0. A missing MessageId is stored as an empty string.
				dataAccess.ExecuteNonQuery("INSERT INTO IncomingEmail (Oid, FromAddress, MessageId, Subject, ReceivedDateTime, Actioned) VALUES (@Oid, @From, @Id, @Subject, @Now, 0)",
					"@Oid", oid, "@From", addressOid, "@Id", message.MessageId ?? "", "@Subject", message.Subject ?? "", "@Now", DateTime.Now);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>
		/// Returns the whole settings table. The Set method saves the table back and then returns
		/// this fresh read.
		/// </summary>
		public DataSet GetDatabaseManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "DatabaseManager", "SELECT * FROM DatabaseManager");
			return dataSet;
		}

		public DataSet SetDatabaseManagerDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables["DatabaseManager"], "DatabaseManager");
			return GetDatabaseManagerDataSet();
		}

		public DataSet GetEmailManagerDataSet()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, EmailManagerDR.TableName, "SELECT * FROM EmailManager");
			return dataSet;
		}

		/// <summary>
		/// Saves whatever rows the caller changed in the EmailManager table, then returns the table
		/// as stored.
		/// </summary>
		public DataSet SetEmailManagerDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables[EmailManagerDR.TableName], EmailManagerDR.TableName);
			return GetEmailManagerDataSet();
		}

		public void MakeStandardSecurityRoles()
		{
			MakeStandardSecurityRoles("DatabaseManager");
		}

		/// <summary>
		/// For each empty XxxSecurityRole column of the settings table: finds or makes the role XXX, sets
		/// it in the column and gives it to every administrator.
		/// </summary>
		public void MakeStandardSecurityRoles(string managerTableName)
		{
			// All columns are handled in one transaction, so a failure leaves no role or setting
			// half made.
			dataAccess.BeginTransaction();
			try
			{
				foreach (string column in dataAccess.GetColumnNames(managerTableName))
				{
					// A column is skipped unless its name ends in SecurityRole and its stored
					// value is zero or empty. A second run therefore does nothing for roles
					// already set.
					if (!column.EndsWith("SecurityRole") || HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT [" + column + "] FROM [" + managerTableName + "]")) > 0)
						continue;
					// For example, FollowUpSecurityRole in DatabaseManager gives the name FollowUp
					// and the code FOLLOWUP. The same column in GeneralLedgerManager would give
					// GLFOLLOWUP.
					string name = column.Substring(0, column.Length - "SecurityRole".Length);
					string code = (managerTableName == "GeneralLedgerManager" ? "GL" : "") + name.ToUpperInvariant();
					// An existing role with that code is reused, so only a missing code makes a
					// new SecurityRole row.
					object role = dataAccess.ExecuteScalar("SELECT Oid FROM SecurityRole WHERE Code = @Code", "@Code", code);
					if (role == null)
						role = dataAccess.ExecuteScalar("INSERT INTO SecurityRole (Code, Description) VALUES (@Code, @Description); SELECT SCOPE_IDENTITY()",
							"@Code", code, "@Description", HelperString.ExplodePascalCaseString(name));
					// The UPDATE has no WHERE clause and sets the column on every row of the
					// settings table.
					dataAccess.ExecuteNonQuery("UPDATE [" + managerTableName + "] SET [" + column + "] = @Role", "@Role", role);
					// The NOT IN clause skips administrators who already hold the role, so a run
					// never adds a duplicate UserSecurityRole row.
					dataAccess.ExecuteNonQuery("INSERT INTO UserSecurityRole ([User], SecurityRole) SELECT Oid, @Role FROM [User] WHERE IsAdmin = 1 "
						+ "AND Oid NOT IN (SELECT [User] FROM UserSecurityRole WHERE SecurityRole = @Role)", "@Role", role);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>Backs the database up to the file (replacing it) and records the time and path.</summary>
		public void RunDatabaseBackup(string pathAndFilename)
		{
			// The folder of the full path is created first, and WITH INIT replaces any backup sets
			// already in the file. The path is stored as entered, while the backup itself uses its
			// full form.
			if (string.IsNullOrEmpty(pathAndFilename))
				throw new Exception("A backup path and filename must be entered");
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pathAndFilename)));
			dataAccess.ExecuteNonQuery("BACKUP DATABASE [Enterprise] TO DISK = @Path WITH INIT", "@Path", Path.GetFullPath(pathAndFilename));
			dataAccess.ExecuteNonQuery("UPDATE DatabaseManager SET LastBackupDatetime = @Now, BackUpPathAndFilename = @Path", "@Now", DateTime.Now, "@Path", pathAndFilename);
		}

		public DataTable GetCollateralTypeNewCrudTable()
		{
			// The only permission given is whether the current user is an administrator.
			// GetCollateralTypeDataSet adds this table to every set it returns.
			return SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.IsUserAdmin, "Only administrators may add or change collateral types");
		}

		public DataSet GetCollateralTypeDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, CollateralTypeDR.TableName, oid, "Collateral type");
			dataSet.Tables.Add(GetCollateralTypeNewCrudTable());
			return dataSet;
		}

		public DataSet SetCollateralTypeDataSet(DataSet dataSet)
		{
			CollateralTypeDR collateralTypeDR = new CollateralTypeDR(dataSet);
			if (string.IsNullOrEmpty(collateralTypeDR.Code))
				throw new Exception("A code must be entered");
			// As with companies, the row's own Oid is left out of the count, so only another
			// collateral type with the same code blocks the save.
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM CollateralType WHERE Code = @Code AND Oid <> @Oid", "@Code", collateralTypeDR.Code, "@Oid", collateralTypeDR.Oid)) > 0)
				throw new Exception("Collateral type code " + collateralTypeDR.Code + " is already used");
			dataAccess.SaveTable(dataSet.Tables[CollateralTypeDR.TableName], CollateralTypeDR.TableName);
			return GetCollateralTypeDataSet(collateralTypeDR.Oid);
		}

		public void DeleteCollateralType(int oid)
		{
			// Non-administrators are refused before any delete. For an administrator, an Oid with
			// no row passes without error.
			if (!ClientApplicationManager.Instance.IsUserAdmin)
				throw new Exception("Only administrators may delete collateral types");
			dataAccess.ExecuteNonQuery("DELETE FROM CollateralType WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>Saves the staff row and its pay standard lines (new lines get the staff Oid); returns the saved set.</summary>
		public DataSet SetStaffDataSet(DataSet dataSet)
		{
			// The staff row and its pay standard lines are saved in one transaction, so a failed
			// line also undoes the staff change.
			StaffDR staffDR = new StaffDR(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables[StaffDR.TableName], StaffDR.TableName);
				if (dataSet.Tables.Contains(PayStandardDR.TableName))
				{
					// Deleted rows are skipped because reading a field of a deleted DataRow
					// throws. Lines whose Staff is zero or less are tied to this staff member
					// before they are saved.
					foreach (DataRow row in dataSet.Tables[PayStandardDR.TableName].Rows)
						if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["Staff"]) <= 0)
							row["Staff"] = staffDR.Oid;
					SetNewRowDefaults(dataSet.Tables[PayStandardDR.TableName]);
					dataAccess.SaveTable(dataSet.Tables[PayStandardDR.TableName], PayStandardDR.TableName);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// The set is read back with its PayStandard table (the first flag after the Oid is
			// true).
			return GetStaffDataSet(false, staffDR.Oid, true, false, false);
		}

		/// <summary>Gives the empty amount and yes/no columns of rows made with NewRow zero and false, as new rows from ConstructDataSet have.</summary>
		public static void SetNewRowDefaults(DataTable table)
		{
			// Only rows that are not deleted and have an Oid of zero or less are touched, and only
			// their writable bool and decimal columns holding DBNull. For example, a new row with
			// an empty decimal Rate and an empty bool Active gets 0 and false. Its string columns
			// stay DBNull.
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["Oid"]) <= 0)
					foreach (DataColumn column in table.Columns)
						if (row[column] is DBNull && !column.ReadOnly && (column.DataType == typeof(bool) || column.DataType == typeof(decimal)))
							row[column] = column.DataType == typeof(bool) ? (object)false : 0m;
		}

		/// <summary>The Branch table with the branch of that code, or null when there is none.</summary>
		public DataSet GetBranchDataSet(string code)
		{
			DataSet dataSet = new DataSet();
			// A null code is searched as an empty string. No matching branch gives null, so
			// callers must check for it before using the set.
			dataAccess.FillTable(dataSet, "Branch", "SELECT * FROM Branch WHERE Code = @Code", "@Code", code ?? "");
			return dataSet.Tables["Branch"].Rows.Count == 0 ? null : dataSet;
		}

		/// <summary>The User table with the user of that Oid (and the SecurityCrud table when asked).</summary>
		public DataSet GetUserDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "User", oid, "User");
			if (includeSecurityCrud)
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.IsUserAdmin, "Only administrators may change users"));
			return dataSet;
		}

		/// <summary>
		/// Merges one row of the table into another: every column of every table that refers to the table (named
		/// as the table, or ending in its name) is moved from the deleted row's Oid to the kept row's, then the row
		/// is deleted.
		/// </summary>
		public void ConsolidateDataTableRow(string tableName, int deleteOid, int keepOid, ProgressDelegate progress)
		{
			// Both Oids must be positive and different. For example, merging Entity 12 into Entity
			// 3 moves every reference to 12 over to 3, and only then deletes 12.
			if (deleteOid <= 0 || keepOid <= 0)
				throw new Exception("Both the " + tableName + " to delete and the one to keep must be entered");
			if (deleteOid == keepOid)
				throw new Exception("The " + tableName + " to delete and the one to keep must differ");
			// The table names are read once, before the transaction. They serve both as the tables
			// to scan and as the names that mark a column as referring to another table.
			DataTable tables = dataAccess.GetDataTable("SELECT name FROM sqlite_master WHERE type = 'table'");
			dataAccess.BeginTransaction();
			try
			{
				foreach (DataRow table in tables.Rows)
				{
					string name = (string)table["name"];
					foreach (string column in dataAccess.GetColumnNames(name))
					{
						// Matching is case-insensitive. A column named exactly as the table always
						// matches. A longer one, such as ParentEntity, matches unless some table
						// bears that whole name. Doubling quotes keeps the DataTable.Select filter
						// valid.
						if (!column.EndsWith(tableName, StringComparison.OrdinalIgnoreCase)
							|| (column.Length > tableName.Length && tables.Select("name = '" + column.Replace("'", "''") + "'").Length > 0))
							continue;
						// Each matching column of each table is updated. The progress message
						// appears only where rows actually moved and a delegate was given.
						int moved = dataAccess.ExecuteNonQuery("UPDATE [" + name + "] SET [" + column + "] = @Keep WHERE [" + column + "] = @Delete",
							"@Keep", keepOid, "@Delete", deleteOid);
						if (moved > 0 && progress != null)
							progress(name + "." + column + ": " + moved + " moved");
					}
				}
				// The row is deleted only after every reference has moved, inside the same
				// transaction. A failure anywhere undoes all the moves.
				dataAccess.ExecuteNonQuery("DELETE FROM [" + tableName + "] WHERE Oid = @Oid", "@Oid", deleteOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// The final progress message comes only after the commit succeeds.
			if (progress != null)
				progress(tableName + " " + deleteOid + " merged into " + keepOid);
		}

		public CommunicationManagerDR GetCommunicationManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "CommunicationManager", "SELECT * FROM CommunicationManager");
			return new CommunicationManagerDR(dataSet);
		}

		public DataSet GetCommunicationTypeDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "CommunicationType", oid, "Communication type");
			return dataSet;
		}

		/// <summary>The Communication table with the communication of that Oid, and its CommunicationAttachment rows.</summary>
		public DataSet GetCommunicationDataSet(bool forUpdate, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Communication", oid, "Communication");
			// Attachments are matched on their Communication column, so the set holds every
			// attachment row of that communication.
			dataAccess.FillTable(dataSet, "CommunicationAttachment", "SELECT * FROM CommunicationAttachment WHERE Communication = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the communication (a new one gets its Oid) with its attachments, and returns it read back.</summary>
		public DataSet SetCommunicationDataSet(DataSet dataSet)
		{
			CommunicationDR communicationDR = new CommunicationDR(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				// SaveTable returns a map of Oids for newly inserted rows. CarryNewOids takes that
				// map for the attachments' Communication column before they are saved, and both
				// saves share one transaction.
				Dictionary<int, int> newOids = dataAccess.SaveTable(dataSet.Tables["Communication"], "Communication");
				if (dataSet.Tables.Contains("CommunicationAttachment"))
				{
					DataAccess.CarryNewOids(dataSet.Tables["CommunicationAttachment"], "Communication", newOids);
					dataAccess.SaveTable(dataSet.Tables["CommunicationAttachment"], "CommunicationAttachment");
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetCommunicationDataSet(false, communicationDR.Oid);
		}

		/// <summary>
		/// Makes and saves a communication from the staff member with those files attached, of that
		/// type (0: the outbound type of the settings), and returns its Oid.
		/// </summary>
		public int MakeCommunicationWithAttachments(int staffOid, string description, string bodyNotes, List<string> attachments,
			int entityOid, int accountOid, int communicationTypeOid, bool transported)
		{
			// A type of 0 takes the outbound communication type from the communication settings.
			if (communicationTypeOid == 0)
				communicationTypeOid = GetCommunicationManagerDR().OutboundCommunicationType;
			dataAccess.BeginTransaction();
			try
			{
				// SCOPE_IDENTITY returns a numeric value that Convert.ToInt32 turns into the new
				// Oid. An entity Oid of 0 is passed as null rather than 0.
				int oid = Convert.ToInt32(dataAccess.ExecuteScalar("INSERT INTO Communication (CommunicationType, EnteredByStaff, EnteredDateTime, "
					+ "Entity, Description, BodyNotes, Transported, Active) VALUES (@Type, @Staff, @Now, @Entity, @Description, @Body, @Transported, 1); "
					+ "SELECT SCOPE_IDENTITY()", "@Type", communicationTypeOid, "@Staff", staffOid, "@Now", DateTime.Now,
					"@Entity", entityOid == 0 ? null : (object)entityOid, "@Description", description, "@Body", bodyNotes, "@Transported", transported));
				// The account is set with a separate update, only when nonzero, inside the same
				// transaction.
				if (accountOid != 0)
					dataAccess.ExecuteNonQuery("UPDATE Communication SET Account = @Account WHERE Oid = @Oid", "@Account", accountOid, "@Oid", oid);
				// Each path becomes one CommunicationAttachment row. A null list throws inside the
				// try, so the new communication is rolled back.
				foreach (string attachment in attachments)
					dataAccess.ExecuteNonQuery("INSERT INTO CommunicationAttachment (Communication, PathFilename) VALUES (@Oid, @Path)", "@Oid", oid, "@Path", attachment);
				dataAccess.Commit();
				return oid;
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		public DataSet GetTaxDataSet(bool forEdit, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Tax", oid, "Tax");
			return dataSet;
		}

		/// <summary>The entity with its contact points (table ContactPoint).</summary>
		public DataSet GetEntityDataSet(bool forEdit, int oid, bool includeContactPoints, bool a, bool b, bool c, bool d, bool e, bool f, bool g)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Entity", oid, "Entity");
			// Contact points are loaded with every entity, matched on their Entity column.
			dataAccess.FillTable(dataSet, "ContactPoint", "SELECT * FROM ContactPoint WHERE Entity = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the entity and its contact points; new contact points take the entity's Oid.</summary>
		public DataSet SetEntityDataSet(DataSet dataSet)
		{
			EntityDR entityDR = new EntityDR(dataSet);
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(dataSet.Tables["Entity"], "Entity");
				if (dataSet.Tables.Contains("ContactPoint"))
				{
					// Only added rows get the entity's Oid. Existing contact points keep whatever
					// entity they hold.
					foreach (DataRow row in dataSet.Tables["ContactPoint"].Rows)
						if (row.RowState == DataRowState.Added)
							row["Entity"] = entityDR.Oid;
					dataAccess.SaveTable(dataSet.Tables["ContactPoint"], "ContactPoint");
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			// The caller's own set is returned as saved, not read back from the database.
			return dataSet;
		}

		/// <summary>The audit record (table Audit) with its lines (table AuditLine).</summary>
		public DataSet GetAuditDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Audit", oid, "Audit");
			// Lines are sorted by Oid, so they come back in the order they were inserted.
			dataAccess.FillTable(dataSet, "AuditLine", "SELECT * FROM AuditLine WHERE Audit = @Oid ORDER BY Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetContactPointDataSet(bool withCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "ContactPoint", "SELECT * FROM ContactPoint WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetStaffDataSet(bool withCrud, int oid, bool b1, bool b2, bool b3)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Staff", oid, "Staff member");
			// PayStandard lines are loaded only when the first flag after the Oid is true, as
			// SetStaffDataSet asks.
			if (b1)
				dataAccess.FillTable(dataSet, "PayStandard", "SELECT * FROM PayStandard WHERE Staff = @Oid", "@Oid", oid);
			return dataSet;
		}

		public EmailManagerDR GetEmailManagerDR()
		{
			// The settings are read again on each call, so SendEmail, RetrieveEmails and the
			// communication senders each use the values current at that moment.
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "EmailManager", "SELECT * FROM EmailManager");
			return new EmailManagerDR(dataSet);
		}

		/// <summary>Stores a communication to the account's contact point with the PDF written to the temp folder; returns its Oid.</summary>
		public int MakePdfCommunication(int staffOid, string subject, string body, byte[] pdf, int entityOid, int accountOid, int contactPointOid, bool sent)
		{
			// The file goes to the temp folder from the communication settings, or to the system
			// temp folder when none is set. Its name carries the time from year to millisecond.
			string folder = GetCommunicationManagerDR().TempDirectoryPath;
			string path = Path.Combine(string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder, "Communication_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
			HelperIO.WriteBytesToFile(path, pdf);
			// The recipient is the contact point's DeliveryAddress. A contact point with none
			// gives an empty ToAddress, which EmailCommunication later refuses.
			string toAddress = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid));
			dataAccess.ExecuteNonQuery("INSERT INTO Communication (Staff, Entity, Account, ContactPoint, Subject, Body, AttachmentPath, ToAddress, CommunicationDateTime) VALUES (@S, @E, @A, @C, @Sub, @B, @P, @T, @Now)",
				"@S", staffOid, "@E", entityOid, "@A", accountOid, "@C", contactPointOid, "@Sub", subject, "@B", body, "@P", path, "@T", toAddress, "@Now", DateTime.Now);
			// The Oid returned is the largest one in the Communication table once the new row is
			// in.
			return HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM Communication"));
		}

		/// <summary>Emails the stored communication to its address, from the given address or the settings' default.</summary>
		public void EmailCommunication(int communicationOid, string fromAddress, string fromDescription)
		{
			// The Communication table is the first table of that set, and its first row is the
			// communication itself.
			DataRow row = GetCommunicationDataSet(false, communicationOid).Tables[0].Rows[0];
			string toAddress = HelperObject.ObjectToString(row["ToAddress"]);
			if (string.IsNullOrEmpty(toAddress))
				throw new Exception("The communication has no email address to send to");
			// With no sender given, the default address and sender name both come from the email
			// settings. An empty AttachmentPath sends the mail with no attachment.
			if (string.IsNullOrEmpty(fromAddress))
			{
				fromAddress = GetEmailManagerDR().DefaultEmailAddress;
				fromDescription = GetEmailManagerDR().DefaultEmailSenderName;
			}
			SendEmail(fromAddress, fromDescription, toAddress, "", HelperObject.ObjectToString(row["Subject"]), HelperObject.ObjectToString(row["Body"]),
				HelperObject.ObjectToString(row["AttachmentPath"]), null, null);
		}
	

		private DataSet GetOneRowDataSet(string table, int oid)
		{
			DataSet dataSet = new DataSet();
			// The table name is bracketed into the SQL text. The set holds zero or one row,
			// depending on whether the Oid exists.
			dataAccess.FillTable(dataSet, table, "SELECT * FROM [" + table + "] WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetBranchDataSet(bool withCrud, int oid) { return GetOneRowDataSet("Branch", oid); }

		/// <summary>
		/// Units of the currency to one unit of the local currency on that date: the latest rate on
		/// or before the date; 1 for the local currency (or none).
		/// </summary>
		public decimal GetCurrencyExchangeRate(int currencyOid, DateTime date)
		{
			// Currency 0 or the default currency from DatabaseManager needs no lookup and returns
			// 1.
			if (currencyOid == 0 || currencyOid == GetDatabaseManagerDR().DefaultCurrency)
				return 1m;
			// The bound is the last second of the given day. A date of day D at 14:30 becomes D at
			// 23:59:59, so rates entered at any time that day count. The newest rate at or before
			// the bound comes first.
			DataTable rates = dataAccess.GetDataTable("SELECT Rate FROM CurrencyExchangeRate WHERE Currency = @Currency AND [Date] <= @Date ORDER BY [Date] DESC",
				"@Currency", currencyOid, "@Date", date.Date.AddDays(1).AddSeconds(-1));
			decimal rate = rates.Rows.Count == 0 ? 0 : HelperObject.ObjectToDecimal(rates.Rows[0][0]);
			// No rate at all, or a newest rate of zero or less, throws rather than returning 0.
			if (rate <= 0)
				throw new Exception("There is no exchange rate for currency " + currencyOid + " on or before " + date.ToShortDateString());
			return rate;
		}

		public DataSet GetBinLocationDataSet(int binLocationOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "BinLocation", binLocationOid, "Bin location");
			return dataSet;
		}

		/// <summary>Saves the bank account (a new one gets its Oid) and returns it read back.</summary>
		public DataSet SetBankAccountDataSet(DataSet dataSet)
		{
			BankAccountDR bankAccountDR = new BankAccountDR(dataSet);
			// An account number is required before anything is saved.
			if (string.IsNullOrEmpty(bankAccountDR.AccountNumber))
				throw new Exception("A bank account number must be entered");
			if (bankAccountDR.Oid <= 0 && bankAccountDR.Row.RowState != DataRowState.Added)
			{
				// A row made by ConstructDataSet is not marked as added; SaveTable inserts only added rows.
				bankAccountDR.Row.AcceptChanges();
				bankAccountDR.Row.SetAdded();
			}
			dataAccess.SaveTable(dataSet.Tables[BankAccountDR.TableName], BankAccountDR.TableName);
			DataSet saved = new DataSet();
			// The account is read back into a new set by Oid rather than returning the caller's
			// set.
			dataAccess.FillTable(saved, BankAccountDR.TableName, "SELECT * FROM BankAccount WHERE Oid = @Oid", "@Oid", bankAccountDR.Oid);
			return saved;
		}

		/// <summary>
		/// The rows of a query run on another company's database (a name from DatabaseManager.OtherDatabaseNames:
		/// a database file, found beside ours when the path is relative); the table takes the name of the query's first table.
		/// </summary>
		public DataTable GetDataTableFromSqlInOtherDatabase(string sql, string databaseName)
		{
			DataAccess other = GetOtherDatabaseDataAccess(databaseName);
			try
			{
				// The other database's connection is closed in the finally block, whether the
				// query succeeds or throws.
				DataTable table = other.GetDataTable(sql);
				// The table takes the first word after the first FROM, without any opening
				// bracket. For example, SELECT * FROM [Stock] s names it Stock. A query with no
				// FROM keeps the name GetDataTable gave.
				Match from = Regex.Match(sql, @"\bFROM\s+\[?(\w+)", RegexOptions.IgnoreCase);
				if (from.Success)
					table.TableName = from.Groups[1].Value;
				return table;
			}
			finally
			{
				other.Connection.Close();
			}
		}

		public DataAccess GetOtherDatabaseDataAccess(string databaseName)
		{
			// The name is taken relative to the folder of our own database file. Path.Combine
			// returns a rooted name unchanged. An empty name or a missing file throws. The caller
			// owns the returned DataAccess and must close its connection.
			string path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataAccess.DatabasePath)), databaseName ?? "");
			if (string.IsNullOrEmpty(databaseName) || !File.Exists(path))
				throw new Exception("Other database " + databaseName + " not found");
			return new DataAccess(new SqlServerConnection(path));
		}
	}
}
