using System;
using System.Data;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// DataSet helpers.
	/// </summary>
	public static class HelperDataSet
	{
		/// <summary>
		/// One line per change not yet saved: added and deleted rows, and each changed column of a
		/// modified row with its old and new value. Empty when nothing changed; a blank value (null,
		/// "", 0, false) changed to another blank value is no change.
		/// </summary>
		public static string GetMemberChangedDetails(DataSet dataSet)
		{
			StringBuilder details = new StringBuilder();
			foreach (DataTable table in dataSet.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState == DataRowState.Added)
						details.AppendLine(table.TableName + ": row added");
					else if (row.RowState == DataRowState.Deleted)
						details.AppendLine(table.TableName + ": row deleted");
					else if (row.RowState == DataRowState.Modified)
					{
						foreach (DataColumn column in table.Columns)
						{
							object before = row[column, DataRowVersion.Original];
							object after = row[column, DataRowVersion.Current];
							if (!Equals(before, after) && !(IsBlank(before) && IsBlank(after)))
								details.AppendLine(table.TableName + "." + column.ColumnName + ": " + before + " -> " + after);
						}
					}
				}
			}
			return details.ToString().TrimEnd();
		}

		private static bool IsBlank(object value)
		{
			return value == DBNull.Value || value == null || (value is string && ((string)value).Length == 0)
				|| (value is int && (int)value == 0) || (value is bool && !(bool)value);
		}
	}
}
