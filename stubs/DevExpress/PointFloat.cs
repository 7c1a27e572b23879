// Stand-in for DevExpress.Utils.PointFloat: a control's position within its band or panel.
namespace DevExpress.Utils
{
	public struct PointFloat
	{
		public PointFloat(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }
	}
}
