using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A text box that upper-cases what is typed, for codes; binds through Text.
	/// </summary>
	public class UpperCaseEdit : TextBox
	{
		public UpperCaseEdit()
		{
			LiveBinding.Attach(this);
			CharacterCasing = CharacterCasing.Upper;
		}

		/// <summary>Upper-cases text pasted or typed where Mono's CharacterCasing lets it through.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			string upper = Text.ToUpper();
			if (CharacterCasing == CharacterCasing.Upper && ContainsFocus && upper != Text)
			{
				int start = SelectionStart;
				Text = upper;
				SelectionStart = start;
				return;
			}
			base.OnTextChanged(e);
		}
	}
}
