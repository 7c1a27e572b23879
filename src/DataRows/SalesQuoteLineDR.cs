using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the SalesQuoteLine table.
	/// </summary>
	public partial class SalesQuoteLineDR : VeldazoDR
	{
		public const string TableName = "SalesQuoteLine";

		public SalesQuoteLineDR(DataRow row) : base(row) { }
		public SalesQuoteLineDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesQuoteLineDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
