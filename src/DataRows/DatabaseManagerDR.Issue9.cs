using System.Data;

namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public int BackOfficeAdministratorSecurityRole { get { return GetInt("BackOfficeAdministratorSecurityRole"); } }
		public int DefaultBranch { get { return GetInt("DefaultBranch"); } }
		public string OtherDatabaseNames { get { return GetString("OtherDatabaseNames"); } }
		public string ThisDatabaseAccountPrefixForTransfers { get { return GetString("ThisDatabaseAccountPrefixForTransfers"); } }
	}
}
