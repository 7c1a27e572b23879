// Placeholders for members other issues own (3, 4, 5, 6) that issue 7's files use, until their code is merged.
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		public int QuantityDecimalPlaces { get { return 2; } }
	}

	public partial class AccountDR
	{
		public bool AccountStopped { get { return GetBool("AccountStopped"); } }
	}

	public partial class AccountTypeDR
	{
	}

	public partial class EntityDR
	{
		public string Description { get { return GetString("Description"); } }
	}

	public partial class PayableAccountDR
	{
		public string FreightContractReference { get { return GetString("FreightContractReference"); } }
		public decimal FreightValue { get { return GetDecimal("FreightValue"); } }
		public decimal MinimumValueFreightFree { get { return GetDecimal("MinimumValueFreightFree"); } }
		public int PurchaseOrderContactPoint { get { return GetInt("PurchaseOrderContactPoint"); } }
		public string UrgentFreightContractReference { get { return GetString("UrgentFreightContractReference"); } }
		public decimal UrgentFreightValue { get { return GetDecimal("UrgentFreightValue"); } }
	}

	public partial class PayableContractDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } }
		public decimal MinimumOrderQuantity { get { return GetDecimal("MinimumOrderQuantity"); } }
		public decimal Price { get { return GetDecimal("Price"); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } }
	}

	public partial class PayableManagerDR
	{
		public bool AllowOutOfBranchPayableContracts { get { return GetBool("AllowOutOfBranchPayableContracts"); } }
		public bool AutoApproveBestContractForQuantity { get { return GetBool("AutoApproveBestContractForQuantity"); } }
	}

	public partial class PayableStockDR
	{
	}

	public partial class PurchaseOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } }
		public DateTime OrderDate { get { return GetDateTime("OrderDate"); } set { SetValue("OrderDate", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public enumPurchaseOrderDeliveryType PurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)GetInt("PurchaseOrderDeliveryType"); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } }
		public decimal TotalExcludingTaxAmount { get { return GetDecimal("TotalExcludingTaxAmount"); } }
		public int TransportContactPoint { get { return GetInt("TransportContactPoint"); } }
	}

	public partial class PurchaseOrderLineAllocationDR
	{
		public int PurchaseOrderLine { get { return GetInt("PurchaseOrderLine"); } }
		public decimal ReceivableQuantityRequired { get { return GetDecimal("ReceivableQuantityRequired"); } }
		public decimal ReceivableQuantitySupplied { get { return GetDecimal("ReceivableQuantitySupplied"); } }
	}

	public partial class PurchaseOrderLineDR
	{
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); SetAmounts(); } }
		public DateTime ExpectedDeliveryDate { get { return GetDateTime("ExpectedDeliveryDate"); } set { SetValue("ExpectedDeliveryDate", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); SetAmounts(); } }
		public int PurchaseOrder { get { return GetInt("PurchaseOrder"); } set { SetValue("PurchaseOrder", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); SetAmounts(); } }
		public int Rebate { get { return GetInt("Rebate"); } set { SetValue("Rebate", value); } }
		public decimal ReceivablePrice { get { return GetDecimal("ReceivablePrice"); } set { SetValue("ReceivablePrice", value); } }
		public int SortOrder { get { return GetInt("SortOrder"); } set { SetValue("SortOrder", value); } }
		public int Stock { get { return GetInt("Stock"); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public string SupplierNotes { get { return GetString("SupplierNotes"); } set { SetValue("SupplierNotes", value); } }

		public void SetTax(TaxDR taxDR)
		{
			SetValue("Tax", taxDR.Oid);
			SetValue("TaxPercent", taxDR.CombinedTaxPercent);
			SetAmounts();
		}
	}

	public partial class StockDR
	{
		public bool IsFreightItem { get { return GetBool("IsFreightItem"); } }
		public bool IsKit { get { return GetBool("IsKit"); } }
		public decimal GetExpectedBestBuyPriceExcludingContracts() { return LastPurchaseCostPrice; }
	}

	public partial class NationalStockDR
	{
	}

	public partial class StockManagerDR
	{
		public int FreightInwardsChargeStock { get { return GetInt("FreightInwardsChargeStock"); } }
	}

	public partial class AccountService
	{

	}

	public partial class CommonService
	{

		public DataSet GetTaxDataSet(bool a, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Tax", "SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", oid);
			return dataSet;
		}
	}

	public partial class StockService
	{

	}

	public partial class ReceivableService
	{

	}

	public partial class PayableService
	{

		public DataSet GetDataSetOfValidContractsForStock(int stockOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PayableContract", "SELECT * FROM PayableContract WHERE Stock = @Stock AND (StartDate IS NULL OR StartDate <= @Today) AND (EndDate IS NULL OR EndDate >= @Today)",
				"@Stock", stockOid, "@Today", DateTime.Today);
			return dataSet;
		}

		public DataSet GetPurchaseOrderDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PurchaseOrder", "SELECT * FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "PurchaseOrderLine", "SELECT POL.*, S.Code AS StockCode, S.Code || ' ' || COALESCE(S.Description, '') || ' ' || COALESCE(POL.SupplierNotes, '') AS StockCodeDescriptionAndSupplierNotes " +
				"FROM PurchaseOrderLine POL LEFT OUTER JOIN Stock S ON S.Oid = POL.Stock WHERE POL.PurchaseOrder = @Oid ORDER BY POL.SortOrder", "@Oid", oid);
			dataAccess.FillTable(dataSet, "DeliveryNote", "SELECT DN.*, B.Code AS BranchCode, S.Description AS StaffDescription FROM DeliveryNote DN LEFT OUTER JOIN Branch B ON B.Oid = DN.Branch " +
				"LEFT OUTER JOIN Staff S ON S.Oid = DN.ReceivedInByStaff WHERE DN.PurchaseOrder = @Oid ORDER BY DN.Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "PurchaseOrderLineAllocation", "SELECT POLA.* FROM PurchaseOrderLineAllocation POLA INNER JOIN PurchaseOrderLine POL ON POL.Oid = POLA.PurchaseOrderLine WHERE POL.PurchaseOrder = @Oid", "@Oid", oid);
			foreach (DataColumn column in dataSet.Tables["PurchaseOrderLine"].Columns)
				column.ReadOnly = false;
			return dataSet;
		}

		public DataSet SetPurchaseOrderDataSet(DataSet dataSet)
		{
			DataTable header = dataSet.Tables["PurchaseOrder"];
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(header.Rows[0]);
			if (purchaseOrderDR.PayableAccount == 0)
				throw new Exception("The supplier must be entered");
			if (purchaseOrderDR.Branch == 0)
				throw new Exception("The branch must be entered");
			FillBlankAmounts(header);
			FillBlankAmounts(dataSet.Tables["PurchaseOrderLine"]);
			decimal excluding = 0, including = 0;
			foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
				if (row.RowState != DataRowState.Deleted)
				{
					PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
					lineDR.SetAmounts();
					excluding += lineDR.ExcludingTaxAmount;
					including += lineDR.IncludingTaxAmount;
				}
			header.Rows[0]["TotalExcludingTaxAmount"] = excluding;
			header.Rows[0]["TotalIncludingTaxAmount"] = including;
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.SaveTable(header, "PurchaseOrder");
				if (string.IsNullOrEmpty(purchaseOrderDR.Code))
				{
					header.Rows[0]["Code"] = header.Rows[0]["PurchaseOrderNo"] = purchaseOrderDR.Oid.ToString();
					dataAccess.SaveTable(header, "PurchaseOrder");
				}
				foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
					if (row.RowState != DataRowState.Deleted)
						row["PurchaseOrder"] = purchaseOrderDR.Oid;
				System.Collections.Generic.Dictionary<int, int> lineOids = dataAccess.SaveTable(dataSet.Tables["PurchaseOrderLine"], "PurchaseOrderLine");
				DataAccess.CarryNewOids(dataSet.Tables["PurchaseOrderLineAllocation"], "PurchaseOrderLine", lineOids);
				dataAccess.SaveTable(dataSet.Tables["PurchaseOrderLineAllocation"], "PurchaseOrderLineAllocation");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return dataSet;
		}

		public void DeletePurchaseOrder(int oid)
		{
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM DeliveryNote WHERE PurchaseOrder = @Oid", "@Oid", oid)) > 0)
				throw new Exception("Delete not permitted as delivery notes have been entered");
			dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrderLineAllocation WHERE PurchaseOrderLine IN (SELECT Oid FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid)", "@Oid", oid);
			dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrderLine WHERE PurchaseOrder = @Oid", "@Oid", oid);
			dataAccess.ExecuteNonQuery("DELETE FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid);
		}
	}

	public class StockAndNationalStockLineHelper
	{
		private int branchOid;
		private decimal quantity;
		public NationalStockDR NationalStockDR;
		public StockDR StockDR;
		public DataTable PayableContractDT;
		public PayableContractDR BestPayableContractDR;
		public decimal PayableAccountCostPriceContractRef;
		public decimal PayableAccountDiscountPercent;
		public string PayableAccountSupplierContractRef;
		public int PayableAccountRebate;
		public string NationalStockDescriptionForClientDocuments;
		public int StockOid { get { return StockDR == null ? 0 : StockDR.Oid; } }

		public void SetBranch(int oid) { branchOid = oid; }
		public void SetQuantity(decimal value) { quantity = value; }
		public void SetStock(DataSet stockDataSet, int payableAccountOid) { StockDR = new StockDR(stockDataSet); NationalStockDR = null; }
		public void SetNationalStock(NationalStockDR nationalStockDR, int payableAccountOid) { NationalStockDR = nationalStockDR; }
		public void SetPayablePriceDetails() { }
	}

	public class StockEdit : BaseEditForm
	{
		public DataSet DataSet;
	}

	public class StockLastBoughtForm : BaseForm
	{
		public StockLastBoughtForm(int stockOid) { Text = "Last bought " + stockOid; }
	}

	public class StockLastSoldForm : BaseForm
	{
		public StockLastSoldForm(int stockOid) { Text = "Last sold " + stockOid; }
	}

	public class TransportSalesOrderEdit : BaseEditForm
	{
		public DataSet DataSet;
	}

}
