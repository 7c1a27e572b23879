/*
 * Filters packing-slip lines by dispatch date and by many slip, order and stock conditions. It
 * then lays out each line with sales, cost and margin from its sales order line, grouped by the
 * chosen order column, with StockCode as the second sort.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Packing-slip lines by slip date, with margin, invoiced, returns, stock-type, delivered-in and reference-price filters.
	/// </summary>
	public class PackingSlipAnalysisReport : AnalysisReport
	{
		public enum enumReportOrder
		{
			AccountCode,
			PackingSlipNo,
			StockCode
		}

		public enumReportOrder ReportOrder;
		public int BranchOid;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int StockOid;
		public int DiscountGroupOid;
		public int ReceivableAccountOid;
		public int StaffOid;
		public enumSalesOrderMarginStatusSelection MarginStatusSelection;
		public decimal MarginBelow;
		public DateTime PackingSlipStartDate;
		public DateTime PackingSlipEndDate;
		public bool Invoiced;
		public bool IgnoreCredits;
		public bool SummaryOnly;
		public bool NotNormallyStocked;
		public bool Returns;
		public bool IsMiscStock;
		public bool DeliveredIn;
		public bool NotDeliveredIn;
		public bool NotInvoiced;
		public decimal ReferencePriceVariancePercent;

		public void Init()
		{
			FilterDates("P.DispatchedDateTime", PackingSlipStartDate, PackingSlipEndDate);
			Filter(BranchOid, "SO.Branch = @p");
			Filter(StockCategoryOid, "S.StockCategory = @p");
			Filter(StockGroupOid, "S.StockGroup = @p");
			Filter(StockOid, "PL.Stock = @p");
			Filter(DiscountGroupOid, "S.DiscountGroup = @p");
			Filter(ReceivableAccountOid, "SO.ReceivableAccount = @p");
			Filter(StaffOid, "P.Staff = @p");
			FilterSelection(MarginStatusSelection, typeof(enumSalesOrderMarginStatus), "SO.MarginStatus");
			// Keeps lines whose margin percent is below MarginBelow: price 50 and cost 45 give
			// 500, which is under 20 × 50 = 1000 at MarginBelow 20, so the line stays. Zero turns
			// the filter off.
			Filter(MarginBelow, "(SOL.DiscountedPrice - SOL.CostPriceMarginReport) * 100 < @p * SOL.DiscountedPrice");
			Filter(Invoiced, "P.ReceivableInvoice IS NOT NULL");
			Filter(NotInvoiced, "P.ReceivableInvoice IS NULL");
			Filter(IgnoreCredits, "PL.Quantity >= 0");
			Filter(Returns, "PL.Quantity < 0");
			// The standard stock control value is written into the SQL text, not passed as a
			// parameter.
			Filter(NotNormallyStocked, "S.StockControl <> " + (int)enumStockControl.Standard);
			Filter(IsMiscStock, "S.IsMiscStock = 1");
			Filter(DeliveredIn, "SOL.DeliveredIn = 1");
			Filter(NotDeliveredIn, "SOL.DeliveredIn = 0");
			// Keeps lines whose price differs from the reference price by more than the given
			// percent: reference 100, price 108 and 5 percent give 800 > 500.
			Filter(ReferencePriceVariancePercent, "ABS(SOL.DiscountedPrice - SOL.ReferencePrice) * 100 > @p * SOL.ReferencePrice");
			// Every order member maps to a column, so a group is always formed.
			Layout("Packing Slip Analysis", Read(PackingSlipLineSelect, OrderBy(ReportOrder, enumReportOrder.StockCode, "ShipmentDate")), OrderColumn(ReportOrder), SummaryOnly,
				"ShipmentDate", "SalesOrderCode", "PackingSlipNo", "StaffCode", "AccountCode", "StockCode", "Description", "Quantity", "Price", "Sales", "Cost", "Margin");
		}
	}
}
