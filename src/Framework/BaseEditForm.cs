namespace Veldazo
{
	/// <summary>
	/// Base of the forms that edit one record or run one task: Accept saves and closes, Cancel closes.
	/// </summary>
	public class BaseEditForm : BaseForm
	{
		/// <summary>Set by a caller that fills the form's fields itself after GetDefaults.</summary>
		public bool DefaultsArePermittedOnForm;

		/// <summary>Fills the form's fields with their defaults; a form with defaults overrides it.</summary>
		public virtual void GetDefaults()
		{
		}
	}
}
