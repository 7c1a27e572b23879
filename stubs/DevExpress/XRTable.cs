// Stand-in for DevExpress.XtraReports.UI.XRTable: rows share its height and cells its width by weight.
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
	public class XRTable : XRControl
	{
		public XRCollection<XRTableRow> Rows { get; } = new XRCollection<XRTableRow>();

		internal override void Collect(ReportRenderer renderer, float x, float y)
		{
			if (!Visible || !RaiseBeforePrint())
			{
				return;
			}
			x += LocationFloat.X;
			y += LocationFloat.Y;
			double rowWeights = Rows.Sum(r => r.Weight);
			foreach (XRTableRow row in Rows.Where(r => r.Visible))
			{
				float height = (float)(HeightF * row.Weight / rowWeights), cellX = x;
				double cellWeights = row.Cells.Sum(c => c.Weight);
				foreach (XRTableCell cell in row.Cells)
				{
					cell.SizeF = new SizeF((float)(WidthF * cell.Weight / cellWeights), height);
					cell.Collect(renderer, cellX, y);
					cellX += cell.WidthF;
				}
				y += height;
			}
		}
	}
}
