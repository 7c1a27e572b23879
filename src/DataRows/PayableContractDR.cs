using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PayableContract table.
	/// </summary>
	public partial class PayableContractDR : VeldazoDR
	{
		public const string TableName = "PayableContract";

		public PayableContractDR(DataRow row) : base(row) { }
		public PayableContractDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableContractDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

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
