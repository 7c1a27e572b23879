using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayableStock table.
	/// </summary>
	public partial class PayableStockDR : VeldazoDR
	{
		public const string TableName = "PayableStock";

		public PayableStockDR(DataRow row) : base(row) { }
		public PayableStockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableStockDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
