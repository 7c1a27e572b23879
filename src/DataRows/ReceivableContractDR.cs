using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableContract table.
	/// </summary>
	public partial class ReceivableContractDR : VeldazoDR
	{
		public const string TableName = "ReceivableContract";

		public ReceivableContractDR(DataRow row) : base(row) { }
		public ReceivableContractDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableContractDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
