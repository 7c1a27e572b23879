/*
 * Turns an in-memory sales order DataSet into a pro-forma invoice table, with one row per live
 * line plus a total row, and lays it out. GetPDF renders the built report, so Init must come
 * first.
 */
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>A pro-forma invoice of the whole order, from the order's DataSet, for payment before the goods go.</summary>
	public class SalesOrderInvoiceReport : XtraReport
	{
		public void Init(DataSet salesOrderDataSet, bool forEmail, string message)
		{
			SalesOrderDR orderDR = new SalesOrderDR(salesOrderDataSet);
			DataTable table = new DataTable("SalesOrderInvoice");
			foreach (string column in new string[] { "SalesOrder", "StockDescription", "Quantity", "Price", "Amount", "Tax", "AmountIncludingTax" })
				table.Columns.Add(column, column == "SalesOrder" || column == "StockDescription" ? typeof(string) : typeof(decimal));
			decimal excluding = 0, including = 0;
			foreach (DataRow row in salesOrderDataSet.Tables["SalesOrderLine"].Rows)
			{
				// Deleted rows are skipped, since their current values can no longer be read.
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				table.Rows.Add(orderDR.Code, lineDR.StockCodeDescriptionAndClientNotes, lineDR.Quantity, lineDR.DiscountedPrice, lineDR.ExcludingTaxAmount,
					lineDR.IncludingTaxAmount - lineDR.ExcludingTaxAmount, lineDR.IncludingTaxAmount);
				excluding += lineDR.ExcludingTaxAmount;
				including += lineDR.IncludingTaxAmount;
			}
			// The total row leaves quantity and price empty and derives its tax as including minus
			// excluding, like each line.
			table.Rows.Add(orderDR.Code, "TOTAL", null, null, excluding, including - excluding, including);
			// Trim drops the trailing space when message is empty.
			TableReportLayout.Build(this, ("Sales Order Invoice " + orderDR.Code + " " + message).Trim(), table, "SalesOrder", "StockDescription", "Quantity", "Price", "Amount", "Tax", "AmountIncludingTax");
		}

		public byte[] GetPDF()
		{
			return TableReportLayout.GetBytes(this);
		}
	}
}
