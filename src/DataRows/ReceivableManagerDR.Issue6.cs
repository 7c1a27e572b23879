using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableManagerDR
	{
		public bool AllowCashSalesOnNonCashAccount { get { return GetBool("AllowCashSalesOnNonCashAccount"); } set { SetValue("AllowCashSalesOnNonCashAccount", value); } }
		public bool AutosavePendingSalesOrders { get { return GetBool("AutosavePendingSalesOrders"); } set { SetValue("AutosavePendingSalesOrders", value); } }
		public bool CashSalesAllowDirectCredit { get { return GetBool("CashSalesAllowDirectCredit"); } set { SetValue("CashSalesAllowDirectCredit", value); } }
		public bool CashSalesMustUseCashSalePaymentDetails { get { return GetBool("CashSalesMustUseCashSalePaymentDetails"); } set { SetValue("CashSalesMustUseCashSalePaymentDetails", value); } }
		public bool CheckForSellingBelowCost { get { return GetBool("CheckForSellingBelowCost"); } set { SetValue("CheckForSellingBelowCost", value); } }
		public enumSalesOrderBackOrderPackingSlipWatermarkSelection DefaultSalesOrderBackOrderPackingSlipWatermarkSelection { get { return (enumSalesOrderBackOrderPackingSlipWatermarkSelection)GetInt("DefaultSalesOrderBackOrderPackingSlipWatermarkSelection"); } set { SetValue("DefaultSalesOrderBackOrderPackingSlipWatermarkSelection", value); } }
		public bool FreightIgnoreInMarginApproval { get { return GetBool("FreightIgnoreInMarginApproval"); } set { SetValue("FreightIgnoreInMarginApproval", value); } }
		public bool GetInvoiceMarginCostFromLinkedPurchaseOrder { get { return GetBool("GetInvoiceMarginCostFromLinkedPurchaseOrder"); } set { SetValue("GetInvoiceMarginCostFromLinkedPurchaseOrder", value); } }
		public bool HideSalesOrderCopyButton { get { return GetBool("HideSalesOrderCopyButton"); } set { SetValue("HideSalesOrderCopyButton", value); } }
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
	}
}
