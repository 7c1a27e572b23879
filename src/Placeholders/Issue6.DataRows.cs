// Placeholder for data-row properties owned by issues 3, 4 and 5 that the sales order screens use.
using System;

namespace Veldazo
{
	public partial class AccountDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int MainEntity { get { return GetInt("MainEntity"); } set { SetValue("MainEntity", value); } }
	}

	public partial class CommunicationManagerDR
	{
		public string TempDirectoryPath { get { return GetString("TempDirectoryPath"); } set { SetValue("TempDirectoryPath", value); } }
	}

	public partial class ContactPointDR
	{
		public string DeliveryAddress { get { return GetString("DeliveryAddress"); } set { SetValue("DeliveryAddress", value); } }
		public enumContactPointType Type { get { return (enumContactPointType)GetInt("Type"); } set { SetValue("Type", value); } }
	}

	public partial class EntityDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}

	public partial class NationalStockDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}

	public partial class PurchaseOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
	}

	public partial class PurchaseOrderLineDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public string SupplierNotes { get { return GetString("SupplierNotes"); } set { SetValue("SupplierNotes", value); } }
	}

	public partial class ReceivableAccountDR
	{
		public int InvoiceContactPoint { get { return GetInt("InvoiceContactPoint"); } set { SetValue("InvoiceContactPoint", value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }
	}

	public partial class ReceivableManagerDR
	{
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } set { SetValue("MonthEndingDate", value); } }
	}

	public partial class SalesOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public string ClientOrderNo { get { return GetString("ClientOrderNo"); } set { SetValue("ClientOrderNo", value); } }
		public string ClientOrderReference { get { return GetString("ClientOrderReference"); } set { SetValue("ClientOrderReference", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int DeliveryAddress { get { return GetInt("DeliveryAddress"); } set { SetValue("DeliveryAddress", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public int LockedByStaff { get { return GetInt("LockedByStaff"); } set { SetValue("LockedByStaff", value); } }
		public string OverrideBillToName { get { return GetString("OverrideBillToName"); } set { SetValue("OverrideBillToName", value); } }
		public int OverrideBillToReceivableAccount { get { return GetInt("OverrideBillToReceivableAccount"); } set { SetValue("OverrideBillToReceivableAccount", value); } }
		public decimal OverridePointsValue { get { return GetDecimal("OverridePointsValue"); } set { SetValue("OverridePointsValue", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }
		public enumReceivablePointsCalculationMethod PointsCalculationMethod { get { return (enumReceivablePointsCalculationMethod)GetInt("PointsCalculationMethod"); } set { SetValue("PointsCalculationMethod", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public enumSalesOrderStatus Status { get { return (enumSalesOrderStatus)GetInt("Status"); } set { SetValue("Status", value); } }
		public string TakenBy { get { return GetString("TakenBy"); } set { SetValue("TakenBy", value); } }
	}

	public partial class SalesOrderLineDR
	{
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public decimal CostPriceMarginReport { get { return GetDecimal("CostPriceMarginReport"); } set { SetValue("CostPriceMarginReport", value); } }
		public decimal DeliveredToday { get { return GetDecimal("DeliveredToday"); } set { SetValue("DeliveredToday", value); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public decimal NotYetSuppliedQuantity { get { return GetDecimal("NotYetSuppliedQuantity"); } set { SetValue("NotYetSuppliedQuantity", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public string PricingReference { get { return GetString("PricingReference"); } set { SetValue("PricingReference", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public decimal ReferencePrice { get { return GetDecimal("ReferencePrice"); } set { SetValue("ReferencePrice", value); } }
		public int SalesOrder { get { return GetInt("SalesOrder"); } set { SetValue("SalesOrder", value); } }
		public string SalesQuoteSupplierContractRef { get { return GetString("SalesQuoteSupplierContractRef"); } set { SetValue("SalesQuoteSupplierContractRef", value); } }
		public int SalesQuoteSupplierPayableAccount { get { return GetInt("SalesQuoteSupplierPayableAccount"); } set { SetValue("SalesQuoteSupplierPayableAccount", value); } }
		public bool SomeInvoiced { get { return GetBool("SomeInvoiced"); } set { SetValue("SomeInvoiced", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public decimal SuppliedQuantity { get { return GetDecimal("SuppliedQuantity"); } set { SetValue("SuppliedQuantity", value); } }
		public decimal SupplierOverrideDiscountPercent { get { return GetDecimal("SupplierOverrideDiscountPercent"); } set { SetValue("SupplierOverrideDiscountPercent", value); } }
		public decimal SupplierOverridePrice { get { return GetDecimal("SupplierOverridePrice"); } set { SetValue("SupplierOverridePrice", value); } }
		public decimal SupplierRebate { get { return GetDecimal("SupplierRebate"); } set { SetValue("SupplierRebate", value); } }
	}

	public partial class StockDR
	{
		public bool IsKit { get { return GetBool("IsKit"); } set { SetValue("IsKit", value); } }
		public bool IsMiscStock { get { return GetBool("IsMiscStock"); } set { SetValue("IsMiscStock", value); } }
		public int PreferredPayableAccount { get { return GetInt("PreferredPayableAccount"); } set { SetValue("PreferredPayableAccount", value); } }
		public string SellingNote { get { return GetString("SellingNote"); } set { SetValue("SellingNote", value); } }
		public decimal SellingPrice { get { return GetDecimal("SellingPrice"); } set { SetValue("SellingPrice", value); } }
		public enumStockControl StockControl { get { return (enumStockControl)GetInt("StockControl"); } set { SetValue("StockControl", value); } }
		public string UnitDescription { get { return GetString("UnitDescription"); } set { SetValue("UnitDescription", value); } }
	}
}
