using System;

namespace Veldazo
{
	public partial class StockDR
	{
		public string AdditionalKeywords { get { return GetString("AdditionalKeywords"); } set { SetValue("AdditionalKeywords", value); } }
		public string AlternateCode { get { return GetString("AlternateCode"); } set { SetValue("AlternateCode", value); } }
		public string Brand { get { return GetString("Brand"); } set { SetValue("Brand", value); } }
		public string BuyingInstructions { get { return GetString("BuyingInstructions"); } set { SetValue("BuyingInstructions", value); } }
		public bool DescriptionLocked { get { return GetBool("DescriptionLocked"); } set { SetValue("DescriptionLocked", value); } }
		public enumStockKeyProductIndicator KeyProductIndicator { get { return (enumStockKeyProductIndicator)GetInt("KeyProductIndicator"); } set { SetValue("KeyProductIndicator", value); } }
		public DateTime LastPriceFeedCheckedDateTime { get { return GetDateTime("LastPriceFeedCheckedDateTime"); } set { SetValue("LastPriceFeedCheckedDateTime", value); } }
		public DateTime LastPriceFeedStandardCostPriceUpdateDateTime { get { return GetDateTime("LastPriceFeedStandardCostPriceUpdateDateTime"); } set { SetValue("LastPriceFeedStandardCostPriceUpdateDateTime", value); } }
		public DateTime LastSellingPriceChangeDate { get { return GetDateTime("LastSellingPriceChangeDate"); } set { SetValue("LastSellingPriceChangeDate", value); } }
		public DateTime LastSignificantChangeDateTime { get { return GetDateTime("LastSignificantChangeDateTime"); } set { SetValue("LastSignificantChangeDateTime", value); } }
		public string ManufactureMarking { get { return GetString("ManufactureMarking"); } set { SetValue("ManufactureMarking", value); } }
		public DateTime ObsoleteDate { get { return GetDateTime("ObsoleteDate"); } set { SetValue("ObsoleteDate", value); } }
		public bool ObsoleteDateLocked { get { return GetBool("ObsoleteDateLocked"); } set { SetValue("ObsoleteDateLocked", value); } }
		public decimal OnHand { get { return GetDecimal("OnHand"); } }
		public int OverrideDiscountGroup { get { return GetInt("OverrideDiscountGroup"); } set { SetValue("OverrideDiscountGroup", value); } }
		public bool OverrideDiscountGroupLocked { get { return GetBool("OverrideDiscountGroupLocked"); } set { SetValue("OverrideDiscountGroupLocked", value); } }
		public string PowerbaseCode { get { return GetString("PowerbaseCode"); } set { SetValue("PowerbaseCode", value); } }
		public int PreferredPayableAccount { get { return GetInt("PreferredPayableAccount"); } set { SetValue("PreferredPayableAccount", value); } }
		public int SecondaryDiscountGroup { get { return GetInt("SecondaryDiscountGroup"); } set { SetValue("SecondaryDiscountGroup", value); } }
		public int SecondaryStockGroup { get { return GetInt("SecondaryStockGroup"); } set { SetValue("SecondaryStockGroup", value); } }
		public bool SellingPriceLocked { get { return GetBool("SellingPriceLocked"); } }
		public decimal StandardCostPrice { get { return GetDecimal("StandardCostPrice"); } set { SetValue("StandardCostPrice", value); } }
		public int StockGroup { get { return GetInt("StockGroup"); } set { SetValue("StockGroup", value); } }
		public bool StockGroupLocked { get { return GetBool("StockGroupLocked"); } }
		public string UnitDescription { get { return GetString("UnitDescription"); } set { SetValue("UnitDescription", value); } }
	}
}
