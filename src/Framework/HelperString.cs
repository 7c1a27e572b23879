using System;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// String helpers: SQL quoting, space- or comma-separated fields, and list building.
	/// </summary>
	public static class HelperString
	{
		/// <summary>Doubles single quotes so the text can sit inside a SQL string literal.</summary>
		public static string SqlSafe(string text)
		{
			return text == null ? "" : text.Replace("'", "''");
		}

		/// <summary>The number of fields, ignoring empty ones between repeated separators.</summary>
		public static int FieldCount(string text, char separator)
		{
			return Fields(text, separator).Length;
		}

		/// <summary>The field at that zero-based index, or "" past the end.</summary>
		public static string Field(string text, int index, char separator)
		{
			string[] fields = Fields(text, separator);
			return index >= 0 && index < fields.Length ? fields[index] : "";
		}

		private static string[] Fields(string text, char separator)
		{
			return (text ?? "").Trim().Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static string AddWithComma(string text, string addition)
		{
			return Join(text, ", ", addition);
		}

		public static string AddWithAnd(string text, string addition)
		{
			return Join(text, " AND ", addition);
		}

		public static string AddWithSpace(string text, string addition)
		{
			return Join(text, " ", addition);
		}

		public static string AddLine(string text, string addition)
		{
			return Join(text, "\r\n", addition);
		}

		private static string Join(string text, string separator, string addition)
		{
			if (string.IsNullOrEmpty(addition))
				return text ?? "";
			return string.IsNullOrEmpty(text) ? addition : text + separator + addition;
		}

		public static bool IsNumeric(string text)
		{
			decimal value;
			return decimal.TryParse(text, out value);
		}

		/// <summary>"High_FrequencyCharger" becomes "High Frequency Charger".</summary>
		public static string ExplodePascalCaseString(this string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '_')
				{
					result.Append(' ');
					continue;
				}
				if (i > 0 && char.IsUpper(c) && char.IsLower(text[i - 1]))
					result.Append(' ');
				result.Append(c);
			}
			return result.ToString().Replace("  ", " ");
		}
	}
}
