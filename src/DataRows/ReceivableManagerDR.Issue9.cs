using System.Data;

namespace Veldazo
{
	public partial class ReceivableManagerDR
	{
		public int AccountTypeGroup { get { return GetInt("AccountTypeGroup"); } }
		public int InterCompanyChargingSecurityRole { get { return GetInt("InterCompanyChargingSecurityRole"); } }
		public int InterCompanyNonStockItem { get { return GetInt("InterCompanyNonStockItem"); } }
		public int InvoiceAnalysisReportSecurityRole { get { return GetInt("InvoiceAnalysisReportSecurityRole"); } }
		public int OverdueManagementSecurityRole { get { return GetInt("OverdueManagementSecurityRole"); } }
		public int PackingSlipAnalysisReportSecurityRole { get { return GetInt("PackingSlipAnalysisReportSecurityRole"); } }
		public int ReceivableOverdueAccountReportSecurityRole { get { return GetInt("ReceivableOverdueAccountReportSecurityRole"); } }
		public bool ReceivableStatementPrintBranchDetails { get { return GetBool("ReceivableStatementPrintBranchDetails"); } }
		public bool ReceivableStatementSuppressAccountType { get { return GetBool("ReceivableStatementSuppressAccountType"); } }
		public int ReceivableStockConfidentialReportSecurityRole { get { return GetInt("ReceivableStockConfidentialReportSecurityRole"); } }
		public int ViewInvoiceBrowseSecurityRole { get { return GetInt("ViewInvoiceBrowseSecurityRole"); } }
	}
}
