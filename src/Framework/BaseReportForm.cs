namespace Veldazo
{
	/// <summary>
	/// Base of the forms that gather a report's filters: Accept runs the report, Cancel closes.
	/// </summary>
	public class BaseReportForm : BaseForm
	{
		public BaseReportForm()
		{
			button_Accept.Text = "Preview (F10)";
		}
	}
}
