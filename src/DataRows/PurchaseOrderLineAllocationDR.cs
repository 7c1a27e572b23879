using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PurchaseOrderLineAllocation table.
	/// </summary>
	public partial class PurchaseOrderLineAllocationDR : VeldazoDR
	{
		public const string TableName = "PurchaseOrderLineAllocation";

		public PurchaseOrderLineAllocationDR(DataRow row) : base(row) { }
		public PurchaseOrderLineAllocationDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PurchaseOrderLineAllocationDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
