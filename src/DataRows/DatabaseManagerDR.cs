/*
 * Reads the single company-wide settings row: its name, the error log and backup paths, the last
 * backup and end-of-day times, the default company, branch and currency, the transport and
 * advertising switches, and the security role numbers that guard several kinds of work. Three role
 * numbers and the end-of-day time can also be written back.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The single row of the DatabaseManager settings table: the company's name and switches.
	/// </summary>
	public partial class DatabaseManagerDR : VeldazoDR
	{
		/// <summary>
		/// Unlike the other row wrappers, this class offers only a data set constructor and writes
		/// the table name inline instead of in a TableName constant. There is no ConstructDataSet
		/// or DBColumnDefinitions here.
		/// </summary>
		public DatabaseManagerDR(DataSet dataSet) : base(dataSet, "DatabaseManager") { }

		public string Name { get { return GetString("Name"); } }
		public string ErrorLogPathAndFilename { get { return GetString("ErrorLogPathAndFilename"); } }
		public bool IsTransportSystemActive { get { return GetBool("IsTransportSystemActive"); } }

		public string BackUpPathAndFilename { get { return GetString("BackUpPathAndFilename"); } }
		public DateTime LastBackupDatetime { get { return GetDateTime("LastBackupDatetime"); } }

		public int DatabaseMaintenanceSecurityRole { get { return GetInt("DatabaseMaintenanceSecurityRole"); } }

		public int DefaultCompany { get { return GetInt("DefaultCompany"); } }
		public int DirectDebitSecurityRole { get { return GetInt("DirectDebitSecurityRole"); } }
		public int BankAccountManagementSecurityRole { get { return GetInt("BankAccountManagementSecurityRole"); } }
		public bool IsAdvertisingSystemActive { get { return GetBool("IsAdvertisingSystemActive"); } }

		public int BranchAdministratorSecurityRole { get { return GetInt("BranchAdministratorSecurityRole"); } set { SetValue("BranchAdministratorSecurityRole", value); } }
		public int BranchManagerSecurityRole { get { return GetInt("BranchManagerSecurityRole"); } set { SetValue("BranchManagerSecurityRole", value); } }
		public int DirectorOwnerSecurityRole { get { return GetInt("DirectorOwnerSecurityRole"); } set { SetValue("DirectorOwnerSecurityRole", value); } }

		public int DefaultCurrency { get { return GetInt("DefaultCurrency"); } }

		/// <summary>
		/// This is the one date here with a setter, so it can be recorded as well as read.
		/// </summary>
		public DateTime EndOfDayLastRunTime { get { return GetDateTime("EndOfDayLastRunTime"); } set { SetValue("EndOfDayLastRunTime", value); } }

		public int BackOfficeAdministratorSecurityRole { get { return GetInt("BackOfficeAdministratorSecurityRole"); } }
		public int DefaultBranch { get { return GetInt("DefaultBranch"); } }
		public string OtherDatabaseNames { get { return GetString("OtherDatabaseNames"); } }
		public string ThisDatabaseAccountPrefixForTransfers { get { return GetString("ThisDatabaseAccountPrefixForTransfers"); } }
	}
}
