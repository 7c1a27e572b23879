// Stand-in for DevExpress.XtraReports.UI.XRLine: a row of dashes as wide as the line.
using System;

namespace DevExpress.XtraReports.UI
{
	public class XRLine : XRControl
	{
		internal override string GetText(ReportRenderer renderer)
		{
			return new string('-', Math.Max(1, (int)(WidthF / ReportRenderer.CharWidth)));
		}
	}
}
