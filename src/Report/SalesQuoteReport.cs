/*
 * Prints one sales quote. The constructor lays out the title, a heading and bound value per
 * column, and a footer total. Init reads the quote header and lines and works out each line's nett
 * price and total in memory. It marks lines that are not Normal and sums only Normal ones into the
 * footer.
 */
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>The quote as sent to the customer: header with account and attention, a line per quote line, the total.</summary>
	public class SalesQuoteReport : XtraReport
	{
		private PageHeaderBand pageHeader = new PageHeaderBand();
		private DetailBand detail = new DetailBand();
		private ReportFooterBand footer = new ReportFooterBand();
		private XRLabel label_Title = new XRLabel();
		private XRLabel label_Total = new XRLabel();

		public SalesQuoteReport()
		{
			Bands.AddRange(new Band[] { pageHeader, detail, footer });
			label_Title.SizeF = new SizeF(700f, 40f);
			pageHeader.Controls.Add(label_Title);
			string[,] columns = { { "Code", "StockCode", "100" }, { "Description", "Description", "260" }, { "Qty", "Quantity", "60" }, { "Price", "Price", "80" },
				{ "Disc %", "DiscountPercent", "60" }, { "Nett", "DiscountedPrice", "80" }, { "Total", "Total", "90" } };
			float left = 0;
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				float width = float.Parse(columns[i, 2]);
				XRLabel heading = new XRLabel { Text = columns[i, 0], LocationFloat = new PointFloat(left, 50f), SizeF = new SizeF(width, 20f) };
				XRLabel value = new XRLabel { LocationFloat = new PointFloat(left, 0f), SizeF = new SizeF(width, 20f) };
				// Columns from Qty on, index 2 and up, are formatted to two decimals; Code and
				// Description are not.
				value.DataBindings.Add(new XRBinding("Text", null, columns[i, 1], i >= 2 ? "{0:n2}" : null));
				pageHeader.Controls.Add(heading);
				detail.Controls.Add(value);
				left += width;
			}
			label_Total.SizeF = new SizeF(730f, 20f);
			footer.Controls.Add(label_Total);
		}

		public void Init(int salesQuoteOid, bool showCostAndMargin, string watermarkText)
		{
			// Keeps the discount as entered.
			Init(salesQuoteOid, showCostAndMargin, watermarkText, false);
		}

		/// <summary>Reads the quote; without discount the lines show the nett price as the price and no discount.</summary>
		public void Init(int salesQuoteOid, bool showCostAndMargin, string watermarkText, bool noDiscount)
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			DataTable quote = dataAccess.GetDataTable("SELECT SalesQuote.Code, SalesQuote.Attention, SalesQuote.ExpiryDate, Account.Code AS AccountCode, Entity.Description AS EntityDescription " +
				"FROM SalesQuote LEFT OUTER JOIN Account ON Account.Oid = SalesQuote.ReceivableAccount LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity WHERE SalesQuote.Oid = @Oid", "@Oid", salesQuoteOid);
			// A quote that no longer exists stops the report with an exception rather than
			// printing blanks.
			if (quote.Rows.Count == 0)
				throw new System.Exception("Sales quote " + salesQuoteOid + " no longer exists");
			DataRow row = quote.Rows[0];
			label_Title.Text = "QUOTE " + row["Code"] + "  " + row["AccountCode"] + " " + row["EntityDescription"] + "  Attention: " + row["Attention"] + "  Expires: " + HelperObject.ObjectToDateTime(row["ExpiryDate"]).ToString("d");
			// ISNULL on both parts keeps a line without stock or notes from losing its whole
			// description.
			DataTable lines = dataAccess.GetDataTable("SELECT Stock.Code AS StockCode, ISNULL(Stock.Description, '') + ' ' + ISNULL(SalesQuoteLine.ClientNotes, '') AS Description, " +
				"SalesQuoteLine.Quantity, SalesQuoteLine.Price, SalesQuoteLine.DiscountPercent, SalesQuoteLine.LineType FROM SalesQuoteLine LEFT OUTER JOIN Stock ON Stock.Oid = SalesQuoteLine.Stock " +
				"WHERE SalesQuoteLine.SalesQuote = @Oid ORDER BY SalesQuoteLine.SortOrder", "@Oid", salesQuoteOid);
			lines.Columns.Add("DiscountedPrice", typeof(decimal));
			lines.Columns.Add("Total", typeof(decimal));
			decimal total = 0;
			foreach (DataRow line in lines.Rows)
			{
				// The nett price is rounded to two places before anything uses it, and the line
				// total is taken from that rounded value: a nett of 8.75 and a quantity of 3 give
				// 26.25.
				decimal nett = System.Math.Round(HelperMath.GetDiscountedPrice(HelperObject.ObjectToDecimal(line["Price"]), HelperObject.ObjectToDecimal(line["DiscountPercent"])), 2);
				// Without discount, the price column shows the nett price and the discount is
				// zero, so Price times Qty still matches Total.
				if (noDiscount)
				{
					line["Price"] = nett;
					line["DiscountPercent"] = 0m;
				}
				line["DiscountedPrice"] = nett;
				line["Total"] = System.Math.Round(nett * HelperObject.ObjectToDecimal(line["Quantity"]), 2);
				// Only Normal lines count toward the footer total. Any other type keeps its own
				// total but has its type name in brackets before the description.
				if ((enumSalesQuoteLineType)HelperObject.ObjectToInt(line["LineType"]) == enumSalesQuoteLineType.Normal)
					total += (decimal)line["Total"];
				else
					line["Description"] = "[" + ((enumSalesQuoteLineType)HelperObject.ObjectToInt(line["LineType"])) + "] " + line["Description"];
			}
			label_Total.Text = "Total excluding tax (options not included): " + total.ToString("n2");
			Watermark.Text = watermarkText;
			DataSource = lines;
		}
	}
}
