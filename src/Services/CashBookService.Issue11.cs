using System;
using System.Data;

namespace Veldazo
{
	public partial class CashBookService
	{
		/// <summary>The statement transaction and its analysis lines (with each line's account description).</summary>
		public DataSet GetCashBookStatementTransactionDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, CashBookStatementTransactionDR.TableName, "SELECT * FROM CashBookStatementTransaction WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables[0].Rows.Count == 0)
				throw new Exception("Cash book statement transaction " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, CashBookStatementTransactionAnalysisDR.TableName, "SELECT CBA.*, COALESCE(A.Code + ' ' + A.Description, G.Code + ' ' + G.Description) AS AccountDescription "
				+ "FROM CashBookStatementTransactionAnalysis CBA LEFT OUTER JOIN Account A ON A.Oid = CBA.Account LEFT OUTER JOIN GeneralLedgerAccount G ON G.Oid = CBA.GeneralLedgerAccount "
				+ "WHERE CBA.CashBookStatementTransaction = @Oid ORDER BY CBA.Oid", "@Oid", oid);
			foreach (DataColumn column in dataSet.Tables[1].Columns)
				column.ReadOnly = false;
			return dataSet;
		}
	}
}
