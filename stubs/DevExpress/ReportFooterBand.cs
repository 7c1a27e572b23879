// Stand-in for DevExpress.XtraReports.UI.ReportFooterBand: printed once at the end.
namespace DevExpress.XtraReports.UI
{
	public class ReportFooterBand : Band
	{
	}
}
