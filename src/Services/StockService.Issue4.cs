using System;
using System.Data;

namespace Veldazo
{
	public partial class StockService
	{

		/// <summary>
		/// Saves the Stock row (a new one gets its Oid) and the rows of its child tables (PayableStock,
		/// StockBarcode, ...) in one transaction, and returns the item read back.
		/// </summary>
		public DataSet SetStockDataSetNoAuditRequired(DataSet dataSet)
		{
			StockDR stockDR = new StockDR(dataSet);
			if (string.IsNullOrEmpty(stockDR.Code))
				throw new Exception("A stock code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Stock WHERE Code = @Code AND Oid <> @Oid", "@Code", stockDR.Code, "@Oid", stockDR.Oid)) > 0)
				throw new Exception("Stock code " + stockDR.Code + " is already used by another stock item");
			DataTable barcodes = dataSet.Tables["StockBarcode"];
			if (barcodes != null)
				foreach (DataRow row in barcodes.Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
				{
					object other = dataAccess.ExecuteScalar("SELECT S.Code FROM StockBarcode B INNER JOIN Stock S ON S.Oid = B.Stock WHERE B.Code = @Code AND B.Stock <> @Stock",
						"@Code", row["Code"], "@Stock", stockDR.Oid);
					if (other != null)
						throw new Exception("Duplicate StockBarcode " + row["Code"] + ": it is already on stock item " + other);
				}
			dataAccess.BeginTransaction();
			try
			{
				var newOids = dataAccess.SaveTable(dataSet.Tables["Stock"], "Stock");
				foreach (DataTable table in dataSet.Tables)
				{
					if (table.TableName == "Stock" || !table.Columns.Contains("Stock") || !dataAccess.GetColumnNames(table.TableName).Contains("Stock"))
						continue;
					foreach (DataRow row in table.Rows)
						if (row.RowState == DataRowState.Added)
						{
							if (row["Stock"] is DBNull)
								row["Stock"] = stockDR.Oid;
							foreach (DataColumn column in table.Columns)
								if (row[column] is DBNull && (column.DataType == typeof(bool) || column.DataType == typeof(decimal)))
									row[column] = Convert.ChangeType(0, column.DataType);
						}
					DataAccess.CarryNewOids(table, "Stock", newOids);
					dataAccess.SaveTable(table, table.TableName);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetStockDataSet(false, stockDR.Oid, false, false, false, false, false, true, false, true);
		}

		public DataSet GetStockGroupDataSet(bool forUpdate, int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "StockGroup", "SELECT * FROM StockGroup WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["StockGroup"].Rows.Count == 0)
				throw new Exception("Stock group " + oid + " no longer exists");
			return dataSet;
		}

		/// <summary>Saves the stock group (a new one gets its Oid) and returns it read back.</summary>
		public DataSet SetStockGroupDataSet(bool forUpdate, DataSet dataSet)
		{
			StockGroupDR stockGroupDR = new StockGroupDR(dataSet);
			if (string.IsNullOrEmpty(stockGroupDR.Code))
				throw new Exception("A stock group code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM StockGroup WHERE Code = @Code AND Oid <> @Oid", "@Code", stockGroupDR.Code, "@Oid", stockGroupDR.Oid)) > 0)
				throw new Exception("Stock group " + stockGroupDR.Code + " already exists");
			dataAccess.SaveTable(dataSet.Tables["StockGroup"], "StockGroup");
			return GetStockGroupDataSet(false, stockGroupDR.Oid);
		}

		/// <summary>Removes one supplier link of the stock item.</summary>
		public void DeletePayableStock(int payableStockOid, int stockOid)
		{
			dataAccess.ExecuteNonQuery("DELETE FROM PayableStock WHERE Oid = @Oid AND Stock = @Stock", "@Oid", payableStockOid, "@Stock", stockOid);
		}

		/// <summary>Marks as linked to the national price file exactly the stock items that have a supplier link with a national supplier.</summary>
		public void SyncIsLinkedToNationalPriceFile()
		{
			dataAccess.ExecuteNonQuery("UPDATE Stock SET IsLinkedToNationalStockFile = CASE WHEN EXISTS "
				+ "(SELECT 1 FROM PayableStock WHERE PayableStock.Stock = Stock.Oid AND PayableStock.NationalSupplierOid <> 0) THEN 1 ELSE 0 END");
		}

		/// <summary>The supplier links to that national supplier become plain supplier links.</summary>
		public void UnlinkNationalSupplier(int nationalSupplierOid, ProgressDelegate progress)
		{
			int count = dataAccess.ExecuteNonQuery("UPDATE PayableStock SET NationalSupplierOid = 0 WHERE NationalSupplierOid = @Oid", "@Oid", nationalSupplierOid);
			SyncIsLinkedToNationalPriceFile();
			progress("Unlinked " + count + " stock items from national supplier " + nationalSupplierOid);
		}

		/// <summary>
		/// Takes the national supplier's ":suffix" off the codes of the payable account's preferred
		/// stock items, where the shorter code is not used by another item.
		/// </summary>
		public void StripStockCodeSuffix(ProgressDelegate progress, int payableAccountOid)
		{
			int nationalSupplierOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT NationalSupplier FROM PayableAccount WHERE Oid = @Oid", "@Oid", payableAccountOid));
			ClientApplicationManager.Instance.LoginNationalStock();
			string suffix = ":" + HelperObject.ObjectToString(ClientApplicationManager.Instance.NationalStockFactory.DataAccess.ExecuteScalar(
				"SELECT StockCodeSuffix FROM NationalSupplier WHERE Oid = @Oid", "@Oid", nationalSupplierOid));
			DataTable stock = dataAccess.GetDataTable("SELECT Oid, Code FROM Stock WHERE PreferredPayableAccount = @Account AND Code LIKE @Suffix",
				"@Account", payableAccountOid, "@Suffix", "%" + suffix);
			int count = 0;
			foreach (DataRow row in stock.Rows)
			{
				string code = (string)row["Code"];
				code = code.Substring(0, code.Length - suffix.Length);
				if (code.Length == 0 || HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Stock WHERE Code = @Code", "@Code", code)) > 0)
					progress("Code " + row["Code"] + " kept: " + code + " is already used");
				else
					count += dataAccess.ExecuteNonQuery("UPDATE Stock SET Code = @Code WHERE Oid = @Oid", "@Code", code, "@Oid", row["Oid"]);
			}
			progress("Stock code suffix " + suffix + " removed from " + count + " items");
		}
	}
}
