// Stand-in for DevExpress.XtraReports.UI.XRTableRow.
namespace DevExpress.XtraReports.UI
{
	public class XRTableRow : XRControl
	{
		public double Weight { get; set; } = 1;
		public XRCollection<XRTableCell> Cells { get; } = new XRCollection<XRTableCell>();
	}
}
