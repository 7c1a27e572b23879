using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A text box that hides what is typed; binds through Text.
	/// </summary>
	public class PasswordEdit : TextBox
	{
		public PasswordEdit()
		{
			LiveBinding.Attach(this);
			PasswordChar = '*';
		}
	}
}
