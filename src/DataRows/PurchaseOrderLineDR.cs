using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PurchaseOrderLine table.
	/// </summary>
	public partial class PurchaseOrderLineDR : VeldazoDR
	{
		public const string TableName = "PurchaseOrderLine";

		public PurchaseOrderLineDR(DataRow row) : base(row) { }
		public PurchaseOrderLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PurchaseOrderLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
