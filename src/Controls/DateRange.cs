using System;

namespace Veldazo
{
	/// <summary>
	/// A span of dates from a DateRangeEdit. An open start is DateTime.MinValue and an open end
	/// DateTime.MaxValue; a set end is the last moment of its day, so "&lt;= ActualEndDate" takes
	/// the whole day.
	/// </summary>
	public class DateRange
	{
		public DateTime ActualBeginDate { get; private set; }
		public DateTime ActualEndDate { get; private set; }

		public DateRange(DateTime actualBeginDate, DateTime actualEndDate)
		{
			ActualBeginDate = actualBeginDate;
			ActualEndDate = actualEndDate;
		}
	}
}
