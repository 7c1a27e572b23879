using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Staff table.
	/// </summary>
	public partial class StaffDR : VeldazoDR
	{
		public const string TableName = "Staff";

		public StaffDR(DataRow row) : base(row) { }
		public StaffDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StaffDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
