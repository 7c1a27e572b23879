/*
 * Typed access to one Stock row, with three values derived from its columns. FullDescription joins
 * brand, first description line and manufacture marking, or reads a ready-made FullDescription
 * column when the row lacks DescriptionLineOne. GetExpectedBestBuyPriceExcludingContracts picks
 * the first non-zero of three cost columns. GetPurchasesGeneralLedgerAccount falls back from the
 * stock item's own account to the StockManager row's. Reads go through the VeldazoDR base, so a
 * column absent from the row's table reaches the HelperObject conversion as null rather than
 * throwing.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Stock table.
	/// </summary>
	public partial class StockDR : VeldazoDR
	{
		public const string TableName = "Stock";

		public StockDR(DataRow row) : base(row) { }
		/// <summary>
		/// Takes row 0 of the Stock table, or of the DataSet's first table when none has that name,
		/// so a DataSet filled by a single query also works.
		/// </summary>
		public StockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string DescriptionLineOne { get { return GetString("DescriptionLineOne"); } set { SetValue("DescriptionLineOne", value); } }
		/// <summary>
		/// Assigning DateTime.MinValue stores DBNull, since SetValue treats it as no date.
		/// </summary>
		public DateTime InitialAvailabilityDate { get { return GetDateTime("InitialAvailabilityDate"); } set { SetValue("InitialAvailabilityDate", value); } }
		public bool IsKit { get { return GetBool("IsKit"); } }
		public bool IsLinkedToNationalStockFile { get { return GetBool("IsLinkedToNationalStockFile"); } }
		public decimal LastPurchaseCostPriceAdjusted { get { return GetDecimal("LastPurchaseCostPriceAdjusted"); } }
		/// <summary>
		/// Enum properties cast the stored int on read; on write, SetValue stores the enum as an
		/// int.
		/// </summary>
		public enumStockLifeCycle LifeCycle { get { return (enumStockLifeCycle)GetInt("LifeCycle"); } set { SetValue("LifeCycle", value); } }
		public int PurchaseAuthorisation { get { return GetInt("PurchaseAuthorisation"); } }
		public enumStockPurchaseControl PurchaseControl { get { return (enumStockPurchaseControl)GetInt("PurchaseControl"); } set { SetValue("PurchaseControl", value); } }
		public decimal SellingPrice { get { return GetDecimal("SellingPrice"); } set { SetValue("SellingPrice", value); } }
		public enumStockControl StockControl { get { return (enumStockControl)GetInt("StockControl"); } set { SetValue("StockControl", value); } }
		public enumStockPolicy StockPolicy { get { return (enumStockPolicy)GetInt("StockPolicy"); } set { SetValue("StockPolicy", value); } }

		/// <summary>Brand, description and manufacturer's marking; a query's row without them carries it as a column.</summary>
		public string FullDescription
		{
			// Read-only, built on each call from the current column values.
			get
			{
				// Rows whose table has no DescriptionLineOne column take this branch and read a
				// FullDescription column instead; a row with neither yields the conversion of
				// null.
				if (!Row.Table.Columns.Contains("DescriptionLineOne"))
					return GetString("FullDescription");
				// The parts are joined pairwise in the order brand, description, marking, and Trim
				// strips spaces left at either end.
				return HelperString.AddWithSpace(HelperString.AddWithSpace(GetString("Brand"), DescriptionLineOne), GetString("ManufactureMarking")).Trim();
			}
		}

		/// <summary>The negotiated cost when there is one, else the last purchase cost, else the standard cost.</summary>
		public decimal GetExpectedBestBuyPriceExcludingContracts()
		{
			// Zero counts as no price at each step. With NegotiatedCostPrice 0,
			// LastPurchaseCostPrice 12.50 and StandardCostPrice 11.00, the result is 12.50; when
			// all three are zero, the zero standard cost is returned.
			if (GetDecimal("NegotiatedCostPrice") != 0)
				return GetDecimal("NegotiatedCostPrice");
			if (GetDecimal("LastPurchaseCostPrice") != 0)
				return GetDecimal("LastPurchaseCostPrice");
			return GetDecimal("StandardCostPrice");
		}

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
		/// <summary>
		/// Read-only here; this is the Stock row's own OnHand column, separate from the StockBranch
		/// row's.
		/// </summary>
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

		public bool IsMiscStock { get { return GetBool("IsMiscStock"); } set { SetValue("IsMiscStock", value); } }
		public string SellingNote { get { return GetString("SellingNote"); } set { SetValue("SellingNote", value); } }

		public bool IsFreightItem { get { return GetBool("IsFreightItem"); } set { SetValue("IsFreightItem", value); } }

		/// <summary>
		/// Unlike LastPurchaseCostPriceAdjusted, this is the column that
		/// GetExpectedBestBuyPriceExcludingContracts falls back to.
		/// </summary>
		public decimal LastPurchaseCostPrice { get { return GetDecimal("LastPurchaseCostPrice"); } }

		/// <summary>The stock item's own purchases account, else the stock manager's.</summary>
		public static int GetPurchasesGeneralLedgerAccount(DataSet stockDataSet, StockManagerDR stockManagerDR)
		{
			// Reads PurchasesGeneralLedgerAccount by name from row 0 of the Stock table, or of the
			// first table when the DataSet has none of that name.
			int account = new StockDR(stockDataSet).GetInt("PurchasesGeneralLedgerAccount");
			// Zero means the stock item has no account of its own, and only then is stockManagerDR
			// touched. Its value is read only if its table has the column; otherwise null goes to
			// ObjectToInt.
			return account != 0 ? account : HelperObject.ObjectToInt(stockManagerDR.Row.Table.Columns.Contains("PurchasesGeneralLedgerAccount") ? stockManagerDR.Row["PurchasesGeneralLedgerAccount"] : null);
		}
	}
}
