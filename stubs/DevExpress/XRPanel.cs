// Stand-in for DevExpress.XtraReports.UI.XRPanel: holds controls placed relative to it.
namespace DevExpress.XtraReports.UI
{
	public class XRPanel : XRControl
	{
	}
}
