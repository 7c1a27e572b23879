// Stand-in for SQL Server (part of stubs/SqlServer): the T-SQL functions SQLite lacks, registered
// with Mono.Data.Sqlite as one function TSQL('NAME', args...), and the stored date format.
using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServer
{
	[SqliteFunction(Name = "TSQL", Arguments = -1, FuncType = FunctionType.Scalar)]
	public class TSqlFunction : SqliteFunction
	{
		/// <summary>DATETIME values are stored as text in this format, so text comparison orders them.</summary>
		public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
		private static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
			"yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyy/MM/dd", "dd/MM/yyyy", "dd-MMM-yy", "dd-MMM-yyyy", "dd MMM yyyy" };
		private static readonly Dictionary<long, string> Styles = new Dictionary<long, string> {
			{ 1, "MM/dd/yy" }, { 101, "MM/dd/yyyy" }, { 3, "dd/MM/yy" }, { 103, "dd/MM/yyyy" }, { 4, "dd.MM.yy" }, { 104, "dd.MM.yyyy" },
			{ 5, "dd-MM-yy" }, { 105, "dd-MM-yyyy" }, { 6, "dd MMM yy" }, { 106, "dd MMM yyyy" }, { 7, "MMM dd, yy" }, { 107, "MMM dd, yyyy" },
			{ 8, "HH:mm:ss" }, { 108, "HH:mm:ss" }, { 10, "MM-dd-yy" }, { 110, "MM-dd-yyyy" }, { 11, "yy/MM/dd" }, { 111, "yyyy/MM/dd" },
			{ 12, "yyMMdd" }, { 112, "yyyyMMdd" }, { 20, DateFormat }, { 120, DateFormat }, { 21, "yyyy-MM-dd HH:mm:ss.fff" },
			{ 121, "yyyy-MM-dd HH:mm:ss.fff" }, { 23, "yyyy-MM-dd" }, { 126, "yyyy-MM-ddTHH:mm:ss.fff" } };

		internal static bool IsStoredDate(string text)
		{
			DateTime date;
			return DateTime.TryParseExact(text, DateFormat, Invariant, DateTimeStyles.None, out date);
		}

		/// <summary>A date from stored text, another date format, a style of CONVERT, or a number of days after 1900-01-01.</summary>
		internal static bool TryDate(object value, out DateTime date, object style = null)
		{
			date = DateTime.MinValue;
			if (value is DateTime)
				date = (DateTime)value;
			else if (value is long || value is double)
				date = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(value));
			else if (!(value is string))
				return false;
			else if (!(style is long && Styles.ContainsKey((long)style) && DateTime.TryParseExact((string)value, Styles[(long)style], Invariant, DateTimeStyles.None, out date))
				&& !DateTime.TryParseExact(((string)value).Trim(), DateFormats, Invariant, DateTimeStyles.None, out date))
				return DateTime.TryParse((string)value, Invariant, DateTimeStyles.None, out date);
			return true;
		}

		public override object Invoke(object[] args)
		{
			string name = (string)args[0];
			DateTime date, other;
			if (name == "NEWID")
				return Guid.NewGuid().ToString().ToUpperInvariant();
			for (int i = 1; i < (name == "VARCHAR" || name == "DATE" || name == "DATETIME" ? 2 : args.Length); i++)
				if (args[i] is DBNull)
					return DBNull.Value;
			switch (name)
			{
				case "DATEADD":
					if (!TryDate(args[3], out date))
						return DBNull.Value;
					int n = (int)Convert.ToDouble(args[2]);
					// Units not listed, such as millisecond, add days here, where SQL Server adds
					// that unit.
					switch (Unit(args[1]))
					{
						case "year": date = date.AddYears(n); break;
						case "quarter": date = date.AddMonths(3 * n); break;
						case "month": date = date.AddMonths(n); break;
						case "week": date = date.AddDays(7 * n); break;
						case "hour": date = date.AddHours(n); break;
						case "minute": date = date.AddMinutes(n); break;
						case "second": date = date.AddSeconds(n); break;
						default: date = date.AddDays(n); break;
					}
					// The result is text to the second, dropping the milliseconds SQL Server's
					// DATETIME keeps.
					return date.ToString(DateFormat, Invariant);
				case "DATEDIFF":
					if (!TryDate(args[2], out date) || !TryDate(args[3], out other))
						return DBNull.Value;
					switch (Unit(args[1]))
					{
						case "year": return (long)(other.Year - date.Year);
						case "quarter": return (long)(other.Year * 4 + (other.Month - 1) / 3 - date.Year * 4 - (date.Month - 1) / 3);
						case "month": return (long)(other.Year * 12 + other.Month - date.Year * 12 - date.Month);
						case "week": return (long)(other.Date.AddDays(-(int)other.DayOfWeek) - date.Date.AddDays(-(int)date.DayOfWeek)).Days / 7;
						case "hour": return other.Ticks / TimeSpan.TicksPerHour - date.Ticks / TimeSpan.TicksPerHour;
						case "minute": return other.Ticks / TimeSpan.TicksPerMinute - date.Ticks / TimeSpan.TicksPerMinute;
						case "second": return other.Ticks / TimeSpan.TicksPerSecond - date.Ticks / TimeSpan.TicksPerSecond;
						default: return other.Ticks / TimeSpan.TicksPerDay - date.Ticks / TimeSpan.TicksPerDay;
					}
				case "DATEPART":
				case "DATENAME":
					if (!TryDate(args[2], out date))
						return DBNull.Value;
					string unit = Unit(args[1]);
					// Names are always English, where SQL Server uses the session language.
					if (name == "DATENAME" && (unit == "month" || unit == "weekday"))
						return date.ToString(unit == "month" ? "MMMM" : "dddd", Invariant);
					long part;
					switch (unit)
					{
						case "year": part = date.Year; break;
						case "quarter": part = (date.Month - 1) / 3 + 1; break;
						case "month": part = date.Month; break;
						case "dayofyear": part = date.DayOfYear; break;
						// week and weekday always start on Sunday, as under DATEFIRST 7; SQL
						// Server follows the session's SET DATEFIRST.
						case "week": part = (date.DayOfYear - 1 + (int)new DateTime(date.Year, 1, 1).DayOfWeek) / 7 + 1; break;
						case "weekday": part = (int)date.DayOfWeek + 1; break;
						case "hour": part = date.Hour; break;
						case "minute": part = date.Minute; break;
						case "second": part = date.Second; break;
						default: part = date.Day; break;
					}
					return name == "DATENAME" ? (object)part.ToString(Invariant) : part;
				case "DATE":
				case "DATETIME":
					if (!TryDate(args[1], out date, args[2]))
						return DBNull.Value;
					return (name == "DATE" ? date.Date : date).ToString(DateFormat, Invariant);
				case "VARCHAR":
					string text = args[1] is double ? Convert.ToDecimal(args[1]).ToString(Invariant) : Convert.ToString(args[1], Invariant);
					// A style not in Styles, such as the default 0, leaves dates in the stored
					// format, where SQL Server gives the 'mon dd yyyy hh:miAM' form.
					if (args[2] is long && Styles.ContainsKey((long)args[2]) && TryDate(args[1], out date))
						text = date.ToString(Styles[(long)args[2]], Invariant);
					return args[3] is long && text.Length > (long)args[3] ? text.Substring(0, (int)(long)args[3]) : text;
				case "FORMAT":
					// Any culture argument is ignored and the invariant culture is used; SQL
					// Server's FORMAT uses the session language unless a culture is given.
					if (args[1] is string && TryDate(args[1], out date))
						return date.ToString((string)args[2], Invariant);
					return args[1] is long ? ((long)args[1]).ToString((string)args[2], Invariant) : Convert.ToDecimal(args[1], Invariant).ToString((string)args[2], Invariant);
				case "RIGHT":
					string whole = Convert.ToString(args[1], Invariant);
					int length = Math.Max(0, Math.Min(whole.Length, (int)Convert.ToInt64(args[2])));
					return whole.Substring(whole.Length - length);
				case "CHARINDEX":
					int start = Math.Max(1, (int)Convert.ToInt64(args[3]));
					string target = Convert.ToString(args[2], Invariant);
					return start > target.Length ? 0L : (long)target.IndexOf(Convert.ToString(args[1], Invariant), start - 1, StringComparison.OrdinalIgnoreCase) + 1;
				case "ISNUMERIC":
					decimal number;
					return args[1] is string ? (decimal.TryParse((string)args[1], NumberStyles.Any, Invariant, out number) ? 1L : 0L) : 1L;
			}
			throw new NotSupportedException("T-SQL function " + name);
		}

		private static string Unit(object unit)
		{
			string text = Convert.ToString(unit, Invariant).ToLowerInvariant();
			switch (text)
			{
				case "yy": case "yyyy": return "year";
				case "qq": case "q": return "quarter";
				case "mm": case "m": return "month";
				case "dy": case "y": return "dayofyear";
				case "wk": case "ww": return "week";
				case "dw": case "w": return "weekday";
				case "hh": return "hour";
				case "mi": case "n": return "minute";
				case "ss": case "s": return "second";
				default: return text;
			}
		}
	}
}
