using System;
using System.Data;

namespace Veldazo
{
	public partial class StockService
	{
		/// <summary>The stock item's row for the branch, null when it has none.</summary>
		public StockBranchDR GetStockBranchDRFromStockAndBranch(int stockOid, int branchOid)
		{
			DataTable table = dataAccess.GetDataTable("SELECT * FROM StockBranch WHERE Stock = @Stock AND Branch = @Branch", "@Stock", stockOid, "@Branch", branchOid);
			table.TableName = StockBranchDR.TableName;
			return table.Rows.Count == 0 ? null : new StockBranchDR(table);
		}
	}
}
