namespace Veldazo
{
	public partial class ReceivableManagerDR
	{
		public int AccountCreateInvoiceSecurityRole { get { return GetInt("AccountCreateInvoiceSecurityRole"); } }
		public int AccountNoMarginCheckSecurityRole { get { return GetInt("AccountNoMarginCheckSecurityRole"); } }
		public int ContractMaintenanceSecurityRole { get { return GetInt("ContractMaintenanceSecurityRole"); } }
		public int ContractViewSecurityRole { get { return GetInt("ContractViewSecurityRole"); } }
		public int PointsMaintenanceSecurityRole { get { return GetInt("PointsMaintenanceSecurityRole"); } }
		public int PointsViewSecurityRole { get { return GetInt("PointsViewSecurityRole"); } }
		public int PrintSendInvoiceSecurityRole { get { return GetInt("PrintSendInvoiceSecurityRole"); } }
		public int SalesQuoteContractDepartmentSecurityRole { get { return GetInt("SalesQuoteContractDepartmentSecurityRole"); } }
		public int ViewAccountBalanceInSummarySecurityRole { get { return GetInt("ViewAccountBalanceInSummarySecurityRole"); } }
		public int RecurringInvoiceMaintenanceSecurityRole { get { return GetInt("RecurringInvoiceMaintenanceSecurityRole"); } }
	}
}
