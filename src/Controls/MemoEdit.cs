using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A multi-line text box for notes; binds through Text.
	/// </summary>
	public class MemoEdit : TextBox
	{
		public MemoEdit()
		{
			LiveBinding.Attach(this);
			Multiline = true;
			AcceptsReturn = true;
			ScrollBars = ScrollBars.Vertical;
		}
	}
}
