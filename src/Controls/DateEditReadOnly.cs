namespace Veldazo
{
	/// <summary>
	/// A date box that only shows its date.
	/// </summary>
	public class DateEditReadOnly : DateEdit
	{
		public DateEditReadOnly()
		{
			ReadOnly = true;
			TabStop = false;
		}
	}
}
