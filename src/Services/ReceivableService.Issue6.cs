using System;
using System.Collections;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableService
	{
		/// <summary>Marks the order as being edited by the signed-in user.</summary>
		public void LockSalesOrder(int salesOrderOid)
		{
			if (salesOrderOid <= 0)
				return;
			dataAccess.ExecuteNonQuery("UPDATE SalesOrder SET EditLockByUser = @User, EditLockDateTime = @Now WHERE Oid = @Oid",
				"@User", ClientApplicationManager.Instance.UserOid, "@Now", DateTime.Now, "@Oid", salesOrderOid);
		}

		public void UnlockSalesOrder(int salesOrderOid)
		{
			dataAccess.ExecuteNonQuery("UPDATE SalesOrder SET EditLockByUser = NULL, EditLockDateTime = NULL WHERE Oid = @Oid", "@Oid", salesOrderOid);
		}

		/// <summary>Deletes an order that has no packing slips, with its lines.</summary>
		public void DeleteSalesOrder(int salesOrderOid)
		{
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", salesOrderOid)) > 0)
				throw new Exception("The sales order has packing slips and cannot be deleted");
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("DELETE FROM SalesOrderLine WHERE SalesOrder = @Oid", "@Oid", salesOrderOid);
				dataAccess.ExecuteNonQuery("DELETE FROM SalesOrder WHERE Oid = @Oid", "@Oid", salesOrderOid);
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
		}

		/// <summary>
		/// Saves the order and its lines (new lines get the order's Oid, each line its amounts and margin)
		/// and returns the same DataSet, so the lines' quantities delivered today stay for the packing slips.
		/// </summary>
		public DataSet SetSalesOrderDataSet(DataSet dataSet)
		{
			SalesOrderDR orderDR = new SalesOrderDR(dataSet);
			if (orderDR.ReceivableAccount == 0)
				throw new Exception("Receivable Account must be entered");
			if (string.IsNullOrEmpty(orderDR.Code))
				orderDR.Code = SalesOrderGetNewCode();
			if (orderDR.Row["MarginStatus"] is DBNull)
				orderDR.MarginStatus = enumSalesOrderMarginStatus.NotSet;
			DataTable lines = dataSet.Tables["SalesOrderLine"];
			decimal excluding = 0, including = 0;
			foreach (DataRow row in lines.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
				lineDR.SetMargin();
				lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity - lineDR.NotYetPackedToday;
				excluding += lineDR.ExcludingTaxAmount;
				including += lineDR.IncludingTaxAmount;
			}
			orderDR.Row["TotalExcludingTax"] = excluding;
			orderDR.Row["TotalIncludingTax"] = including;
			SalesOrderDR.SetMargin(dataSet, GetReceivableManagerDR().FreightIgnoreInMarginApproval);
			PrepareRowsForSave(dataSet.Tables["SalesOrder"]);
			PrepareRowsForSave(lines);
			dataAccess.BeginTransaction();
			try
			{
				DataAccess.CarryNewOids(lines, "SalesOrder", dataAccess.SaveTable(dataSet.Tables["SalesOrder"], "SalesOrder"));
				foreach (DataRow row in lines.Rows)
					if (row.RowState != DataRowState.Deleted && HelperObject.ObjectToInt(row["SalesOrder"]) != orderDR.Oid)
						row["SalesOrder"] = orderDR.Oid;
				dataAccess.SaveTable(lines, "SalesOrderLine");
				dataAccess.Commit();
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			if (!dataSet.Tables.Contains("PackingSlip"))
				dataSet.Tables.Add(PackingSlipDR.DBColumnDefinitions.Clone());
			if (!dataSet.Tables.Contains("SecurityCrud"))
				dataSet.Tables.Add(SecurityCrudDR.ConstructTable(true, ""));
			return dataSet;
		}

		/// <summary>
		/// Readies a table's rows for SaveTable: rows of Oid zero or below become new rows, and empty bit and
		/// amount columns become false and zero, as the database wants them.
		/// </summary>
		internal static void PrepareRowsForSave(DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				if (row.RowState != DataRowState.Added && table.Columns.Contains("Oid") && HelperObject.ObjectToInt(row["Oid"]) <= 0)
				{
					row.AcceptChanges();
					row.SetAdded();
				}
				foreach (DataColumn column in table.Columns)
					if (row[column] is DBNull && (column.DataType == typeof(bool) || column.DataType == typeof(decimal)))
						row[column] = column.DataType == typeof(bool) ? (object)false : 0M;
			}
		}

		/// <summary>
		/// Packs what each line delivered today and has not packed yet onto one new packing slip: lines and
		/// amounts, the lines' supplied quantities, stock on hand at the order's posting branch. The lines keep
		/// their quantity delivered today for the form's printing. Returns the new slips' Oids.
		/// </summary>
		public ArrayList SalesOrderCreatePackingSlipsIfRequired(DataSet dataSet, bool cashSale)
		{
			ArrayList packingSlipOids = new ArrayList();
			SalesOrderDR orderDR = new SalesOrderDR(dataSet);
			DataTable lines = dataSet.Tables["SalesOrderLine"];
			bool anyToday = false;
			foreach (DataRow row in lines.Rows)
				anyToday |= row.RowState != DataRowState.Deleted && new SalesOrderLineDR(row).NotYetPackedToday != 0;
			if (!anyToday || orderDR.Oid <= 0)
				return packingSlipOids;
			int postingBranch = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT SalesOrderPostingBranch FROM Branch WHERE Oid = @Oid", "@Oid", orderDR.Branch));
			if (postingBranch == 0)
				postingBranch = orderDR.Branch;
			StockService stockService = factory.GetStockService();
			dataAccess.BeginTransaction();
			try
			{
				int packingSlipNo = 1 + HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(PackingSlipNo) FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", orderDR.Oid));
				int staff = orderDR.ThisPackingSlipStaff != 0 ? orderDR.ThisPackingSlipStaff : ClientApplicationManager.Instance.StaffOid;
				dataAccess.ExecuteNonQuery("INSERT INTO PackingSlip (SalesOrder, PackingSlipNo, Staff, Branch, TakenBy, EnteredDateTime, DispatchedDateTime, Notes, Printed) VALUES (@S, @N, @St, @B, @T, @Now, @Now, @Notes, 0)",
					"@S", orderDR.Oid, "@N", packingSlipNo, "@St", staff, "@B", orderDR.Branch, "@T", orderDR.TakenBy, "@Now", DateTime.Now, "@Notes", orderDR.PackingSlipNotes);
				int packingSlipOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM PackingSlip"));
				foreach (DataRow row in lines.Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					SalesOrderLineDR lineDR = new SalesOrderLineDR(row);
					decimal quantity = lineDR.NotYetPackedToday;
					if (quantity == 0)
						continue;
					decimal excluding = decimal.Round(lineDR.DiscountedPrice * quantity, 2);
					decimal tax1 = 0, tax2 = 0, tax3 = 0;
					DataTable tax = dataAccess.GetDataTable("SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", lineDR.Tax);
					if (tax.Rows.Count == 1)
						new TaxDR(tax.Rows[0]).CalculateTax(excluding, ref tax1, ref tax2, ref tax3);
					dataAccess.ExecuteNonQuery("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, Tax, TaxAmount1, TaxAmount2, TaxAmount3) " +
						"VALUES (@P, @L, @S, @Q, @Pr, @D, @Dp, @E, @T, @T1, @T2, @T3)", "@P", packingSlipOid, "@L", lineDR.Oid, "@S", lineDR.Stock, "@Q", quantity,
						"@Pr", lineDR.Price, "@D", lineDR.DiscountPercent, "@Dp", lineDR.DiscountedPrice, "@E", excluding, "@T", lineDR.Tax, "@T1", tax1, "@T2", tax2, "@T3", tax3);
					lineDR.SuppliedQuantity += quantity;
					lineDR.Row["PackedToday"] = lineDR.DeliveredToday;
					lineDR.NotYetSuppliedQuantity = lineDR.Quantity - lineDR.SuppliedQuantity;
					if (lineDR.StockStockControl != enumStockControl.NotControlled && !lineDR.StockIsNonDiminishing)
						stockService.AddToStockOnHand(lineDR.Stock, postingBranch, -quantity);
				}
				dataAccess.SaveTable(lines, "SalesOrderLine");
				dataAccess.Commit();
				packingSlipOids.Add(packingSlipOid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			SetSalesOrderStatusFromDatabase(orderDR.Oid);
			DataSet saved = GetSalesOrderDataSet(false, orderDR.Oid);
			VeldazoDR.CopyFromOneRowToAnotherRow(saved.Tables["SalesOrder"].Rows[0], orderDR.Row);
			dataSet.Tables["PackingSlip"].Clear();
			dataSet.Tables["PackingSlip"].Merge(saved.Tables["PackingSlip"]);
			dataSet.AcceptChanges();
			return packingSlipOids;
		}

		/// <summary>The order's packing, invoice and overall statuses and delivery and invoice dates, from its lines and slips.</summary>
		public void SetSalesOrderStatusFromDatabase(int salesOrderOid)
		{
			DataRow totals = dataAccess.GetDataTable("SELECT SUM(ABS(Quantity)) AS Ordered, SUM(ABS(SuppliedQuantity)) AS Supplied FROM SalesOrderLine WHERE SalesOrder = @Oid", "@Oid", salesOrderOid).Rows[0];
			decimal ordered = HelperObject.ObjectToDecimal(totals["Ordered"]), supplied = HelperObject.ObjectToDecimal(totals["Supplied"]);
			DataRow slips = dataAccess.GetDataTable("SELECT COUNT(*) AS Slips, SUM(CASE WHEN ISNULL(ReceivableInvoice, 0) = 0 THEN 0 ELSE 1 END) AS Invoiced, MIN(DispatchedDateTime) AS FirstDelivered, MAX(DispatchedDateTime) AS LastDelivered FROM PackingSlip WHERE SalesOrder = @Oid", "@Oid", salesOrderOid).Rows[0];
			int slipCount = HelperObject.ObjectToInt(slips["Slips"]), invoicedCount = HelperObject.ObjectToInt(slips["Invoiced"]);
			enumSalesOrderPackingSlipStatus packingSlipStatus = supplied == 0 ? enumSalesOrderPackingSlipStatus.NotDelivered
				: supplied < ordered ? enumSalesOrderPackingSlipStatus.PartiallyDelivered : enumSalesOrderPackingSlipStatus.NoneLeftToPack;
			enumSalesOrderInvoiceStatus invoiceStatus = invoicedCount == 0 ? enumSalesOrderInvoiceStatus.NotInvoiced
				: invoicedCount < slipCount || supplied < ordered ? enumSalesOrderInvoiceStatus.PartiallyInvoiced : enumSalesOrderInvoiceStatus.CompletelyInvoiced;
			enumSalesOrderStatus status = supplied == 0 ? enumSalesOrderStatus.NotYetProcessed
				: invoiceStatus == enumSalesOrderInvoiceStatus.CompletelyInvoiced ? enumSalesOrderStatus.Complete : enumSalesOrderStatus.Incomplete;
			DataRow invoiceDates = dataAccess.GetDataTable("SELECT MIN(AT.TransactionDate) AS FirstInvoiced, MAX(AT.TransactionDate) AS LastInvoiced FROM ReceivableInvoice RI INNER JOIN AccountTransaction AT ON AT.Oid = RI.AccountTransaction WHERE RI.SalesOrder = @Oid", "@Oid", salesOrderOid).Rows[0];
			dataAccess.ExecuteNonQuery("UPDATE SalesOrder SET PackingSlipStatus = @P, InvoiceStatus = @I, Status = @S, FirstDeliveredDate = @FD, LastDeliveredDate = @LD, FirstInvoicedDate = @FI, LastInvoicedDate = @LI WHERE Oid = @Oid",
				"@P", (int)packingSlipStatus, "@I", (int)invoiceStatus, "@S", (int)status, "@FD", slips["FirstDelivered"], "@LD", slips["LastDelivered"],
				"@FI", invoiceDates["FirstInvoiced"], "@LI", invoiceDates["LastInvoiced"], "@Oid", salesOrderOid);
		}

		/// <summary>Tables PackingSlip and PackingSlipLine of that slip.</summary>
		public DataSet GetPackingSlipDataSet(int packingSlipOid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "PackingSlip", "SELECT * FROM PackingSlip WHERE Oid = @Oid", "@Oid", packingSlipOid);
			if (dataSet.Tables["PackingSlip"].Rows.Count == 0)
				throw new Exception("Packing slip " + packingSlipOid + " no longer exists");
			dataAccess.FillTable(dataSet, "PackingSlipLine", "SELECT PL.*, S.Code AS StockCode, S.Description AS StockDescription FROM PackingSlipLine PL LEFT OUTER JOIN Stock S ON S.Oid = PL.Stock WHERE PL.PackingSlip = @Oid", "@Oid", packingSlipOid);
			return dataSet;
		}

		/// <summary>Saves the header of the packing slips in the DataSet's first table (printed flag, staff, notes, dispatch).</summary>
		public void SetPackingSlipHeaderDataSet(DataSet dataSet)
		{
			foreach (DataRow row in dataSet.Tables[0].Rows)
			{
				PackingSlipDR packingSlipDR = new PackingSlipDR(row);
				dataAccess.ExecuteNonQuery("UPDATE PackingSlip SET Printed = @Pr, Staff = @St, TakenBy = @T, Notes = @N, DispatchedDateTime = @D WHERE Oid = @Oid",
					"@Pr", packingSlipDR.Printed, "@St", packingSlipDR.Staff, "@T", row["TakenBy"], "@N", row["Notes"], "@D", row["DispatchedDateTime"], "@Oid", packingSlipDR.Oid);
			}
			dataSet.AcceptChanges();
		}

		/// <summary>Emails the invoices as one report to that contact point's address from the signed-in staff member.</summary>
		public void SendInvoices(int contactPointOid, IEnumerable invoiceOids, string message)
		{
			string toAddress = HelperObject.ObjectToString(dataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @Oid", "@Oid", contactPointOid));
			if (string.IsNullOrEmpty(toAddress))
				throw new Exception("The contact point has no address to send the invoices to");
			Veldazo.Report.ReceivableInvoiceReport report = new Veldazo.Report.ReceivableInvoiceReport();
			report.Init(invoiceOids, false, message);
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Invoice_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
			report.ExportToPdf(path);
			CommonService commonService = factory.GetCommonService();
			string fromAddress = StaffDR.GetEmailAddress(commonService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false, false));
			if (string.IsNullOrEmpty(fromAddress))
				fromAddress = commonService.GetEmailManagerDR().DefaultEmailAddress;
			commonService.SendEmail(fromAddress, ClientApplicationManager.Instance.StaffDescription, toAddress, toAddress, "Invoice", message, path, null, null);
		}
	

		/// <summary>Emails the packing slips, as one report, to that address.</summary>
		public void SalesOrderEmailPackingSlip(IEnumerable packingSlipOids, bool hidePricing, string message, bool hideBackOrders, bool hideTotals,
			string fromAddress, string fromDescription, string toAddress, string toDescription, string subject)
		{
			Veldazo.Report.PackingSlipReport report = new Veldazo.Report.PackingSlipReport();
			report.Init(packingSlipOids, hidePricing, message, hideBackOrders, hideTotals);
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PackingSlip_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
			HelperIO.WriteBytesToFile(path, report.GetPDF());
			factory.GetCommonService().SendEmail(fromAddress, fromDescription, toAddress, toDescription, subject, message, path, null, null);
		}

		/// <summary>
		/// Invoices the order's packing slips that have no invoice yet: one invoice whose lines carry the
		/// slips' lines with tax, posted as an account transaction. Returns the new invoice Oids.
		/// </summary>
		public ArrayList SalesOrderInvoiceOutstandingPackingSlips(int salesOrderOid, string description, decimal rounding, DateTime invoiceDate)
		{
			ArrayList invoiceOids = new ArrayList();
			DataTable slips = dataAccess.GetDataTable("SELECT Oid, PackingSlipNo FROM PackingSlip WHERE SalesOrder = @Oid AND ISNULL(ReceivableInvoice, 0) = 0", "@Oid", salesOrderOid);
			if (slips.Rows.Count == 0)
				return invoiceOids;
			SalesOrderDR orderDR = new SalesOrderDR(dataAccess.GetDataTable("SELECT * FROM SalesOrder WHERE Oid = @Oid", "@Oid", salesOrderOid));
			int billTo = orderDR.OverrideBillToReceivableAccount != 0 ? orderDR.OverrideBillToReceivableAccount : orderDR.ReceivableAccount;
			if (invoiceDate == DateTime.MinValue)
				invoiceDate = DateTime.Today;
			string packingSlipNos = "";
			dataAccess.BeginTransaction();
			try
			{
				dataAccess.ExecuteNonQuery("INSERT INTO ReceivableInvoice (ReceivableAccount, BillToReceivableAccount, SalesOrder, Description, Rounding, InvoiceDate, Branch, Staff) VALUES (@A, @B, @S, @D, @R, @Date, @Br, @St)",
					"@A", orderDR.ReceivableAccount, "@B", billTo, "@S", salesOrderOid, "@D", description ?? "", "@R", rounding, "@Date", invoiceDate, "@Br", orderDR.Branch, "@St", ClientApplicationManager.Instance.StaffOid);
				int invoiceOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM ReceivableInvoice"));
				decimal excluding = 0, tax = 0;
				System.Collections.Generic.Dictionary<int, decimal> excludingByTax = new System.Collections.Generic.Dictionary<int, decimal>();
				foreach (DataRow slip in slips.Rows)
				{
					int slipOid = HelperObject.ObjectToInt(slip["Oid"]);
					foreach (DataRow line in dataAccess.GetDataTable("SELECT PL.*, S.Code, S.Description AS StockDescription, S.UnitDescription FROM PackingSlipLine PL LEFT OUTER JOIN Stock S ON S.Oid = PL.Stock WHERE PL.PackingSlip = @Oid", "@Oid", slipOid).Rows)
					{
						decimal lineTax = HelperObject.ObjectToDecimal(line["TaxAmount1"]) + HelperObject.ObjectToDecimal(line["TaxAmount2"]) + HelperObject.ObjectToDecimal(line["TaxAmount3"]);
						decimal lineExcluding = HelperObject.ObjectToDecimal(line["ExcludingTaxAmount"]);
						dataAccess.ExecuteNonQuery("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Unit, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, PackingSlipLine, SalesOrderLine, Tax, TaxAmount, IncludingTaxAmount) " +
							"VALUES (@I, @St, @De, @U, @Q, @P, @Dp, @Dpr, @E, @Pl, @Sl, @T, @Ta, @Inc)",
							"@I", invoiceOid, "@St", line["Stock"], "@De", HelperObject.ObjectToString(line["Code"]) + " " + HelperObject.ObjectToString(line["StockDescription"]), "@U", line["UnitDescription"],
							"@Q", line["Quantity"], "@P", line["Price"], "@Dp", line["DiscountPercent"], "@Dpr", line["DiscountedPrice"], "@E", lineExcluding,
							"@Pl", line["Oid"], "@Sl", line["SalesOrderLine"], "@T", line["Tax"], "@Ta", lineTax, "@Inc", lineExcluding + lineTax);
						excluding += lineExcluding;
						int taxOid = HelperObject.ObjectToInt(line["Tax"]);
						excludingByTax[taxOid] = (excludingByTax.ContainsKey(taxOid) ? excludingByTax[taxOid] : 0) + lineExcluding;
						dataAccess.ExecuteNonQuery("UPDATE SalesOrderLine SET SomeInvoiced = 1 WHERE Oid = @Oid", "@Oid", line["SalesOrderLine"]);
					}
					packingSlipNos += (packingSlipNos == "" ? "" : ", ") + orderDR.Code + "-" + slip["PackingSlipNo"];
					dataAccess.ExecuteNonQuery("UPDATE PackingSlip SET ReceivableInvoice = @I WHERE Oid = @Oid", "@I", invoiceOid, "@Oid", slipOid);
				}
				// Tax is worked on each tax's total, so the lines' rounding differences do not add up.
				foreach (System.Collections.Generic.KeyValuePair<int, decimal> byTax in excludingByTax)
				{
					DataTable taxTable = dataAccess.GetDataTable("SELECT * FROM Tax WHERE Oid = @Oid", "@Oid", byTax.Key);
					decimal tax1 = 0, tax2 = 0, tax3 = 0;
					if (taxTable.Rows.Count == 1)
						new TaxDR(taxTable.Rows[0]).CalculateTax(byTax.Value, ref tax1, ref tax2, ref tax3);
					tax += tax1 + tax2 + tax3;
				}
				decimal including = excluding + tax + rounding;
				dataAccess.ExecuteNonQuery("INSERT INTO AccountTransaction (Account, TransactionDate, Reference, OurReference, Amount, UnallocatedAmount, TaxAmount) VALUES (@A, @D, @R, @R, @Amt, @Amt, @Tx)",
					"@A", billTo, "@D", invoiceDate, "@R", "INV" + invoiceOid, "@Amt", including, "@Tx", tax);
				int transactionOid = HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT MAX(Oid) FROM AccountTransaction"));
				dataAccess.ExecuteNonQuery("UPDATE ReceivableInvoice SET Code = @C, AccountTransaction = @T, TotalExcludingTax = @E, TaxAmount = @Tx, TotalIncludingTax = @Inc, Amount = @Inc, PackingSlipNos = @Nos WHERE Oid = @Oid",
					"@C", "INV" + invoiceOid, "@T", transactionOid, "@E", excluding, "@Tx", tax, "@Inc", including, "@Nos", packingSlipNos, "@Oid", invoiceOid);
				dataAccess.ExecuteNonQuery("UPDATE Account SET Balance = Balance + @Amt WHERE Oid = @A", "@Amt", including, "@A", billTo);
				dataAccess.Commit();
				invoiceOids.Add(invoiceOid);
			}
			catch
			{
				dataAccess.Rollback();
				throw;
			}
			SetSalesOrderStatusFromDatabase(salesOrderOid);
			return invoiceOids;
		}
}
}
