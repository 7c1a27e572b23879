using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableManager table.
	/// </summary>
	public partial class ReceivableManagerDR : VeldazoDR
	{
		public const string TableName = "ReceivableManager";

		public ReceivableManagerDR(DataRow row) : base(row) { }
		public ReceivableManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
