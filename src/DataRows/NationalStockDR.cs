using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the NationalStock table.
	/// </summary>
	public partial class NationalStockDR : VeldazoDR
	{
		public const string TableName = "NationalStock";

		public NationalStockDR(DataRow row) : base(row) { }
		public NationalStockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public NationalStockDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
