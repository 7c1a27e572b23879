using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PackingSlip table.
	/// </summary>
	public partial class PackingSlipDR : VeldazoDR
	{
		public const string TableName = "PackingSlip";

		public PackingSlipDR(DataRow row) : base(row) { }
		public PackingSlipDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PackingSlipDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
