// Stand-in for DevExpress.XtraReports.UI.XRPageInfo: page number (the text document is one page), date or user.
using System;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public class XRPageInfo : XRControl
	{
		public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
		public string Format { get; set; }

		internal override string GetText(ReportRenderer renderer)
		{
			if (PageInfo == PageInfo.None)
			{
				return Text;
			}
			string format = string.IsNullOrEmpty(Format) ? (PageInfo == PageInfo.NumberOfTotal ? "{0} / {1}" : "{0}") : Format;
			object value = PageInfo == PageInfo.DateTime ? System.DateTime.Now : PageInfo == PageInfo.UserName ? Environment.UserName : (object)1;
			return string.Format(format, value, 1);
		}
	}
}
