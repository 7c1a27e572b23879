/*
 * Lists invoiced packing-slip lines: Init always restricts the slips to those with an invoice and
 * adds optional invoice-date and shipment-date ranges and customer and stock filters. It then
 * reads the slip line query and lays out the rows grouped by the first order column.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// The invoiced packing-slip lines by invoice and shipment date ranges, with customer and stock filters.
	/// </summary>
	public class InvoicedPackingSlipAnalysisReport : AnalysisReport
	{
		public enum enumReportOrder
		{
			AccountCode,
			PackingSlipNo,
			/// <summary>
			/// StockOrder sorts and groups on the StockCode column.
			/// </summary>
			StockOrder
		}

		public enum enumReportOrder2
		{
			AccountCode,
			/// <summary>
			/// NONE adds no second sort column.
			/// </summary>
			NONE,
			StockCode
		}

		public enumReportOrder ReportOrder;
		public enumReportOrder2 ReportOrder2;
		public DateTime InvoiceDateStart;
		public DateTime InvoiceDateEnd;
		public DateTime ShipmentDateStart;
		public DateTime ShipmentDateEnd;
		public bool SummaryOnly;
		public int BranchOid;
		public int ReceivableAccountOid;
		public int BillToReceivableAccountOid;
		public int AccountStaffOid;
		public int RegionOid;
		public int DepartmentOid;
		public int PreferredPayableAccountOid;
		public int PackingSlipStaffOid;
		public int ReceivableContractGroupOid;
		public int DiscountGroupOid;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int StockOid;
		public int IndustryOid;
		public int ChannelOid;
		public int TradingChainOid;

		public void Init()
		{
			// A constant true passes Filter's check, so this condition is added on every run.
			Filter(true, "P.ReceivableInvoice IS NOT NULL");
			FilterDates("T.TransactionDate", InvoiceDateStart, InvoiceDateEnd);
			// Both ranges apply together when set; an end date keeps everything before the
			// midnight that follows it, whatever its time of day.
			FilterDates("P.DispatchedDateTime", ShipmentDateStart, ShipmentDateEnd);
			Filter(BranchOid, "I.Branch = @p");
			Filter(ReceivableAccountOid, "SO.ReceivableAccount = @p");
			Filter(BillToReceivableAccountOid, "I.BillToReceivableAccount = @p");
			Filter(AccountStaffOid, "E.Staff = @p");
			Filter(RegionOid, "A.Region = @p");
			Filter(DepartmentOid, "A.Department = @p");
			Filter(PreferredPayableAccountOid, "S.PreferredPayableAccount = @p");
			Filter(PackingSlipStaffOid, "P.Staff = @p");
			Filter(ReceivableContractGroupOid, "RA.ReceivableContractGroup = @p");
			Filter(DiscountGroupOid, "S.DiscountGroup = @p");
			Filter(StockCategoryOid, "S.StockCategory = @p");
			Filter(StockGroupOid, "S.StockGroup = @p");
			Filter(StockOid, "PL.Stock = @p");
			Filter(IndustryOid, "E.Industry = @p");
			Filter(ChannelOid, "RA.Channel = @p");
			Filter(TradingChainOid, "RA.TradingChain = @p");
			// Price is read but not laid out; sales, cost and margin are computed for each slip
			// line from its quantity and the sales order line's prices.
			Layout("Invoiced Packing Slip Analysis", Read(PackingSlipLineSelect, OrderBy(ReportOrder, ReportOrder2, "InvoiceDate, SalesOrderCode, PackingSlipNo")), OrderColumn(ReportOrder), SummaryOnly,
				"InvoiceDate", "InvoiceNo", "ShipmentDate", "SalesOrderCode", "PackingSlipNo", "AccountCode", "StockCode", "Quantity", "Sales", "Cost", "Margin");
		}
	}
}
