namespace Veldazo
{
	public partial class PayManagerDR
	{
		public int PayDetailFullMaintenanceSecurityRole { get { return GetInt("PayDetailFullMaintenanceSecurityRole"); } }
		public int PayDetailLevelOneItemMaintenanceSecurityRole { get { return GetInt("PayDetailLevelOneItemMaintenanceSecurityRole"); } }
		public int PayDetailLevelTwoItemMaintenanceSecurityRole { get { return GetInt("PayDetailLevelTwoItemMaintenanceSecurityRole"); } }
	}
}
