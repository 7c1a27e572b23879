/*
 * Exposes the receivables manager's settings row: security-role numbers, behaviour switches for
 * sales orders, packing slips, cash sales and statements, and a month-ending date. Each member
 * forwards to the base class's typed getters or SetValue by column name, so a renamed or missing
 * column shows up only when that member is used. Some settings have setters and others are
 * read-only, so only the first group can be changed through this wrapper.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableManager table.
	/// </summary>
	public partial class ReceivableManagerDR : VeldazoDR
	{
		public const string TableName = "ReceivableManager";

		/// <summary>
		/// The row constructor wraps an existing DataRow; the data-set and table constructors leave
		/// finding the row to the base class, passing TableName or the table.
		/// </summary>
		public ReceivableManagerDR(DataRow row) : base(row) { }
		public ReceivableManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableManagerDR(DataTable table) : base(table) { }

		/// <summary>
		/// Both helpers are keyed by TableName, so the data set and the column definitions describe
		/// the same table.
		/// </summary>
		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Role settings read as integers with no setter, so they can't be changed through this
		/// wrapper; each is read by column name on every access, with nothing cached.
		/// </summary>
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

		/// <summary>
		/// Switches that can be both read and written; each setter stores the bool straight into
		/// the column of the same name.
		/// </summary>
		public bool AllowCashSalesOnNonCashAccount { get { return GetBool("AllowCashSalesOnNonCashAccount"); } set { SetValue("AllowCashSalesOnNonCashAccount", value); } }
		public bool AutosavePendingSalesOrders { get { return GetBool("AutosavePendingSalesOrders"); } set { SetValue("AutosavePendingSalesOrders", value); } }
		public bool CashSalesAllowDirectCredit { get { return GetBool("CashSalesAllowDirectCredit"); } set { SetValue("CashSalesAllowDirectCredit", value); } }
		public bool CashSalesMustUseCashSalePaymentDetails { get { return GetBool("CashSalesMustUseCashSalePaymentDetails"); } set { SetValue("CashSalesMustUseCashSalePaymentDetails", value); } }
		public bool CheckForSellingBelowCost { get { return GetBool("CheckForSellingBelowCost"); } set { SetValue("CheckForSellingBelowCost", value); } }
		/// <summary>
		/// The getter casts the stored integer straight to the enum, which C# allows for any
		/// number, so a value with no matching member comes back as an unnamed enum value instead
		/// of throwing; the setter hands the enum itself to SetValue.
		/// </summary>
		public enumSalesOrderBackOrderPackingSlipWatermarkSelection DefaultSalesOrderBackOrderPackingSlipWatermarkSelection { get { return (enumSalesOrderBackOrderPackingSlipWatermarkSelection)GetInt("DefaultSalesOrderBackOrderPackingSlipWatermarkSelection"); } set { SetValue("DefaultSalesOrderBackOrderPackingSlipWatermarkSelection", value); } }
		public bool FreightIgnoreInMarginApproval { get { return GetBool("FreightIgnoreInMarginApproval"); } set { SetValue("FreightIgnoreInMarginApproval", value); } }
		public bool GetInvoiceMarginCostFromLinkedPurchaseOrder { get { return GetBool("GetInvoiceMarginCostFromLinkedPurchaseOrder"); } set { SetValue("GetInvoiceMarginCostFromLinkedPurchaseOrder", value); } }
		public bool HideSalesOrderCopyButton { get { return GetBool("HideSalesOrderCopyButton"); } set { SetValue("HideSalesOrderCopyButton", value); } }
		/// <summary>
		/// Unlike the role settings near the top, this role and the cost-price and
		/// price-and-discount roles below have setters, so they can be changed through this
		/// wrapper.
		/// </summary>
		public int MarginSecurityRole { get { return GetInt("MarginSecurityRole"); } set { SetValue("MarginSecurityRole", value); } }
		public bool OnlyAdministratorsCanResetSalesOrders { get { return GetBool("OnlyAdministratorsCanResetSalesOrders"); } set { SetValue("OnlyAdministratorsCanResetSalesOrders", value); } }
		public bool PackingSlipMustPrintOfficeCopy { get { return GetBool("PackingSlipMustPrintOfficeCopy"); } set { SetValue("PackingSlipMustPrintOfficeCopy", value); } }
		public bool PackingSlipOfficeCopyShowBinLocations { get { return GetBool("PackingSlipOfficeCopyShowBinLocations"); } set { SetValue("PackingSlipOfficeCopyShowBinLocations", value); } }
		public int SalesOrderCostPriceSecurityRole { get { return GetInt("SalesOrderCostPriceSecurityRole"); } set { SetValue("SalesOrderCostPriceSecurityRole", value); } }
		public bool SalesOrderIncludeClientNotesTabStop { get { return GetBool("SalesOrderIncludeClientNotesTabStop"); } set { SetValue("SalesOrderIncludeClientNotesTabStop", value); } }
		public bool SalesOrderIncludeClientReferenceTabStop { get { return GetBool("SalesOrderIncludeClientReferenceTabStop"); } set { SetValue("SalesOrderIncludeClientReferenceTabStop", value); } }
		public int SalesOrderPriceAndDiscountSecurityRole { get { return GetInt("SalesOrderPriceAndDiscountSecurityRole"); } set { SetValue("SalesOrderPriceAndDiscountSecurityRole", value); } }
		public bool SalesOrderStaffMustBeEntered { get { return GetBool("SalesOrderStaffMustBeEntered"); } set { SetValue("SalesOrderStaffMustBeEntered", value); } }
		public bool SalesOrdersCheckForNegativeStock { get { return GetBool("SalesOrdersCheckForNegativeStock"); } set { SetValue("SalesOrdersCheckForNegativeStock", value); } }

		/// <summary>
		/// Writable date setting; how an empty column reads depends on the base GetDateTime.
		/// </summary>
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } set { SetValue("MonthEndingDate", value); } }

		/// <summary>
		/// A second group of read-only settings: more role and account numbers plus two statement
		/// switches, none of them writable here.
		/// </summary>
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
