// Stand-in for DevExpress.XtraReports.UI.DetailBand: printed once per row.
namespace DevExpress.XtraReports.UI
{
	public class DetailBand : Band
	{
	}
}
