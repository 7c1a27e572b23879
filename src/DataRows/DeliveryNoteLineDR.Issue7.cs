using System;
using System.Data;

namespace Veldazo
{
	public partial class DeliveryNoteLineDR
	{
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public decimal PurchaseOrderLineDiscountPercent { get { return GetDecimal("PurchaseOrderLineDiscountPercent"); } }
		public int PurchaseOrderLineOverridePurchasesGeneralLedgerAccount { get { return GetInt("PurchaseOrderLineOverridePurchasesGeneralLedgerAccount"); } }
		public decimal PurchaseOrderLinePrice { get { return GetDecimal("PurchaseOrderLinePrice"); } }
		public int PurchaseOrderLineRebate { get { return GetInt("PurchaseOrderLineRebate"); } }
		public string PurchaseOrderLineSupplierNotes { get { return GetString("PurchaseOrderLineSupplierNotes"); } }
		public int PurchaseOrderLineTax { get { return GetInt("PurchaseOrderLineTax"); } }
	}
}
