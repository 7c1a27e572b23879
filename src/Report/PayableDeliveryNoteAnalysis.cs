/*
 * Builds a column report of delivery note lines whose delivery date falls in the chosen period,
 * narrowed by the public fields and sorted by the chosen order. Init must run after those fields
 * are set. It assembles one SQL text and a matching list of parameter names and values, then lays
 * out the eleven columns, writes the subtitle and reads the table as the data source. Each extra
 * condition is ANDed onto the date range, so every filter narrows the result.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The delivery note (and goods return) lines received in a period, filtered and ordered as its form asks.
	/// </summary>
	public class PayableDeliveryNoteAnalysis : ColumnReport
	{
		/// <summary>
		/// Chooses the leading ORDER BY column; Delivery, and any value not matched below, sorts by
		/// delivery date.
		/// </summary>
		public enum enumReportOrder
		{
			Delivery,
			PurchaseOrder,
			Stock,
			Supplier
		}

		public enumReportOrder ReportOrder;
		public DateTime StartDate;
		public DateTime EndDate;
		public int BranchOid;
		public int PayableAccountOid;
		public int OrderedByStaffOid;
		public int ReceivedInByStaffOid;
		public int StockOid;
		/// <summary>Only lines of delivery notes not yet invoiced.</summary>
		public bool NotInvoiced;
		/// <summary>Goods received (positive quantities) and goods returned (negative); neither or both give all.</summary>
		public bool flow_Inwards;
		public bool flow_Returned;
		/// <summary>Only freight lines; only lines without stock; only stock lines; only stock lines received into stock.</summary>
		public bool freight;
		public bool nonStock;
		public bool stock;
		public bool forStock;
		/// <summary>Only delivery notes that carry the supplier's delivery note number.</summary>
		public bool packingSlipHasDeliveryNote;
		public enumStockPolicySelection StockPolicySelection;
		public enumStockPurchaseControlSelection StockPurchaseControlSelection;
		public bool MiscStockOnly;

		public void Init()
		{
			string sql = "SELECT N.DeliveryDate, ISNULL(N.Reference, N.Code) AS Reference, N.SupplierDeliveryNote, P.PurchaseOrderNo, A.Code AS SupplierCode, S.Code AS StockCode, L.Description,"
				+ " L.Quantity, L.Price, L.ExcludingTaxAmount, CASE WHEN N.PayableInvoice IS NULL THEN '' ELSE 'Y' END AS Invoiced"
				+ " FROM DeliveryNoteLine L INNER JOIN DeliveryNote N ON N.Oid = L.DeliveryNote INNER JOIN PurchaseOrder P ON P.Oid = N.PurchaseOrder"
				+ " INNER JOIN Account A ON A.Oid = P.PayableAccount LEFT OUTER JOIN Stock S ON S.Oid = L.Stock WHERE N.DeliveryDate >= @Start AND N.DeliveryDate < @End";
			// The list alternates name then value. The end bound is exclusive and one day past the
			// end date, so an end date of the 31st gives an @End of the 1st and keeps lines
			// delivered at any time on the 31st. An unset end date, or one on the last
			// representable day, uses DateTime.MaxValue instead, since AddDays(1) there would
			// throw.
			List<object> values = new List<object> { "@Start", StartDate.Date, "@End", EndDate == DateTime.MinValue || EndDate.Date == DateTime.MaxValue.Date ? DateTime.MaxValue : EndDate.Date.AddDays(1) };
			sql += TableReportLayout.Filter(BranchOid, "N.Branch = @Branch", "@Branch", values);
			sql += TableReportLayout.Filter(PayableAccountOid, "P.PayableAccount = @Account", "@Account", values);
			sql += TableReportLayout.Filter(OrderedByStaffOid, "P.Staff = @OrderedBy", "@OrderedBy", values);
			sql += TableReportLayout.Filter(ReceivedInByStaffOid, "N.ReceivedInByStaff = @ReceivedBy", "@ReceivedBy", values);
			sql += TableReportLayout.Filter(StockOid, "L.Stock = @Stock", "@Stock", values);
			if (NotInvoiced)
				sql += " AND N.PayableInvoice IS NULL";
			if (flow_Inwards != flow_Returned)
				sql += flow_Inwards ? " AND L.Quantity > 0" : " AND L.Quantity < 0";
			if (freight)
				sql += " AND L.Description LIKE '%FREIGHT%'";
			if (nonStock)
				sql += " AND L.Stock IS NULL";
			// forStock needs a stock line as well as a positive quantity, so it also adds the
			// stock test.
			if (stock || forStock)
				sql += " AND L.Stock IS NOT NULL";
			if (forStock)
				sql += " AND L.Quantity > 0";
			if (packingSlipHasDeliveryNote)
				sql += " AND ISNULL(N.SupplierDeliveryNote, '') <> ''";
			// Stock is left joined, so this test also drops lines without stock.
			if (MiscStockOnly)
				sql += " AND S.IsMiscStock = 1";
			// N.Oid and L.Oid break ties, so a note's lines stay together in Oid order. Under the
			// stock order, lines without stock have a null code and come first, as SQL Server
			// sorts NULL before values.
			sql += " ORDER BY " + (ReportOrder == enumReportOrder.PurchaseOrder ? "P.PurchaseOrderNo" : ReportOrder == enumReportOrder.Stock ? "S.Code"
				: ReportOrder == enumReportOrder.Supplier ? "A.Code" : "N.DeliveryDate") + ", N.Oid, L.Oid";
			// Headings and field specs pair by position, eleven of each.
			SetColumns(ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Delivery Note Analysis",
				new[] { "Date", "Note", "Supplier Note", "Order", "Supplier", "Stock", "Description", "=Quantity", "Price", "=Amount", "Invoiced" },
				new[] { "DeliveryDate:dd/MM/yy", "Reference", "SupplierDeliveryNote", "PurchaseOrderNo", "SupplierCode", "StockCode", "Description", "Quantity:n2", "Price:n2", "ExcludingTaxAmount:n2", "Invoiced" });
			xrLabel_SubTitle.Text = StartDate.ToString("dd/MM/yyyy") + " to " + (EndDate == DateTime.MinValue ? "" : EndDate.ToString("dd/MM/yyyy")) + " by " + ReportOrder;
			DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(sql, values.ToArray());
		}
	}
}
