using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CollateralType table.
	/// </summary>
	public partial class CollateralTypeDR : VeldazoDR
	{
		public const string TableName = "CollateralType";

		public CollateralTypeDR(DataRow row) : base(row) { }
		public CollateralTypeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CollateralTypeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
