using System;

namespace Veldazo
{
	/// <summary>
	/// Date helpers: SQL date literals and month ends.
	/// </summary>
	public static class HelperDate
	{
		/// <summary>A quoted date literal for SQL, e.g. '2024-03-31 00:00:00'.</summary>
		public static string SqlSafe(DateTime date)
		{
			return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
		}

		public static string FormatSQLDate(DateTime date)
		{
			return SqlSafe(date);
		}

		public static DateTime GetMonthBeginDate(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}

		/// <summary>The month end that many months before the date's month end.</summary>
		public static DateTime GetPriorDate(DateTime date, enumFrequency frequency)
		{
			int months = frequency == enumFrequency.SixMonths ? 6 : frequency == enumFrequency.Year ? 12 : 1;
			return GetMonthEndDate(GetMonthBeginDate(date).AddMonths(-months));
		}

		public static DateTime GetMonthEndDate(DateTime date)
		{
			return GetMonthBeginDate(date).AddMonths(1).AddDays(-1);
		}
	}
}
