using System.Collections.Generic;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		public int PriceDecimalPlaces { get { return 4; } }
		public int QuantityDecimalPlaces { get { return 4; } }

		public ReceivableManagerDR ReceivableManagerDR
		{
			get { return Factory.GetReceivableService().GetReceivableManagerDR(); }
		}

		/// <summary>True when the user holds one of the roles; the description of the first role held is given back.</summary>
		public bool DoesUserContainSecurityRole(List<int> securityRoleOids, out string matchedSecurityRole)
		{
			foreach (int role in securityRoleOids)
			{
				if (DoesUserContainSecurityRole(role))
				{
					matchedSecurityRole = HelperObject.ObjectToString(Factory.DataAccess.ExecuteScalar("SELECT Description FROM SecurityRole WHERE Oid = @Oid", "@Oid", role));
					return true;
				}
			}
			matchedSecurityRole = null;
			return false;
		}
	}
}
