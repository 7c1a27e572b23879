// Stand-in for DevExpress.XtraReports.UI.GroupHeaderBand: printed when its group fields change; a higher Level is an outer group.
namespace DevExpress.XtraReports.UI
{
	public class GroupHeaderBand : Band
	{
		public int Level { get; set; }
		public XRCollection<GroupField> GroupFields { get; } = new XRCollection<GroupField>();
	}
}
