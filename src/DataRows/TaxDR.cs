using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Tax table.
	/// </summary>
	public partial class TaxDR : VeldazoDR
	{
		public const string TableName = "Tax";

		public TaxDR(DataRow row) : base(row) { }
		public TaxDR(DataSet dataSet) : base(dataSet, TableName) { }
		public TaxDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
