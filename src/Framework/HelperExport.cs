using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Writes tables to CSV files.
	/// </summary>
	public static class HelperExport
	{
		/// <summary>Writes the table, a header line of column names first, over any file at that path.</summary>
		public static void SaveTableToCSV(string path, DataTable table)
		{
			HelperIO.WriteTableToCSVTextFile(path, table, false);
		}
	}
}
