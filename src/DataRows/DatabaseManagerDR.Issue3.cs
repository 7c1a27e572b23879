namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public int DatabaseMaintenanceSecurityRole { get { return GetInt("DatabaseMaintenanceSecurityRole"); } }
	}
}
