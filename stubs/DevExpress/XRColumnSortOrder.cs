// Stand-in for DevExpress.XtraReports.UI.XRColumnSortOrder.
namespace DevExpress.XtraReports.UI
{
	public enum XRColumnSortOrder
	{
		None,
		Ascending,
		Descending
	}
}
