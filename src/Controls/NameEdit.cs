using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A text box for names and descriptions; binds through Text.
	/// </summary>
	public class NameEdit : TextBox
	{
		public NameEdit()
		{
			LiveBinding.Attach(this);
		}
	}
}
