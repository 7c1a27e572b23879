/*
 * Reads the mail settings row: an SMTP host, port, SSL switch and login for sending; a primary and
 * a secondary POP3 host, port and login for receiving; the communication type given to incoming
 * mail; and the default sender name. Only the default email address can be written back.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the EmailManager table.
	/// </summary>
	public partial class EmailManagerDR : VeldazoDR
	{
		public const string TableName = "EmailManager";

		public EmailManagerDR(DataRow row) : base(row) { }
		public EmailManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public EmailManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// The ports come back as stored ints, and this class checks no range for them.
		/// </summary>
		public string SMTPHost { get { return GetString("SMTPHost"); } }
		public int SMTPPort { get { return GetInt("SMTPPort"); } }
		public bool SMTPEnableSSL { get { return GetBool("SMTPEnableSSL"); } }
		public string SMTPUserName { get { return GetString("SMTPUserName"); } }
		public string SMTPPassword { get { return GetString("SMTPPassword"); } }
		public int IncomingEmailCommunicationType { get { return GetInt("IncomingEmailCommunicationType"); } }
		public string POP3Host { get { return GetString("POP3Host"); } }
		public int POP3Port { get { return GetInt("POP3Port"); } }
		public string POP3UserName { get { return GetString("POP3UserName"); } }
		public string POP3Password { get { return GetString("POP3Password"); } }
		/// <summary>
		/// The secondary POP3 settings are separate columns, and nothing here falls back to them
		/// when the primary ones are empty.
		/// </summary>
		public string SecondaryPOP3Host { get { return GetString("SecondaryPOP3Host"); } }
		public int SecondaryPOP3Port { get { return GetInt("SecondaryPOP3Port"); } }
		public string SecondaryPOP3UserName { get { return GetString("SecondaryPOP3UserName"); } }
		public string SecondaryPOP3Password { get { return GetString("SecondaryPOP3Password"); } }

		public string DefaultEmailSenderName { get { return GetString("DefaultEmailSenderName"); } }

		public string DefaultEmailAddress { get { return GetString("DefaultEmailAddress"); } set { SetValue("DefaultEmailAddress", value); } }
	}
}
