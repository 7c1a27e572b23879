namespace Veldazo
{
	public partial class StockService
	{
		/// <summary>The cost the margin is worked on: the branch's average cost when it has one, else the stock's cost price.</summary>
		public decimal StockGetCostPriceMarginReport(int stockOid, int branchOid)
		{
			object cost = dataAccess.ExecuteScalar("SELECT AverageCost FROM StockBranch WHERE Stock = @Stock AND Branch = @Branch AND AverageCost <> 0", "@Stock", stockOid, "@Branch", branchOid);
			if (cost == null || cost is System.DBNull)
				cost = dataAccess.ExecuteScalar("SELECT CostPrice FROM Stock WHERE Oid = @Oid", "@Oid", stockOid);
			return HelperObject.ObjectToDecimal(cost);
		}
	}
}
