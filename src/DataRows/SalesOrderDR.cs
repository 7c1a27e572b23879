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

		/// <summary>A new order with empty SalesOrderLine (display columns too) and PackingSlip tables, as the order browse makes one.</summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = ConstructDataSet(TableName);
			SalesOrderLineDR.AddNonDBColumnsToTable(dataSet.Tables.Add(SalesOrderLineDR.TableName));
			dataSet.Tables.Add(PackingSlipDR.DBColumnDefinitions.Clone());
			return dataSet;
		}
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
