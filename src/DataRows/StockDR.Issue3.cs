using System;

namespace Veldazo
{
	public partial class StockDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string DescriptionLineOne { get { return GetString("DescriptionLineOne"); } set { SetValue("DescriptionLineOne", value); } }
		public DateTime InitialAvailabilityDate { get { return GetDateTime("InitialAvailabilityDate"); } set { SetValue("InitialAvailabilityDate", value); } }
		public bool IsKit { get { return GetBool("IsKit"); } }
		public bool IsLinkedToNationalStockFile { get { return GetBool("IsLinkedToNationalStockFile"); } }
		public decimal LastPurchaseCostPriceAdjusted { get { return GetDecimal("LastPurchaseCostPriceAdjusted"); } }
		public enumStockLifeCycle LifeCycle { get { return (enumStockLifeCycle)GetInt("LifeCycle"); } set { SetValue("LifeCycle", value); } }
		public int PurchaseAuthorisation { get { return GetInt("PurchaseAuthorisation"); } }
		public enumStockPurchaseControl PurchaseControl { get { return (enumStockPurchaseControl)GetInt("PurchaseControl"); } set { SetValue("PurchaseControl", value); } }
		public decimal SellingPrice { get { return GetDecimal("SellingPrice"); } set { SetValue("SellingPrice", value); } }
		public enumStockControl StockControl { get { return (enumStockControl)GetInt("StockControl"); } set { SetValue("StockControl", value); } }
		public enumStockPolicy StockPolicy { get { return (enumStockPolicy)GetInt("StockPolicy"); } set { SetValue("StockPolicy", value); } }

		/// <summary>Brand, description and manufacturer's marking; a query's row without them carries it as a column.</summary>
		public string FullDescription
		{
			get
			{
				if (!Row.Table.Columns.Contains("DescriptionLineOne"))
					return GetString("FullDescription");
				return HelperString.AddWithSpace(HelperString.AddWithSpace(GetString("Brand"), DescriptionLineOne), GetString("ManufactureMarking")).Trim();
			}
		}

		/// <summary>The negotiated cost when there is one, else the last purchase cost, else the standard cost.</summary>
		public decimal GetExpectedBestBuyPriceExcludingContracts()
		{
			if (GetDecimal("NegotiatedCostPrice") != 0)
				return GetDecimal("NegotiatedCostPrice");
			if (GetDecimal("LastPurchaseCostPrice") != 0)
				return GetDecimal("LastPurchaseCostPrice");
			return GetDecimal("StandardCostPrice");
		}
	}
}
