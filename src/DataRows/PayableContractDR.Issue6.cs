using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableContractDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		public decimal MinimumOrderQuantity { get { return GetDecimal("MinimumOrderQuantity"); } set { SetValue("MinimumOrderQuantity", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }

		/// <summary>
		/// The contract with the lowest discounted price among the valid contracts of the stock whose branch
		/// (when one is given) and minimum quantity fit, preferring the given contract reference; or null.
		/// </summary>
		public static PayableContractDR GetPayableContractBestStandardOrSpecificForStock(DataSet validContractsDS, StockDR stockDR, int branchOid, decimal quantity, string supplierContractRef, DatabaseManagerDR databaseManagerDR)
		{
			PayableContractDR best = null;
			foreach (DataRow row in validContractsDS.Tables[0].Rows)
			{
				PayableContractDR contractDR = new PayableContractDR(row);
				int contractBranch = HelperObject.ObjectToInt(row["Branch"]);
				if ((branchOid != 0 && contractBranch != 0 && contractBranch != branchOid) || contractDR.MinimumOrderQuantity > quantity)
					continue;
				if (!string.IsNullOrEmpty(supplierContractRef) && contractDR.SupplierContractRef == supplierContractRef)
					return contractDR;
				if (best == null || contractDR.Price * (100 - contractDR.DiscountPercent) < best.Price * (100 - best.DiscountPercent))
					best = contractDR;
			}
			return best;
		}
	}
}
