// Placeholders for data-row members owned by issues 3, 5, 6 and 7 (removed when their code is merged).
using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountDR
	{
	}

	public partial class AccountTypeDR
	{
		public int DefaultTax { get { return GetInt("DefaultTax"); } }
	}

	public partial class ContactPointDR
	{
		public enumContactPointType Type { get { return (enumContactPointType)GetInt("Type"); } }
	}

	public partial class DatabaseManagerDR
	{
		public int BranchAdministratorSecurityRole { get { return GetInt("BranchAdministratorSecurityRole"); } }
		public int BranchManagerSecurityRole { get { return GetInt("BranchManagerSecurityRole"); } }
	}

	public partial class PackingSlipDR
	{
		public int PackingSlipNo { get { return GetInt("PackingSlipNo"); } }
	}

	public partial class PayableInvoiceDR
	{
	}

	public partial class PayableInvoiceLineDR
	{
	}

	public partial class ReceivableAccountDR
	{
		public int InvoiceContactPoint { get { return GetInt("InvoiceContactPoint"); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } }
		public bool SalesOrderReferenceRequired { get { return GetBool("SalesOrderReferenceRequired"); } }
	}

	public partial class ReceivableManagerDR
	{
		public int PrintSendInvoiceSecurityRole { get { return GetInt("PrintSendInvoiceSecurityRole"); } }
	}

	public partial class SalesOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public string ClientOrderNo { get { return GetString("ClientOrderNo"); } set { SetValue("ClientOrderNo", value); } }
		public string ClientOrderReference { get { return GetString("ClientOrderReference"); } set { SetValue("ClientOrderReference", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public enumSalesOrderInvoiceStatus InvoiceStatus { get { return (enumSalesOrderInvoiceStatus)GetInt("InvoiceStatus"); } set { SetValue("InvoiceStatus", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }
		public enumSalesOrderPackingSlipStatus PackingSlipStatus { get { return (enumSalesOrderPackingSlipStatus)GetInt("PackingSlipStatus"); } set { SetValue("PackingSlipStatus", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public enumSalesOrderStatus Status { get { return (enumSalesOrderStatus)GetInt("Status"); } set { SetValue("Status", value); } }
		public string TakenBy { get { return GetString("TakenBy"); } set { SetValue("TakenBy", value); } }
		public int ThisPackingSlipStaff { get { return GetInt("ThisPackingSlipStaff"); } set { SetValue("ThisPackingSlipStaff", value); } }
	}

	public partial class SalesOrderLineDR
	{
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public decimal CostPriceMarginReport { get { return GetDecimal("CostPriceMarginReport"); } set { SetValue("CostPriceMarginReport", value); } }
		public decimal DeliveredToday { get { return GetDecimal("DeliveredToday"); } set { SetValue("DeliveredToday", value); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public decimal NotYetSuppliedQuantity { get { return GetDecimal("NotYetSuppliedQuantity"); } set { SetValue("NotYetSuppliedQuantity", value); } }
		public string OverrideClientOrderNo { get { return GetString("OverrideClientOrderNo"); } set { SetValue("OverrideClientOrderNo", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public string PricingReference { get { return GetString("PricingReference"); } set { SetValue("PricingReference", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public int SalesOrder { get { return GetInt("SalesOrder"); } set { SetValue("SalesOrder", value); } }
		public string SalesQuoteSupplierContractRef { get { return GetString("SalesQuoteSupplierContractRef"); } set { SetValue("SalesQuoteSupplierContractRef", value); } }
		public int SalesQuoteSupplierPayableAccount { get { return GetInt("SalesQuoteSupplierPayableAccount"); } set { SetValue("SalesQuoteSupplierPayableAccount", value); } }
		public bool SomeInvoiced { get { return GetBool("SomeInvoiced"); } set { SetValue("SomeInvoiced", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public decimal SuppliedQuantity { get { return GetDecimal("SuppliedQuantity"); } set { SetValue("SuppliedQuantity", value); } }
		public decimal SupplierOverrideDiscountPercent { get { return GetDecimal("SupplierOverrideDiscountPercent"); } set { SetValue("SupplierOverrideDiscountPercent", value); } }
		public decimal SupplierOverridePrice { get { return GetDecimal("SupplierOverridePrice"); } set { SetValue("SupplierOverridePrice", value); } }
		public void SetStock(DataSet stockDataSet, int receivableAccountOid, NationalStockDR nationalStockDR, bool keepPrice) { }
		public void SetMargin() { SetValue("DiscountedPrice", Math.Round(Price * (1 - DiscountPercent / 100m), 4)); SetValue("ExcludingTaxAmount", Math.Round(Quantity * GetDecimal("DiscountedPrice"), 2)); }
		public void SetTax(TaxDR taxDR) { SetValue("Tax", taxDR.Oid); }
	}

	public partial class StockDR
	{
		public bool IsMiscStock { get { return GetBool("IsMiscStock"); } }
	}
}
