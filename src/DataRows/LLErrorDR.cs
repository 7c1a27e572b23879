using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The heading of an error list (table LLError, one row) whose lines are the LLErrorLine rows;
	/// not a database table. LLErrorDisplayDialog shows it.
	/// </summary>
	public partial class LLErrorDR : VeldazoDR
	{
		public LLErrorDR(DataRow row) : base(row) { }

		public static DataTable DBColumnDefinitions
		{
			get
			{
				DataTable table = new DataTable("LLError");
				table.Columns.Add("Oid", typeof(int));
				table.Columns.Add("Date", typeof(DateTime));
				table.Columns.Add("Description", typeof(string));
				return table;
			}
		}

		/// <summary>An error list with its heading row (dated now) and no lines.</summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable heading = DBColumnDefinitions;
			heading.Rows.Add(1, DateTime.Now, "");
			dataSet.Tables.Add(heading);
			dataSet.Tables.Add(LLErrorLineDR.DBColumnDefinitions);
			return dataSet;
		}

		public static void AddErrorLine(DataSet dataSet, string message)
		{
			DataTable lines = dataSet.Tables["LLErrorLine"];
			lines.Rows.Add(lines.Rows.Count + 1, 1, message);
		}

		public static bool DataSetContainsErrors(DataSet dataSet)
		{
			return dataSet.Tables["LLErrorLine"].Rows.Count > 0;
		}

		public DateTime Date { get { return GetDateTime("Date"); } set { SetValue("Date", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
