/*
 * Builds the widest invoice-line analysis: Init turns every set field into a parameterised
 * condition on the invoice line query, reads the rows in the chosen order and lays them out with
 * the truck fleet number, grouped by the first order column unless that is None.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// The fullest analysis of invoice and credit lines: customer, stock, truck and pricing-reference filters over an invoice date range.
	/// </summary>
	public class InvoiceAnalysisReport : AnalysisReport
	{
		/// <summary>
		/// None sorts on nothing and creates no group, leaving only the report totals; TruckFleetNo
		/// is the alias of the truck code column.
		/// </summary>
		public enum enumReportOrder
		{
			AccountCode,
			InvoiceNo,
			None,
			StockCode,
			TruckFleetNo
		}

		public enum enumReportOrder2
		{
			AccountCode,
			None,
			StockCode,
			TruckFleetNo
		}

		public enumReportOrder ReportOrder;
		public enumReportOrder2 ReportOrder2;
		public DateTime InvoiceDateStart;
		public DateTime InvoiceDateEnd;
		public bool SummaryOnly;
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
		public int StartStockCodeOid;
		public int EndStockCodeOid;
		public int IndustryOid;
		public int ChannelOid;
		public int TradingChainOid;
		public int GeneralLedgerAccountOid;
		public int InvoiceStaffOid;
		public bool InvoiceOnly;
		public bool CreditOnly;
		public bool SundryOnly;
		public int TruckOid;
		public int SecondaryStockGroupOid;
		public int SecondaryDiscountGroupOid;
		public bool IsLinkedToNPF;
		/// <summary>
		/// These selections filter only when their member name also exists in the matching stock
		/// enum; any other name adds no condition.
		/// </summary>
		public enumStockControlSelection StockControlSelection;
		public enumStockPolicySelection StockPolicySelection;
		public enumStockKeyProductIndicatorSelection KeyProductIndicatorSelection;
		public enumStockLifeCycleSelection LifeCycleSelection;
		public enumStockPurchaseControlSelection PurchaseControlSelection;
		/// <summary>
		/// Used with LIKE exactly as given, so any wildcards must be in the text; null or empty
		/// adds no condition.
		/// </summary>
		public string PricingReference;
		public int StockListOid;
		public int EntityGroupOid;

		public void Init()
		{
			FilterDates("T.TransactionDate", InvoiceDateStart, InvoiceDateEnd);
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
			Filter(StartStockCodeOid, "S.Code >= (SELECT Code FROM Stock WHERE Oid = @p)");
			Filter(EndStockCodeOid, "S.Code <= (SELECT Code FROM Stock WHERE Oid = @p)");
			Filter(IndustryOid, "E.Industry = @p");
			Filter(ChannelOid, "RA.Channel = @p");
			Filter(TradingChainOid, "RA.TradingChain = @p");
			Filter(GeneralLedgerAccountOid, "L.GeneralLedgerAccount = @p");
			Filter(InvoiceStaffOid, "I.Staff = @p");
			// The flag conditions carry no value: a true flag adds its fixed test, so InvoiceOnly
			// keeps positive transaction amounts and CreditOnly negative ones, and setting both
			// leaves no rows.
			Filter(InvoiceOnly, "T.Amount > 0");
			Filter(CreditOnly, "T.Amount < 0");
			// Sundry lines are those whose our-reference contains no hyphen.
			Filter(SundryOnly, "CHARINDEX('-', T.OurReference) = 0");
			Filter(TruckOid, "L.Truck = @p");
			Filter(SecondaryStockGroupOid, "S.SecondaryStockGroup = @p");
			Filter(SecondaryDiscountGroupOid, "S.SecondaryDiscountGroup = @p");
			Filter(IsLinkedToNPF, "S.IsLinkedToNationalStockFile = 1");
			FilterSelection(StockControlSelection, typeof(enumStockControl), "S.StockControl");
			FilterSelection(StockPolicySelection, typeof(enumStockPolicy), "S.StockPolicy");
			FilterSelection(KeyProductIndicatorSelection, typeof(enumStockKeyProductIndicator), "S.KeyProductIndicator");
			FilterSelection(LifeCycleSelection, typeof(enumStockLifeCycle), "S.LifeCycle");
			FilterSelection(PurchaseControlSelection, typeof(enumStockPurchaseControl), "S.PurchaseControl");
			Filter(PricingReference, "L.PricingReference LIKE @p");
			// Keeps only lines whose stock appears among the chosen list's items.
			Filter(StockListOid, "L.Stock IN (SELECT Stock FROM StockListItem WHERE StockList = @p)");
			Filter(EntityGroupOid, "E.EntityGroup = @p");
			// Any chosen order columns come before invoice date and number; for example
			// TruckFleetNo then AccountCode gives TruckFleetNo, AccountCode, InvoiceDate,
			// InvoiceNo, grouped by fleet number.
			Layout("Invoice Analysis", Read(InvoiceLineSelect, OrderBy(ReportOrder, ReportOrder2, "InvoiceDate, InvoiceNo")), OrderColumn(ReportOrder), SummaryOnly,
				"InvoiceDate", "InvoiceNo", "AccountCode", "StockCode", "Description", "TruckFleetNo", "Quantity", "Price", "Sales", "Cost", "Margin");
		}
	}
}
