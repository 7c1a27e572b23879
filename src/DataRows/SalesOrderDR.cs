using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the SalesOrder table.
	/// </summary>
	public partial class SalesOrderDR : VeldazoDR
	{
		public const string TableName = "SalesOrder";

		public SalesOrderDR(DataRow row) : base(row) { }
		public SalesOrderDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesOrderDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { DataSet dataSet = ConstructDataSet(TableName); dataSet.Tables.Add(GetColumnDefinitions("SalesOrderLine").Clone()); return dataSet; }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
