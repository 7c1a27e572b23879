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

		/// <summary>A table of the enum's values (ValueMember) and their names in words (DisplayMember), for a grid's combo column.</summary>
		public static DataTable MakeDataTableFromEnum(Type enumType)
		{
			DataTable table = new DataTable(enumType.Name);
			table.Columns.Add("ValueMember", typeof(int));
			table.Columns.Add("DisplayMember", typeof(string));
			foreach (object value in Enum.GetValues(enumType))
				table.Rows.Add(Convert.ToInt32(value), value.ToString().ExplodePascalCaseString());
			return table;
		}

		private static bool IsBlank(object value)
		{
			return value == DBNull.Value || value == null || (value is string && ((string)value).Length == 0)
				|| (value is int && (int)value == 0) || (value is bool && !(bool)value);
		}
	}
}
