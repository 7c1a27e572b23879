// Stand-in for DevExpress.XtraReports.UI.GroupFooterBand: closes the group header of the same Level.
namespace DevExpress.XtraReports.UI
{
	public class GroupFooterBand : Band
	{
		public int Level { get; set; }
	}
}
