// Stand-in for DevExpress.XtraReports.UI.XRSummary: a label's total over its group or the whole report.
namespace DevExpress.XtraReports.UI
{
	public class XRSummary
	{
		public SummaryRunning Running { get; set; }
		public SummaryFunc Func { get; set; }
		public string FormatString { get; set; }
	}
}
