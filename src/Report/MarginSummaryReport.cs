/*
 * Lists active stock items with selling price, a chosen cost, margin and margin percent, filtered
 * by supplier, national-stock-file link and groups, and grouped by stock group only on request.
 */
namespace Veldazo.Report
{
	/// <summary>
	/// Each stock item's selling price against its last purchase cost (or standard cost), with the margin and margin percent.
	/// </summary>
	public class MarginSummaryReport : AnalysisReport
	{
		public enum enumReportOrder
		{
			MarginPercent,
			ReportOrder,
			StockCode
		}

		public enum enumReportOrder2
		{
			DoNotSortByThis,
			MarginPercent,
			StockCode
		}

		public enumReportOrder ReportOrder;
		public enumReportOrder2 ReportOrder2;
		public int PreferredPayableAccountOid;
		public bool IsLinkedToNationalStockFile;
		public bool IsNotLinkedToNationalStockFile;
		public bool IncludePowerbaseCost;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int DiscountGroupOid;

		public void Init()
		{
			// IncludePowerbaseCost swaps in the standard cost for the last purchase cost and marks
			// the title.
			string cost = IncludePowerbaseCost ? "S.StandardCostPrice" : "S.LastPurchaseCostPrice";
			Filter(PreferredPayableAccountOid, "S.PreferredPayableAccount = @p");
			// Setting both link flags leaves no rows.
			Filter(IsLinkedToNationalStockFile, "S.IsLinkedToNationalStockFile = 1");
			Filter(IsNotLinkedToNationalStockFile, "S.IsLinkedToNationalStockFile = 0");
			Filter(StockCategoryOid, "S.StockCategory = @p");
			Filter(StockGroupOid, "S.StockGroup = @p");
			Filter(DiscountGroupOid, "S.DiscountGroup = @p");
			Filter(true, "S.Active = 1");
			// MarginPercent is zero when the selling price is zero, which avoids a division by
			// zero; a price of 200 with cost 150 gives 25. Only the ReportOrder choice groups, on
			// StockGroup, and SellingPrice and MarginPercent get no totals because of their name
			// endings.
			Layout("Margin Summary" + (IncludePowerbaseCost ? " (Standard Cost)" : ""), Read("SELECT G.Code AS StockGroup, S.Code AS StockCode, S.Description, S.SellingPrice, " + cost + " AS Cost, " +
				"S.SellingPrice - " + cost + " AS Margin, CASE WHEN S.SellingPrice <> 0 THEN (S.SellingPrice - " + cost + ") * 100 / S.SellingPrice ELSE 0 END AS MarginPercent " +
				"FROM Stock S LEFT JOIN StockGroup G ON G.Oid = S.StockGroup", OrderBy(ReportOrder, ReportOrder2, "StockCode")),
				ReportOrder == enumReportOrder.ReportOrder ? "StockGroup" : null, false, "StockGroup", "StockCode", "Description", "SellingPrice", "Cost", "Margin", "MarginPercent");
		}
	}
}
