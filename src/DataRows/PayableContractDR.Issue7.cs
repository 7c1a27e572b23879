using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableContractDR
	{
		public int Rebate { get { return GetInt("Rebate"); } }

		/// <summary>
		/// The contract with the lowest discounted price among those for any branch or for the
		/// branch (any branch when 0); null when none. Asks for the list when several qualify.
		/// </summary>
		public static PayableContractDR GetPayableContractBestStandardForStock(DataSet payableContractDS, StockDR stockDR, int branchOid,
			ref bool displayPayableContracts, DatabaseManagerDR databaseManagerDR)
		{
			PayableContractDR best = null;
			int count = 0;
			foreach (DataRow row in payableContractDS.Tables[0].Rows)
			{
				int branch = HelperObject.ObjectToInt(row["Branch"]);
				if (branchOid != 0 && branch != 0 && branch != branchOid)
					continue;
				count++;
				PayableContractDR contract = new PayableContractDR(row);
				if (best == null || NetPrice(contract, stockDR) < NetPrice(best, stockDR))
					best = contract;
			}
			displayPayableContracts = count > 1;
			return best;
		}

		private static decimal NetPrice(PayableContractDR contract, StockDR stockDR)
		{
			decimal price = contract.GetDecimal("Price") != 0 ? contract.GetDecimal("Price") : stockDR.SellingPrice;
			return HelperMath.GetDiscountedPrice(price, contract.GetDecimal("DiscountPercent"));
		}
	}
}
