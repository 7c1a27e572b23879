using System;

namespace Veldazo
{
	/// <summary>
	/// Converts column values, where DBNull and null read as zero, "", false or DateTime.MinValue.
	/// </summary>
	public static class HelperObject
	{
		private static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0);
		}

		public static int ObjectToInt(object value)
		{
			return IsEmpty(value) ? 0 : Convert.ToInt32(value is Enum ? (object)(int)value : value);
		}

		/// <summary>Text that is no number reads as zero.</summary>
		public static decimal ObjectToDecimal(object value)
		{
			decimal number;
			if (value is string)
				return decimal.TryParse((string)value, out number) ? number : 0m;
			return IsEmpty(value) ? 0m : Convert.ToDecimal(value);
		}

		public static string ObjectToString(object value)
		{
			return value == null || value == DBNull.Value ? "" : value.ToString();
		}

		public static bool ObjectToBool(object value)
		{
			if (IsEmpty(value))
				return false;
			if (value is string)
			{
				string text = ((string)value).Trim().ToUpper();
				return text == "TRUE" || text == "Y" || text == "YES" || text == "1";
			}
			return Convert.ToBoolean(value);
		}

		/// <summary>Text in the program's dd/mm/yyyy form is read as such whatever the machine's culture; text that is no date gives MinValue.</summary>
		public static DateTime ObjectToDateTime(object value)
		{
			DateTime date;
			if (value is string)
				return DateTime.TryParseExact(((string)value).Trim(), new[] { "d/M/yyyy", "d/M/yy", "d/M/yyyy H:mm", "d/M/yyyy H:mm:ss" },
					System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) || DateTime.TryParse((string)value, out date) ? date : DateTime.MinValue;
			return IsEmpty(value) ? DateTime.MinValue : Convert.ToDateTime(value);
		}
	}
}
