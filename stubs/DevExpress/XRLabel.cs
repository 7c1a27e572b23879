// Stand-in for DevExpress.XtraReports.UI.XRLabel: shows its Text, its bound field or a summary of it.
namespace DevExpress.XtraReports.UI
{
	public class XRLabel : XRControl
	{
		public XRSummary Summary { get; set; } = new XRSummary();

		internal override string GetText(ReportRenderer renderer)
		{
			XRBinding binding = DataBindings.Find("Text");
			if (binding == null)
			{
				return Text;
			}
			if (Summary.Running == SummaryRunning.None)
			{
				return ReportRenderer.Format(renderer.Value(binding), binding.FormatString);
			}
			string format = string.IsNullOrEmpty(Summary.FormatString) ? binding.FormatString : Summary.FormatString;
			return ReportRenderer.Format(renderer.Summarise(Summary, binding), format);
		}
	}
}
