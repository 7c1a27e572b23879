// Stand-in for DevExpress.XtraReports.UI.TopMarginBand: printed first.
namespace DevExpress.XtraReports.UI
{
	public class TopMarginBand : Band
	{
	}
}
