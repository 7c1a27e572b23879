using System;
using System.Data;
using System.Net;
using System.Text;

namespace Veldazo
{
	/// <summary>
	/// The stock module's services: stock items, branches, adjustments, lists and the national price file.
	/// </summary>
	public partial class StockService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public StockService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		public StockManagerDR GetStockManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "StockManager", "SELECT * FROM StockManager");
			return new StockManagerDR(dataSet);
		}

		/// <summary>Stock items may be created, changed and deleted by holders of the stock maintenance role.</summary>
		public DataTable GetStockNewCrudTable()
		{
			return SecurityCrudDR.ConstructTable(ClientApplicationManager.Instance.DoesUserContainSecurityRole(GetStockManagerDR().MaintenanceSecurityRole),
				"The stock maintenance security role is required");
		}

		/// <summary>
		/// The Stock table with the item of that Oid and, as asked, its SecurityCrud table and the tables of its
		/// branches, bin locations, customers' codes, kit components, lists, suppliers' codes, adjustments and barcodes.
		/// </summary>
		public DataSet GetStockDataSet(bool includeSecurityCrud, int oid, bool includeStockBranch, bool includeStockBranchBinLocation,
			bool includeReceivableStock, bool includeStockComponent, bool includeStockListItem, bool includePayableStock,
			bool includeStockAdjustment, bool includeStockBarcode)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "Stock", oid, "Stock item");
			dataAccess.FillTable(dataSet, "Rebate", "SELECT * FROM Rebate WHERE Stock = @Oid", "@Oid", oid);
			if (includeSecurityCrud)
				dataSet.Tables.Add(GetStockNewCrudTable());
			if (includeStockBranch)
				dataAccess.FillTable(dataSet, "StockBranch", "SELECT SB.*, B.Code AS BranchCode FROM StockBranch SB "
					+ "INNER JOIN Branch B ON B.Oid = SB.Branch WHERE SB.Stock = @Oid ORDER BY B.Code", "@Oid", oid);
			if (includeStockBarcode)
				dataAccess.FillTable(dataSet, "StockBarcode", "SELECT * FROM StockBarcode WHERE Stock = @Oid ORDER BY Code", "@Oid", oid);
			if (includeStockComponent)
				dataAccess.FillTable(dataSet, "StockComponent", "SELECT * FROM StockComponent WHERE Stock = @Oid", "@Oid", oid);
			if (includePayableStock)
				dataAccess.FillTable(dataSet, "PayableStock", "SELECT * FROM PayableStock WHERE Stock = @Oid", "@Oid", oid);
			if (includeReceivableStock)
				dataAccess.FillTable(dataSet, "ReceivableStock", "SELECT * FROM ReceivableStock WHERE Stock = @Oid", "@Oid", oid);
			if (includeStockBranchBinLocation)
				dataAccess.FillTable(dataSet, "StockBranchBinLocation", "SELECT SBBL.* FROM StockBranchBinLocation SBBL "
					+ "INNER JOIN StockBranch SB ON SB.Oid = SBBL.StockBranch WHERE SB.Stock = @Oid", "@Oid", oid);
			if (includeStockAdjustment)
				dataAccess.FillTable(dataSet, "StockAdjustment", "SELECT * FROM StockAdjustment WHERE Stock = @Oid ORDER BY Oid", "@Oid", oid);
			if (includeStockListItem)
				dataAccess.FillTable(dataSet, "StockListItem", "SELECT * FROM StockListItem WHERE Stock = @Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>The Stock table with the item of that code, or null when there is none.</summary>
		public DataSet GetStockDataSet(string code)
		{
			object oid = dataAccess.ExecuteScalar("SELECT Oid FROM Stock WHERE Code = @Code", "@Code", code ?? "");
			if (oid == null || oid is DBNull)
				return null;
			return GetStockDataSet(false, Convert.ToInt32(oid), false, false, false, false, false, false, false, false);
		}

		/// <summary>
		/// Saves the item (a new one gets its Oid) with the rows of its child tables the DataSet holds (barcodes, branch
		/// settings, supplier links, ...) and returns it read back with all its tables.
		/// </summary>
		public DataSet SetStockDataSet(DataSet dataSet)
		{
			ClientApplicationManager.Instance.CheckUserContainsSecurityRole(GetStockManagerDR().MaintenanceSecurityRole);
			// The copy is saved, so that a failed save leaves the caller's rows as they were.
			dataSet = dataSet.Copy();
			StockDR stockDR = new StockDR(dataSet);
			if (string.IsNullOrEmpty(stockDR.Code) || stockDR.Code == "NEW")
				throw new Exception("A stock code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM Stock WHERE Code = @Code AND Oid <> @Oid",
				"@Code", stockDR.Code, "@Oid", stockDR.Oid)) > 0)
				throw new Exception("Stock code " + stockDR.Code + " is already used by another stock item");
			DataRow row = stockDR.Row;
			if (row.RowState == DataRowState.Added || !Equals(row["SellingPrice", DataRowVersion.Original], row["SellingPrice"]))
				row["LastSellingPriceChangeDate"] = DateTime.Today;
			row["Description"] = row["FullDescription"] = stockDR.FullDescription;
			row["CodeAndFullDescription"] = stockDR.Code + " " + stockDR.FullDescription;
			row["LastSignificantChangeDateTime"] = DateTime.Now;
			dataAccess.BeginTransaction();
			try
			{
				MarkNewRowsAdded(dataSet.Tables["Stock"]);
				dataAccess.SaveTable(dataSet.Tables["Stock"], "Stock");
				foreach (DataTable table in dataSet.Tables)
				{
					if (table.TableName == "Stock" || !table.Columns.Contains("Stock") || !dataAccess.GetColumnNames(table.TableName).Contains("Stock"))
						continue;
					foreach (DataRow childRow in table.Select("", "", DataViewRowState.Added))
						if (table.TableName == "StockBarcode" && string.IsNullOrEmpty(HelperObject.ObjectToString(childRow["Code"]).Trim()))
							table.Rows.Remove(childRow);
						else
							childRow["Stock"] = stockDR.Oid;
					dataAccess.SaveTable(table, table.TableName);
				}
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetStockDataSet(true, stockDR.Oid, true, true, true, true, true, true, true, true);
		}

		/// <summary>A new row (Oid zero or below) made by ConstructDataSet has had its changes accepted; it is to be inserted.</summary>
		private static void MarkNewRowsAdded(DataTable table)
		{
			foreach (DataRow row in table.Rows)
				if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["Oid"]) <= 0)
				{
					row.AcceptChanges();
					row.SetAdded();
				}
		}

		/// <summary>Deletes the item with its branch quantities, bins, barcodes, components, codes and list lines.</summary>
		public void DeleteStock(int oid)
		{
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("DELETE FROM StockBranchBinLocation WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE Stock = @Oid)", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM StockBranchMonth WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE Stock = @Oid)", "@Oid", oid);
				foreach (string table in new string[] { "StockBranch", "StockBarcode", "StockComponent", "PayableStock", "ReceivableStock", "StockListItem", "StockAdjustment" })
					dataAccess.ExecuteNonQuery("DELETE FROM " + table + " WHERE Stock = @Oid", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM StockComponent WHERE Component = @Oid", "@Oid", oid);
				dataAccess.ExecuteNonQuery("DELETE FROM Stock WHERE Oid = @Oid", "@Oid", oid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>An HTML page of the item's details, prices, branch quantities and barcodes.</summary>
		public string GetStockSummaryHtml(int oid)
		{
			DataSet dataSet = GetStockDataSet(false, oid, true, false, false, false, false, false, false, true);
			DataRow stock = dataSet.Tables["Stock"].Rows[0];
			StringBuilder html = new StringBuilder("<html><body>");
			html.Append("<h2>" + WebUtility.HtmlEncode(stock["Code"] + " - " + new StockDR(stock).FullDescription) + "</h2><table>");
			foreach (string column in new string[] { "AlternateCode", "UnitDescription", "SellingPrice", "StandardCostPrice", "LastPurchaseCostPrice", "OnHand", "LastSoldDate", "LastPurchasedDate" })
				html.Append("<tr><td>" + column.ExplodePascalCaseString() + "</td><td>" + WebUtility.HtmlEncode(HelperObject.ObjectToString(stock[column])) + "</td></tr>");
			html.Append("</table><h3>Branches</h3><table><tr><th>Branch</th><th>On Hand</th><th>Average Cost</th><th>Reorder Level</th><th>Reorder Quantity</th></tr>");
			foreach (DataRow branch in dataSet.Tables["StockBranch"].Rows)
				html.Append("<tr><td>" + WebUtility.HtmlEncode((string)branch["BranchCode"]) + "</td><td>" + HelperObject.ObjectToDecimal(branch["OnHand"]).ToString("n2")
					+ "</td><td>" + HelperObject.ObjectToDecimal(branch["CurrentAverageCost"]).ToString("n2") + "</td><td>" + HelperObject.ObjectToDecimal(branch["ReorderLevel"]).ToString("n2")
					+ "</td><td>" + HelperObject.ObjectToDecimal(branch["ReorderQuantity"]).ToString("n2") + "</td></tr>");
			html.Append("</table><h3>Barcodes</h3><p>");
			foreach (DataRow barcode in dataSet.Tables["StockBarcode"].Rows)
				html.Append(WebUtility.HtmlEncode((string)barcode["Code"]) + "<br>");
			return html.Append("</p></body></html>").ToString();
		}

		/// <summary>Adds a barcode to the item; a barcode may belong to one item only once.</summary>
		public void AddStockBarcode(int stockOid, string code)
		{
			if (string.IsNullOrEmpty(code))
				throw new Exception("A barcode must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM StockBarcode WHERE Stock = @Stock AND Code = @Code", "@Stock", stockOid, "@Code", code)) > 0)
				throw new Exception("Barcode " + code + " is already on this stock item");
			dataAccess.ExecuteNonQuery("INSERT INTO StockBarcode (Stock, Code) VALUES (@Stock, @Code)", "@Stock", stockOid, "@Code", code);
		}

		public void DeleteStockBarCode(int oid)
		{
			dataAccess.ExecuteNonQuery("DELETE FROM StockBarcode WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>The StockList table with the list of that Oid and its StockListItem lines with their stock's code and description.</summary>
		public DataSet GetStockListDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "StockList", oid, "Stock list");
			dataAccess.FillTable(dataSet, "StockListItem", "SELECT SLI.*, S.Code AS StockCode, S.Description AS StockFullDescription FROM StockListItem SLI "
				+ "INNER JOIN Stock S ON S.Oid = SLI.Stock WHERE SLI.StockList = @Oid ORDER BY SLI.Oid", "@Oid", oid);
			return dataSet;
		}

		/// <summary>Saves the list and its lines (new lines take the list's new Oid) and returns it read back.</summary>
		public DataSet SetStockListDataSet(DataSet dataSet)
		{
			dataSet = dataSet.Copy();
			StockListDR stockListDR = new StockListDR(dataSet);
			if (string.IsNullOrEmpty(stockListDR.Code))
				throw new Exception("A stock list code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM StockList WHERE Code = @Code AND Oid <> @Oid",
				"@Code", stockListDR.Code, "@Oid", stockListDR.Oid)) > 0)
				throw new Exception("Stock list " + stockListDR.Code + " already exists");
			DataTable items = dataSet.Tables["StockListItem"];
			foreach (DataRow item in items.Rows)
				if (item.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(item["Stock"]) == 0)
					throw new Exception("Each stock list line must have a stock item");
			dataAccess.BeginTransaction();
			try
			{
				MarkNewRowsAdded(dataSet.Tables["StockList"]);
				dataAccess.SaveTable(dataSet.Tables["StockList"], "StockList");
				foreach (DataRow item in items.Rows)
					if (item.RowState == DataRowState.Added)
						item["StockList"] = stockListDR.Oid;
				dataAccess.SaveTable(items, "StockListItem");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			return GetStockListDataSet(stockListDR.Oid);
		}

		public void DeleteStockList(int oid)
		{
			dataAccess.ExecuteNonQuery("DELETE FROM StockListItem WHERE StockList = @Oid", "@Oid", oid);
			dataAccess.ExecuteNonQuery("DELETE FROM StockList WHERE Oid = @Oid", "@Oid", oid);
		}

		/// <summary>
		/// Sets the branch's on-hand quantity and/or average cost of the item (as the flags say), records the
		/// adjustment and moves the change into the branch's month and the item's total on hand.
		/// </summary>
		public void RecordManualAdjustment(string reason, int stockOid, int branchOid, DateTime date, decimal averageCost, decimal quantity,
			bool isAverageCost, bool isQuantity)
		{
			if (string.IsNullOrEmpty(reason))
				throw new Exception("A reason must be given for a stock adjustment");
			if ((isQuantity && quantity < 0) || (isAverageCost && averageCost < 0))
				throw new Exception("A stock adjustment cannot set a negative quantity or cost");
			dataAccess.BeginTransaction();
			try
			{
				DataRow stockBranch = GetStockBranchRow(stockOid, branchOid);
				decimal oldQuantity = HelperObject.ObjectToDecimal(stockBranch["OnHand"]);
				decimal oldCost = HelperObject.ObjectToDecimal(stockBranch["CurrentAverageCost"]);
				decimal newQuantity = isQuantity ? quantity : oldQuantity;
				decimal newCost = isAverageCost ? averageCost : oldCost;
				dataAccess.ExecuteNonQuery("INSERT INTO StockAdjustment (Stock, Branch, StockBranch, AdjustmentDate, Reason, [User], OldQuantity, NewQuantity, OldAverageCost, NewAverageCost) "
					+ "VALUES (@Stock, @Branch, @StockBranch, @Date, @Reason, @User, @OldQuantity, @NewQuantity, @OldCost, @NewCost)", "@Stock", stockOid, "@Branch", branchOid, "@StockBranch", stockBranch["Oid"],
					"@Date", date, "@Reason", reason, "@User", ClientApplicationManager.Instance.UserOid, "@OldQuantity", oldQuantity, "@NewQuantity", newQuantity, "@OldCost", oldCost, "@NewCost", newCost);
				if (newQuantity != oldQuantity)
					dataAccess.ExecuteNonQuery("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, ChangedQuantity) VALUES (@StockBranch, @Month, @Changed)",
						"@StockBranch", stockBranch["Oid"], "@Month", HelperDate.GetMonthEndDate(date), "@Changed", newQuantity - oldQuantity);
				dataAccess.ExecuteNonQuery("UPDATE StockBranch SET OnHand = @OnHand, CurrentAverageCost = @Cost WHERE Oid = @Oid",
					"@OnHand", newQuantity, "@Cost", newCost, "@Oid", stockBranch["Oid"]);
				dataAccess.ExecuteNonQuery("UPDATE Stock SET OnHand = (SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @Oid) WHERE Oid = @Oid", "@Oid", stockOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>The item's StockBranch row at the branch, made when there is none.</summary>
		private DataRow GetStockBranchRow(int stockOid, int branchOid)
		{
			string sql = "SELECT * FROM StockBranch WHERE Stock = @Stock AND Branch = @Branch";
			DataTable table = dataAccess.GetDataTable(sql, "@Stock", stockOid, "@Branch", branchOid);
			if (table.Rows.Count == 0)
			{
				dataAccess.ExecuteNonQuery("INSERT INTO StockBranch (Stock, Branch) VALUES (@Stock, @Branch)", "@Stock", stockOid, "@Branch", branchOid);
				table = dataAccess.GetDataTable(sql, "@Stock", stockOid, "@Branch", branchOid);
			}
			return table.Rows[0];
		}

		public void SetStockBranchReorderLevel(int branchOid, int stockOid, decimal reorderLevel, decimal reorderQuantity)
		{
			DataRow stockBranch = GetStockBranchRow(stockOid, branchOid);
			dataAccess.ExecuteNonQuery("UPDATE StockBranch SET ReorderLevel = @Level, ReorderQuantity = @Quantity WHERE Oid = @Oid",
				"@Level", reorderLevel, "@Quantity", reorderQuantity, "@Oid", stockBranch["Oid"]);
		}

		/// <summary>
		/// Zeroes the branch's stock by adjustment: "ClearNegative" the items below zero, "ClearMissing" the items
		/// with no bin location, "ClearBin" the items in the bin (any bin when none is given). In a bin the items can
		/// also be taken out of the bin, and the bin deleted when nothing is left in it.
		/// </summary>
		public void SetStockBranchClearanceAdjustments(int branchOid, int binLocationOid, int userOid, string mode, bool deleteBinIfUnused, bool removeStockFromBin)
		{
			if (branchOid == 0)
				throw new Exception("Must have a Branch");
			string sql = "SELECT SB.Oid, SB.Stock, SB.OnHand "
				+ "FROM StockBranch SB WHERE SB.Branch = @Branch";
			string inBin = " SB.Oid IN (SELECT StockBranch FROM StockBranchBinLocation WHERE @Bin = 0 OR BinLocation = @Bin)";
			if (mode == "ClearNegative")
				sql += " AND SB.OnHand < 0" + (binLocationOid != 0 ? " AND" + inBin : "");
			else if (mode.StartsWith("ClearMissing"))
				sql += " AND SB.OnHand <> 0 AND SB.Oid NOT IN (SELECT StockBranch FROM StockBranchBinLocation)";
			else if (mode == "ClearBin")
				sql += " AND" + inBin;
			else
				throw new Exception("Unknown clearance " + mode);
			dataAccess.BeginTransaction();
			try
			{
				foreach (DataRow row in dataAccess.GetDataTable(sql, "@Branch", branchOid, "@Bin", binLocationOid).Rows)
				{
					decimal onHand = HelperObject.ObjectToDecimal(row["OnHand"]);
					if (onHand != 0)
					{
						// An adjustment may not set a negative quantity, so the branch row is first brought to zero here.
						dataAccess.ExecuteNonQuery("UPDATE StockBranch SET OnHand = 0 WHERE Oid = @Oid", "@Oid", row["Oid"]);
						dataAccess.ExecuteNonQuery("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, ChangedQuantity) VALUES (@StockBranch, @Month, @Changed)",
							"@StockBranch", row["Oid"], "@Month", HelperDate.GetMonthEndDate(DateTime.Today), "@Changed", -onHand);
						dataAccess.ExecuteNonQuery("INSERT INTO StockAdjustment (Stock, Branch, StockBranch, AdjustmentDate, Reason, [User], OldQuantity, NewQuantity) "
							+ "VALUES (@Stock, @Branch, @StockBranch, @Date, @Reason, @User, @OldQuantity, 0)", "@Stock", row["Stock"], "@Branch", branchOid, "@StockBranch", row["Oid"],
							"@Date", DateTime.Today, "@Reason", "Branch clearance " + mode, "@User", userOid, "@OldQuantity", onHand);
						dataAccess.ExecuteNonQuery("UPDATE Stock SET OnHand = (SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @Oid) WHERE Oid = @Oid", "@Oid", row["Stock"]);
					}
					if (mode == "ClearBin" && removeStockFromBin)
						dataAccess.ExecuteNonQuery("DELETE FROM StockBranchBinLocation WHERE StockBranch = @StockBranch AND (@Bin = 0 OR BinLocation = @Bin)",
							"@StockBranch", row["Oid"], "@Bin", binLocationOid);
				}
				if (mode == "ClearBin" && deleteBinIfUnused && binLocationOid != 0)
					dataAccess.ExecuteNonQuery("DELETE FROM BinLocation WHERE Oid = @Bin AND Oid NOT IN (SELECT BinLocation FROM StockBranchBinLocation)", "@Bin", binLocationOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		public DataSet GetStockBranchBinLocationDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillRow(dataSet, "StockBranchBinLocation", oid, "Stock bin location");
			return dataSet;
		}

		public DataSet SetStockBranchBinLocationDataSet(DataSet dataSet)
		{
			dataAccess.SaveTable(dataSet.Tables["StockBranchBinLocation"], "StockBranchBinLocation");
			return dataSet;
		}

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
			dataAccess.FillRow(dataSet, "StockGroup", oid, "Stock group");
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

		/// <summary>The cost the margin is worked on: the branch's average cost when it has one, else the stock's cost price.</summary>
		public decimal StockGetCostPriceMarginReport(int stockOid, int branchOid)
		{
			object cost = dataAccess.ExecuteScalar("SELECT CurrentAverageCost FROM StockBranch WHERE Stock = @Stock AND Branch = @Branch AND CurrentAverageCost <> 0", "@Stock", stockOid, "@Branch", branchOid);
			return cost == null || cost is System.DBNull ? StockGetCostPrice(stockOid) : HelperObject.ObjectToDecimal(cost);
		}

		/// <summary>The stock's cost: negotiated, else last purchase, else standard (the cost the stock screen enters), else CostPrice.</summary>
		public decimal StockGetCostPrice(int stockOid)
		{
			return HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT CASE WHEN NegotiatedCostPrice <> 0 THEN NegotiatedCostPrice WHEN LastPurchaseCostPrice <> 0 THEN LastPurchaseCostPrice " +
				"WHEN StandardCostPrice <> 0 THEN StandardCostPrice ELSE CostPrice END FROM Stock WHERE Oid = @Oid", "@Oid", stockOid));
		}

		public decimal GetStockOnHandQuantity(int stockOid, int branchOid)
		{
			return HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @S AND Branch = @B", "@S", stockOid, "@B", branchOid));
		}

		/// <summary>Adds the quantity (negative to take away) to the stock on hand at the branch.</summary>
		public void AddToStockOnHand(int stockOid, int branchOid, decimal quantity)
		{
			if (dataAccess.ExecuteNonQuery("UPDATE StockBranch SET OnHand = OnHand + @Q WHERE Stock = @S AND Branch = @B", "@Q", quantity, "@S", stockOid, "@B", branchOid) == 0)
				dataAccess.ExecuteNonQuery("INSERT INTO StockBranch (Stock, Branch, OnHand) VALUES (@S, @B, @Q)", "@S", stockOid, "@B", branchOid, "@Q", quantity);
		}

		/// <summary>Adds the quantity (sales negative) to SoldQuantity of the stock branch's row for the current month end, made when missing.</summary>
		public void AddToStockSold(int stockOid, int branchOid, decimal quantity)
		{
			object stockBranch = GetStockBranchRow(stockOid, branchOid)["Oid"];
			DateTime month = HelperDate.GetMonthEndDate(DateTime.Today);
			if (dataAccess.ExecuteNonQuery("UPDATE StockBranchMonth SET SoldQuantity = SoldQuantity + @Q WHERE Oid = (SELECT MIN(Oid) FROM StockBranchMonth WHERE StockBranch = @SB AND GLMonthEndDate = @M)",
				"@Q", quantity, "@SB", stockBranch, "@M", month) == 0)
				dataAccess.ExecuteNonQuery("INSERT INTO StockBranchMonth (StockBranch, GLMonthEndDate, SoldQuantity) VALUES (@SB, @M, @Q)", "@SB", stockBranch, "@M", month, "@Q", quantity);
		}

		/// <summary>Records that non-stocked goods must be returned, with the communication that asked for them.</summary>
		public void RecordNonStockReturn(string reference, string subject, string body, int communicationOid, int salesOrderOid)
		{
			dataAccess.ExecuteNonQuery("INSERT INTO NonStockReturn (Reference, Subject, Body, Communication, SalesOrder, EnteredDateTime) VALUES (@R, @S, @B, @C, @O, @Now)",
				"@R", reference, "@S", subject, "@B", body, "@C", communicationOid, "@O", salesOrderOid, "@Now", DateTime.Now);
		}

		/// <summary>The stock item's row for the branch, null when it has none.</summary>
		public StockBranchDR GetStockBranchDRFromStockAndBranch(int stockOid, int branchOid)
		{
			DataTable table = dataAccess.GetDataTable("SELECT * FROM StockBranch WHERE Stock = @Stock AND Branch = @Branch", "@Stock", stockOid, "@Branch", branchOid);
			table.TableName = StockBranchDR.TableName;
			return table.Rows.Count == 0 ? null : new StockBranchDR(table);
		}

		/// <summary>The stock branch row, with Last3MonthSales: the quantity sold in the last three month ends' StockBranchMonth rows.</summary>
		public DataSet GetStockBranchDataSet(int stockBranchOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "StockBranch", "SELECT StockBranch.*, (SELECT -ISNULL(SUM(M.SoldQuantity), 0) FROM StockBranchMonth M"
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
