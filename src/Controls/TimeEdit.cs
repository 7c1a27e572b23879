using System;

namespace Veldazo
{
	/// <summary>
	/// A time-of-day box (13:30, 1330, 1:30 pm); binds through Value, a DateTime that keeps the date
	/// part of the value it was given (1-Jan-1900 when it had none), or DBNull when empty.
	/// </summary>
	public class TimeEdit : DateEdit
	{
		private static readonly string[] timeFormats = { "H:mm", "HHmm", "Hmm", "H", "h:mm tt", "h:mmtt", "h tt", "htt", "H:mm:ss" };

		protected override string[] Formats
		{
			get { return timeFormats; }
		}

		protected override string DisplayFormat
		{
			get { return "HH:mm"; }
		}

		protected override DateTime FromText(DateTime parsed, object held)
		{
			DateTime date = held is DateTime ? ((DateTime)held).Date : new DateTime(1900, 1, 1);
			return date + parsed.TimeOfDay;
		}
	}
}
