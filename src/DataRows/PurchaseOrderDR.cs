using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PurchaseOrder table.
	/// </summary>
	public partial class PurchaseOrderDR : VeldazoDR
	{
		public const string TableName = "PurchaseOrder";

		public PurchaseOrderDR(DataRow row) : base(row) { }
		public PurchaseOrderDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PurchaseOrderDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
