namespace Veldazo
{
	/// <summary>
	/// The images of the program's menus. The image files are not part of the program, so each is blank.
	/// </summary>
	public static class Image
	{
		public static readonly System.Drawing.Image Add = new System.Drawing.Bitmap(16, 16);
		public static readonly System.Drawing.Image Edit = new System.Drawing.Bitmap(16, 16);
		public static readonly System.Drawing.Image Clear = new System.Drawing.Bitmap(16, 16);
	}
}
