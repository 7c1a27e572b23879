// Stand-in for DevExpress.XtraPrinting.PageInfo: what an XRPageInfo shows.
namespace DevExpress.XtraPrinting
{
	public enum PageInfo
	{
		None,
		Number,
		NumberOfTotal,
		DateTime,
		UserName
	}
}
