using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderLineDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); SetAmounts(); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); SetAmounts(); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); SetAmounts(); } }
		public decimal ReceivableDiscountPercent { get { return GetDecimal("ReceivableDiscountPercent"); } set { SetValue("ReceivableDiscountPercent", value); } }
		public decimal ReceivableMargin { get { return GetDecimal("ReceivableMargin"); } set { SetValue("ReceivableMargin", value); } }
		public decimal ReceivablePrice { get { return GetDecimal("ReceivablePrice"); } set { SetValue("ReceivablePrice", value); } }
		public int SalesQuoteLine { get { return GetInt("SalesQuoteLine"); } set { SetValue("SalesQuoteLine", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public string SupplierNotes { get { return GetString("SupplierNotes"); } set { SetValue("SupplierNotes", value); } }

		public void SetStock(DataSet stockDS, int payableAccountOid)
		{
			DataRow stock = stockDS.Tables["Stock"].Rows[0];
			SetValue("Stock", HelperObject.ObjectToInt(stock["Oid"]));
			SetValue("Description", HelperObject.ObjectToString(stock["Description"]));
		}

		public void SetTax(TaxDR taxDR)
		{
			SetValue("Tax", taxDR.Oid);
			SetValue("TaxPercent", taxDR.CombinedTaxPercent);
			SetAmounts();
		}
	}
}
