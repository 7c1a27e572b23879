/*
 * Filters the invoice and credit lines by invoice date and by customer and stock choices, then
 * lays them out grouped by the first order column, with quantity, sales, cost and margin totals
 * per group and for the whole report.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Invoice and credit lines over an invoice date range, by customer, with quantity, sales, cost and margin.
	/// </summary>
	public class CustomerInvoiceAnalysisReport : AnalysisReport
	{
		/// <summary>
		/// InvoiceNumberInvoiceLine sorts and groups on the InvoiceNo column; the other member
		/// names are used as column names directly.
		/// </summary>
		public enum enumReportOrder
		{
			AccountCode,
			InvoiceNumberInvoiceLine,
			StockCode
		}

		public enum enumReportOrder2
		{
			None,
			StockCode
		}

		public enumReportOrder ReportOrder;
		public enumReportOrder2 ReportOrder2;
		public DateTime InvoiceDateStart;
		public DateTime InvoiceDateEnd;
		public bool SummaryOnly;
		public int BranchOid;
		public int ReceivableAccountOid;
		public int BillToReceivableAccountOid;
		public int AccountStaffOid;
		public int RegionOid;
		public int DepartmentOid;
		public int PreferredPayableAccountOid;
		public int ReceivableContractGroupOid;
		public int DiscountGroupOid;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int StockOid;
		public int StartStockCodeOid;
		public int EndStockCodeOid;
		public int IndustryOid;
		public int ChannelOid;
		public int TradingChainOid;
		public int GeneralLedgerAccountOid;

		/// <summary>
		/// Each Filter skips its condition while its field still holds the default 0 or MinValue,
		/// so an unset field adds nothing to the WHERE clause.
		/// </summary>
		public void Init()
		{
			FilterDates("T.TransactionDate", InvoiceDateStart, InvoiceDateEnd);
			Filter(BranchOid, "I.Branch = @p");
			Filter(ReceivableAccountOid, "I.ReceivableAccount = @p");
			Filter(BillToReceivableAccountOid, "I.BillToReceivableAccount = @p");
			Filter(AccountStaffOid, "E.Staff = @p");
			Filter(RegionOid, "A.Region = @p");
			Filter(DepartmentOid, "A.Department = @p");
			Filter(PreferredPayableAccountOid, "S.PreferredPayableAccount = @p");
			Filter(ReceivableContractGroupOid, "RA.ReceivableContractGroup = @p");
			Filter(DiscountGroupOid, "S.DiscountGroup = @p");
			Filter(StockCategoryOid, "S.StockCategory = @p");
			Filter(StockGroupOid, "S.StockGroup = @p");
			Filter(StockOid, "L.Stock = @p");
			// The stock code bounds compare codes, not oids: each subquery turns the chosen stock
			// into its code, and the range includes both end codes.
			Filter(StartStockCodeOid, "S.Code >= (SELECT Code FROM Stock WHERE Oid = @p)");
			Filter(EndStockCodeOid, "S.Code <= (SELECT Code FROM Stock WHERE Oid = @p)");
			Filter(IndustryOid, "E.Industry = @p");
			Filter(ChannelOid, "RA.Channel = @p");
			Filter(TradingChainOid, "RA.TradingChain = @p");
			Filter(GeneralLedgerAccountOid, "L.GeneralLedgerAccount = @p");
			// The group column is also the first sort column, which keeps equal values next to
			// each other; for example StockCode with None orders by StockCode, AccountCode,
			// InvoiceDate, InvoiceNo and totals per stock code.
			Layout("Customer Invoice Analysis", Read(InvoiceLineSelect, OrderBy(ReportOrder, ReportOrder2, "AccountCode, InvoiceDate, InvoiceNo")), OrderColumn(ReportOrder) ?? "AccountCode", SummaryOnly,
				"InvoiceDate", "InvoiceNo", "AccountCode", "AccountName", "StockCode", "Description", "Quantity", "Price", "Sales", "Cost", "Margin");
		}
	}
}
