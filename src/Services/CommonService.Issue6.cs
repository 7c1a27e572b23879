using System;
using System.Data;
using System.IO;
using System.Net.Mail;

namespace Veldazo
{
	public partial class CommonService
	{
		public DataSet GetContactPointDataSet(bool withCrud, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "ContactPoint", "SELECT * FROM ContactPoint WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetStaffDataSet(bool withCrud, int oid, bool b1, bool b2, bool b3)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Staff", "SELECT * FROM Staff WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Staff"].Rows.Count == 0)
				throw new Exception("Staff member " + oid + " no longer exists");
			return dataSet;
		}

		public EmailManagerDR GetEmailManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "EmailManager", "SELECT * FROM EmailManager");
			return new EmailManagerDR(dataSet);
		}

		/// <summary>Sends the mail through the SMTP server of the email settings; the attachment is a file path.</summary>
		public void SendEmail(string fromAddress, string fromDescription, string toAddress, string toDescription, string subject, string body, string attachmentPath, string ccAddress, string bccAddress)
		{
			EmailManagerDR emailManagerDR = GetEmailManagerDR();
			if (string.IsNullOrEmpty(fromAddress))
				fromAddress = emailManagerDR.DefaultEmailAddress;
			using (MailMessage message = new MailMessage(new MailAddress(fromAddress, fromDescription ?? ""), new MailAddress(toAddress, toDescription ?? "")))
			{
				message.Subject = subject;
				message.Body = body;
				if (!string.IsNullOrEmpty(ccAddress))
					message.CC.Add(ccAddress);
				if (!string.IsNullOrEmpty(bccAddress))
					message.Bcc.Add(bccAddress);
				if (!string.IsNullOrEmpty(attachmentPath))
					message.Attachments.Add(new Attachment(attachmentPath));
				int port = HelperObject.ObjectToInt(emailManagerDR.Row["SMTPPort"]);
				using (SmtpClient client = new SmtpClient(HelperObject.ObjectToString(emailManagerDR.Row["SMTPHost"]), port == 0 ? 25 : port))
					client.Send(message);
			}
		}

		/// <summary>Stores a communication to the account's contact point with the PDF written to the temp folder; returns its Oid.</summary>
		public int MakePdfCommunication(int staffOid, string subject, string body, byte[] pdf, int entityOid, int accountOid, int contactPointOid, bool sent)
		{
			string folder = GetCommunicationManagerDR().TempDirectoryPath;
			string path = Path.Combine(string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder, "Communication_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
			HelperIO.WriteBytesToFile(path, pdf);
			string toAddress = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid));
			dataAccess.ExecuteNonQuery("INSERT INTO Communication (Staff, Entity, Account, ContactPoint, Subject, Body, AttachmentPath, ToAddress, CommunicationDateTime) VALUES (@S, @E, @A, @C, @Sub, @B, @P, @T, @Now)",
				"@S", staffOid, "@E", entityOid, "@A", accountOid, "@C", contactPointOid, "@Sub", subject, "@B", body, "@P", path, "@T", toAddress, "@Now", DateTime.Now);
			return HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM Communication"));
		}

		/// <summary>Emails the stored communication to its address, from the given address or the settings' default.</summary>
		public void EmailCommunication(int communicationOid, string fromAddress, string fromDescription)
		{
			DataRow row = GetCommunicationDataSet(false, communicationOid).Tables[0].Rows[0];
			string toAddress = HelperObject.ObjectToString(row["ToAddress"]);
			if (string.IsNullOrEmpty(toAddress))
				throw new Exception("The communication has no email address to send to");
			SendEmail(fromAddress, fromDescription, toAddress, "", HelperObject.ObjectToString(row["Subject"]), HelperObject.ObjectToString(row["Body"]),
				HelperObject.ObjectToString(row["AttachmentPath"]), null, null);
		}
	}
}
