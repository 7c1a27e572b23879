using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A free text box; binds through Text.
	/// </summary>
	public class GeneralTextEdit : TextBox
	{
		public GeneralTextEdit()
		{
			LiveBinding.Attach(this);
		}
	}
}
