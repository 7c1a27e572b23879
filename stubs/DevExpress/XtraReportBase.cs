// Stand-in for DevExpress.XtraReports.UI.XtraReportBase: bands over a data source.
namespace DevExpress.XtraReports.UI
{
	public class XtraReportBase : Band
	{
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public XRCollection<Band> Bands { get; } = new XRCollection<Band>();
	}
}
