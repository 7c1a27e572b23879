using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// Base of the analysis reports: gathers the filters their forms set as SQL conditions with parameters, reads
	/// the rows and lays them out in columns, grouped by a column with totals of the amounts, or the totals alone.
	/// </summary>
	public class AnalysisReport : XtraReport
	{
		/// <summary>The invoice and credit lines with their invoice, account (A, RA, E), stock (S), branch and truck.</summary>
		protected const string InvoiceLineSelect = "SELECT T.TransactionDate AS InvoiceDate, T.OurReference AS InvoiceNo, A.Code AS AccountCode, E.Description AS AccountName, " +
			"B.Code AS BranchCode, S.Code AS StockCode, L.Description, L.Quantity, L.DiscountedPrice AS Price, L.ExcludingTaxAmount AS Sales, " +
			"L.CostPrice * L.Quantity AS Cost, L.ExcludingTaxAmount - L.CostPrice * L.Quantity AS Margin, Truck.Code AS TruckFleetNo " +
			"FROM ReceivableInvoiceLine L INNER JOIN ReceivableInvoice I ON I.Oid = L.ReceivableInvoice " +
			"INNER JOIN AccountTransaction T ON T.Oid = I.AccountTransaction INNER JOIN Account A ON A.Oid = I.ReceivableAccount " +
			"LEFT JOIN ReceivableAccount RA ON RA.Oid = I.ReceivableAccount LEFT JOIN Entity E ON E.Oid = A.MainEntity " +
			"LEFT JOIN Stock S ON S.Oid = L.Stock LEFT JOIN Branch B ON B.Oid = I.Branch LEFT JOIN Truck ON Truck.Oid = L.Truck";

		/// <summary>The packing-slip lines with their slip (P), sales order (SO, SOL), invoice if any (I, T), account (A, RA, E) and stock (S).</summary>
		protected const string PackingSlipLineSelect = "SELECT P.DispatchedDateTime AS ShipmentDate, SO.Code AS SalesOrderCode, P.PackingSlipNo, Staff.Code AS StaffCode, " +
			"T.TransactionDate AS InvoiceDate, T.OurReference AS InvoiceNo, A.Code AS AccountCode, S.Code AS StockCode, S.Description, PL.Quantity, " +
			"SOL.DiscountedPrice AS Price, PL.Quantity * SOL.DiscountedPrice AS Sales, PL.Quantity * SOL.CostPriceMarginReport AS Cost, " +
			"PL.Quantity * (SOL.DiscountedPrice - SOL.CostPriceMarginReport) AS Margin " +
			"FROM PackingSlipLine PL INNER JOIN PackingSlip P ON P.Oid = PL.PackingSlip INNER JOIN SalesOrder SO ON SO.Oid = P.SalesOrder " +
			"LEFT JOIN SalesOrderLine SOL ON SOL.Oid = PL.SalesOrderLine LEFT JOIN ReceivableInvoice I ON I.Oid = P.ReceivableInvoice " +
			"LEFT JOIN AccountTransaction T ON T.Oid = I.AccountTransaction INNER JOIN Account A ON A.Oid = SO.ReceivableAccount " +
			"LEFT JOIN ReceivableAccount RA ON RA.Oid = SO.ReceivableAccount LEFT JOIN Entity E ON E.Oid = A.MainEntity " +
			"LEFT JOIN Stock S ON S.Oid = PL.Stock LEFT JOIN Staff ON Staff.Oid = P.Staff";

		private string where = "";
		private readonly List<object> parameters = new List<object>();

		/// <summary>Adds the condition (its value as @p) when the value is set: not 0, false, empty or DateTime.MinValue.</summary>
		protected void Filter(object value, string condition)
		{
			if (value == null || value.Equals(0) || value.Equals(0m) || value.Equals(false) || value.Equals("") || value.Equals(DateTime.MinValue))
				return;
			Where(condition, value);
		}

		protected void Where(string condition, object value)
		{
			where += " AND " + System.Text.RegularExpressions.Regex.Replace(condition, @"@p(?!\d)", Parameter(value));
		}

		/// <summary>A parameter of the query holding the value: its name.</summary>
		protected string Parameter(object value)
		{
			string name = "@p" + parameters.Count / 2;
			parameters.Add(name);
			parameters.Add(value);
			return name;
		}

		/// <summary>Dates from the start to the end's day, each when set.</summary>
		protected void FilterDates(string column, DateTime start, DateTime end)
		{
			Filter(start, column + " >= @p");
			if (end != DateTime.MinValue && end != DateTime.MaxValue)
				Where(column + " < @p", end.Date.AddDays(1));
		}

		/// <summary>A stock selection (e.g. enumStockPolicySelection) filters its column when its name is a member of the stock enum.</summary>
		protected void FilterSelection(Enum selection, Type stockEnum, string column)
		{
			if (Enum.IsDefined(stockEnum, selection.ToString()))
				Where(column + " = @p", Convert.ToInt32(Enum.Parse(stockEnum, selection.ToString())));
		}

		/// <summary>The column a report order sorts on; null for none.</summary>
		protected static string OrderColumn(Enum order)
		{
			switch (order.ToString())
			{
				case "None":
				case "NONE":
				case "DoNotSortByThis":
					return null;
				case "InvoiceNumberInvoiceLine":
					return "InvoiceNo";
				case "StockOrder":
					return "StockCode";
				case "ReportOrder":
					return "StockGroup";
				default:
					return order.ToString();
			}
		}

		/// <summary>The order columns that are set, then the default order.</summary>
		protected static string OrderBy(Enum order, Enum order2, string defaultOrder)
		{
			string first = OrderColumn(order), second = OrderColumn(order2);
			return (first == null ? "" : first + ", ") + (second == null ? "" : second + ", ") + defaultOrder;
		}

		/// <summary>Reads the rows: the select (up to its FROM and joins), the filters, then the order.</summary>
		protected DataTable Read(string select, string orderBy)
		{
			return ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(select + " WHERE 1 = 1" + where + " ORDER BY " + orderBy, parameters.ToArray());
		}

		/// <summary>
		/// Lays out the rows: a title, a heading per column, a line per row (none when summaryOnly), totals of the amount
		/// columns (prices and percents aside) per value of the group column (if any) and for the report.
		/// </summary>
		protected void Layout(string title, DataTable table, string groupColumn, bool summaryOnly, params string[] columns)
		{
			DataSource = table;
			PageHeaderBand header = new PageHeaderBand();
			DetailBand detail = new DetailBand { Visible = !summaryOnly };
			ReportFooterBand footer = new ReportFooterBand();
			header.Controls.Add(NewLabel(title + "  " + DateTime.Now.ToString("dd-MMM-yy HH:mm"), 0, 0, 800));
			footer.Controls.Add(NewLabel("Total", 0, 0, 100));
			GroupFooterBand groupFooter = new GroupFooterBand();
			if (!string.IsNullOrEmpty(groupColumn))
			{
				GroupHeaderBand groupHeader = new GroupHeaderBand { Visible = true };
				groupHeader.GroupFields.Add(new GroupField(groupColumn, XRColumnSortOrder.None));
				Bands.Add(groupHeader);
				Bands.Add(groupFooter);
				XRLabel groupLabel = NewLabel(null, 0, 0, 200);
				groupLabel.DataBindings.Add("Text", null, groupColumn, "Total {0}");
				groupFooter.Controls.Add(groupLabel);
			}
			float left = 0;
			foreach (string column in columns)
			{
				Type type = table.Columns[column].DataType;
				bool amount = type == typeof(decimal) || type == typeof(double);
				float width = amount ? 96 : type == typeof(DateTime) ? 104 : type != typeof(string) ? 64 : column.EndsWith("Code") || column.EndsWith("No") ? 104 : 176;
				header.Controls.Add(NewLabel(System.Text.RegularExpressions.Regex.Replace(column, "(?<=[a-z0-9])(?=[A-Z])", " "), left, 20, width));
				XRLabel label = NewLabel(null, left, 0, width);
				label.DataBindings.Add("Text", null, column, amount ? "n2" : type == typeof(DateTime) ? "dd-MMM-yy" : null);
				if (amount)
					header.Controls[header.Controls.Count - 1].TextAlignment = label.TextAlignment = TextAlignment.TopRight;
				detail.Controls.Add(label);
				if (amount && !column.EndsWith("Price") && !column.EndsWith("Percent"))
				{
					footer.Controls.Add(NewSum(column, left, width, SummaryRunning.Report));
					groupFooter.Controls.Add(NewSum(column, left, width, SummaryRunning.Group));
				}
				left += width + 8;
			}
			Bands.AddRange(new Band[] { header, detail, footer });
		}

		private static XRLabel NewLabel(string text, float left, float top, float width)
		{
			return new XRLabel { Text = text, LocationFloat = new PointFloat(left, top), SizeF = new SizeF(width, 18), Font = new Font("Arial", 8F) };
		}

		private static XRLabel NewSum(string column, float left, float width, SummaryRunning running)
		{
			XRLabel label = NewLabel(null, left, 0, width);
			label.DataBindings.Add("Text", null, column, "n2");
			label.Summary = new XRSummary { Running = running, Func = SummaryFunc.Sum, FormatString = "n2" };
			label.TextAlignment = TextAlignment.TopRight;
			return label;
		}
	}
}
