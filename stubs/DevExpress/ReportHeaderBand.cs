// Stand-in for DevExpress.XtraReports.UI.ReportHeaderBand: printed once at the start.
namespace DevExpress.XtraReports.UI
{
	public class ReportHeaderBand : Band
	{
	}
}
