using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableManagerDR
	{
		public int ApprovePayableInvoiceSecurityRole { get { return GetInt("ApprovePayableInvoiceSecurityRole"); } }
		public int CreditRequestNonStock { get { return GetInt("CreditRequestNonStock"); } }
		public int DeletePurchaseOrderSecurityRole { get { return GetInt("DeletePurchaseOrderSecurityRole"); } }
		public int ManagePurchaseOrderSecurityRole { get { return GetInt("ManagePurchaseOrderSecurityRole"); } }
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } }
		public enumPayableInvoiceCostAdjustmentMethod PayableInvoiceCostAdjustmentMethod { get { return (enumPayableInvoiceCostAdjustmentMethod)GetInt("PayableInvoiceCostAdjustmentMethod"); } }
		public decimal PermittedRoundingVarianceAmount { get { return GetDecimal("PermittedRoundingVarianceAmount"); } }
		public bool PurchaseOrderAlwaysEnablePriceEdit { get { return GetBool("PurchaseOrderAlwaysEnablePriceEdit"); } }
		public bool PurchaseOrderShouldTabToInternalNotes { get { return GetBool("PurchaseOrderShouldTabToInternalNotes"); } }
		public int QuickInvoiceCustomsGSTGeneralLedgerAccount { get { return GetInt("QuickInvoiceCustomsGSTGeneralLedgerAccount"); } }
		public int QuickInvoiceFreightInwardsGeneralLedgerAccount { get { return GetInt("QuickInvoiceFreightInwardsGeneralLedgerAccount"); } }
		public int QuickInvoiceGSTGeneralLedgerAccount { get { return GetInt("QuickInvoiceGSTGeneralLedgerAccount"); } }
		public int QuickInvoiceNoGSTTax { get { return GetInt("QuickInvoiceNoGSTTax"); } }
	}
}
