using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the SalesOrderLine table.
	/// </summary>
	public partial class SalesOrderLineDR : VeldazoDR
	{
		public const string TableName = "SalesOrderLine";

		public SalesOrderLineDR(DataRow row) : base(row) { }
		public SalesOrderLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesOrderLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
