using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the DiscountGroup table.
	/// </summary>
	public partial class DiscountGroupDR : VeldazoDR
	{
		public const string TableName = "DiscountGroup";

		public DiscountGroupDR(DataRow row) : base(row) { }
		public DiscountGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public DiscountGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
