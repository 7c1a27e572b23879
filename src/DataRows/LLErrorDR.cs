using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A list of errors found while checking an import: the LLError table's one row and its LLErrorLine lines.
	/// </summary>
	public partial class LLErrorDR : VeldazoDR
	{
		public const string TableName = "LLError";

		public LLErrorDR(DataSet dataSet) : base(dataSet, TableName) { }

		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = dataSet.Tables.Add(TableName);
			table.Columns.Add("Oid", typeof(int));
			table.Rows.Add(-1);
			DataTable lines = dataSet.Tables.Add(LLErrorLineDR.TableName);
			lines.Columns.Add("Line", typeof(int));
			lines.Columns.Add("ErrorText", typeof(string));
			return dataSet;
		}

		public static void AddErrorLine(DataSet dataSet, string errorText)
		{
			DataTable lines = dataSet.Tables[LLErrorLineDR.TableName];
			lines.Rows.Add(lines.Rows.Count + 1, errorText);
		}

		public static bool DataSetContainsErrors(DataSet dataSet)
		{
			return dataSet.Tables[LLErrorLineDR.TableName].Rows.Count > 0;
		}
	}
}
