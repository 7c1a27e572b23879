namespace Veldazo
{
	/// <summary>A push button that read-only forms can set read-only (disabled).</summary>
	public class ReadOnlyButton : System.Windows.Forms.Button
	{
		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}
	}
}
