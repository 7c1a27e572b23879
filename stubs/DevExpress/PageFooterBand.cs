// Stand-in for DevExpress.XtraReports.UI.PageFooterBand: printed after the report footer (the text document is one page).
namespace DevExpress.XtraReports.UI
{
	public class PageFooterBand : Band
	{
	}
}
