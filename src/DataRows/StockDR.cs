using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Stock table.
	/// </summary>
	public partial class StockDR : VeldazoDR
	{
		public const string TableName = "Stock";

		public StockDR(DataRow row) : base(row) { }
		public StockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockDR(DataTable table) : base(table) { }

		/// <summary>A new active item.</summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = ConstructDataSet(TableName);
			dataSet.Tables[TableName].Rows[0]["Active"] = true;
			dataSet.AcceptChanges();
			return dataSet;
		}
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
