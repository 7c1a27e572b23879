using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CashBookTillReceipt table.
	/// </summary>
	public partial class CashBookTillReceiptDR : VeldazoDR
	{
		public const string TableName = "CashBookTillReceipt";

		public CashBookTillReceiptDR(DataRow row) : base(row) { }
		public CashBookTillReceiptDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CashBookTillReceiptDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
