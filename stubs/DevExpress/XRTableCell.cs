// Stand-in for DevExpress.XtraReports.UI.XRTableCell: a label placed by its row.
namespace DevExpress.XtraReports.UI
{
	public class XRTableCell : XRLabel
	{
		public double Weight { get; set; } = 1;
	}
}
