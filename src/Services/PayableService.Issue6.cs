using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableService
	{
		public PayableManagerDR GetPayableManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PayableManager", "SELECT * FROM PayableManager");
			return new PayableManagerDR(dataSet);
		}

		public DataSet GetPayableAccountDataSet(bool withCrud, int oid)
		{
			DataSet dataSet = factory.GetAccountService().GetAccountDataSet(oid);
			dataAccess.FillTable(dataSet, "PayableAccount", "SELECT PA.*, A.Code, A.Description FROM PayableAccount PA INNER JOIN Account A ON A.Oid = PA.Oid WHERE PA.Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["PayableAccount"].Rows.Count == 0)
				throw new Exception("Payable account " + oid + " no longer exists");
			dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>The stock's supplier contracts in force today.</summary>
		public DataSet GetDataSetOfValidContractsForStock(int stockOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PayableContract", "SELECT * FROM PayableContract WHERE Stock = @S AND (StartDate IS NULL OR StartDate <= @Today) AND (EndDate IS NULL OR EndDate >= @Today)",
				"@S", stockOid, "@Today", DateTime.Today);
			return dataSet;
		}

		/// <summary>Tables PurchaseOrder, PurchaseOrderLine (with the stock code) and PurchaseOrderLineAllocation.</summary>
		public DataSet GetPurchaseOrderDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PurchaseOrder", "SELECT * FROM PurchaseOrder WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["PurchaseOrder"].Rows.Count == 0)
				throw new Exception("Purchase order " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "PurchaseOrderLine", "SELECT POL.*, S.Code AS StockCode, S.StockControl AS StockStockControl, S.Code + ' ' + ISNULL(S.Description, '') + ' ' + ISNULL(POL.SupplierNotes, '') AS StockCodeDescriptionAndSupplierNotes FROM PurchaseOrderLine POL LEFT OUTER JOIN Stock S ON S.Oid = POL.Stock WHERE POL.PurchaseOrder = @Oid ORDER BY POL.SortOrder", "@Oid", oid);
			dataAccess.FillTable(dataSet, "DeliveryNote", "SELECT DN.*, B.Code AS BranchCode, S.Description AS StaffDescription FROM DeliveryNote DN LEFT OUTER JOIN Branch B ON B.Oid = DN.Branch LEFT OUTER JOIN Staff S ON S.Oid = DN.ReceivedInByStaff WHERE DN.PurchaseOrder = @Oid ORDER BY DN.Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "PurchaseOrderLineAllocation", "SELECT POLA.* FROM PurchaseOrderLineAllocation POLA INNER JOIN PurchaseOrderLine POL ON POL.Oid = POLA.PurchaseOrderLine WHERE POL.PurchaseOrder = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the order, its lines (amounts, totals) and their sales-order allocations; returns the DataSet with the new Oids.</summary>
		public DataSet SetPurchaseOrderDataSet(DataSet dataSet)
		{
			PurchaseOrderDR orderDR = new PurchaseOrderDR(dataSet);
			if (orderDR.PayableAccount == 0)
				throw new Exception("A supplier must be entered");
			decimal total = 0, including = 0;
			foreach (DataRow row in dataSet.Tables["PurchaseOrderLine"].Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(row);
				lineDR.SetAmounts();
				total += lineDR.ExcludingTaxAmount;
				including += lineDR.IncludingTaxAmount;
			}
			orderDR.TotalExcludingTaxAmount = total;
			orderDR.Row["TotalIncludingTaxAmount"] = including;
			foreach (DataTable table in dataSet.Tables)
				ReceivableService.PrepareRowsForSave(table);
			dataAccess.BeginTransaction();
			try
			{
				if (orderDR.Oid <= 0 && string.IsNullOrEmpty(HelperObject.ObjectToString(orderDR.Row["Code"])))
					orderDR.Row["Code"] = orderDR.Row["PurchaseOrderNo"] = (1 + HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM PurchaseOrder"))).ToString();
				DataTable lines = dataSet.Tables["PurchaseOrderLine"];
				DataAccess.CarryNewOids(lines, "PurchaseOrder", dataAccess.SaveTable(dataSet.Tables["PurchaseOrder"], "PurchaseOrder"));
				foreach (DataRow row in lines.Rows)
					if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["PurchaseOrder"]) <= 0)
						row["PurchaseOrder"] = orderDR.Oid;
				DataAccess.CarryNewOids(dataSet.Tables["PurchaseOrderLineAllocation"], "PurchaseOrderLine", dataAccess.SaveTable(lines, "PurchaseOrderLine"));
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
	}
}
