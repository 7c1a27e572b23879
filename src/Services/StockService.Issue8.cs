using System;
using System.Data;

namespace Veldazo
{
	public partial class StockService
	{
		/// <summary>The stock branch row, with Last3MonthSales: the quantity sold in the last three month ends' StockBranchMonth rows.</summary>
		public DataSet GetStockBranchDataSet(int stockBranchOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "StockBranch", "SELECT StockBranch.*, (SELECT ISNULL(SUM(M.SalesQuantity), 0) FROM StockBranchMonth M"
				+ " WHERE M.StockBranch = StockBranch.Oid AND M.GLMonthEndDate > @From AND M.GLMonthEndDate <= @To) AS Last3MonthSales FROM StockBranch WHERE Oid = @Oid",
				"@Oid", stockBranchOid, "@From", HelperDate.GetMonthEndDate(DateTime.Today.AddMonths(-3)), "@To", HelperDate.GetMonthEndDate(DateTime.Today));
			if (dataSet.Tables["StockBranch"].Rows.Count == 0)
				throw new Exception("Stock branch " + stockBranchOid + " does not exist");
			return dataSet;
		}

		/// <summary>The price of the stock's latest purchase order line, or null when it was never bought.</summary>
		public object GetLastPurchasePrice(int stockOid)
		{
			return dataAccess.ExecuteScalar("SELECT TOP 1 L.Price FROM PurchaseOrderLine L INNER JOIN PurchaseOrder P ON P.Oid = L.PurchaseOrder"
				+ " WHERE L.Stock = @Stock AND L.Quantity > 0 ORDER BY P.OrderDate DESC, L.Oid DESC", "@Stock", stockOid);
		}
	}
}
