using System;
using System.Collections.Generic;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		public bool IsAdvertisingSystemActive
		{
			get { return DatabaseManagerDR.IsAdvertisingSystemActive; }
		}

		/// <summary>True when the user holds every role of the list; otherwise the message names the first missing one.</summary>
		public bool DoesUserContainSecurityRole(List<int> securityRoleOids, out string errorMessage)
		{
			errorMessage = "";
			foreach (int role in securityRoleOids)
			{
				if (!DoesUserContainSecurityRole(role))
				{
					object description = Factory.DataAccess.ExecuteScalar("SELECT Description FROM SecurityRole WHERE Oid = @Oid", "@Oid", role);
					errorMessage = UserDescription + " does not have the security role " + HelperObject.ObjectToString(description);
					return false;
				}
			}
			return true;
		}

		public void CheckUserContainsSecurityRole(List<int> securityRoleOids)
		{
			string errorMessage;
			if (!DoesUserContainSecurityRole(securityRoleOids, out errorMessage))
				throw new Exception(errorMessage);
		}
	}
}
