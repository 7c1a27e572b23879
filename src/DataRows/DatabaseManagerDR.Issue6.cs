using System;
using System.Data;

namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public int BranchAdministratorSecurityRole { get { return GetInt("BranchAdministratorSecurityRole"); } set { SetValue("BranchAdministratorSecurityRole", value); } }
		public int BranchManagerSecurityRole { get { return GetInt("BranchManagerSecurityRole"); } set { SetValue("BranchManagerSecurityRole", value); } }
		public int DirectorOwnerSecurityRole { get { return GetInt("DirectorOwnerSecurityRole"); } set { SetValue("DirectorOwnerSecurityRole", value); } }
	}
}
