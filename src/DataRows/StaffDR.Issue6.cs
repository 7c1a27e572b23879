using System;
using System.Data;

namespace Veldazo
{
	public partial class StaffDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int EmailContactPoint { get { return GetInt("EmailContactPoint"); } set { SetValue("EmailContactPoint", value); } }
		public string EmailSignature { get { return GetString("EmailSignature"); } set { SetValue("EmailSignature", value); } }

		/// <summary>The staff member's email address: the email contact point, else the Staff row's address.</summary>
		public static string GetEmailAddress(DataSet staffDataSet)
		{
			StaffDR staffDR = new StaffDR(staffDataSet);
			if (staffDR.EmailContactPoint != 0)
			{
				object address = ClientApplicationManager.Instance.Factory.DataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", staffDR.EmailContactPoint);
				if (!string.IsNullOrEmpty(HelperObject.ObjectToString(address)))
					return HelperObject.ObjectToString(address);
			}
			return staffDR.GetString("EmailAddress");
		}
	}
}
