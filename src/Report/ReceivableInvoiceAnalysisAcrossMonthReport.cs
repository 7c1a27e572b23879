/*
 * Lists receivable invoice lines over a twelve-month window ending at a month end, splitting each
 * line's amount into the last month and the months before it. Init validates the date and
 * registers each filter with the AnalysisReport base. It then adds the two split columns to the
 * shared invoice-line select and hands the table it reads to Layout.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Invoice and credit lines of the twelve months to the month end, with the month's and the earlier months' sales in their own columns.
	/// </summary>
	public class ReceivableInvoiceAnalysisAcrossMonthReport : AnalysisReport
	{
		public enum enumReportOrder
		{
			AccountCode,
			InvoiceNo,
			StockCode
		}

		public enum enumReportOrder2
		{
			AccountCode,
			None,
			StockCode
		}

		public enumReportOrder ReportOrder;
		public enumReportOrder2 ReportOrder2;
		public DateTime MonthEndDate;
		public int InvoiceBranchOid;
		public int AccountBranchOid;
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
		public int IndustryOid;
		public int ChannelOid;
		public int GeneralLedgerAccountOid;
		public int TradingChainOid;

		public void Init()
		{
			if (MonthEndDate == DateTime.MinValue)
				throw new Exception("Please enter the month end date");
			// Any date in the month works: a mid-March date gives the end of March and the first
			// of March. The window below then starts on the first of the previous April, covering
			// twelve whole months.
			DateTime monthEnd = HelperDate.GetMonthEndDate(MonthEndDate).Date, monthStart = HelperDate.GetMonthBeginDate(monthEnd);
			FilterDates("T.TransactionDate", monthStart.AddMonths(-11), monthEnd);
			Filter(InvoiceBranchOid, "I.Branch = @p");
			Filter(AccountBranchOid, "A.Branch = @p");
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
			Filter(IndustryOid, "E.Industry = @p");
			Filter(ChannelOid, "RA.Channel = @p");
			Filter(GeneralLedgerAccountOid, "L.GeneralLedgerAccount = @p");
			Filter(TradingChainOid, "RA.TradingChain = @p");
			// monthStart is passed as a query parameter, not as text. The same expression is used
			// twice, so ThisMonth and EarlierMonths always add up to the line's amount.
			string thisMonth = "CASE WHEN T.TransactionDate >= " + Parameter(monthStart) + " THEN L.ExcludingTaxAmount ELSE 0 END";
			// The two columns are spliced in just before " FROM " of the base select; invoice date
			// and number order the rows within the chosen orders.
			System.Data.DataTable table = Read(InvoiceLineSelect.Replace(" FROM ", ", " + thisMonth + " AS ThisMonth, L.ExcludingTaxAmount - " + thisMonth + " AS EarlierMonths FROM "),
				OrderBy(ReportOrder, ReportOrder2, "InvoiceDate, InvoiceNo"));
			Layout("Invoice Analysis Across Months to " + monthEnd.ToString("dd-MMM-yy"), table, OrderColumn(ReportOrder), false,
				"InvoiceDate", "InvoiceNo", "AccountCode", "StockCode", "Description", "Quantity", "ThisMonth", "EarlierMonths", "Margin");
		}
	}
}
