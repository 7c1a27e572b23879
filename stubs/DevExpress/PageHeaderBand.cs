// Stand-in for DevExpress.XtraReports.UI.PageHeaderBand: printed after the report header (the text document is one page).
namespace DevExpress.XtraReports.UI
{
	public class PageHeaderBand : Band
	{
	}
}
