using System;
using System.Data;
using System.Net;
using System.Net.Mail;
using MailKit.Net.Pop3;
using MimeKit;
using Veldazo.Report;

namespace Veldazo
{
	public partial class CommonService
	{
		public DataSet GetFollowUpDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, FollowUpDR.TableName, "SELECT * FROM FollowUp WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Follow up " + oid + " no longer exists");
			int role = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT FollowUpSecurityRole FROM DatabaseManager"));
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.DoesUserContainSecurityRole(role), "The follow up security role is needed to change follow ups"));
			return dataSet;
		}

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

		public bool DeleteFollowUp(int oid)
		{
			return dataAccess.ExecuteNonQuery("DELETE FROM FollowUp WHERE Oid = @Oid", "@Oid", oid) == 1;
		}

		public DataSet GetCompanyDataSet(bool includeSecurityCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, CompanyDR.TableName, "SELECT * FROM Company WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Company " + oid + " no longer exists");
			if (includeSecurityCrud)
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.IsUserAdmin, "Only administrators may change companies"));
			return dataSet;
		}

		public DataSet SetCompanyDataSet(DataSet dataSet)
		{
			CompanyDR companyDR = new CompanyDR(dataSet);
			if (string.IsNullOrEmpty(companyDR.Code))
				throw new Exception("A company code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Company WHERE Code = @Code AND Oid <> @Oid", "@Code", companyDR.Code, "@Oid", companyDR.Oid)) > 0)
				throw new Exception("Company code " + companyDR.Code + " is already used");
			dataAccess.SaveTable(dataSet.Tables[CompanyDR.TableName], CompanyDR.TableName);
			return GetCompanyDataSet(true, companyDR.Oid);
		}

		public void DeleteCommunication(int oid)
		{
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
			DataRow row = dataAccess.GetDataTable("SELECT C.*, E.EmailAddress AS EntityEmailAddress, E.Description AS EntityDescription, S.EmailAddress AS StaffEmailAddress, S.Description AS StaffDescription "
				+ "FROM Communication C LEFT OUTER JOIN Entity E ON E.Oid = C.Entity LEFT OUTER JOIN Staff S ON S.Oid = C.EnteredByStaff WHERE C.Oid = @Oid", "@Oid", oid).Rows[0];
			if ((enumCommunicationTransportMethod)HelperObject.ObjectToInt(row["TransportMethod"]) == enumCommunicationTransportMethod.Email)
			{
				string to = HelperObject.ObjectToString(row["EmailAddress"]);
				if (string.IsNullOrEmpty(to))
					to = HelperObject.ObjectToString(row["EntityEmailAddress"]);
				if (string.IsNullOrEmpty(to))
					throw new Exception("Communication " + oid + " has no email address to send to");
				EmailManagerDR emailManagerDR = GetEmailManagerDR();
				string from = HelperObject.ObjectToString(row["StaffEmailAddress"]);
				string fromName = HelperObject.ObjectToString(row["StaffDescription"]);
				if (string.IsNullOrEmpty(from))
				{
					from = emailManagerDR.DefaultEmailAddress;
					fromName = emailManagerDR.DefaultEmailSenderName;
				}
				SendEmail(from, fromName, to, HelperObject.ObjectToString(row["EntityDescription"]), HelperObject.ObjectToString(row["Description"]),
					HelperObject.ObjectToString(row["BodyNotes"]), null, null, null);
			}
			else
				PrintCommunication(oid);
			dataAccess.ExecuteNonQuery("UPDATE Communication SET TransportDateTime = @Now WHERE Oid = @Oid", "@Now", DateTime.Now, "@Oid", oid);
		}

		/// <summary>Sends an email by SMTP through the server in the email settings.</summary>
		public void SendEmail(string fromAddress, string fromName, string toAddress, string toName, string subject, string body, string attachmentPathAndFilename, string ccAddress, string bccAddress)
		{
			EmailManagerDR emailManagerDR = GetEmailManagerDR();
			if (string.IsNullOrEmpty(emailManagerDR.SMTPHost))
				throw new Exception("The SMTP host has not been set up in the email settings");
			using (MailMessage message = new MailMessage(new MailAddress(fromAddress, fromName), new MailAddress(toAddress, toName)))
			using (SmtpClient client = new SmtpClient(emailManagerDR.SMTPHost, emailManagerDR.SMTPPort > 0 ? emailManagerDR.SMTPPort : 25))
			{
				message.Subject = subject;
				message.Body = body;
				if (!string.IsNullOrEmpty(ccAddress))
					message.CC.Add(ccAddress);
				if (!string.IsNullOrEmpty(bccAddress))
					message.Bcc.Add(bccAddress);
				if (!string.IsNullOrEmpty(attachmentPathAndFilename))
					message.Attachments.Add(new Attachment(attachmentPathAndFilename));
				client.EnableSsl = emailManagerDR.SMTPEnableSSL;
				if (!string.IsNullOrEmpty(emailManagerDR.SMTPUserName))
					client.Credentials = new NetworkCredential(emailManagerDR.SMTPUserName, emailManagerDR.SMTPPassword);
				try
				{
					client.Send(message);
				}
				catch (SmtpException ex)
				{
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
			EmailManagerDR emailManagerDR = GetEmailManagerDR();
			if (string.IsNullOrEmpty(emailManagerDR.POP3Host))
				throw new Exception("The POP3 host has not been set up in the email settings");
			RetrieveEmails(emailManagerDR.POP3Host, emailManagerDR.POP3Port, emailManagerDR.POP3UserName, emailManagerDR.POP3Password, emailManagerDR.IncomingEmailCommunicationType, progress);
			if (!string.IsNullOrEmpty(emailManagerDR.SecondaryPOP3Host))
				RetrieveEmails(emailManagerDR.SecondaryPOP3Host, emailManagerDR.SecondaryPOP3Port, emailManagerDR.SecondaryPOP3UserName, emailManagerDR.SecondaryPOP3Password, emailManagerDR.IncomingEmailCommunicationType, progress);
		}

		private void RetrieveEmails(string host, int port, string userName, string password, int communicationType, ProgressDelegate progress)
		{
			using (Pop3Client client = new Pop3Client())
			{
				progress("Connecting to " + host);
				client.Connect(host, port > 0 ? port : 110, MailKit.Security.SecureSocketOptions.Auto);
				client.Authenticate(userName, password);
				int count = client.Count;
				for (int i = 0; i < count; i++)
				{
					progress("Retrieving email " + (i + 1) + " of " + count);
					SaveIncomingEmail(client.GetMessage(i), communicationType);
					client.DeleteMessage(i);
				}
				client.Disconnect(true);
				progress("Retrieved " + count + " email(s) from " + host);
			}
		}

		private void SaveIncomingEmail(MimeMessage message, int communicationType)
		{
			if (!string.IsNullOrEmpty(message.MessageId) && HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM IncomingEmail WHERE MessageId = @Id", "@Id", message.MessageId)) > 0)
				return;
			MailboxAddress sender = System.Linq.Enumerable.FirstOrDefault(message.From.Mailboxes) ?? new MailboxAddress("", "");
			dataAccess.BeginTransaction();
			try
			{
				object addressOid = dataAccess.ExecuteScalar("SELECT Oid FROM IncomingEmailAddress WHERE Address = @Address", "@Address", sender.Address);
				if (addressOid == null)
					addressOid = dataAccess.ExecuteScalar("INSERT INTO IncomingEmailAddress (Address, DisplayName) VALUES (@Address, @Name); SELECT SCOPE_IDENTITY()", "@Address", sender.Address, "@Name", sender.Name);
				object entityOid = dataAccess.ExecuteScalar("SELECT Oid FROM Entity WHERE EmailAddress = @Address", "@Address", sender.Address);
				object oid = dataAccess.ExecuteScalar("INSERT INTO Communication (Description, BodyNotes, CommunicationType, Entity, EnteredDateTime, EmailAddress, TransportMethod, Active) "
					+ "VALUES (@Description, @Body, @Type, @Entity, @Entered, @Address, @Method, 1); SELECT SCOPE_IDENTITY()",
					"@Description", message.Subject ?? "", "@Body", message.TextBody ?? message.HtmlBody ?? "", "@Type", communicationType, "@Entity", entityOid ?? DBNull.Value,
					"@Entered", message.Date == DateTimeOffset.MinValue ? DateTime.Now : message.Date.LocalDateTime, "@Address", sender.Address, "@Method", (int)enumCommunicationTransportMethod.NotApplicable);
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
	}
}
