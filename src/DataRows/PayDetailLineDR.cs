using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayDetailLine table.
	/// </summary>
	public partial class PayDetailLineDR : VeldazoDR
	{
		public const string TableName = "PayDetailLine";

		public PayDetailLineDR(DataRow row) : base(row) { }
		public PayDetailLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayDetailLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
