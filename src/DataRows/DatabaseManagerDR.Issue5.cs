namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public int DefaultCompany { get { return GetInt("DefaultCompany"); } }
		public int DirectDebitSecurityRole { get { return GetInt("DirectDebitSecurityRole"); } }
		public int BankAccountManagementSecurityRole { get { return GetInt("BankAccountManagementSecurityRole"); } }
		public bool IsAdvertisingSystemActive { get { return GetBool("IsAdvertisingSystemActive"); } }
	}
}
