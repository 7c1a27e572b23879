namespace Veldazo
{
	public partial class StockManagerDR
	{
		public int BinLocationMaintenanceSecurityRole { get { return GetInt("BinLocationMaintenanceSecurityRole"); } }
		public int MaintenanceSecurityRole { get { return GetInt("MaintenanceSecurityRole"); } }
		public int ReportSecurityRole { get { return GetInt("ReportSecurityRole"); } }
		public int StockAdjustmentQuantitySecurityRole { get { return GetInt("StockAdjustmentQuantitySecurityRole"); } }
		public int StockBranchClearanceSecurityRole { get { return GetInt("StockBranchClearanceSecurityRole"); } }
		public int StockManagementReportSecurityRole { get { return GetInt("StockManagementReportSecurityRole"); } }
	}
}
