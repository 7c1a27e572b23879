using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayStandard table.
	/// </summary>
	public partial class PayStandardDR : VeldazoDR
	{
		public const string TableName = "PayStandard";

		public PayStandardDR(DataRow row) : base(row) { }
		public PayStandardDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayStandardDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
