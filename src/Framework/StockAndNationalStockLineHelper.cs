using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Works out a new order or quote line for a stock item (or a national price file item, made into a stock
	/// item when it has none): the supplier and cost for the branch, and the customer's price and discount by
	/// contract for the quantity. Set the branch, stock, quantity and account, then the price details.
	/// </summary>
	public class StockAndNationalStockLineHelper
	{
		public DataSet StockDS;
		public StockDR StockDR;
		public NationalStockDR NationalStockDR;
		public ReceivableAccountDR ReceivableAccountDR;
		public decimal Quantity = 1;
		public string NationalStockDescriptionForClientDocuments = "";
		public int PayableAccountOid;
		public string PayableAccountSupplierContractRef = "";
		public decimal PayableAccountCostPriceContractRef;
		public decimal PayableAccountDiscountPercent;
		public decimal PayableAccountCostPriceMarginReport;
		public int PayableAccountRebate;
		/// <summary>The stock's current supplier contracts, and the one with the lowest net price.</summary>
		public DataTable PayableContractDT;
		public PayableContractDR BestPayableContractDR;
		public decimal ReceivableAccountPrice;
		public decimal ReceivableAccountDiscountPercent;
		public decimal ReceivableAccountDiscountedPrice;
		public string ReceivableAccountPriceReference = "";
		private int branchOid;

		private static ServiceFactory Factory
		{
			get { return ClientApplicationManager.Instance.Factory; }
		}

		public int StockOid
		{
			get { return StockDR == null ? 0 : StockDR.Oid; }
		}

		public string UnitDescription
		{
			get { return StockDR == null ? "" : StockDR.UnitDescription; }
		}

		/// <summary>The lowest margin (percent) a line may sell at without a warning; zero for no warning.</summary>
		public decimal LowMarginThreshold
		{
			get { return HelperObject.ObjectToDecimal(Factory.DataAccess.ExecuteScalar("SELECT LowMarginThreshold FROM ReceivableManager")); }
		}

		public void SetBranch(int branchOid)
		{
			this.branchOid = branchOid;
		}

		public void SetStock(DataSet stockDataSet, int payableAccountOid)
		{
			StockDS = stockDataSet;
			StockDR = new StockDR(stockDataSet);
			NationalStockDR = null;
			PayableAccountOid = payableAccountOid;
		}

		/// <summary>Takes the stock item of the national item's code, adding it to Stock from the national item when there is none.</summary>
		public void SetNationalStock(NationalStockDR nationalStockDR, int payableAccountOid)
		{
			DataAccess dataAccess = Factory.DataAccess;
			string code = HelperObject.ObjectToString(nationalStockDR.Row["Code"]);
			int stockOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Stock WHERE Code = @Code", "@Code", code));
			if (stockOid == 0)
			{
				DataRow national = nationalStockDR.Row;
				dataAccess.ExecuteNonQuery("INSERT INTO Stock (Code, Description, DescriptionLineOne, SellingPrice, StandardCostPrice, UnitDescription, IsLinkedToNationalStockFile, PreferredPayableAccount) " +
					"VALUES (@Code, @Description, @Description, @Price, @Cost, @Unit, 1, (SELECT MIN(Oid) FROM PayableAccount WHERE NationalSupplier = @Supplier))",
					"@Supplier", national.Table.Columns.Contains("NationalSupplier") ? national["NationalSupplier"] : DBNull.Value, "@Code", code, "@Description", national["Description"], "@Price", HelperObject.ObjectToDecimal(national["Price"]),
					"@Cost", HelperObject.ObjectToDecimal(national["BuyPrice"]), "@Unit", national.Table.Columns.Contains("UnitDescription") ? national["UnitDescription"] : DBNull.Value);
				stockOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT Oid FROM Stock WHERE Code = @Code", "@Code", code));
			}
			SetStock(Factory.GetStockService().GetStockDataSet(false, stockOid, false, false, false, false, false, false, false, false), payableAccountOid);
			NationalStockDR = nationalStockDR;
			NationalStockDescriptionForClientDocuments = HelperObject.ObjectToString(nationalStockDR.Row["Description"]);
		}

		public void SetReceivableAccount(int receivableAccountOid)
		{
			ReceivableAccountDR = receivableAccountOid == 0 ? null
				: new ReceivableAccountDR(Factory.GetReceivableService().GetReceivableAccountDataSet(false, receivableAccountOid, false, false));
		}

		/// <summary>Sets the quantity and, once a stock item and account are set, the customer's price for it.</summary>
		public void SetQuantity(decimal quantity)
		{
			Quantity = quantity;
			if (StockDR != null && ReceivableAccountDR != null)
				SetReceivablePriceDetails();
		}

		/// <summary>The supplier (the line's, else the stock's preferred one), its price, and the branch cost the margin is worked on.</summary>
		public void SetPayablePriceDetails()
		{
			if (StockDR == null)
				return;
			if (PayableAccountOid == 0)
				PayableAccountOid = StockDR.PreferredPayableAccount;
			PayableAccountCostPriceContractRef = Factory.GetStockService().StockGetCostPrice(StockOid);
			PayableAccountDiscountPercent = 0;
			PayableAccountSupplierContractRef = "";
			PayableAccountCostPriceMarginReport = Factory.GetStockService().StockGetCostPriceMarginReport(StockOid, branchOid);
			DataSet contracts = Factory.GetPayableService().GetDataSetOfValidContractsForStock(StockOid);
			PayableContractDT = contracts.Tables[0];
			bool severalContracts = false;
			BestPayableContractDR = PayableContractDR.GetPayableContractBestStandardForStock(contracts, StockDR, branchOid, ref severalContracts, null);
			if (BestPayableContractDR != null)
			{
				PayableAccountCostPriceContractRef = BestPayableContractDR.Price;
				PayableAccountDiscountPercent = BestPayableContractDR.DiscountPercent;
				PayableAccountSupplierContractRef = BestPayableContractDR.SupplierContractRef;
				PayableAccountRebate = BestPayableContractDR.Rebate;
			}
		}

		/// <summary>The customer's price and discount by contract (or the stock price) for the quantity.</summary>
		public void SetReceivablePriceDetails()
		{
			if (StockDR == null)
				return;
			string description;
			if (ReceivableAccountDR == null)
			{
				ReceivableAccountPrice = StockDR.SellingPrice;
				ReceivableAccountDiscountPercent = 0;
				ReceivableAccountPriceReference = "";
			}
			else
				Factory.GetReceivableService().ReceivableAccountFindDiscountRateAndPrice(ReceivableAccountDR.Oid, DateTime.Today, StockOid, Quantity,
					out ReceivableAccountPrice, out ReceivableAccountDiscountPercent, out ReceivableAccountPriceReference, out description);
			ReceivableAccountDiscountedPrice = Math.Round(HelperMath.GetDiscountedPrice(ReceivableAccountPrice, ReceivableAccountDiscountPercent), 4);
		}
	}
}
