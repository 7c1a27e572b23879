namespace Veldazo
{
	/// <summary>
	/// The program's push button.
	/// </summary>
	public class Button : System.Windows.Forms.Button
	{
	}
}
