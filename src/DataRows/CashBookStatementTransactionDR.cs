using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CashBookStatementTransaction table.
	/// </summary>
	public partial class CashBookStatementTransactionDR : VeldazoDR
	{
		public const string TableName = "CashBookStatementTransaction";

		public CashBookStatementTransactionDR(DataRow row) : base(row) { }
		public CashBookStatementTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CashBookStatementTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
