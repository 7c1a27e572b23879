namespace Veldazo
{
	/// <summary>
	/// Base of the forms that edit one record or run one task: Accept saves and closes, Cancel closes.
	/// </summary>
	public class BaseEditForm : BaseForm
	{
	}
}
