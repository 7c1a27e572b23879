// Stand-in for DevExpress.XtraPrinting.PaddingInfo (kept, not used by the text rendering).
namespace DevExpress.XtraPrinting
{
	public struct PaddingInfo
	{
		public PaddingInfo(int left, int right, int top, int bottom, float dpi = 100f)
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}

		public int Left { get; }
		public int Right { get; }
		public int Top { get; }
		public int Bottom { get; }
	}
}
