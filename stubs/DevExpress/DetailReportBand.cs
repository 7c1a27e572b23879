// Stand-in for DevExpress.XtraReports.UI.DetailReportBand: printed after each master row, over the child rows of
// the master row's relation named by DataMember ("Master.Relation" or "Relation"), else over its own DataSource.
namespace DevExpress.XtraReports.UI
{
	public class DetailReportBand : XtraReportBase
	{
		public int Level { get; set; }
	}
}
