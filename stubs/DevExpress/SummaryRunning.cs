// Stand-in for DevExpress.XtraReports.UI.SummaryRunning (Page counts as Report: the text document is one page).
namespace DevExpress.XtraReports.UI
{
	public enum SummaryRunning
	{
		None,
		Group,
		Page,
		Report
	}
}
