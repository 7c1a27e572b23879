using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// A report laid out as a table: a title and column headings in the page header, one detail line per row of the
	/// data source, and totals of the chosen columns in the report footer.
	/// </summary>
	public class ColumnReport : XtraReport
	{
		protected XRLabel xrLabel_Title;
		protected XRLabel xrLabel_SubTitle;

		/// <summary>
		/// Fields are column names, with a format after a colon ("Amount:n2"); a heading marked with a leading
		/// "=" is totalled.
		/// </summary>
		protected void SetColumns(string title, string[] headings, string[] fields)
		{
			PageHeaderBand pageHeader = new PageHeaderBand();
			DetailBand detail = new DetailBand();
			ReportFooterBand footer = new ReportFooterBand();
			xrLabel_Title = NewLabel(pageHeader, title, 0, 0, 900);
			xrLabel_SubTitle = NewLabel(pageHeader, "", 0, 20, 900);
			float width = 900f / fields.Length;
			for (int i = 0; i < fields.Length; i++)
			{
				string[] field = fields[i].Split(':');
				bool number = field.Length > 1 && field[1].StartsWith("n");
				TextAlignment align = number ? TextAlignment.TopRight : TextAlignment.TopLeft;
				NewLabel(pageHeader, headings[i].TrimStart('='), i * width, 40, width).TextAlignment = align;
				XRLabel label = NewLabel(detail, null, i * width, 0, width);
				label.TextAlignment = align;
				label.DataBindings.Add("Text", null, field[0], field.Length > 1 ? "{0:" + field[1] + "}" : null);
				if (headings[i].StartsWith("="))
				{
					XRLabel total = NewLabel(footer, null, i * width, 0, width);
					total.TextAlignment = align;
					total.DataBindings.Add("Text", null, field[0], "{0:" + field[1] + "}");
					total.Summary = new XRSummary { Running = SummaryRunning.Report, Func = SummaryFunc.Sum };
				}
			}
			Bands.AddRange(new Band[] { pageHeader, detail, footer });
		}

		private static XRLabel NewLabel(Band band, string text, float left, float top, float width)
		{
			XRLabel label = new XRLabel { Text = text, LocationFloat = new PointFloat(left, top), SizeF = new SizeF(width - 8, 18) };
			band.Controls.Add(label);
			return label;
		}
	}
}
