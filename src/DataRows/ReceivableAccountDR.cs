using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableAccount table.
	/// </summary>
	public partial class ReceivableAccountDR : VeldazoDR
	{
		public const string TableName = "ReceivableAccount";

		public ReceivableAccountDR(DataRow row) : base(row) { }
		public ReceivableAccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableAccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
