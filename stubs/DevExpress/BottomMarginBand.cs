// Stand-in for DevExpress.XtraReports.UI.BottomMarginBand: printed last.
namespace DevExpress.XtraReports.UI
{
	public class BottomMarginBand : Band
	{
	}
}
