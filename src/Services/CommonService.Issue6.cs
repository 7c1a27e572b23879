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
			if (b1)
				dataAccess.FillTable(dataSet, "PayStandard", "SELECT * FROM PayStandard WHERE Staff = @Oid", "@Oid", oid);
			return dataSet;
		}

		public EmailManagerDR GetEmailManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "EmailManager", "SELECT * FROM EmailManager");
			return new EmailManagerDR(dataSet);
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
	

		private DataSet GetOneRowDataSet(string table, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, table, "SELECT * FROM [" + table + "] WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}

		public DataSet GetBranchDataSet(bool withCrud, int oid) { return GetOneRowDataSet("Branch", oid); }
}
}
