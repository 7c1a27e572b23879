namespace Veldazo
{
	/// <summary>
	/// Shows a date and time that cannot be typed over; binds through Value (a DateTime, or DBNull).
	/// </summary>
	public class DateTimeReadOnly : DateEdit
	{
		public DateTimeReadOnly()
		{
			ReadOnly = true;
			TabStop = false;
		}

		protected override string DisplayFormat
		{
			get { return "dd-MMM-yyyy HH:mm"; }
		}
	}
}
