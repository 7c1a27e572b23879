/*
 * Turns a CSV file into a DataTable of text columns: ReadRecord parses one record at a time, and
 * LoadTableFromCSV uses the first record as trimmed column names and each later one as a row.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// Reads CSV files: the first line names the columns; every value is read as text.
	/// </summary>
	public static class HelperImport
	{
		public static DataTable LoadTableFromCSV(string path, string tableName)
		{
			DataTable table = new DataTable(tableName);
			using (StreamReader reader = new StreamReader(path))
			{
				List<string> header = ReadRecord(reader);
				// An empty file gives a table with no columns.
				if (header == null)
					return table;
				foreach (string name in header)
					table.Columns.Add(name.Trim());
				List<string> record;
				while ((record = ReadRecord(reader)) != null)
				{
					// A blank line parses as one empty field and is skipped.
					if (record.Count == 1 && record[0].Trim().Length == 0)
						continue;
					DataRow row = table.NewRow();
					// Fields beyond the header's count are dropped; columns a short record lacks
					// stay DBNull.
					for (int i = 0; i < record.Count && i < table.Columns.Count; i++)
						row[i] = record[i].Trim();
					table.Rows.Add(row);
				}
			}
			return table;
		}

		/// <summary>One record: fields split on commas, quoted fields may hold commas, quotes ("") and line breaks.</summary>
		private static List<string> ReadRecord(TextReader reader)
		{
			string line = reader.ReadLine();
			if (line == null)
				return null;
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			while (true)
			{
				for (int i = 0; i < line.Length; i++)
				{
					char c = line[i];
					if (quoted)
					{
						// A doubled quote inside quotes yields one quote; i++ skips the second.
						if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else if (c == '"')
							quoted = false;
						else
							field.Append(c);
					}
					else if (c == '"')
						quoted = true;
					else if (c == ',')
					{
						fields.Add(field.ToString());
						field.Length = 0;
					}
					else
						field.Append(c);
				}
				// While a quote is open, the next line is joined on with CRLF; at end of file the
				// partial field is kept.
				if (!quoted || (line = reader.ReadLine()) == null)
					break;
				field.Append("\r\n");
			}
			fields.Add(field.ToString());
			return fields;
		}
	}
}
