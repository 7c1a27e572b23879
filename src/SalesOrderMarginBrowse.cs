/*
 * Browses sales orders by turning the search controls into one sp_executesql batch, showing the
 * results in a grid and opening SalesOrderMarginEdit for the highlighted order.
 * LoadDataSetAndAssignToGrid builds four separate strings: WHERE conditions, extra joins,
 * parameter declarations and parameter values. It then appends them, in that order, to the SELECT
 * from GetBaseSelectSql; the result table is kept in the DataTable field and bound to
 * dataGridView1. HandleEdit checks the order's edit lock first and may clear it after asking the
 * user. The editor reports back through callbacks: one re-queries a single order with the same
 * base SELECT and copies it into its grid row, the other moves to the next row and edits again.
 */
using Veldazo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace Veldazo
{
    /// <summary>
    /// Search and edit entry point for sales orders. Add and Delete are refused; Accept either
    /// returns the highlighted order to a lookup caller or opens it for editing.
    /// </summary>
    public class SalesOrderMarginBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Read by HandleEdit to get the receivable manager settings that decide whether only
        /// administrators may reset a locked order.
        /// </summary>
        private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

        /// <summary>
        /// Each filter combo is bound to its selection enum with a default that
        /// LoadDataSetAndAssignToGrid treats as "no filter". Packing slip status defaults to _All;
        /// the other three default to _No_Selection. HandleClearWithoutTheSearch restores the same
        /// defaults.
        /// </summary>
        public SalesOrderMarginBrowse()
        {
            InitializeComponent();
            baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTimeSelection), enumReceivableAccountInvoiceCreateTimeSelection._No_Selection);
            baseCombo_MarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatusSelection), enumSalesOrderMarginStatusSelection._No_Selection);
            baseCombo_PackingSlipStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderPackingSlipStatusSelection), enumSalesOrderPackingSlipStatusSelection._All);
            baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesOrderStatusSelection), enumSalesOrderStatusSelection._No_Selection);
        }

        /// <summary>
        /// Returns the opening of an sp_executesql call: the N'...' literal is opened here but not
        /// closed. Callers append joins, WHERE and ORDER BY, then the closing quote, then the
        /// parameter declaration and value lists. Because the SQL sits inside that literal, every
        /// quote in it is doubled. With topNumber 0 no TOP is emitted, and every caller in this
        /// form passes 0.
        /// </summary>
        private String GetBaseSelectSql(int topNumber)
        {
            StringBuilder sqlStringBuilder = new StringBuilder();

            // With CONCAT_NULL_YIELDS_NULL OFF, adding a NULL to a string gives the string rather
            // than NULL. The description concatenation below therefore still works when one side
            // is missing.
            sqlStringBuilder.Append("exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF;"
                + "\r\n SELECT DISTINCT ");

            // A nonzero value limits the DISTINCT result, for example TOP 50.
            if (topNumber != 0)
            {
                sqlStringBuilder.Append(" TOP " + topNumber + " ");
            }
            sqlStringBuilder.Append("\r\n  SO.Oid, ");
            // Inside the N'...' literal, '' '' reaches SQL Server as ' ', a one-space text column.
            // The *String placeholders below are overwritten in C# after the query returns.
            sqlStringBuilder.Append("\r\n  '' '' as WarningMessage, ");
            sqlStringBuilder.Append("\r\n  SO.Code, ");
            sqlStringBuilder.Append("\r\n     ");
            // Joins entity and account descriptions with a dash only when both are non-empty. For
            // example, "North" and "Depot" give "North-Depot", while "North" and an empty or NULL
            // account description give just "North".
            sqlStringBuilder.Append("\r\n\t   case when len(E.Description) > 0 and len(A.Description) >0 then ");
            sqlStringBuilder.Append("\r\n\t\tE.Description +''-''+A.Description  ");
            sqlStringBuilder.Append("\r\n      else  ");
            sqlStringBuilder.Append("\r\n\tE.Description +A.Description ");
            sqlStringBuilder.Append("\r\n\tend as ReceivableDescription   , ");
            sqlStringBuilder.Append("\r\n  SO.ClientOrderNo, ");
            sqlStringBuilder.Append("\r\n  SO.ClientOrderReference, ");
            sqlStringBuilder.Append("\r\n  SO.InvoiceCreateTime, ");
            sqlStringBuilder.Append("\r\n  '' '' as InvoiceCreateTimeString, ");
            sqlStringBuilder.Append("\r\n  SO.EnteredDatetime, ");
            sqlStringBuilder.Append("\r\n  B.Code As BranchCode, ");
            sqlStringBuilder.Append("\r\n  SO.Status, ");
            sqlStringBuilder.Append("\r\n  '' '' as StatusString, ");
            sqlStringBuilder.Append("\r\n  SO.InvoiceStatus, ");
            sqlStringBuilder.Append("\r\n  '' '' as InvoiceStatusString, ");
            sqlStringBuilder.Append("\r\n  SO.MarginStatus, ");
            sqlStringBuilder.Append("\r\n  '' '' as MarginStatusString, ");
            sqlStringBuilder.Append("\r\n  SO.RequiredDate, ");
            sqlStringBuilder.Append("\r\n  SO.FirstDeliveredDate, ");
            sqlStringBuilder.Append("\r\n  SO.LastDeliveredDate, ");
            // Order total after line discounts. For example, a line with Quantity 2, Price 10 and
            // DiscountPercent 25 adds 2 * 10 * (1 - 0.25) = 15. Dividing by 100.0 keeps the
            // percentage from being truncated by integer division.
            sqlStringBuilder.Append("\r\n  (SELECT SUM(Quantity * Price* (1 - DiscountPercent / 100.0)) FROM SalesOrderLine WHERE ");
            sqlStringBuilder.Append(" (SalesOrder = SO.OID) GROUP BY SalesOrder) as Total, ");
            sqlStringBuilder.Append("\r\n  Staff.Code as LockedByStaffCode ");
            sqlStringBuilder.Append("\r\n  From SalesOrder SO ");
            sqlStringBuilder.Append("\r\n  INNER JOIN Account A On SO.ReceivableAccount = A.Oid ");
            sqlStringBuilder.Append("\r\n  INNER JOIN Branch B On SO.Branch = B.Oid ");
            sqlStringBuilder.Append("\r\n  INNER JOIN Entity E On A.MainEntity = E.Oid ");
            // Outer join so that unlocked orders are still returned, with a NULL
            // LockedByStaffCode.
            sqlStringBuilder.Append("\r\n  LEFT OUTER JOIN Staff on Staff.Oid = SO.LockedByStaff ");
            return sqlStringBuilder.ToString();
        }

        public void LoadDataSetAndAssignToGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            // Cleared before any filter is read, so when no search runs, DataTable stays null;
            // AddCompleteCallback checks for that.
            this.DataTable = null;
            bool bSearch = false;

            // Always-true first condition, so every filter below can start with AND.
            string whereClause = "\r\n  WHERE SO.OID is not null ";
            String spParamList = "";
            String spParamListValues = "";
            String joinClause = "";
            // Lookups report 0 when nothing is chosen, which means no filter.
            if (receivableAccountLookUp1.IntValue != 0)
            {
                whereClause += "\r\n  AND SO.ReceivableAccount = @ReceivableAccount";
                spParamList = HelperString.AddWithComma(spParamList, "@ReceivableAccount int");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @ReceivableAccount = " + receivableAccountLookUp1.IntValue);
                bSearch = true;
            }

            if (branchLookUp1.IntValue != 0)
            {
                whereClause += "\r\n  AND SO.Branch = @Branch";
                spParamList = HelperString.AddWithComma(spParamList, "@Branch int");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @Branch = " + branchLookUp1.IntValue);
                //don't need bsearch, due to receivable = 0.
            }

            if (staffLookup1.IntValue != 0)
            {
                whereClause += "\r\n  AND SO.EnteredByStaff = @Staff";
                spParamList = HelperString.AddWithComma(spParamList, "@Staff int");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @Staff = " + staffLookup1.IntValue);
            }

            bool joinedStockLines = false;
            // Only orders with a zero-priced miscellaneous stock line that has a nonzero ordered
            // or supplied quantity. The joins to SalesOrderLine and Stock give one row per
            // matching line; SELECT DISTINCT in the base query folds these back to one row per
            // order.
            if (switchEdit_0PricedMisc.Checked)
            {
                whereClause += "\r\n  AND (SOL.Quantity <> 0 OR SOL.SuppliedQuantity <> 0) AND SOL.Price = 0 AND S.IsMiscStock = 1";
                bSearch = true;
                if (!joinedStockLines)
                {
                    joinClause += "\r\n  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                    joinClause += "\r\n  INNER JOIN Stock S on S.Oid = SOL.Stock ";
                    joinedStockLines = true;
                }
            }

            enumSalesOrderStatusSelection status = (enumSalesOrderStatusSelection)baseCombo_Status.SelectedValue;
            if (status != enumSalesOrderStatusSelection._No_Selection)
            {
                // To_Do is not a stored status. It expands to New or Pending, written into the SQL
                // as the enums' integer values rather than passed as a parameter.
                if (status == enumSalesOrderStatusSelection.To_Do)
                {
                    whereClause += "\r\n AND ( SO.Status = " + (int)enumSalesOrderStatus.New;
                    whereClause += " OR SO.Status = " + (int)enumSalesOrderStatus.Pending;
                    whereClause += " ) ";

                }
                else
                {
                    whereClause += "\r\n AND SO.Status = @StatusSelection";
                    spParamList = HelperString.AddWithComma(spParamList, "@StatusSelection int");
                    spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @StatusSelection = " + (int)status);
                }
                bSearch = true;
            }

            enumSalesOrderMarginStatusSelection marginStatus = (enumSalesOrderMarginStatusSelection)baseCombo_MarginStatus.SelectedValue;
            if (marginStatus != enumSalesOrderMarginStatusSelection._No_Selection)
            {
                whereClause += "\r\n AND SO.MarginStatus = @MarginStatusSelection";
                spParamList = HelperString.AddWithComma(spParamList, "@MarginStatusSelection int");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @MarginStatusSelection = " + (int)marginStatus);
                bSearch = true;
            }

            enumSalesOrderPackingSlipStatusSelection packingSlipStatus = (enumSalesOrderPackingSlipStatusSelection)baseCombo_PackingSlipStatus.SelectedValue;
            // _All is this combo's "no filter" value. To_Do expands to NotPackedYet or PartPacked;
            // any other choice is matched exactly through a parameter.
            if (packingSlipStatus != enumSalesOrderPackingSlipStatusSelection._All)
            {
                if (packingSlipStatus == enumSalesOrderPackingSlipStatusSelection.To_Do)
                {
                    whereClause += "\r\n AND ( SO.PackingSlipStatus = " + (int)enumSalesOrderPackingSlipStatus.NotPackedYet;
                    whereClause += " OR SO.PackingSlipStatus = " + (int)enumSalesOrderPackingSlipStatus.PartPacked;
                    whereClause += " ) ";
                    bSearch = true;
                }
                else
                {
                    whereClause += "\r\n AND SO.PackingSlipStatus = @PackingSlipStatusSelection";
                    spParamList = HelperString.AddWithComma(spParamList, "@PackingSlipStatusSelection int");
                    spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @PackingSlipStatusSelection = " + (int)packingSlipStatus);
                    bSearch = true;
                }
            }

            enumReceivableAccountInvoiceCreateTimeSelection invoiceCreateTimeSelection = (enumReceivableAccountInvoiceCreateTimeSelection)baseCombo_InvoiceCreateTime.SelectedValue;
            if (invoiceCreateTimeSelection != enumReceivableAccountInvoiceCreateTimeSelection._No_Selection)
            {
                // ManualEntryByOperator is matched as "anything except PackingSlip": the condition
                // is switched to <>, and the selection is replaced with PackingSlip so the
                // parameter value sent below is PackingSlip's number.
                if (invoiceCreateTimeSelection == enumReceivableAccountInvoiceCreateTimeSelection.ManualEntryByOperator)
                {
                    whereClause += "\r\n AND SO.InvoiceCreateTime <> @InvoiceCreateTimeSelection";
                    invoiceCreateTimeSelection = enumReceivableAccountInvoiceCreateTimeSelection.PackingSlip;
                }
                else
                {
                    whereClause += "\r\n AND SO.InvoiceCreateTime = @InvoiceCreateTimeSelection";
                }
                spParamList = HelperString.AddWithComma(spParamList, "@InvoiceCreateTimeSelection int");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @InvoiceCreateTimeSelection = " + (int)invoiceCreateTimeSelection);
                bSearch = true;
            }


            // Dates
            if (dateEdit_StartDate.DateTimeValue != DateTime.MinValue)
            {
                bSearch = true;
                whereClause += "\r\n  AND SO.EnteredDateTime >=  @EnteredDateTimeStart";
                spParamList = HelperString.AddWithComma(spParamList, "@EnteredDateTimeStart datetime ");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @EnteredDateTimeStart = " + HelperDate.SqlSafe(dateEdit_StartDate.DateTimeValue));
            }

            if (dateEdit_EndDate.DateTimeValue != DateTime.MinValue)
            {
                bSearch = true;
                DateTime tempDate = dateEdit_EndDate.DateTimeValue;
                // The end date becomes an exclusive bound one day later. An end date of the 10th
                // at midnight becomes < the 11th, so orders entered at any time on the 10th are
                // included.
                tempDate = tempDate.AddDays((double)1);
                whereClause += "\r\n  AND SO.EnteredDateTime <  @EnteredDateTimeEnd ";
                spParamList = HelperString.AddWithComma(spParamList, "@EnteredDateTimeEnd datetime ");
                spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @EnteredDateTimeEnd = " + HelperDate.SqlSafe(tempDate));
            }

            // Keeps orders that have at least one packing slip dispatched within the range. Either
            // bound may be left empty; with both empty the block is skipped.
            if (dateEdit_PSStart.DateTimeValue != DateTime.MinValue || dateEdit_PSEnd.DateTimeValue != DateTime.MinValue)
            {
                bSearch = true;
                DateTime psStart = dateEdit_PSStart.DateTimeValue;
                DateTime psEnd = dateEdit_PSEnd.DateTimeValue;
                whereClause += "\r\n  AND SO.Oid in ( ";
                whereClause += "\tSELECT PackingSlip.SalesOrder ";
                whereClause += "\tFROM PackingSlip ";
                whereClause += "\tWHERE PackingSlip.OID is not null ";
                if (psStart != DateTime.MinValue)
                {
                    whereClause += "\tAND PackingSlip.DispatchedDateTime >= @PSStartDateTime ";
                    spParamList = HelperString.AddWithComma(spParamList, "@PSStartDateTime datetime ");
                    spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @PSStartDateTime = " + HelperDate.SqlSafe(psStart));
                }
                if (psEnd != DateTime.MinValue)
                {
                    // Same exclusive next-day bound as the order end date above.
                    psEnd = psEnd.AddDays((double)1);
                    whereClause += "\tAND PackingSlip.DispatchedDateTime < @PSEndDateTime ";
                    spParamList = HelperString.AddWithComma(spParamList, "@PSEndDateTime datetime ");
                    spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @PSEndDateTime = " + HelperDate.SqlSafe(psEnd));
                }
                whereClause += " ) ";
            }

            // The two lock switches add opposite conditions; each is applied independently of the
            // other.
            if (switchEdit_IgnoreLocked.Checked)
            {
                whereClause += "\r\n AND SO.LockedByStaff IS NULL ";
            }

            if (switchEdit_Locked.Checked)
            {
                whereClause += "\r\n AND SO.LockedByStaff IS NOT NULL ";
            }

            if (switchEdit_WithCredits.Checked)
            {
                // Inner join, so only orders with at least one credit packing slip remain. Several
                // matching slips give repeated rows, which SELECT DISTINCT collapses.
                joinClause += "\r\n  INNER JOIN PackingSlip on PackingSlip.SalesOrder = SO.Oid ";
                whereClause += "\r\n AND PackingSlip.IsCredit = 1 ";
            }

            if (switchEdit_ToOrder.Checked)
            {
                // Keeps orders with at least one line still needing purchase. A line counts when
                // ordered minus supplied minus outstanding purchase allocation is above 0. For
                // example, Quantity 10, SuppliedQuantity 4 and allocations of 5 required with 2
                // supplied give 10 - 4 - 3 = 3, so the line counts. ISNULL treats a line with no
                // allocation as 0.
                joinClause += "\r\n" +
                    "INNER JOIN (\r\n" +
                    "SELECT\r\n" +
                    "SalesOrder, \r\n" +
                    "SUM(CASE WHEN SOL.Quantity - SOL.SuppliedQuantity - ISNULL(PO.Quantity,0) > 0 THEN 1 ELSE 0 END) As ToOrder\r\n" +
                    "FROM SalesOrderLine SOL\r\n" +
                    "LEFT JOIN (\r\n" +
                    "SELECT SalesOrderLine,SUM(SalesOrderLineQuantityRequired - SalesOrderLineQuantitySupplied) As Quantity \r\n" +
                    "FROM PurchaseOrderLineAllocation \r\n" +
                    "GROUP BY SalesOrderLine) PO\r\n" +
                    "ON PO.SalesOrderLine = SOL.Oid\r\n" +
                    "GROUP BY SalesOrder\r\n" +
                    "HAVING SUM(CASE WHEN SOL.Quantity - SOL.SuppliedQuantity - ISNULL(PO.Quantity,0) > 0 THEN 1 ELSE 0 END)> 0\r\n" +
                    ") PENDING ON PENDING.SalesOrder = SO.OID";
                bSearch = true;
            }

            if (switchEdit_ToSupply.Checked)
            {
                // Keeps orders with at least one line whose NotYetSuppliedQuantity is above 0. The
                // HAVING clause drops orders where no line qualifies.
                joinClause += "\r\n" +
                "INNER JOIN (\r\n" +
                    "SELECT\r\n" +
                    "SalesOrder, \r\n" +
                    "SUM(CASE WHEN SOL.NotYetSuppliedQuantity > 0 THEN 1 ELSE 0 END) As ToSupply\r\n" +
                    "FROM SalesOrderLine SOL\r\n" +
                    "GROUP BY SalesOrder\r\n" +
                    "HAVING SUM(CASE WHEN SOL.NotYetSuppliedQuantity > 0 THEN 1 ELSE 0 END)> 0\r\n" +
                ") BACKORDER ON BACKORDER.SalesOrder = SO.OID";
                bSearch = true;
            }


            if (bSearch)
            {
                // Order of assembly matters: base SELECT, joins, WHERE, ORDER BY, then the quote
                // that closes the N'...' statement literal. Only after that come the parameter
                // lists, which are separate sp_executesql arguments.
                String sqlString = GetBaseSelectSql(0);

                sqlString += joinClause;

                sqlString += whereClause;

                sqlString += "\r\n ORDER BY SO.OID DESC " + "'";

                // ADD IN THE PARAMETERS LIST AND VALUES
                if (!String.IsNullOrEmpty(spParamList))
                {
                    // The declarations form one N'...' argument, for example N'@Branch int, @Staff
                    // int', followed by the values as named arguments. With no parameters the
                    // statement is sent alone.
                    sqlString = HelperString.AddWithComma(sqlString, "\r\n N'" + spParamList + "'");
                    sqlString = HelperString.AddWithComma(sqlString, "\r\n " + spParamListValues);
                }
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet resultDataSet = cService.GetDataSetFromSql(sqlString);
                this.DataTable = resultDataSet.Tables[0];

                // Fill in the extra columns required
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row["Status"] != DBNull.Value)
                    {
                        row["StatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderStatus)row["Status"]).ToString());
                    }

                    if (row["MarginStatus"] != DBNull.Value)
                    {
                        row["MarginStatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderMarginStatus)row["MarginStatus"]).ToString());
                    }

                    if (row["InvoiceCreateTime"] != DBNull.Value)
                    {
                        row["InvoiceCreateTimeString"] = HelperString.ExplodePascalCaseString(((enumReceivableAccountInvoiceCreateTime)row["InvoiceCreateTime"]).ToString());
                    }

                    if (row["InvoiceStatus"] != DBNull.Value)
                    {
                        row["InvoiceStatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderInvoiceStatus)row["InvoiceStatus"]).ToString());
                    }
                }

                this.dataGridView1.DataSource = this.DataTable;
                DisplayProgress("Count: " + this.dataGridView1.Rows.Count.ToString());
                // Focus goes to the grid when there is something to pick; otherwise it returns to
                // the receivable account lookup so a new search can be typed.
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Focus();
                }
                else
                {
                    receivableAccountLookUp1.Focus();
                }
            }
            else
            {
                // With no active filter, the grid is unbound rather than filled with every order.
                this.dataGridView1.DataSource = null;
                receivableAccountLookUp1.Focus();
            }
            this.Cursor = Cursors.Default;
            dataGridView1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// In lookup mode, the highlighted row is wrapped in a SalesOrderDR and passed to
        /// AcceptHandler. The method returns true on success and false with the error in the status
        /// strip on failure. Outside lookup mode it opens the highlighted order for editing and
        /// returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow r = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
                        SalesOrderDR dr = new SalesOrderDR(r);
                        AcceptHandler(dr);
                    }
                }
                catch (Exception ex)
                {
                    this.StatusStripText = ex.Message;
                    return false;
                }
                return true;
            }

            //Back to BaseBrowseForm handling
            HandleEdit();
            return false;

        }

        /// <summary>
        /// Puts dates back to empty, the combos to their constructor defaults, Ignore Locked off
        /// and the lookups to 0. The Locked, With Credits, To Order, To Supply and 0 Priced Misc
        /// switches are left as they are.
        /// </summary>
        private void HandleClearWithoutTheSearch()
        {
            dateEdit_EndDate.DateTimeValue = DateTime.MinValue;
            dateEdit_StartDate.DateTimeValue = DateTime.MinValue;
            dateEdit_PSStart.DateTimeValue = DateTime.MinValue;
            dateEdit_PSEnd.DateTimeValue = DateTime.MinValue;


            baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection._No_Selection;
            baseCombo_MarginStatus.SelectedValue = enumSalesOrderMarginStatusSelection._No_Selection;
            baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection._All;
            baseCombo_Status.SelectedValue = enumSalesOrderStatusSelection._No_Selection;

            switchEdit_IgnoreLocked.Checked = false;

            branchLookUp1.IntValue = 0;
            receivableAccountLookUp1.IntValue = 0;
            staffLookup1.IntValue = 0;
        }

        /// <summary>
        /// After the reset, the search runs only if one of the switches left untouched is on and
        /// sets bSearch; otherwise the grid is emptied.
        /// </summary>
        public override void HandleClear()
        {
            HandleClearWithoutTheSearch();
            HandleSearch();
        }

        public override void HandleSearch()
        {
            LoadDataSetAndAssignToGrid();

            dataGridView1.Focus();
        }

        /// <summary>
        /// Re-reads one order with the base SELECT and copies it into browseRow through
        /// VeldazoDR.CopyFromOneRowToAnotherRow. Unlike the main search, the status text here is
        /// the raw enum name, without ExplodePascalCaseString. When the query does not return
        /// exactly one row, browseRow keeps its old values, but it is still scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            String sqlString = GetBaseSelectSql(0);

            String spParamList = "";
            String spParamListValues = "";
            // The Oid is sent as a parameter in the same sp_executesql form the main search uses.
            sqlString += "\r\n WHERE SO.OID is not null and SO.Oid=  @Oid ";
            spParamList = HelperString.AddWithComma(spParamList, "@Oid int ");
            spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @Oid = " + oid);

            sqlString += "\r\n ORDER BY SO.OID DESC " + "'";

            // ADD IN THE PARAMETERS LIST AND VALUES
            if (!String.IsNullOrEmpty(spParamList))
            {
                sqlString = HelperString.AddWithComma(sqlString, "\r\n N'" + spParamList + "'");
                sqlString = HelperString.AddWithComma(sqlString, "\r\n " + spParamListValues);
            }

            // NEED TO RUN QUERY AND GET DATERESULTS
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet resultDataSet = cService.GetDataSetFromSql(sqlString);

            if (resultDataSet != null)
            {
                if (resultDataSet.Tables[0].Rows.Count == 1)
                {
                    DataRow row = resultDataSet.Tables[0].Rows[0];
                    // Fill in the extra columns required

                    if (row["Status"] != DBNull.Value)
                    {
                        row["StatusString"] = ((enumSalesOrderStatus)row["Status"]).ToString();
                    }

                    if (row["MarginStatus"] != DBNull.Value)
                    {
                        row["MarginStatusString"] = ((enumSalesOrderMarginStatus)row["MarginStatus"]).ToString();
                    }

                    if (row["InvoiceCreateTime"] != DBNull.Value)
                    {
                        row["InvoiceCreateTimeString"] = ((enumReceivableAccountInvoiceCreateTime)row["InvoiceCreateTime"]).ToString();
                    }

                    if (row["InvoiceStatus"] != DBNull.Value)
                    {
                        row["InvoiceStatusString"] = ((enumSalesOrderInvoiceStatus)row["InvoiceStatus"]).ToString();
                    }


                    VeldazoDR.CopyFromOneRowToAnotherRow(row, browseRow);
                }
            }
            dataGridView1.SetRowVisibleInDataGridView(browseRow);

        }

        /// <summary>
        /// Adds a newly created order to the grid. When no search has run yet, DataTable is null,
        /// so it is first filled from the base query for Oid -1; this gives it the same columns as
        /// a search result before the new row is added and bound. The new row gets its Oid from the
        /// first row of the returned data set and is then filled by UpdateRowFromSelectQuery.
        /// Errors go to the status strip.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The callback can arrive after the form has closed; touching its grid then would
                // fail.
                if (this.IsDisposed)
                {
                    return;
                }
                DataSet dataSetAfter = callBackObject as DataSet;
                if (dataSetAfter == null)
                {
                    return;
                }

                if (DataTable == null)
                {
                    String sqlString = GetBaseSelectSql(0);

                    String spParamList = "";
                    String spParamListValues = "";
                    sqlString += "\r\n WHERE SO.OID is not null and SO.Oid=  @Oid ";
                    spParamList = HelperString.AddWithComma(spParamList, "@Oid int ");
                    spParamListValues = HelperString.AddWithComma(spParamListValues, "\r\n @Oid = -1");

                    sqlString += "\r\n ORDER BY SO.OID DESC " + "'";

                    // ADD IN THE PARAMETERS LIST AND VALUES
                    if (!String.IsNullOrEmpty(spParamList))
                    {
                        sqlString = HelperString.AddWithComma(sqlString, "\r\n N'" + spParamList + "'");
                        sqlString = HelperString.AddWithComma(sqlString, "\r\n " + spParamListValues);
                    }

                    // NEED TO RUN QUERY AND GET DATERESULTS
                    CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet dSet = cService.GetDataSetFromSql(sqlString);

                    DataTable = dSet.Tables[0];
                    dataGridView1.DataSource = this.DataTable;
                }
                DataRow newBrowseRow = DataTable.NewRow();
                DataTable.Rows.Add(newBrowseRow);
                SalesOrderDR dr = new SalesOrderDR(dataSetAfter.Tables[0].Rows[0]);
                newBrowseRow["Oid"] = dr.Oid;
                UpdateRowFromSelectQuery(dr.Oid, newBrowseRow);

            }
            catch (System.Exception ed)
            {
                StatusStripText = ed.Message;
            }

        }


        // Can be accessed externally
        public override void HandleAdd()
        {
            try
            {
                throw new System.Exception("Add not permitted from within this browse");
            }
            catch (System.Exception ed)
            {
                this.StatusStripText = ed.Message;
            }
        }


        /// <summary>
        /// Wraps whatever row the grid reports as highlighted; HandleEdit and HandleAccept both
        /// depend on such a row existing.
        /// </summary>
        private SalesOrderDR GetFromCurrentRow()
        {
            DataRow r = dataGridView1.GetHighlightedDataRowFromDataGridView();
            return new SalesOrderDR(r);
        }

        /// <summary>
        /// Called by the editor on accept with the saved order's data set. It finds the first grid
        /// row with the same Oid and refreshes only that row from the database, so the rest of the
        /// search result is kept. A null or empty data set changes nothing.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                DataSet resultsDataSet = callbackObject as DataSet;
                if (resultsDataSet != null && resultsDataSet.Tables[0].Rows.Count > 0)
                {
                    int orderOid = (int)resultsDataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow row in DataTable.Rows)
                    {
                        SalesOrderDR dr = new SalesOrderDR(row);
                        if (dr.Oid == orderOid)
                        {
                            UpdateRowFromSelectQuery(orderOid, row);
                            break;
                        }
                    }

                }
            }
            catch (System.Exception ee)
            {
                StatusStripText = ee.Message;
                return;
            }
        }

        /// <summary>
        /// Lets the editor step through the search result: the grid moves to the next row and
        /// HandleEdit opens that order, running the same lock check.
        /// </summary>
        private void MoveNextAndEditCallback(object notUsed)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                dataGridView1.MoveNextRow();
                HandleEdit();
            }
            catch (System.Exception ee)
            {
                StatusStripText = ee.Message;
                return;
            }
        }

        // Can be accessed externally
        public override void HandleEdit()
        {
            try
            {
                SalesOrderDR dr = GetFromCurrentRow();
                int selectedOrder = dr.Oid;
                bool proceedWithEdit = true;
                // read the current edit lock.
                CommonService cSer = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The order Oid follows N'@Oid int' as the positional value for the single
                // declared parameter.
                DataSet ds = cSer.GetDataSetFromSql(
                                    "EXEC sp_executesql N'Select EditLockByUser, EditLockDateTime, U.Description from .[dbo].[SalesOrder] SO\r\n" +
                                    "\t\t\tleft outer join .[dbo].[User] U On SO.EditLockByUser = U.Oid \r\n" +
                                    "\t\t\tWHERE SO.Oid=@Oid'," +
                                    "N'@Oid int'," +
                                    selectedOrder);

                // No result means the lock state cannot be read, so editing stops with a message
                // in the status strip.
                if (ds == null || ds.Tables.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }

                DataTable CheckTable = ds.Tables[0];
                if (CheckTable == null || (CheckTable.Rows.Count == 0))
                {

                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }

                DataRow r = CheckTable.Rows[0];
                // HelperObject converts the raw column values; a result of 0 for the user is
                // treated below as "not locked".
                int openingUserOid = HelperObject.ObjectToInt(r["EditLockByUser"]);
                DateTime openDateTime = HelperObject.ObjectToDateTime(r["EditLockDateTime"]);
                string msg;
                if (openingUserOid != 0)
                {
                    msg = "Sales Order is currently being edited by " + HelperObject.ObjectToString(r["Description"]) + ".\r\n";
                    msg += ("The edit was started " + openDateTime.ToLongDateString()
                            + " at "
                            + openDateTime.ToLongTimeString() + ".\r\n");

                    bool bShowMessage = true;
                    ReceivableManagerDR receivableManagerDR = rService.GetReceivableManagerDR();
                    // When the receivable manager setting limits resets to administrators and the
                    // current user is not one, the message ends with that rule, is shown with OK
                    // only, and the edit is abandoned.
                    if (receivableManagerDR.OnlyAdministratorsCanResetSalesOrders &&
                        (!ClientApplicationManager.Instance.IsUserAdmin))
                    {
                        msg += "Only an Administrator can reset the Sales Order and free it for Editing.";
                        bShowMessage = false;
                    }
                    if (bShowMessage)
                    {
                        msg += "Are you sure you wish to continue?";

                        // Button2 makes No the default, so pressing Enter does not take over
                        // someone else's edit.
                        DialogResult result = MessageBox.Show(msg, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            proceedWithEdit = true;
                            // The lock is cleared through the receivable service before the editor
                            // opens.
                            clearEditLock(selectedOrder);

                        }
                        else
                        {
                            proceedWithEdit = false;
                        }
                    }
                    else
                    {
                        proceedWithEdit = false;
                        MessageBox.Show(msg);
                    }
                }

                if (proceedWithEdit)
                {
                    ReceivableService rsvc = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    // Loads the complete order for the editor; the true argument is passed as
                    // GetSalesOrderDataSet expects.
                    DataSet dSet = rsvc.GetSalesOrderDataSet(true, selectedOrder);
                    SalesOrderMarginEdit f = new SalesOrderMarginEdit();
                    f.MdiParent = MdiParent;
                    f.DataSet = dSet;
                    f.AcceptHandler = new Callback(EditCompleteCallback);
                    f.MoveNextAndEditHandler = new Callback(MoveNextAndEditCallback);
                    f.MaximiseHeight = true;
                    f.MaximiseWidth = true;
                    f.Show();
                }
            }
            catch (System.Exception ed)
            {
                this.StatusStripText = ed.Message;
            }
        }


        /// <summary>
        /// An Oid of 0 is ignored, so no unlock request is sent for an empty row.
        /// </summary>
        private void clearEditLock(int OrderOid)
        {
            // clear the edit lock for this order.
            if (OrderOid != 0)
            {
                ClientApplicationManager.Instance.Factory.GetReceivableService().UnlockSalesOrder(OrderOid);
            }
        }

        // Can be accessed externally
        public override void HandleDelete()
        {
            try
            {
                throw new System.Exception("Delete not permitted from within this browse");
            }
            catch (System.Exception ed)
            {
                this.StatusStripText = ed.Message;
            }
        }

        /// <summary>
        /// Applies the base form's grid defaults, starts focus on the receivable account lookup and
        /// restricts branch choices through RestrictStaffInputBranch.
        /// </summary>
        private void SalesOrderBrowse_Load_1(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridView1);
            receivableAccountLookUp1.Focus();

            branchLookUp1.RestrictStaffInputBranch = true;
        }

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StaffLookup staffLookup1;
        private System.Windows.Forms.Label label7;
        private BaseCombo baseCombo_Status;
        private System.Windows.Forms.Label label6;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label5;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private System.Windows.Forms.Label label1;
        private DataGridViewBase dataGridView1;
        private BaseCombo baseCombo_InvoiceCreateTime;
        private System.Windows.Forms.Label label11;
        private BaseCombo baseCombo_MarginStatus;
        private System.Windows.Forms.Label label12;
        private SwitchEdit switchEdit_IgnoreLocked;
        private SwitchEdit switchEdit_Locked;
        private SwitchEdit switchEdit_WithCredits;
        private DateEdit dateEdit_PSEnd;
        private DateEdit dateEdit_PSStart;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private SwitchEdit switchEdit_ToOrder;
        private SwitchEdit switchEdit_ToSupply;
        private SwitchEdit switchEdit_0PricedMisc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceivableAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClientOrderRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntered;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBrn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInvoiceStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarginStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private BaseCombo baseCombo_PackingSlipStatus;
        private System.Windows.Forms.Label label13;
        private DateEdit dateEdit_EndDate;
        private DateEdit dateEdit_StartDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// The current result table and the grid's data source. It is null before any search, after
        /// a search with no active filter, or when cleared at the start of
        /// LoadDataSetAndAssignToGrid; rows are added and refreshed by the edit and add callbacks.
        /// </summary>
        private DataTable DataTable;

        /// <summary>
        /// Disposes the designer container before handing over to the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the search controls and grid columns. Each grid column's
        /// DataPropertyName matches a column alias from GetBaseSelectSql, so renaming an alias
        /// there also needs a change here. The status and invoice create time columns show the
        /// *String placeholders filled after the query, not the numeric values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderMarginBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.staffLookup1 = new StaffLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.baseCombo_Status = new BaseCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new BranchLookUp();
            this.label5 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceivableAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClientOrderRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBrn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvoiceStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarginStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.baseCombo_InvoiceCreateTime = new BaseCombo();
            this.label11 = new System.Windows.Forms.Label();
            this.baseCombo_MarginStatus = new BaseCombo();
            this.label12 = new System.Windows.Forms.Label();
            this.switchEdit_IgnoreLocked = new SwitchEdit();
            this.switchEdit_Locked = new SwitchEdit();
            this.switchEdit_WithCredits = new SwitchEdit();
            this.dateEdit_PSEnd = new DateEdit();
            this.dateEdit_PSStart = new DateEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.switchEdit_ToOrder = new SwitchEdit();
            this.switchEdit_ToSupply = new SwitchEdit();
            this.switchEdit_0PricedMisc = new SwitchEdit();
            this.baseCombo_PackingSlipStatus = new BaseCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.dateEdit_EndDate = new DateEdit();
            this.dateEdit_StartDate = new DateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(390, 526);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(490, 526);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(690, 526);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(590, 526);
            // 
            // staffLookup1
            // 
            this.staffLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(347, 393);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(258, 20);
            this.staffLookup1.TabIndex = 14;
            this.staffLookup1.Value = 0;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(347, 373);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(258, 20);
            this.label7.TabIndex = 13;
            this.label7.Text = "Staff";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_Status
            // 
            this.baseCombo_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_Status.DataSource = null;
            this.baseCombo_Status.DisplayMember = "";
            this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Status.Location = new System.Drawing.Point(12, 393);
            this.baseCombo_Status.Name = "baseCombo_Status";
            this.baseCombo_Status.ReadOnly = false;
            this.baseCombo_Status.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_Status.TabIndex = 4;
            this.baseCombo_Status.ValueMember = "";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(12, 413);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(190, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "Invoice Create Time";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(347, 353);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(258, 20);
            this.branchLookUp1.TabIndex = 12;
            this.branchLookUp1.Value = 0;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(347, 333);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(258, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "Branch";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 353);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(310, 20);
            this.receivableAccountLookUp1.TabIndex = 2;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.colReceivableAccount,
            this.colClientOrderNo,
            this.colClientOrderRef,
            this.colInvoiceCreateTime,
            this.colEntered,
            this.ColBrn,
            this.colStatus,
            this.Column1,
            this.colInvoiceStatus,
            this.colMarginStatus,
            this.colTotal});
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(0, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(792, 327);
            this.dataGridView1.TabIndex = 0;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.FillWeight = 50F;
            this.Code.HeaderText = "Code";
            this.Code.MinimumWidth = 80;
            this.Code.Name = "Code";
            this.Code.Width = 80;
            // 
            // colReceivableAccount
            // 
            this.colReceivableAccount.DataPropertyName = "ReceivableDescription";
            this.colReceivableAccount.FillWeight = 200F;
            this.colReceivableAccount.HeaderText = "Receivable Account";
            this.colReceivableAccount.Name = "colReceivableAccount";
            this.colReceivableAccount.ReadOnly = true;
            // 
            // colClientOrderNo
            // 
            this.colClientOrderNo.DataPropertyName = "ClientOrderNo";
            this.colClientOrderNo.HeaderText = "Client Order No";
            this.colClientOrderNo.Name = "colClientOrderNo";
            this.colClientOrderNo.ReadOnly = true;
            // 
            // colClientOrderRef
            // 
            this.colClientOrderRef.DataPropertyName = "ClientOrderReference";
            this.colClientOrderRef.FillWeight = 150F;
            this.colClientOrderRef.HeaderText = "Client Order Ref";
            this.colClientOrderRef.Name = "colClientOrderRef";
            this.colClientOrderRef.ReadOnly = true;
            // 
            // colInvoiceCreateTime
            // 
            this.colInvoiceCreateTime.DataPropertyName = "InvoiceCreateTimeString";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.colInvoiceCreateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.colInvoiceCreateTime.FillWeight = 50F;
            this.colInvoiceCreateTime.HeaderText = "Create Invoice Time";
            this.colInvoiceCreateTime.Name = "colInvoiceCreateTime";
            this.colInvoiceCreateTime.ReadOnly = true;
            // 
            // colEntered
            // 
            this.colEntered.DataPropertyName = "EnteredDatetime";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.colEntered.DefaultCellStyle = dataGridViewCellStyle2;
            this.colEntered.FillWeight = 65F;
            this.colEntered.HeaderText = "Entered";
            this.colEntered.Name = "colEntered";
            this.colEntered.ReadOnly = true;
            // 
            // ColBrn
            // 
            this.ColBrn.DataPropertyName = "BranchCode";
            this.ColBrn.FillWeight = 30F;
            this.ColBrn.HeaderText = "Brn";
            this.ColBrn.Name = "ColBrn";
            this.ColBrn.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "StatusString";
            this.colStatus.FillWeight = 75F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "LockedByStaffCode";
            this.Column1.FillWeight = 30F;
            this.Column1.HeaderText = "Locked By";
            this.Column1.Name = "Column1";
            // 
            // colInvoiceStatus
            // 
            this.colInvoiceStatus.DataPropertyName = "InvoiceStatusString";
            this.colInvoiceStatus.FillWeight = 70F;
            this.colInvoiceStatus.HeaderText = "Invoice Status";
            this.colInvoiceStatus.Name = "colInvoiceStatus";
            this.colInvoiceStatus.ReadOnly = true;
            // 
            // colMarginStatus
            // 
            this.colMarginStatus.DataPropertyName = "MarginStatusString";
            this.colMarginStatus.FillWeight = 75F;
            this.colMarginStatus.HeaderText = "Margin Status";
            this.colMarginStatus.Name = "colMarginStatus";
            this.colMarginStatus.ReadOnly = true;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "Total";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.colTotal.DefaultCellStyle = dataGridViewCellStyle3;
            this.colTotal.HeaderText = "Total(Exc)";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            // 
            // baseCombo_InvoiceCreateTime
            // 
            this.baseCombo_InvoiceCreateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_InvoiceCreateTime.DataSource = null;
            this.baseCombo_InvoiceCreateTime.DisplayMember = "";
            this.baseCombo_InvoiceCreateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_InvoiceCreateTime.Location = new System.Drawing.Point(12, 433);
            this.baseCombo_InvoiceCreateTime.Name = "baseCombo_InvoiceCreateTime";
            this.baseCombo_InvoiceCreateTime.ReadOnly = false;
            this.baseCombo_InvoiceCreateTime.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_InvoiceCreateTime.TabIndex = 6;
            this.baseCombo_InvoiceCreateTime.ValueMember = "";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Location = new System.Drawing.Point(12, 373);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(190, 20);
            this.label11.TabIndex = 3;
            this.label11.Text = "Status";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_MarginStatus
            // 
            this.baseCombo_MarginStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_MarginStatus.DataSource = null;
            this.baseCombo_MarginStatus.DisplayMember = "";
            this.baseCombo_MarginStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_MarginStatus.Location = new System.Drawing.Point(12, 473);
            this.baseCombo_MarginStatus.Name = "baseCombo_MarginStatus";
            this.baseCombo_MarginStatus.ReadOnly = false;
            this.baseCombo_MarginStatus.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_MarginStatus.TabIndex = 8;
            this.baseCombo_MarginStatus.ValueMember = "";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.Location = new System.Drawing.Point(12, 453);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(190, 20);
            this.label12.TabIndex = 7;
            this.label12.Text = "Margin Status";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_IgnoreLocked
            // 
            this.switchEdit_IgnoreLocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_IgnoreLocked.Location = new System.Drawing.Point(676, 353);
            this.switchEdit_IgnoreLocked.Name = "switchEdit_IgnoreLocked";
            this.switchEdit_IgnoreLocked.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_IgnoreLocked.TabIndex = 23;
            this.switchEdit_IgnoreLocked.Text = "Ignore Locked";
            this.switchEdit_IgnoreLocked.UseVisualStyleBackColor = true;
            // 
            // switchEdit_Locked
            // 
            this.switchEdit_Locked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Locked.Location = new System.Drawing.Point(676, 372);
            this.switchEdit_Locked.Name = "switchEdit_Locked";
            this.switchEdit_Locked.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_Locked.TabIndex = 24;
            this.switchEdit_Locked.Text = "Locked";
            this.switchEdit_Locked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_Locked.UseVisualStyleBackColor = true;
            // 
            // switchEdit_WithCredits
            // 
            this.switchEdit_WithCredits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_WithCredits.Location = new System.Drawing.Point(676, 391);
            this.switchEdit_WithCredits.Name = "switchEdit_WithCredits";
            this.switchEdit_WithCredits.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_WithCredits.TabIndex = 25;
            this.switchEdit_WithCredits.Text = "With Credits";
            this.switchEdit_WithCredits.UseVisualStyleBackColor = true;
            // 
            // dateEdit_PSEnd
            // 
            this.dateEdit_PSEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_PSEnd.Location = new System.Drawing.Point(510, 471);
            this.dateEdit_PSEnd.Name = "dateEdit_PSEnd";
            this.dateEdit_PSEnd.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_PSEnd.TabIndex = 22;
            // 
            // dateEdit_PSStart
            // 
            this.dateEdit_PSStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_PSStart.Location = new System.Drawing.Point(347, 471);
            this.dateEdit_PSStart.Name = "dateEdit_PSStart";
            this.dateEdit_PSStart.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_PSStart.TabIndex = 20;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.Location = new System.Drawing.Point(510, 451);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 20);
            this.label15.TabIndex = 21;
            this.label15.Text = "P/S End Date";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.Location = new System.Drawing.Point(347, 451);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 20);
            this.label16.TabIndex = 19;
            this.label16.Text = "P/S Start Date";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_ToOrder
            // 
            this.switchEdit_ToOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ToOrder.Location = new System.Drawing.Point(676, 410);
            this.switchEdit_ToOrder.Name = "switchEdit_ToOrder";
            this.switchEdit_ToOrder.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_ToOrder.TabIndex = 26;
            this.switchEdit_ToOrder.Text = "To Order";
            this.switchEdit_ToOrder.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ToSupply
            // 
            this.switchEdit_ToSupply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_ToSupply.Location = new System.Drawing.Point(676, 429);
            this.switchEdit_ToSupply.Name = "switchEdit_ToSupply";
            this.switchEdit_ToSupply.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_ToSupply.TabIndex = 27;
            this.switchEdit_ToSupply.Text = "To Supply";
            this.switchEdit_ToSupply.UseVisualStyleBackColor = true;
            // 
            // switchEdit_0PricedMisc
            // 
            this.switchEdit_0PricedMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_0PricedMisc.Location = new System.Drawing.Point(676, 448);
            this.switchEdit_0PricedMisc.Name = "switchEdit_0PricedMisc";
            this.switchEdit_0PricedMisc.Size = new System.Drawing.Size(95, 17);
            this.switchEdit_0PricedMisc.TabIndex = 28;
            this.switchEdit_0PricedMisc.Text = "0 Priced Misc";
            this.switchEdit_0PricedMisc.UseVisualStyleBackColor = true;
            // 
            // baseCombo_PackingSlipStatus
            // 
            this.baseCombo_PackingSlipStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_PackingSlipStatus.DataSource = null;
            this.baseCombo_PackingSlipStatus.DisplayMember = "";
            this.baseCombo_PackingSlipStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_PackingSlipStatus.Location = new System.Drawing.Point(12, 513);
            this.baseCombo_PackingSlipStatus.Name = "baseCombo_PackingSlipStatus";
            this.baseCombo_PackingSlipStatus.ReadOnly = false;
            this.baseCombo_PackingSlipStatus.Size = new System.Drawing.Size(190, 20);
            this.baseCombo_PackingSlipStatus.TabIndex = 10;
            this.baseCombo_PackingSlipStatus.ValueMember = "";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.Location = new System.Drawing.Point(12, 493);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(190, 20);
            this.label13.TabIndex = 9;
            this.label13.Text = "Packing Slip Status";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_EndDate
            // 
            this.dateEdit_EndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_EndDate.Location = new System.Drawing.Point(510, 433);
            this.dateEdit_EndDate.Name = "dateEdit_EndDate";
            this.dateEdit_EndDate.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_EndDate.TabIndex = 18;
            // 
            // dateEdit_StartDate
            // 
            this.dateEdit_StartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_StartDate.Location = new System.Drawing.Point(347, 433);
            this.dateEdit_StartDate.Name = "dateEdit_StartDate";
            this.dateEdit_StartDate.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_StartDate.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(510, 413);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 20);
            this.label10.TabIndex = 17;
            this.label10.Text = "S/O End Date";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(347, 413);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 20);
            this.label8.TabIndex = 15;
            this.label8.Text = "S/O Start Date";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SalesOrderMarginBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.dateEdit_EndDate);
            this.Controls.Add(this.dateEdit_StartDate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.baseCombo_PackingSlipStatus);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.switchEdit_0PricedMisc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.switchEdit_ToSupply);
            this.Controls.Add(this.switchEdit_ToOrder);
            this.Controls.Add(this.switchEdit_WithCredits);
            this.Controls.Add(this.switchEdit_Locked);
            this.Controls.Add(this.switchEdit_IgnoreLocked);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.dateEdit_PSEnd);
            this.Controls.Add(this.dateEdit_PSStart);
            this.Controls.Add(this.baseCombo_MarginStatus);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.baseCombo_InvoiceCreateTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.staffLookup1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_Status);
            this.Controls.Add(this.label6);
            this.Name = "SalesOrderMarginBrowse";
            this.Text = "Sales Order Margin Checking Browse";
            this.Load += new System.EventHandler(this.SalesOrderBrowse_Load_1);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.baseCombo_Status, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.baseCombo_InvoiceCreateTime, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.baseCombo_MarginStatus, 0);
            this.Controls.SetChildIndex(this.dateEdit_PSStart, 0);
            this.Controls.SetChildIndex(this.dateEdit_PSEnd, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnoreLocked, 0);
            this.Controls.SetChildIndex(this.switchEdit_Locked, 0);
            this.Controls.SetChildIndex(this.switchEdit_WithCredits, 0);
            this.Controls.SetChildIndex(this.switchEdit_ToOrder, 0);
            this.Controls.SetChildIndex(this.switchEdit_ToSupply, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.switchEdit_0PricedMisc, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.baseCombo_PackingSlipStatus, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.dateEdit_StartDate, 0);
            this.Controls.SetChildIndex(this.dateEdit_EndDate, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
