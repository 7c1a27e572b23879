using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderLineDR
	{
		public decimal ExcludingTaxAmount { get { return GetDecimal("ExcludingTaxAmount"); } }
		public decimal IncludingTaxAmount { get { return GetDecimal("IncludingTaxAmount"); } }
		public int OverridePurchasesGeneralLedgerAccount { get { return GetInt("OverridePurchasesGeneralLedgerAccount"); } }
		/// <summary>Quantities received or returned on the delivery note being made; not stored.</summary>
		public decimal ReceivedToday { get { return GetDecimal("ReceivedToday"); } set { SetValue("ReceivedToday", value); } }
		public decimal ReturnedToday { get { return GetDecimal("ReturnedToday"); } set { SetValue("ReturnedToday", value); } }
		public decimal SuppliedQuantity { get { return GetDecimal("SuppliedQuantity"); } set { SetValue("SuppliedQuantity", value); SetAmounts(); } }
		public string SupplierPackSize { get { return GetString("SupplierPackSize"); } set { SetValue("SupplierPackSize", value); } }
		public int Tax { get { return GetInt("Tax"); } }

		/// <summary>
		/// Works out the discounted price, the amounts and the quantity not yet supplied from the
		/// quantity, price, discount and tax percent.
		/// </summary>
		public void SetAmounts()
		{
			decimal quantity = GetDecimal("Quantity");
			decimal discountedPrice = HelperMath.GetDiscountedPrice(GetDecimal("Price"), GetDecimal("DiscountPercent"));
			decimal excluding = Math.Round(quantity * discountedPrice, 2, MidpointRounding.AwayFromZero);
			decimal tax = Math.Round(excluding * GetDecimal("TaxPercent") / 100m, 2, MidpointRounding.AwayFromZero);
			SetValue("DiscountedPrice", discountedPrice);
			SetValue("ExcludingTaxAmount", excluding);
			SetValue("TaxAmount", tax);
			SetValue("IncludingTaxAmount", excluding + tax);
			SetValue("NotYetSuppliedQuantity", quantity - GetDecimal("SuppliedQuantity"));
		}
	}
}
