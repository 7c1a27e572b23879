using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A check box; binds through Checked, where a null column shows unchecked.
	/// </summary>
	public class SwitchEdit : CheckBox
	{
		public SwitchEdit()
		{
			LiveBinding.Attach(this);
		}

		/// <summary>A read-only switch shows its state but cannot be clicked over.</summary>
		public bool ReadOnly
		{
			get { return !AutoCheck; }
			set { AutoCheck = !value; }
		}
	}
}
