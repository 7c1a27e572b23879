// Stand-in for DevExpress.XtraPrinting.TextAlignment: right and centre alignments place the text within the control's width.
namespace DevExpress.XtraPrinting
{
	public enum TextAlignment
	{
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
		TopJustify,
		MiddleJustify,
		BottomJustify
	}
}
