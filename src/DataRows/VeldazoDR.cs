using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Base of the data rows: wraps one DataRow of a DataSet table; each property of a derived row
	/// reads and writes the column of the same name.
	/// </summary>
	public class VeldazoDR
	{
		public DataRow Row;

		public VeldazoDR(DataRow row)
		{
			Row = row;
		}

		/// <summary>Row 0 of the table of that name (or of the first table, for a DataSet read by SQL).</summary>
		public VeldazoDR(DataSet dataSet, string tableName) : this((dataSet.Tables.Contains(tableName) ? dataSet.Tables[tableName] : dataSet.Tables[0]).Rows[0])
		{
		}

		public VeldazoDR(DataTable table) : this(table.Rows[0])
		{
		}

		public int Oid
		{
			get { return GetInt("Oid"); }
			set { SetValue("Oid", value); }
		}

		protected object GetValue(string column)
		{
			return Row.Table.Columns.Contains(column) ? Row[column] : null;
		}

		protected int GetInt(string column) { return HelperObject.ObjectToInt(GetValue(column)); }
		protected decimal GetDecimal(string column) { return HelperObject.ObjectToDecimal(GetValue(column)); }
		protected string GetString(string column) { return HelperObject.ObjectToString(GetValue(column)); }
		protected bool GetBool(string column) { return HelperObject.ObjectToBool(GetValue(column)); }
		protected DateTime GetDateTime(string column) { return HelperObject.ObjectToDateTime(GetValue(column)); }

		/// <summary>Writes the column; null, and DateTime.MinValue for a date, write DBNull.</summary>
		protected void SetValue(string column, object value)
		{
			if (value == null || (value is DateTime && (DateTime)value == DateTime.MinValue))
				value = DBNull.Value;
			else if (value is Enum)
				value = Convert.ToInt32(value);
			if (!Row.Table.Columns.Contains(column))
				Row.Table.Columns.Add(column, value == DBNull.Value ? typeof(object) : value.GetType());
			if (!Equals(Row[column], value))
				Row[column] = value;
		}

		private static readonly Dictionary<string, DataTable> columnDefinitions = new Dictionary<string, DataTable>();

		/// <summary>An empty table with the columns of that database table.</summary>
		public static DataTable GetColumnDefinitions(string tableName)
		{
			DataTable definitions;
			if (!columnDefinitions.TryGetValue(tableName, out definitions))
			{
				definitions = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT * FROM [" + tableName + "] WHERE 1 = 0");
				definitions.TableName = tableName;
				columnDefinitions[tableName] = definitions;
			}
			return definitions;
		}

		/// <summary>
		/// A DataSet holding one table of that name with one new row: Oid -1, the columns' zero
		/// values for the not-null kinds (Active true, as the tables default it), changes accepted so that only the user's edits count.
		/// </summary>
		public static DataSet ConstructDataSet(string tableName)
		{
			DataSet dataSet = new DataSet();
			DataTable table = GetColumnDefinitions(tableName).Clone();
			dataSet.Tables.Add(table);
			DataRow row = table.NewRow();
			foreach (DataColumn column in table.Columns)
			{
				if (column.DataType == typeof(bool))
					row[column] = column.ColumnName == "Active";
				else if (column.DataType == typeof(int) || column.DataType == typeof(decimal))
					row[column] = Convert.ChangeType(0, column.DataType);
			}
			row["Oid"] = -1;
			table.Rows.Add(row);
			dataSet.AcceptChanges();
			return dataSet;
		}

		public static void AddColumnsToTable(DataTable table, DataTable definitions)
		{
			foreach (DataColumn column in definitions.Columns)
				AddColumnToTable(table, column.ColumnName, column.DataType);
		}

		public static void AddColumnToTable(DataTable table, string columnName, Type type)
		{
			if (!table.Columns.Contains(columnName))
				table.Columns.Add(columnName, type);
		}

		/// <summary>Copies each column the two rows share.</summary>
		public static void CopyFromOneRowToAnotherRow(DataRow from, DataRow to)
		{
			foreach (DataColumn column in from.Table.Columns)
			{
				if (to.Table.Columns.Contains(column.ColumnName) && !to.Table.Columns[column.ColumnName].ReadOnly)
					to[column.ColumnName] = from[column];
			}
		}

		/// <summary>A one-row copy of the row, to edit apart from its table.</summary>
		public static DataTable CreateTableAndCloneRow(DataRow row)
		{
			DataTable table = row.Table.Clone();
			table.ImportRow(row);
			return table;
		}

		public static void CopyFromBindingSourceToRow(BindingSource bindingSource, DataRow row)
		{
			bindingSource.EndEdit();
			CopyFromOneRowToAnotherRow(((DataRowView)bindingSource.Current).Row, row);
		}
	}
}
