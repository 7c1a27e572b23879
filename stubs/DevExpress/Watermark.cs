// Stand-in for DevExpress.XtraPrinting.Drawing.Watermark: its text heads the rendered report.
namespace DevExpress.XtraPrinting.Drawing
{
	public class Watermark
	{
		public string Text { get; set; }
	}
}
