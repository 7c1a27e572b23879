// Stand-in for DevExpress.XtraReports.UI.Band: the base of the report bands.
namespace DevExpress.XtraReports.UI
{
	public class Band : XRControl
	{
	}
}
