/*
 * Builds one table of packing-slip lines for the given slips and hands it with a column list to
 * TableReportLayout, dropping the back-order and pricing columns on request; GetPDF returns the
 * bytes that helper gives for the built report.
 */
using System.Collections;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>Packing slips: one line per slip line, with the order, customer and quantities; pricing unless hidden.</summary>
	public class PackingSlipReport : XtraReport
	{
		public void Init(IEnumerable packingSlipOids, bool hidePricing, string message, bool hideBackOrders, bool hideTotals)
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			DataTable table = new DataTable();
			foreach (object oid in packingSlipOids)
			{
				// Runs one query per slip; the slip number column joins the order code and slip
				// number, so order S100 slip 3 reads S100-3.
				DataTable lines = dataAccess.GetDataTable(
					"SELECT SO.Code + '-' + CAST(PS.PackingSlipNo AS VARCHAR(10)) AS PackingSlipNo, A.Code AS Account, E.Description AS CustomerName, S.Code AS StockCode, S.Description AS StockDescription, " +
					"PL.Quantity, SOL.NotYetSuppliedQuantity AS BackOrder, PL.DiscountedPrice AS Price, PL.ExcludingTaxAmount AS Amount " +
					"FROM PackingSlipLine PL INNER JOIN PackingSlip PS ON PS.Oid = PL.PackingSlip INNER JOIN SalesOrder SO ON SO.Oid = PS.SalesOrder " +
					"LEFT OUTER JOIN Account A ON A.Oid = SO.ReceivableAccount LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity " +
					"LEFT OUTER JOIN Stock S ON S.Oid = PL.Stock LEFT OUTER JOIN SalesOrderLine SOL ON SOL.Oid = PL.SalesOrderLine WHERE PS.Oid = @Oid", "@Oid", oid);
				// Merging into the empty table takes the first result's columns as well as its
				// rows, and later results append to it.
				table.Merge(lines);
			}
			System.Collections.Generic.List<string> columns = new System.Collections.Generic.List<string> { "PackingSlipNo", "Account", "CustomerName", "StockCode", "StockDescription", "Quantity" };
			if (!hideBackOrders)
				columns.Add("BackOrder");
			if (!hidePricing)
				columns.AddRange(new string[] { "Price", "Amount" });
			// Trim drops the trailing space when message is empty.
			TableReportLayout.Build(this, ("Packing Slip " + message).Trim(), table, columns.ToArray());
		}

		public byte[] GetPDF()
		{
			return TableReportLayout.GetBytes(this);
		}
	}
}
