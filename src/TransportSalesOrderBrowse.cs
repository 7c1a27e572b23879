/*
 * Drives a searchable sales order list. The filter controls are turned into one dynamic
 * sp_executesql query, and the result fills a DataTable bound to the grid. Add and edit open
 * TransportSalesOrderEdit, and delete calls the receivable service. The DataTable field is shared
 * state: LoadDataSetAndAssignToGrid replaces it, the add and edit callbacks patch single rows in
 * it through UpdateRowFromSelectQuery, and HandleDelete and the Take All Off Hold handler read it.
 * Every query starts from GetBaseSelectSql, whose text opens an N'...' literal that the caller
 * must close with a quote before appending the parameter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class TransportSalesOrderBrowse : BaseBrowseForm
    {

        /// <summary>
        /// HandleAdd, HandleEdit and the hold handler use these fields; several other methods fetch
        /// a fresh service from the factory each time instead.
        /// </summary>
        ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        /// <summary>
        /// Rows currently bound to the grid. It is null before the first search and while a search
        /// runs, and it stays null when a search finds no filter set.
        /// </summary>
        DataTable DataTable; // this is the data that is in the data grid

        public TransportSalesOrderBrowse()
        {
            InitializeComponent();

            // Each combo is filled from its selection enum and starts on that enum's
            // _DefaultValue. HandleClearWithoutTheSearch restores the same defaults, so the two
            // places must change together.
            baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTimeSelection), enumReceivableAccountInvoiceCreateTimeSelection._DefaultValue);
            baseCombo_MarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatusSelection), enumSalesOrderMarginStatusSelection._DefaultValue);
            baseCombo_PackingSlipStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderPackingSlipStatusSelection), enumSalesOrderPackingSlipStatusSelection._DefaultValue);
            baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesOrderStatusSelection), enumSalesOrderStatusSelection._DefaultValue);
            // The designer skips these changes; at run time they override the designer settings:
            // Required is hidden, Last Invoice Date is shown and Brn moves to the third display
            // position (index 2).
            if (!DesignMode)
            {
                dataGridView1.Columns["colRequiredDate"].Visible = false;
                dataGridView1.Columns["colLastInvoicedDate"].Visible = true;
                dataGridView1.Columns["ColBrn"].DisplayIndex = 2;
            }
        }

        /// <summary>
        /// Builds the shared SELECT head for the full search and the single-row refresh. The
        /// sp_executesql statement is an N'...' literal left open, so callers append joins and
        /// WHERE text and then a closing quote. Inside it every literal quote is doubled, so '' ''
        /// runs as ' '. A topNumber of 0 means no TOP clause, while 25 gives SELECT DISTINCT TOP
        /// 25.
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            // With CONCAT_NULL_YIELDS_NULL OFF, appending a NULL column to text yields the text
            // instead of NULL, which keeps the description and keyword concatenations usable when
            // one part is NULL. DISTINCT folds back the duplicate order rows that the line and
            // packing slip joins create when several rows of one order match.
            string sql = "exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF;\r\n SELECT DISTINCT ";

            if (topNumber != 0)
            {
                sql += " TOP " + topNumber.ToString() + " ";
            }

            sql += "\r\n  SO.Oid, ";
            // This and the other single-space *String columns give the result text columns that
            // the client fills in after loading.
            sql += "\r\n  '' '' as WarningMessage, ";
            sql += "\r\n  SO.Code, ";
            sql += "\r\n     ";
            // Joins entity and account descriptions with a dash only when both have text;
            // otherwise the plain concatenation returns whichever one is filled.
            sql += "\r\n\t   case when len(E.Description) > 0 and len(A.Description) >0 then ";
            sql += "\r\n\t\tE.Description +''-''+A.Description  ";
            sql += "\r\n      else  ";
            sql += "\r\n\tE.Description +A.Description ";
            sql += "\r\n\tend as ReceivableDescription   , ";
            sql += "\r\n  Truck.Code As TruckCode, ";
            sql += "\r\n  Truck.MachineHours, ";
            sql += "\r\n  SO.RequiredInvoiceDate,";
            sql += "\r\n  SO.ClientOrderNo, ";
            sql += "\r\n  SO.ClientOrderReference, ";
            sql += "\r\n  SO.InvoiceCreateTime, ";
            sql += "\r\n  '' '' as InvoiceCreateTimeString, ";
            sql += "\r\n  SO.EnteredDatetime, ";
            sql += "\r\n  B.Code As BranchCode, ";
            sql += "\r\n  SO.Status, ";
            sql += "\r\n  '' '' as StatusString, ";
            sql += "\r\n  SO.InvoiceStatus, ";
            sql += "\r\n  '' '' as InvoiceStatusString, ";
            sql += "\r\n  SO.MarginStatus, ";
            sql += "\r\n  '' '' as MarginStatusString, ";
            sql += "\r\n  SO.RequiredDate, ";
            sql += "\r\n  SO.FirstDeliveredDate, ";
            sql += "\r\n  SO.LastDeliveredDate, ";
            sql += "\r\n  SO.LastInvoicedDate, ";
            // Net value of all lines of the order. A line with Quantity 2, Price 50 and
            // DiscountPercent 10 gives 2 × 50 × 0.9 = 90, and the lines are summed. Dividing by
            // 100.0 keeps the discount fraction from being truncated to an integer.
            sql += "\r\n  (SELECT SUM(Quantity * Price * (1 - DiscountPercent / 100.0)) FROM SalesOrderLine WHERE  (SalesOrder = SO.OID) GROUP BY SalesOrder) as Total, ";
            sql += "\r\n  Staff.Code as LockedByStaffCode ";
            sql += "\r\n  From SalesOrder SO ";
            // The inner joins leave out an order without a matching account, branch or entity.
            // Staff and truck are outer joins, so their columns are just empty when unset.
            sql += "\r\n  INNER JOIN Account A On SO.ReceivableAccount = A.Oid ";
            sql += "\r\n  INNER JOIN Branch B On SO.Branch = B.Oid ";
            sql += "\r\n  INNER JOIN Entity E On A.MainEntity = E.Oid ";
            sql += "\r\n  LEFT OUTER JOIN Staff on Staff.Oid = SO.LockedByStaff ";
            sql += "\r\n  LEFT OUTER JOIN Truck on Truck.Oid = SO.Truck ";

            return sql;
        }

        /// <summary>
        /// Reads every filter control and builds three parallel strings: WHERE conditions, extra
        /// joins, and parameter declarations with their values. The query runs only if at least one
        /// filter marked it as a good query. A declaration and its assignment are always added
        /// together, so the sp_executesql parameter list matches the names used in the WHERE text.
        /// </summary>
        public void LoadDataSetAndAssignToGrid()
        {
            this.Cursor = Cursors.WaitCursor;

            /*
Where condition starts as blank
If any non blank fields are encountered, The query is done, 
   if not then the search should not be done because it will be too slow.
             */
            DataTable = null; // will force a reload
            // Most filters set this. Ignore Locked, Locked and With Credits add conditions without
            // setting it, so they only narrow a search that another filter has enabled.
            bool goodQuery = false;
            // The always-true first condition lets every later filter begin with AND.
            string sqlWhereString = @"
  WHERE SO.OID is not null ";

            string paramString = "";
            string paramAssignments = "";
            string tableJoinString = "";

            // note - in the order given on the form
            if (receivableAccountLookUp1.IntValue != 0)
            {
                sqlWhereString += @"
  AND SO.ReceivableAccount = @ReceivableAccount";
                // paramString collects declarations such as '@Branch int', and paramAssignments
                // collects the matching '@Branch = 5' values. Both go after the SQL text at the
                // end.
                paramString = HelperString.AddWithComma(paramString, "@ReceivableAccount int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @ReceivableAccount = " + receivableAccountLookUp1.IntValue);
                goodQuery = true;
            }

            if (branchLookUp1.IntValue != 0)
            {
                sqlWhereString += @"
  AND SO.Branch = @Branch";
                paramString = HelperString.AddWithComma(paramString, "@Branch int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @Branch = " + branchLookUp1.IntValue);
                goodQuery = true;
            }

            if (staffLookup1.IntValue != 0)
            {
                sqlWhereString += @"
  AND SO.EnteredByStaff = @Staff";
                paramString = HelperString.AddWithComma(paramString, "@Staff int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @Staff = " + staffLookup1.IntValue);
                goodQuery = true;
            }

            if (truckLookUp1.IntValue != 0)
            {
                sqlWhereString += @"
  AND SO.Truck = @Truck";
                paramString = HelperString.AddWithComma(paramString, "@Truck int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @Truck = " + truckLookUp1.IntValue);
                goodQuery = true;
            }

            /* sales order line stuff - define some flags up here as they will be needed also  */
            bool linesTableIsJoined = false;

            // Filtering by stock needs the line and stock tables. The flag records that the joins
            // exist, so the later line filters do not add them a second time.
            if (stockLookUp1.IntValue != 0)
            {
                sqlWhereString += @"
  AND SOL.Stock = @Stock";
                paramString = HelperString.AddWithComma(paramString, "@Stock int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @Stock = " + stockLookUp1.IntValue);
                goodQuery = true;
                linesTableIsJoined = true;
                tableJoinString += @"
  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                tableJoinString += @"
  INNER JOIN Stock S on S.Oid = SOL.Stock ";
            }

            if (!String.IsNullOrEmpty(nameEdit_ItemDescription.Text))
            {
                goodQuery = true;
                string LineItemDescriptionParam = nameEdit_ItemDescription.Text;
                // Each space-separated word becomes its own LIKE condition, and all of them are
                // ANDed. So 'red pipe' matches only lines whose notes, stock description and
                // override order number contain both words, in any order. The two-digit format
                // names the parameters @lineItemWord00, @lineItemWord01 and so on.
                for (int i = 0; i < HelperString.FieldCount(LineItemDescriptionParam, ' '); i++)
                {
                    string LineItemDescriptionWord = (HelperString.SqlSafe(HelperString.Field(LineItemDescriptionParam, i, ' ')));
                    string lineItemWordParam = "@lineItemWord" + i.ToString("0#");
                    sqlWhereString += @"
 AND SOL.ClientNotes + '' '' + S.FullDescription+ '' '' +  SOL.OverrideClientOrderNo LIKE " + lineItemWordParam;
                    // The declared length is the word length plus two, for the % wildcards on
                    // either side.
                    paramString = HelperString.AddWithComma(paramString, lineItemWordParam + " nvarchar(" +
                        (LineItemDescriptionWord.Length + 2) + ")");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 " + lineItemWordParam + " = N'%" + LineItemDescriptionWord + "%'");
                }
                // Adds the line and stock joins only when the stock filter has not already added
                // them.
                if (!linesTableIsJoined)
                {
                    tableJoinString += @"
  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                    tableJoinString += @"
  INNER JOIN Stock S on S.Oid = SOL.Stock ";
                    linesTableIsJoined = true;
                }
            }

            if (switchEdit_0PricedMisc.Checked)
            {

                // Matches orders with a misc stock line that has a zero price but a non-zero
                // ordered or supplied quantity; this needs the same line and stock joins.
                sqlWhereString += @"
  AND (SOL.Quantity <> 0 OR SOL.SuppliedQuantity <> 0) AND SOL.Price = 0 AND S.IsMiscStock = 1";
                goodQuery = true;
                if (!linesTableIsJoined)
                {
                    tableJoinString += @"
  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                    tableJoinString += @"
  INNER JOIN Stock S on S.Oid = SOL.Stock ";
                    linesTableIsJoined = true;
                }
            }




            /* Continue with the industry standard methodology */

            enumSalesOrderStatusSelection StatusVal = (enumSalesOrderStatusSelection)baseCombo_Status.SelectedValue;
            // NoneSelected adds no condition. AllNotOnHold expands to Open or
            // WarningsExistOnOrder, with their numbers written into the text. Any other selection
            // is sent as a parameter and compared directly with SO.Status, which relies on those
            // selection members having the same numbers as the order statuses.
            if (StatusVal != enumSalesOrderStatusSelection.NoneSelected)
            {
                if (StatusVal == enumSalesOrderStatusSelection.AllNotOnHold)

                {
                    sqlWhereString += @"
 AND ( SO.Status = " + (int)enumSalesOrderStatus.Open;

                    sqlWhereString += @" OR SO.Status = " + (int)enumSalesOrderStatus.WarningsExistOnOrder;
                    sqlWhereString += @" ) ";
                }
                else
                {
                    sqlWhereString += @"
 AND SO.Status = @StatusSelection";

                    paramString = HelperString.AddWithComma(paramString, @"@StatusSelection int");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @StatusSelection = " + (int)StatusVal);
                }
                goodQuery = true;
            }

            enumSalesOrderMarginStatusSelection MarginStatusVal = (enumSalesOrderMarginStatusSelection)baseCombo_MarginStatus.SelectedValue;
            // The margin selection's number is compared directly with SO.MarginStatus.
            if (MarginStatusVal != enumSalesOrderMarginStatusSelection.NoneSelected)
            {
                sqlWhereString += @"
 AND SO.MarginStatus = @MarginStatusSelection";

                paramString = HelperString.AddWithComma(paramString, @"@MarginStatusSelection int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @MarginStatusSelection = " + (int)MarginStatusVal);
                goodQuery = true;
            }

            enumSalesOrderPackingSlipStatusSelection PackingSlipStatusVal = (enumSalesOrderPackingSlipStatusSelection)baseCombo_PackingSlipStatus.SelectedValue;
            if (PackingSlipStatusVal != enumSalesOrderPackingSlipStatusSelection.NoneSelected)
            {
                // AreLeftToDispatch matches the two statuses NoneLeftToPack or SomeLeftToPack,
                // with inline numbers. Any other selection is compared as a parameter.
                if (PackingSlipStatusVal == enumSalesOrderPackingSlipStatusSelection.AreLeftToDispatch)
                {
                    sqlWhereString += @"
 AND ( SO.PackingSlipStatus = " + (int)enumSalesOrderPackingSlipStatus.NoneLeftToPack;

                    sqlWhereString += @" OR SO.PackingSlipStatus = " + (int)enumSalesOrderPackingSlipStatus.SomeLeftToPack;
                    sqlWhereString += @" ) ";
                    goodQuery = true;
                }
                else
                {
                    sqlWhereString += @"
 AND SO.PackingSlipStatus = @PackingSlipStatusSelection";

                    paramString = HelperString.AddWithComma(paramString, @"@PackingSlipStatusSelection int");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @PackingSlipStatusSelection = " + (int)PackingSlipStatusVal);
                    goodQuery = true;
                }
            }

            enumReceivableAccountInvoiceCreateTimeSelection InvoiceCreateSelection = (enumReceivableAccountInvoiceCreateTimeSelection)baseCombo_InvoiceCreateTime.SelectedValue;
            if (InvoiceCreateSelection != enumReceivableAccountInvoiceCreateTimeSelection.NoneSelected)
            {
                // exception for disallow all combining with single
                if (InvoiceCreateSelection == enumReceivableAccountInvoiceCreateTimeSelection.AreAllInvoiceCreateTimeNonSingle)
                {
                    // For the non-single choice the operator flips to <> and the value is swapped
                    // to SingleSalesOrder. The filter then excludes orders invoiced as single
                    // sales orders instead of matching one value.
                    sqlWhereString += @"
 AND SO.InvoiceCreateTime <> @InvoiceCreateTimeSelection";
                    InvoiceCreateSelection = enumReceivableAccountInvoiceCreateTimeSelection.SingleSalesOrder;

                }
                else
                {
                    sqlWhereString += @"
 AND SO.InvoiceCreateTime = @InvoiceCreateTimeSelection";
                }
                // One declaration serves both branches; only the operator and the value differ.
                paramString = HelperString.AddWithComma(paramString, @"@InvoiceCreateTimeSelection int");
                paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @InvoiceCreateTimeSelection = " + (int)InvoiceCreateSelection);
                goodQuery = true;
            }



            if (!String.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string codeParam = upperCaseEdit_Code.Text;
                // Code words are prefix matches: 'SO12' becomes N'SO12%'. When there are several
                // words, each one must match the start of the code.
                for (int i = 0; i < HelperString.FieldCount(codeParam, ' '); i++)
                {
                    string wordCode = (HelperString.SqlSafe(HelperString.Field(codeParam, i, ' ')));
                    string wordCodeParam = "@codeWord" + i.ToString("0#");
                    sqlWhereString += @"
 AND SO.Code like " + wordCodeParam;
                    paramString = HelperString.AddWithComma(paramString, wordCodeParam + " nvarchar(" + (wordCode.Length + 2) + ")");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 " + wordCodeParam + " = N'" + wordCode + "%'");
                    goodQuery = true;
                }
            }

            if (!String.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywordParam = upperCaseEdit_Keywords.Text;
                // Keywords search code, client reference and client order number as one
                // space-joined string, with % on both sides of each word, and every word must be
                // found.
                for (int i = 0; i < HelperString.FieldCount(keywordParam, ' '); i++)
                {
                    string word = (HelperString.SqlSafe(HelperString.Field(keywordParam, i, ' ')));
                    string wordParam = "@word" + i.ToString("0#");
                    sqlWhereString += @"
 AND  SO.Code + '' '' + SO.ClientOrderReference + '' '' + SO.ClientOrderNo LIKE " + wordParam;
                    paramString = HelperString.AddWithComma(paramString, wordParam + " nvarchar(" + (word.Length + 2) + ")");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 " + wordParam + " = N'%" + word + "%'");
                    goodQuery = true;
                }
            }


            if (dateEdit_StartDate.DateTimeValue != DateTime.MinValue)
            {
                goodQuery = true;
                sqlWhereString += @"
  AND SO.EnteredDateTime >=  @EnteredDateTimeStart";
                paramString = HelperString.AddWithComma(paramString, "@EnteredDateTimeStart datetime ");
                paramAssignments = HelperString.AddWithComma(paramAssignments, "\r\n @EnteredDateTimeStart = " + HelperDate.SqlSafe(dateEdit_StartDate.DateTimeValue));
            }

            if (dateEdit_EndDate.DateTimeValue != DateTime.MinValue)
            {
                goodQuery = true;
                // The end date becomes exclusive by adding a day. An end of 5 March gives
                // EnteredDateTime < 6 March 00:00, so all of 5 March is included.
                DateTime lastDate = dateEdit_EndDate.DateTimeValue;
                lastDate = lastDate.AddDays(1);
                sqlWhereString += @"
  AND SO.EnteredDateTime <  @EnteredDateTimeEnd ";
                paramString = HelperString.AddWithComma(paramString, "@EnteredDateTimeEnd datetime ");
                paramAssignments = HelperString.AddWithComma(paramAssignments, "\r\n @EnteredDateTimeEnd = " + HelperDate.SqlSafe(lastDate));
            }

            // Either packing slip date alone is enough. An order qualifies if any of its packing
            // slips was dispatched within the given bounds, and a missing bound leaves that side
            // open.
            if (dateEdit_PSStart.DateTimeValue != DateTime.MinValue || dateEdit_PSEnd.DateTimeValue != DateTime.MinValue)
            {
                goodQuery = true;
                DateTime psStart = dateEdit_PSStart.DateTimeValue;
                DateTime psEnd = dateEdit_PSEnd.DateTimeValue;
                sqlWhereString += @"
  AND SO.Oid in ( ";
                sqlWhereString += "\tSELECT PackingSlip.SalesOrder ";
                sqlWhereString += "\tFROM PackingSlip ";
                sqlWhereString += "\tWHERE PackingSlip.OID is not null ";
                if (psStart != DateTime.MinValue)
                {
                    sqlWhereString += "\tAND PackingSlip.DispatchedDateTime >= @PSStartDateTime ";
                    paramString = HelperString.AddWithComma(paramString, "@PSStartDateTime datetime ");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, "\r\n @PSStartDateTime = " + HelperDate.SqlSafe(psStart));
                }
                if (psEnd != DateTime.MinValue)
                {
                    // Same exclusive next-day bound as the entered end date, so the whole end day
                    // counts.
                    psEnd = psEnd.AddDays(1);
                    sqlWhereString += "\tAND PackingSlip.DispatchedDateTime < @PSEndDateTime ";
                    paramString = HelperString.AddWithComma(paramString, "@PSEndDateTime datetime ");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, "\r\n @PSEndDateTime = " + HelperDate.SqlSafe(psEnd));
                }
                sqlWhereString += @" ) ";
            }


            // Ignore Locked and Locked add opposite conditions, so with both ticked no order can
            // match.
            if (switchEdit_IgnoreLocked.Checked)
            {
                sqlWhereString += @"
 AND SO.LockedByStaff IS NULL ";
            }

            if (switchEdit_Locked.Checked)
            {
                sqlWhereString += @"
 AND SO.LockedByStaff IS NOT NULL ";
            }

            if (switchEdit_WithCredits.Checked)
            {
                // A direct join gives one row per credit slip, and DISTINCT in the base select
                // folds these back to one row per order.
                tableJoinString += @"
  INNER JOIN PackingSlip on PackingSlip.SalesOrder = SO.Oid ";
                sqlWhereString += @"
 AND PackingSlip.IsCredit = 1 ";
            }

            if (switchEdit_ToOrder.Checked)
            {
                // Keeps orders with at least one line whose quantity, less supplied quantity, less
                // quantity still outstanding on purchase order allocations, is above zero. For
                // example, ordered 10, supplied 4 and allocated 3 leaves 3, so the line counts as
                // to order.
                tableJoinString += @"
INNER JOIN (
SELECT
SalesOrder, 
SUM(CASE WHEN SOL.Quantity - SOL.SuppliedQuantity - ISNULL(PO.Quantity,0) > 0 THEN 1 ELSE 0 END) As ToOrder
FROM SalesOrderLine SOL
LEFT JOIN (
SELECT SalesOrderLine,SUM(SalesOrderLineQuantityRequired - SalesOrderLineQuantitySupplied) As Quantity 
FROM PurchaseOrderLineAllocation 
GROUP BY SalesOrderLine) PO
ON PO.SalesOrderLine = SOL.Oid
GROUP BY SalesOrder
HAVING SUM(CASE WHEN SOL.Quantity - SOL.SuppliedQuantity - ISNULL(PO.Quantity,0) > 0 THEN 1 ELSE 0 END)> 0
) PENDING ON PENDING.SalesOrder = SO.OID";
                goodQuery = true;
            }

            if (switchEdit_ToSupply.Checked)
            {
                // Keeps orders with at least one line whose NotYetSuppliedQuantity is above zero.
                tableJoinString += @"
INNER JOIN (
SELECT
SalesOrder, 
SUM(CASE WHEN SOL.NotYetSuppliedQuantity > 0 THEN 1 ELSE 0 END) As ToSupply
FROM SalesOrderLine SOL
GROUP BY SalesOrder
HAVING SUM(CASE WHEN SOL.NotYetSuppliedQuantity > 0 THEN 1 ELSE 0 END)> 0
) BACKORDER ON BACKORDER.SalesOrder = SO.OID";
                goodQuery = true;
            }


            // A non-zero top number counts as a filter by itself. A clear sets it to 100, so a
            // clear always leads to a search.
            if (integerEdit1.IntValue != 0)
            {
                goodQuery = true;
            }

            if (goodQuery)
            {
                int topNumber = integerEdit1.IntValue;


                // GetBaseSelectSql treats 0 as no limit, so it is replaced with 1000 to cap the
                // result.
                if (topNumber == 0)
                {
                    topNumber = 1000;
                }

                string sql = GetBaseSelectSql(topNumber);
                sql += tableJoinString;
                sql += sqlWhereString;

                // The trailing quote closes the N'...' literal opened in GetBaseSelectSql. The
                // parameter declarations and values follow as the next sp_executesql arguments.
                sql += @"
 ORDER BY SO.OID DESC '";

                // With no parameters only the statement is passed, which sp_executesql accepts.
                if (!String.IsNullOrEmpty(paramString))
                {
                    sql = HelperString.AddWithComma(sql, "\r\n N'" + paramString + "'");
                    sql = HelperString.AddWithComma(sql, "\r\n " + paramAssignments);

                }

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet receDS = commonService.GetDataSetFromSql(sql);

                DataTable = receDS.Tables[0];

                decimal totalExcludingTax = 0;
                // Each numeric status column becomes text by naming its enum value and spacing the
                // Pascal-case name. The Total of each row adds into the footer total.
                foreach (DataRow rec in DataTable.Rows)
                {
                    if (rec["Status"] != DBNull.Value)
                    {
                        rec["StatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderStatus)rec["Status"]).ToString());
                    }
                    if (rec["MarginStatus"] != DBNull.Value)
                    {
                        rec["MarginStatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderMarginStatus)rec["MarginStatus"]).ToString());
                    }
                    if (rec["InvoiceCreateTime"] != DBNull.Value)
                    {
                        rec["InvoiceCreateTimeString"] = HelperString.ExplodePascalCaseString(((enumReceivableAccountInvoiceCreateTime)rec["InvoiceCreateTime"]).ToString());
                    }
                    if (rec["InvoiceStatus"] != DBNull.Value)
                    {
                        rec["InvoiceStatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderInvoiceStatus)rec["InvoiceStatus"]).ToString());
                    }
                    if(rec.RowState != DataRowState.Deleted)
                    {
                        totalExcludingTax += HelperObject.ObjectToDecimal(rec["Total"]);
                    }
                }

                // Binding after the loop means the filled-in text columns show as soon as the grid
                // appears.
                dataGridView1.DataSource = DataTable;
                moneyEdit_TotalExcludingTax.DecimalValue = totalExcludingTax;
                // Focus goes to the grid when there are results, otherwise back to the code box
                // for a new search.
                DisplayProgress("Count: " + dataGridView1.Rows.Count.ToString());
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Focus();
                }
                else
                {
                    upperCaseEdit_Code.Focus();
                }
            }
            else
            {
                // Without any filter no query runs and the grid is emptied; DataTable stays null.
                dataGridView1.DataSource = null;
                upperCaseEdit_Code.Focus();
            }
            this.Cursor = Cursors.Default;
            dataGridView1.Cursor = Cursors.Default;
        }




        /// <summary>
        /// In lookup mode the highlighted row goes to the caller's AcceptHandler as a SalesOrderDR,
        /// and the method returns true. If that fails, the message goes to the status strip and it
        /// returns false. Outside lookup mode, accepting opens the highlighted order for edit and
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
                        DataRow searchResultRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
                        SalesOrderDR obj = new SalesOrderDR(searchResultRow);
                        AcceptHandler(obj);
                    }
                }
                catch (System.Exception ex)
                {
                    StatusStripText = ex.Message;
                    return false;
                }
                return true;
            }
            else
            {
                HandleEdit();
                return false;
            }
        }

        /// <summary>
        /// Puts the filters back to their start values without searching. Dates become
        /// DateTime.MinValue, which the search treats as empty; lookups become 0, combos their
        /// _DefaultValue, and the top number 100. The Locked, With Credits, To Order, To Supply and
        /// 0 Priced Misc switches keep their state.
        /// </summary>
        private void HandleClearWithoutTheSearch()
        {
            dateEdit_EndDate.DateTimeValue = DateTime.MinValue;
            dateEdit_StartDate.DateTimeValue = DateTime.MinValue;
            dateEdit_PSStart.DateTimeValue = DateTime.MinValue;
            dateEdit_PSEnd.DateTimeValue = DateTime.MinValue;
            baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection._DefaultValue;
            baseCombo_MarginStatus.SelectedValue = enumSalesOrderMarginStatusSelection._DefaultValue;
            baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection._DefaultValue;
            baseCombo_Status.SelectedValue = enumSalesOrderStatusSelection._DefaultValue;
            switchEdit_IgnoreLocked.Checked = false;
            branchLookUp1.IntValue = 0;
            integerEdit1.IntValue = 100;
            nameEdit_ItemDescription.Text = "";

            receivableAccountLookUp1.IntValue = 0;
            staffLookup1.IntValue = 0;
            stockLookUp1.IntValue = 0;
            upperCaseEdit_Code.Text = "";
            upperCaseEdit_Keywords.Text = "";
            truckLookUp1.IntValue = 0;
        }

        /// <summary>
        /// The top number is reset to 100, so the search that follows always runs and lists the 100
        /// orders with the highest Oids.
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

        #region AddOrEdit
        /// <summary>
        /// Re-reads one order with the base select (no TOP) filtered by Oid and copies it into the
        /// given grid row, so the grid shows edits without a full search. Here the text columns get
        /// the plain enum names, without the spacing the full search applies.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = GetBaseSelectSql(0);

            string paramString = "";
            string paramAssignments = "";

            sql += @"
 WHERE SO.OID is not null and SO.Oid=  @Oid ";
            paramString = HelperString.AddWithComma(paramString, @"@Oid int ");
            paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @Oid = " + oid);

            sql += @"
 ORDER BY SO.OID DESC '";

            if (!String.IsNullOrEmpty(paramString))
            {
                sql = HelperString.AddWithComma(sql, "\r\n N'" + paramString + "'");
                sql = HelperString.AddWithComma(sql, "\r\n " + paramAssignments);

            }


            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dSet = cService.GetDataSetFromSql(sql);
            // Anything but exactly one row leaves the grid row unchanged. Either way the row is
            // then scrolled into view.
            if (dSet != null && dSet.Tables[0].Rows.Count == 1)
            {
                DataRow sourceRow = dSet.Tables[0].Rows[0];
                if (sourceRow["Status"] != DBNull.Value)
                {
                    sourceRow["StatusString"] = ((enumSalesOrderStatus)sourceRow["Status"]).ToString();
                }

                if (sourceRow["MarginStatus"] != DBNull.Value)
                {
                    sourceRow["MarginStatusString"] = ((enumSalesOrderMarginStatus)sourceRow["MarginStatus"]).ToString();
                }

                if (sourceRow["InvoiceCreateTime"] != DBNull.Value)
                {
                    sourceRow["InvoiceCreateTimeString"] = ((enumReceivableAccountInvoiceCreateTime)sourceRow["InvoiceCreateTime"]).ToString();
                }

                if (sourceRow["InvoiceStatus"] != DBNull.Value)
                {
                    sourceRow["InvoiceStatusString"] = ((enumSalesOrderInvoiceStatus)sourceRow["InvoiceStatus"]).ToString();
                }
                // Copies the fresh values over the existing DataRow, so the row keeps its place in
                // the bound table.
                VeldazoDR.CopyFromOneRowToAnotherRow(sourceRow, browseRow);
            }
            else
            {
                // must have been deleted.  Leave where it is
            }
            dataGridView1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// The edit form calls this after a new order is saved, passing the saved DataSet. It adds
        /// a grid row for the new Oid and fills it from the database; any exception goes to the
        /// status strip.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                // The browse may have been closed while the edit form was open.
                if (this.IsDisposed) return;

                DataSet salesOrderDS = callBackObject as DataSet;
                if (salesOrderDS == null)
                {
                    return;
                }

                // get the actual data ...
                if (DataTable == null)
                {
                    // this sets the datatable with the various columns etc
                    string sql = GetBaseSelectSql(0);
                    string paramString = "";
                    string paramAssignments = "";

                    // Before any search there is no table to add to. A query filtered on Oid -1 is
                    // run to obtain a table with the browse's columns, and that table is bound to
                    // the grid.
                    sql += @"
 WHERE SO.OID is not null and SO.Oid=  @Oid ";
                    paramString = HelperString.AddWithComma(paramString, @"@Oid int ");
                    paramAssignments = HelperString.AddWithComma(paramAssignments, @"
 @Oid = -1");

                    sql += @"
 ORDER BY SO.OID DESC '";

                    if (!String.IsNullOrEmpty(paramString))
                    {
                        sql = HelperString.AddWithComma(sql, "\r\n N'" + paramString + "'");
                        sql = HelperString.AddWithComma(sql, "\r\n " + paramAssignments);
                    }


                    CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet recDS = cService.GetDataSetFromSql(sql);

                    DataTable = recDS.Tables[0];
                    dataGridView1.DataSource = DataTable;
                }

                // The new row is added to the bound table first, then filled by
                // UpdateRowFromSelectQuery, which also scrolls it into view.
                DataRow bRow = DataTable.NewRow();
                DataTable.Rows.Add(bRow);
                SalesOrderDR dRow = new SalesOrderDR(salesOrderDS.Tables[0].Rows[0]);
                bRow["Oid"] = dRow.Oid;

                UpdateRowFromSelectQuery(dRow.Oid, bRow);

            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Builds an in-memory DataSet with SalesOrder, SalesOrderLine and PackingSlip tables that
        /// carry the DR column definitions. It seeds one new order row with defaults and opens the
        /// transport edit form on it; saving calls AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DatabaseManagerDR dmDR = cService.GetDatabaseManagerDR();
                ReceivableManagerDR rmDR = rService.GetReceivableManagerDR();

                // Create a new dataset for the add
                DataSet receDS = new DataSet();
                DataTable receTbl = new DataTable("SalesOrder");
                receDS.Tables.Add(receTbl);
                DataTable receLineTbl = new DataTable("SalesOrderLine");
                receDS.Tables.Add(receLineTbl);
                //for transport orders
                DataTable packingSlipTable = new DataTable("PackingSlip");
                receDS.Tables.Add(packingSlipTable);
                VeldazoDR.AddColumnsToTable(packingSlipTable, PackingSlipDR.DBColumnDefinitions);


                // Add Columns
                VeldazoDR.AddColumnsToTable(receTbl, SalesOrderDR.DBColumnDefinitions);
                SalesOrderDR.AddNonDBColumnsToTable(receTbl);

                // Add initial row
                DataRow receRow = receTbl.NewRow();
                SalesOrderDR receDR = new SalesOrderDR(receRow);
                receDR.EnteredDateTime = DateTime.Now;
                int staffOid = ClientApplicationManager.Instance.StaffOid;

                // Staff is filled in only when the receivable settings do not require it to be
                // entered by hand.
                if (!rmDR.SalesOrderStaffMustBeEntered)
                {
                    receDR.EnteredByStaff = staffOid;
                    receDR.ThisPackingSlipStaff = staffOid;
                }

                DataTable staffInputBranch = ClientApplicationManager.Instance.StaffInputBranchDT;
                // Branch defaults to 0 and takes the first row of the staff input branch table
                // when that table has rows.
                receDR.Branch = 0;
                if (staffInputBranch != null && staffInputBranch.Rows.Count > 0)
                {
                    receDR.Branch = HelperObject.ObjectToInt(staffInputBranch.Rows[0]["Branch"]);
                }
                receDR.EnteredDateTime = DateTime.Now;

                receDR.RequiredInvoiceDate = DateTime.Today;
                receDR.PackingSlipStatus = enumSalesOrderPackingSlipStatus.NoneLeftToPack;
                receDR.Status = enumSalesOrderStatus.Open;
                receDR.InvoiceStatus = enumSalesOrderInvoiceStatus.NoneSomeOrAllToInvoice;
                // The code is taken from the service now, before the user saves.
                receDR.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();

                // Add Line Columns ...
                VeldazoDR.AddColumnsToTable(receLineTbl, SalesOrderLineDR.DBColumnDefinitions);
                SalesOrderLineDR.AddNonDBColumnsToTable(receLineTbl);

                // The row is added to its table only after all the defaults are set.
                receTbl.Rows.Add(receRow);


                TransportSalesOrderEdit displayForm = new TransportSalesOrderEdit();
                displayForm.MdiParent = this.MdiParent;
                displayForm.DataSet = receDS;
                displayForm.AcceptHandler = new Callback(AddCompleteCallback);
                displayForm.MaximiseHeight = true; // do before show - or the positioning is crappy
                displayForm.Show();
                displayForm.staffLookup_EnteredByStaff.Focus();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Wraps the highlighted grid row so its fields can be read as a SalesOrderDR.
        /// </summary>
        private SalesOrderDR GetFromCurrentRow()
        {
            // get current row so that state can be passed to the record form ...
            DataRow rec = dataGridView1.GetHighlightedDataRowFromDataGridView();
            return new SalesOrderDR(rec);
        }

        /// <summary>
        /// Refreshes the grid row whose Oid matches the first row of the saved DataSet. The scan
        /// stops at the first match, and an order not in the grid is left alone.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed) return;
            try
            {
                DataSet recDS = callbackObject as DataSet;
                if (recDS != null && recDS.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)recDS.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow rec in DataTable.Rows)
                    {
                        SalesOrderDR dRow = new SalesOrderDR(rec);
                        if (dRow.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, rec);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Lets the edit form step to the next grid row and open it, so orders can be edited one
        /// after another.
        /// </summary>
        private void MoveNextAndEditCallback(object notUsed)
        {
            if (this.IsDisposed) return;
            try
            {
                // this stuff is needed to move on to the next row
                dataGridView1.MoveNextRow();
                HandleEdit();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }


        /// <summary>
        /// Before opening an order, reads its edit lock straight from SalesOrder. Any non-zero
        /// EditLockByUser counts as locked, without comparing it with the current user. The message
        /// tells the user who holds the lock and since when.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                SalesOrderDR salesOrderRow = GetFromCurrentRow();
                int oid = salesOrderRow.Oid;
                bool doEdit = true;

                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet checkLockTimeDS = cService.GetDataSetFromSql(@"EXEC sp_executesql N'Select EditLockByUser, EditLockDateTime, U.Description from .[dbo].[SalesOrder] SO
			left outer join .[dbo].[User] U On SO.EditLockByUser = U.Oid 
			WHERE SO.Oid=@Oid',N'@Oid int'," + oid);

                // A missing result set or row raises an exception, which the catch below shows in
                // the status strip.
                if (checkLockTimeDS == null || checkLockTimeDS.Tables.Count == 0)
                {
                    throw new System.Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }
                DataTable checkLockTimeDT = checkLockTimeDS.Tables[0];
                if (checkLockTimeDT == null || checkLockTimeDT.Rows.Count == 0)
                {
                    throw new System.Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }
                DataRow checkLockTimeRow = checkLockTimeDT.Rows[0];

                int editLockByUser = HelperObject.ObjectToInt(checkLockTimeRow["EditLockByUser"]);
                DateTime editLockDateTime = HelperObject.ObjectToDateTime(checkLockTimeRow["EditLockDateTime"]);
                if (editLockByUser != 0)
                {
                    string message = "Sales Order is currently being edited by " + HelperObject.ObjectToString(checkLockTimeRow["Description"]) + ".\r\n";
                    message += "The edit was started " + editLockDateTime.ToLongDateString() + " at " + editLockDateTime.ToLongTimeString() + ".\r\n";
                    bool showMessage = true;
                    ReceivableManagerDR rmDR = rService.GetReceivableManagerDR();
                    // When only administrators may reset orders and this user is not one, the
                    // message is shown and the edit is refused. Otherwise a Yes/No warning that
                    // defaults to No decides, and Yes clears the lock before editing.
                    if (rmDR.OnlyAdministratorsCanResetSalesOrders && !ClientApplicationManager.Instance.IsUserAdmin)
                    {
                        message += "Only an Administrator can reset the Sales Order and free it for Editing.";
                        showMessage = false;
                    }
                    if (showMessage)
                    {
                        message += "Are you sure you wish to continue?";
                        if (MessageBox.Show(message, "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            doEdit = true;
                            clearEditLock(oid);
                        }
                        else
                        {
                            doEdit = false;
                        }
                    }
                    else
                    {
                        doEdit = false;
                        MessageBox.Show(message);
                    }

                }
                if (doEdit)
                {
                    ReceivableService rcService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    // The order is loaded fresh from the service, not taken from the grid row.
                    DataSet receDS = rcService.GetSalesOrderDataSet(true, oid);

                    TransportSalesOrderEdit displayForm = new TransportSalesOrderEdit();
                    //for highlighting within the edit of packing slip lines
                    if (stockLookUp1.IntValue > 0)
                    {
                        displayForm.HighlightedStockCode = stockLookUp1.Code;
                    }
                    displayForm.MdiParent = this.MdiParent;
                    displayForm.DataSet = receDS;
                    displayForm.AcceptHandler = new Callback(EditCompleteCallback);
                    // Saving refreshes this order's grid row, and the move-next callback walks on
                    // through the grid.
                    displayForm.MoveNextAndEditHandler = new Callback(MoveNextAndEditCallback);
                    displayForm.MaximiseHeight = true; // do before show - or the positioning is crappy
                    displayForm.Show();
                    displayForm.staffLookup_PackingSlipStaff.Focus();
                }
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// An Oid of 0 never reaches the service.
        /// </summary>
        private void clearEditLock(int OrderOid)
        {
            if (OrderOid != 0)
            {
                ClientApplicationManager.Instance.Factory.GetReceivableService().UnlockSalesOrder(OrderOid);
            }
        }

        /// <summary>
        /// Deletes through the service first and removes the grid row only after that call returns.
        /// A failed delete leaves the row in place and puts the message in the status strip.
        /// </summary>
        public override void HandleDelete()
        {
            try
            {
                SalesOrderDR dRow = GetFromCurrentRow();

                // has the row been deleted and missed being refreshed?
                if (dRow == null)
                {
                    throw new System.Exception("Highlighted record not found to delete");
                }
                int oid = dRow.Oid;
                ReceivableService rcService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                rcService.DeleteSalesOrder(oid);
                DataTable.Rows.Remove(dRow.Row);
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion

        /// <summary>
        /// Runs when the form loads. Restricting the branch lookup to the staff's input branches
        /// applies to the branch filter box.
        /// </summary>
        private void SalesOrderBrowse_Load_1(object sender, EventArgs e)
        {
            SetDefaultControlDetails(dataGridView1);
            upperCaseEdit_Keywords.Focus();
            branchLookUp1.RestrictStaffInputBranch = true;
        }

        /// <summary>
        /// For the chosen receivable account, lists its unlocked orders whose invoice create time
        /// is single sales order, in any packing slip status. Each eligible order is moved to
        /// AllSalesOrdersNotAttachedToPackingSlip invoicing. The list is capped by the top number
        /// (1000 when it is 0), so one click handles at most that many orders.
        /// </summary>
        private void button_TakeAllOffHold_Click(object sender, EventArgs e)
        {
            try
            {
                int StaffOid = ClientApplicationManager.Instance.StaffOid;
                if (StaffOid == 0)
                {
                    throw new System.Exception("Staff member not logged on");
                }
                int ReceivableAccount = receivableAccountLookUp1.IntValue;
                if (ReceivableAccount == 0)
                {
                    receivableAccountLookUp1.Focus();
                    throw new System.Exception("You must choose a Receivable Account to Take All Off Hold");
                }
                // These filters are set on the form itself, so they stay set afterwards. Only the
                // invoice create time is reset before the final reload.
                switchEdit_IgnoreLocked.Checked = true;
                baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection.SingleSalesOrder;
                baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.AreAllPackingSlipStatuses;
                LoadDataSetAndAssignToGrid();
                foreach (DataRow DataRow in DataTable.Rows)
                {
                    int SalesOrderOid = HelperObject.ObjectToInt(DataRow["Oid"]);
                    // Each order is loaded in full again, so its account and edit lock are checked
                    // on current data rather than on the grid row.
                    DataSet salesOrderDS = rService.GetSalesOrderDataSet(true, SalesOrderOid);
                    SalesOrderDR salesOrderDR = new SalesOrderDR(salesOrderDS);
                    if (salesOrderDR.ReceivableAccount != 0)
                    {
                        DataSet receivableAccountDS = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);
                        ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(receivableAccountDS);
                        // Cash sale accounts, orders with non-stocked items that have no price,
                        // and orders with an edit lock are skipped; only the rest are changed and
                        // saved.
                        if (!receivableAccountDR.CashSaleAccount && !SalesOrderDR.HasNonStockedItemsWithNoPrice(salesOrderDS))
                        {
                            int editLockByUser = HelperObject.ObjectToInt(salesOrderDR.Row["EditLockByUser"]);
                            if (editLockByUser == 0)
                            {
                                salesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.AllSalesOrdersNotAttachedToPackingSlip;
                                rService.SetSalesOrderDataSet(salesOrderDS);
                            }
                        }
                    }
                }
                // Reloads the list with the default invoice filter to show the result.
                baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection._DefaultValue;
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                BaseForm.DisplayException(ex);
            }
        }

        /// <summary>
        /// Clears the filters and sets the top number to 0, which the search turns into 1000. It
        /// then lists orders entered by the current staff member that are still left to dispatch.
        /// The staff check comes after the clear, so a user without a staff Oid ends up with
        /// cleared filters and no search.
        /// </summary>
        private void button_MyOutstandingSalesOrders_Click(object sender, EventArgs e)
        {
            try
            {
                HandleClearWithoutTheSearch();
                integerEdit1.IntValue = 0;
                baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.AreLeftToDispatch;
                int StaffOid = ClientApplicationManager.Instance.StaffOid;
                if (StaffOid == 0)
                {
                    throw new System.Exception("Logged on user is not a staff member");
                }
                staffLookup1.IntValue = StaffOid;
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Works like the previous preset but filters by the staff member's default branch instead
        /// of by staff, and stops with a message when no default branch is set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                HandleClearWithoutTheSearch();
                integerEdit1.IntValue = 0;
                baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.AreLeftToDispatch;
                int BranchOid = ClientApplicationManager.Instance.StaffBranchOid;
                if (BranchOid == 0)
                {
                    throw new System.Exception("Logged on user has not been set a default branch");
                }
                branchLookUp1.IntValue = BranchOid;
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
    }
}
