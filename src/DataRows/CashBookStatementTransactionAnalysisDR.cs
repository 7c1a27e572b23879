using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CashBookStatementTransactionAnalysis table.
	/// </summary>
	public partial class CashBookStatementTransactionAnalysisDR : VeldazoDR
	{
		public const string TableName = "CashBookStatementTransactionAnalysis";

		public CashBookStatementTransactionAnalysisDR(DataRow row) : base(row) { }
		public CashBookStatementTransactionAnalysisDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CashBookStatementTransactionAnalysisDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
