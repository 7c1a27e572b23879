using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayableAccount table.
	/// </summary>
	public partial class PayableAccountDR : VeldazoDR
	{
		public const string TableName = "PayableAccount";

		public PayableAccountDR(DataRow row) : base(row) { }
		public PayableAccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableAccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
