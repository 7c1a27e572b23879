// Placeholder for issue 5's StockAndNationalStockLineHelper: the stock line pricing that sales orders use.
using System.Data;

namespace Veldazo
{
	public class StockAndNationalStockLineHelper
	{
		public DataSet StockDS;
		public StockDR StockDR;
		public NationalStockDR NationalStockDR;
		public ReceivableAccountDR ReceivableAccountDR;
		public decimal ReceivableAccountPrice;
		public decimal ReceivableAccountDiscountPercent;
		public string ReceivableAccountPriceReference = string.Empty;
		public decimal ReceivableAccountDiscountedPrice;
		public string PayableAccountSupplierContractRef = string.Empty;
		public decimal PayableAccountDiscountPercent;
		public decimal PayableAccountCostPriceContractRef;
		public int PayableAccountOid;
		public decimal PayableAccountCostPriceMarginReport;
		public decimal LowMarginThreshold;
		public string NationalStockDescriptionForClientDocuments = string.Empty;
		private int branchOid;
		private decimal quantity = 1;

		public int StockOid { get { return StockDR == null ? 0 : StockDR.Oid; } }

		public void SetBranch(int branchOid) { this.branchOid = branchOid; }

		public void SetQuantity(decimal quantity) { this.quantity = quantity; }

		public void SetStock(DataSet stockDS, int payableAccountOid)
		{
			StockDS = stockDS;
			StockDR = new StockDR(stockDS);
			NationalStockDR = null;
			PayableAccountOid = payableAccountOid != 0 ? payableAccountOid : StockDR.PreferredPayableAccount;
		}

		public void SetNationalStock(NationalStockDR nationalStockDR, int payableAccountOid)
		{
			NationalStockDR = nationalStockDR;
			NationalStockDescriptionForClientDocuments = nationalStockDR.Description;
			PayableAccountOid = payableAccountOid;
		}

		public void SetReceivableAccount(int receivableAccountOid)
		{
			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
			ReceivableAccountDR = new ReceivableAccountDR(dataSet.Tables["ReceivableAccount"].Rows[0]);
		}

		public void SetPayablePriceDetails()
		{
			PayableAccountCostPriceMarginReport = StockDR == null ? 0 : StockDR.GetExpectedBestBuyPriceExcludingContracts();
		}

		public void SetReceivablePriceDetails()
		{
			ReceivableAccountPrice = StockDR == null ? 0 : StockDR.SellingPrice;
			ReceivableAccountDiscountPercent = 0;
			ReceivableAccountDiscountedPrice = ReceivableAccountPrice;
			ReceivableAccountPriceReference = "SP";
		}
	}
}
