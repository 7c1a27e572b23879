using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>Makes the labels of the reports laid out in code: a fixed text or a bound field, at a place.</summary>
	public static class ReportLabel
	{
		public static XRLabel New(string text, string field, float left, float top, float width, string format = null, bool right = false)
		{
			XRLabel label = new XRLabel();
			label.Text = text;
			if (field != null)
				label.DataBindings.Add("Text", null, field, format);
			label.LocationFloat = new PointFloat(left, top);
			label.SizeF = new SizeF(width, 18F);
			if (right)
				label.TextAlignment = TextAlignment.TopRight;
			return label;
		}
	}
}
