// Stand-in for DevExpress.XtraReports.UI.SummaryFunc.
namespace DevExpress.XtraReports.UI
{
	public enum SummaryFunc
	{
		Sum,
		Avg,
		Count,
		Min,
		Max
	}
}
