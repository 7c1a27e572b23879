using System;
using System.Collections.Generic;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		/// <summary>Throws unless the user holds at least one of the roles.</summary>
		public void CheckUserContainsSecurityRole(List<int> securityRoleOids)
		{
			if (!securityRoleOids.Exists(DoesUserContainSecurityRole))
				CheckUserContainsSecurityRole(securityRoleOids[0]);
		}
	}
}
