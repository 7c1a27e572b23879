using System;
using System.Data;

namespace Veldazo
{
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

		public void SetStock(DataSet stockDS, int receivableAccountOid, NationalStockDR nationalStockDR, bool setPrice)
		{
			DataRow stock = stockDS.Tables["Stock"].Rows[0];
			SetValue("Stock", HelperObject.ObjectToInt(stock["Oid"]));
			SetValue("Description", HelperObject.ObjectToString(stock["Description"]));
			if (setPrice && stock.Table.Columns.Contains("SellingPrice"))
				Price = HelperObject.ObjectToDecimal(stock["SellingPrice"]);
		}

		public void SetTax(TaxDR taxDR)
		{
			SetValue("Tax", taxDR.Oid);
			SetValue("TaxRate", taxDR.Row.Table.Columns.Contains("TaxRate1") ? HelperObject.ObjectToDecimal(taxDR.Row["TaxRate1"]) : 0m);
		}

		public void SetMargin()
		{
			decimal discountedPrice = Math.Round(HelperMath.GetDiscountedPrice(Price, DiscountPercent), 4);
			SetValue("DiscountedPrice", discountedPrice);
			SetValue("ExcludingTaxAmount", Math.Round(discountedPrice * Quantity, 2));
			SetValue("Margin", HelperMath.Margin(discountedPrice, CostPriceMarginReport));
		}
	}
}
