/*
 * Builds each file's whole text in memory and writes it in one call: WriteTableToCSVTextFile
 * renders a DataTable through Quote and passes the text to WriteToTextFile.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// Writes text, tables and bytes to files.
	/// </summary>
	public static class HelperIO
	{
		public static void WriteToTextFile(string path, string text, bool append)
		{
			using (StreamWriter writer = new StreamWriter(path, append))
				writer.Write(text);
		}

		/// <summary>A CSV file: a header line of column names, then a line per row; fields quoted where needed.</summary>
		public static void WriteTableToCSVTextFile(string path, DataTable table, bool append)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < table.Columns.Count; i++)
				text.Append(i > 0 ? "," : "").Append(Quote(table.Columns[i].ColumnName));
			text.Append("\r\n");
			foreach (DataRow row in table.Rows)
			{
				// Deleted rows are skipped because reading their values throws.
				if (row.RowState == DataRowState.Deleted)
					continue;
				for (int i = 0; i < table.Columns.Count; i++)
				{
					object value = row[i];
					// Dates use a fixed year-first pattern; other values use the invariant
					// culture, so DBNull writes as an empty field.
					string field = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, CultureInfo.InvariantCulture);
					text.Append(i > 0 ? "," : "").Append(Quote(field));
				}
				text.Append("\r\n");
			}
			WriteToTextFile(path, text.ToString(), append);
		}

		private static string Quote(string field)
		{
			// A field with a comma, quote or line break is wrapped in quotes with inner quotes
			// doubled: a"b becomes "a""b".
			if (field.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
				return field;
			return "\"" + field.Replace("\"", "\"\"") + "\"";
		}

		public static void WriteBytesToFile(string path, byte[] bytes)
		{
			File.WriteAllBytes(path, bytes);
		}
	}
}
