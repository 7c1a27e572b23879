/*
 * Lets the user search sales orders, shows the matches in a grid with a running total excluding
 * tax, and opens the matching edit form for adding, editing and deleting orders. GetBaseSelectSql
 * builds the shared SELECT part of an sp_executesql batch. LoadDataSetAndAssignToGrid appends
 * joins and WHERE fragments for each active filter, plus a parameter definition list and a value
 * list, runs the batch through CommonService and binds the result to the DataTable field. The add
 * and edit callbacks requery only the affected order with the same base SELECT and copy it into
 * that field's rows. HandleEdit checks the order's edit lock before opening an editor, and the
 * button handlers preset filters or release held orders in bulk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public partial class SalesOrderBrowse : BaseBrowseForm
    {
        //instantiate the data services so that you have access to them in the UI
        ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        /// <summary>
        /// Several methods below declare locals with the same names as these two fields, which hide
        /// them there. HandleAdd, HandleEdit's lock check and button_TakeAllOffHold_Click use the
        /// field instances.
        /// </summary>
        CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

        /// <summary>
        /// Each combo starts on its NoneSelected member, so the enum casts of SelectedValue in
        /// LoadDataSetAndAssignToGrid read "no filter" until the user picks something.
        /// </summary>
        public SalesOrderBrowse()
        {
            InitializeComponent();
            //Setup the needed comboboxes
            baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTimeSelection), enumReceivableAccountInvoiceCreateTimeSelection.NoneSelected);
            baseCombo_MarginStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderMarginStatusSelection), enumSalesOrderMarginStatusSelection.NoneSelected);
            baseCombo_PackingSlipStatus.InitialiseComboUsingEnum(typeof(enumSalesOrderPackingSlipStatusSelection), enumSalesOrderPackingSlipStatusSelection.NoneSelected);
            baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesOrderStatusSelection), enumSalesOrderStatusSelection.NoneSelected);
            // This block reads ClientApplicationManager at run time, so it is skipped whenever the
            // form reports design mode.
            if (!DesignMode)
            {
                // Without the transport system the truck filter, the fleet and machine-hours
                // columns and the total box are hidden. GetBaseSelectSql also leaves TruckCode and
                // MachineHours out of the query in that mode, so those columns would have nothing
                // to show.
                if (!ClientApplicationManager.Instance.IsTransportSystemActive)
                {
                    label_Truck.Visible = false;
                    truckLookUp1.Visible = false;
                    FleetNo.Visible = false;
                    MachineHours.Visible = false;
                    moneyEdit_TotalExcludingTax.Visible = false;
                    label_TotalExcluding.Visible = false;
                }
                else
                {
                    // With the transport system, the Required column is replaced by Last Invoice
                    // Date, and the branch column is moved to display position 2 without changing
                    // its place in the Columns collection.
                    dataGridView1.Columns["colRequiredDate"].Visible = false;
                    dataGridView1.Columns["colLastInvoicedDate"].Visible = true;
                    dataGridView1.Columns["ColBrn"].DisplayIndex = 2;
                }
            }
        }

        /// <summary>
        /// Returns the opening of "exec sp_executesql N'...'" with the statement literal left open,
        /// so callers must append joins, WHERE and ORDER BY and then close it with a single quote.
        /// Inside that literal every quote is doubled, so '' '' reaches the server as a one-space
        /// string. A topNumber of 0 adds no TOP clause; 50 gives "SELECT DISTINCT  TOP 50 ...".
        /// </summary>
        private string GetBaseSelectSql(int topNumber)
        {
            StringBuilder sql = new StringBuilder();
            // With CONCAT_NULL_YIELDS_NULL OFF, adding a NULL string to text gives the text rather
            // than NULL. The description CASE below and the keyword and line-item LIKE
            // concatenations added by LoadDataSetAndAssignToGrid depend on this.
            sql.Append("exec sp_executesql N'SET CONCAT_NULL_YIELDS_NULL OFF;\r\n SELECT DISTINCT ");
            if (topNumber != 0)
            {
                sql.Append(" TOP " + topNumber + " ");
            }
            sql.Append("\r\n  SO.Oid, ");
            // The '' '' columns are one-space placeholders. StatusString and the other *String
            // columns are overwritten on the client from their matching enum columns after the
            // query returns.
            sql.Append("\r\n  '' '' as WarningMessage, ");
            sql.Append("\r\n  SO.Code, ");
            sql.Append("\r\n     ");
            // When both the entity and the account description have text they are joined with a
            // dash, so "ABC" and "Main" give "ABC-Main". Otherwise the two are simply
            // concatenated, so "ABC" and an empty or NULL description give "ABC". len() of NULL is
            // NULL, so a NULL description also takes the ELSE branch.
            sql.Append("\r\n\t   case when len(E.Description) > 0 and len(A.Description) >0 then ");
            sql.Append("\r\n\t\tE.Description +''-''+A.Description  ");
            sql.Append("\r\n      else  " );
            sql.Append("\r\n\tE.Description +A.Description ");
            sql.Append("\r\n\tend as ReceivableDescription   , ");
            // These two columns are selected only in transport mode, together with the Truck join
            // added at the end of this method. Both conditions must stay in step, or the query
            // will reference an alias that is never joined.
            if (ClientApplicationManager.Instance.IsTransportSystemActive)
            {
                sql.Append("\r\n  Truck.Code As TruckCode, ");
                sql.Append("\r\n  Truck.MachineHours, ");
            }
            sql.Append("\r\n  SO.RequiredInvoiceDate,");
            sql.Append("\r\n  SO.ClientOrderNo, ");
            sql.Append("\r\n  SO.ClientOrderReference, ");
            sql.Append("\r\n  SO.InvoiceCreateTime, ");
            sql.Append("\r\n  '' '' as InvoiceCreateTimeString, ");
            sql.Append("\r\n  SO.EnteredDatetime, ");
            sql.Append("\r\n  B.Code As BranchCode, ");
            sql.Append("\r\n  SO.Status, ");
            sql.Append("\r\n  '' '' as StatusString, ");
            sql.Append("\r\n  SO.InvoiceStatus, ");
            sql.Append("\r\n  '' '' as InvoiceStatusString, ");
            sql.Append("\r\n  SO.MarginStatus, ");
            sql.Append("\r\n  '' '' as MarginStatusString, ");
            sql.Append("\r\n  SO.RequiredDate, ");
            sql.Append("\r\n  SO.FirstDeliveredDate, ");
            sql.Append("\r\n  SO.LastDeliveredDate, ");
            sql.Append("\r\n  SO.LastInvoicedDate, ");
            // Correlated subquery giving the order total before tax: for each line, quantity ×
            // price × (1 − discount/100), then summed. A line with quantity 2, price 10 and
            // discount 15 adds 17. Dividing by 100.0 keeps the division non-integer even if
            // DiscountPercent is an integer column. An order with no lines gets NULL.
            sql.Append("\r\n  (SELECT SUM(Quantity * Price * (1 - DiscountPercent / 100.0)) FROM SalesOrderLine WHERE  (SalesOrder = SO.OID) GROUP BY SalesOrder) as Total, ");
            sql.Append("\r\n  Staff.Code as LockedByStaffCode ");
            // The inner joins keep only orders that have an account, a branch and an entity. The
            // Staff join is outer, so unlocked orders still appear with a NULL LockedByStaffCode.
            sql.Append("\r\n  From SalesOrder SO ");
            sql.Append("\r\n  INNER JOIN Account A On SO.ReceivableAccount = A.Oid ");
            sql.Append("\r\n  INNER JOIN Branch B On SO.Branch = B.Oid ");
            sql.Append("\r\n  INNER JOIN Entity E On A.MainEntity = E.Oid ");
            sql.Append("\r\n  LEFT OUTER JOIN Staff on Staff.Oid = SO.LockedByStaff ");
            if (ClientApplicationManager.Instance.IsTransportSystemActive)
            {
                sql.Append("\r\n  LEFT OUTER JOIN Truck on Truck.Oid = SO.Truck ");
            }
            // The returned text still needs its closing quote and, if parameters are used, the
            // definition and value arguments.
            return sql.ToString();
        }

        //gets the data and sets it in the grid

        public void LoadDataSetAndAssignToGrid()
        {
            // Each filter control that holds a value adds an "AND ..." fragment to whereSql. Where
            // a parameter is used, the filter also adds "@Name type" to wordNames and "@Name =
            // value" to wordValues, which become the second and later arguments of sp_executesql.
            // mustRedrawGrid records whether any filter (or a Top Number) was given; if none was,
            // the grid is cleared without querying.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Cleared first so that, if no query runs, AddCompleteCallback later sees null and
            // builds an empty table before inserting a new row.
            DataTable = null;

            bool mustRedrawGrid = false;
            // This always-true condition lets every later filter start with AND, whatever order
            // the filters are added in.
            string whereSql = "\r\n  WHERE SO.OID is not null ";
            string wordNames = "";
            string wordValues = "";
            string joinSql = "";

            // A lookup IntValue of 0 means nothing is chosen. The same test is used for the
            // branch, staff, truck and stock lookups below.
            if (receivableAccountLookUp1.IntValue != 0)
            {
                whereSql += "\r\n  AND SO.ReceivableAccount = @ReceivableAccount";
                // The parameter name and its type go to the definition list, and the assignment
                // with the chosen Oid goes to the value list. Both lists must stay in step for
                // sp_executesql.
                wordNames = HelperString.AddWithComma(wordNames, "@ReceivableAccount int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @ReceivableAccount = " + receivableAccountLookUp1.IntValue);
                mustRedrawGrid = true;
            }
            if (branchLookUp1.IntValue != 0)
            {
                whereSql += "\r\n  AND SO.Branch = @Branch";
                wordNames = HelperString.AddWithComma(wordNames, "@Branch int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @Branch = " + branchLookUp1.IntValue);
                mustRedrawGrid = true;
            }
            // The staff lookup filters on the staff who entered the order, not on who has it
            // locked.
            if (staffLookup1.IntValue != 0)
            {
                whereSql += "\r\n  AND SO.EnteredByStaff = @Staff";
                wordNames = HelperString.AddWithComma(wordNames, "@Staff int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @Staff = " + staffLookup1.IntValue);
                mustRedrawGrid = true;
            }
            // The truck filter is applied only in transport mode, where the truck lookup is
            // visible.
            if (truckLookUp1.IntValue != 0 && ClientApplicationManager.Instance.IsTransportSystemActive)
            {
                whereSql += "\r\n  AND SO.Truck = @Truck";
                wordNames = HelperString.AddWithComma(wordNames, "@Truck int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @Truck = " + truckLookUp1.IntValue);
                mustRedrawGrid = true;
            }
            // The stock, line-description and zero-priced filters all use the SOL and S aliases.
            // This flag makes sure the two line joins are added only once, since a repeated alias
            // would fail. Because of these joins an order can match on several lines; the DISTINCT
            // in the base SELECT collapses them into one grid row.
            bool hasMadeJoin = false;
            if (stockLookUp1.IntValue != 0)
            {
                whereSql += "\r\n  AND SOL.Stock = @Stock";
                wordNames = HelperString.AddWithComma(wordNames, "@Stock int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @Stock = " + stockLookUp1.IntValue);
                mustRedrawGrid = true;
                hasMadeJoin = true;
                joinSql += "\r\n  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                joinSql += "\r\n  INNER JOIN Stock S on S.Oid = SOL.Stock ";
            }
            if (!string.IsNullOrEmpty(nameEdit_ItemDescription.Text))
            {
                mustRedrawGrid = true;
                string n = nameEdit_ItemDescription.Text;
                // The description is split on spaces, and every word must appear (AND) somewhere
                // in the client notes, stock full description and override client order number of
                // some line. Words get two-digit parameter names from the "0#" format. For "red
                // bolt", @lineItemWord00 nvarchar(5) = N'%red%' and @lineItemWord01 nvarchar(6) =
                // N'%bolt%'. The +2 in the length leaves room for the two % signs.
                for (int i = 0; i < HelperString.FieldCount(n, ' '); i++)
                {
                    // Each word goes through HelperString.SqlSafe before it is written into the
                    // value literal.
                    string w = HelperString.SqlSafe(HelperString.Field(n, i, ' '));
                    string wordName = "@lineItemWord" + i.ToString("0#");
                    whereSql = whereSql + "\r\n AND SOL.ClientNotes + '' '' + S.FullDescription+ '' '' +  SOL.OverrideClientOrderNo LIKE " + wordName;
                    wordNames = HelperString.AddWithComma(wordNames, wordName + " nvarchar(" + (w.Length + 2) + ")");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n " + wordName + " = N'%" + w + "%'");
                }
                if (!hasMadeJoin)
                {
                    joinSql += "\r\n  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                    joinSql += "\r\n  INNER JOIN Stock S on S.Oid = SOL.Stock ";
                    hasMadeJoin = true;
                }
            }
            // Matches orders that have a miscellaneous-stock line priced at 0 with a non-zero
            // ordered or supplied quantity. No parameter is needed because the condition uses only
            // constants.
            if (switchEdit_0PricedMisc.Checked)
            {
                whereSql += "\r\n  AND (SOL.Quantity <> 0 OR SOL.SuppliedQuantity <> 0) AND SOL.Price = 0 AND S.IsMiscStock = 1";
                mustRedrawGrid = true;
                if (!hasMadeJoin)
                {
                    joinSql += "\r\n  INNER JOIN SalesOrderLine SOL on SOL.SalesOrder = SO.Oid ";
                    joinSql += "\r\n  INNER JOIN Stock S on S.Oid = SOL.Stock ";
                    hasMadeJoin = true;
                }
            }
            // Outstanding is expanded inline to NotYetProcessed or Incomplete. Any other selection
            // is compared directly with SO.Status through its integer value, which relies on the
            // selection enum's numbers matching enumSalesOrderStatus for those members.
            enumSalesOrderStatusSelection enumSalesOrderStatusSelectionValue = (enumSalesOrderStatusSelection)baseCombo_Status.SelectedValue;
            if (enumSalesOrderStatusSelectionValue != enumSalesOrderStatusSelection.NoneSelected)
            {
                if (enumSalesOrderStatusSelectionValue == enumSalesOrderStatusSelection.Outstanding)
                {
                    whereSql = whereSql + "\r\n AND ( SO.Status = " + (int)enumSalesOrderStatus.NotYetProcessed;
                    whereSql = whereSql + " OR SO.Status = " + (int)enumSalesOrderStatus.Incomplete
                                        + " ) ";
                }
                else
                {
                    whereSql += "\r\n AND SO.Status = @StatusSelection";
                    wordNames = HelperString.AddWithComma(wordNames, "@StatusSelection int");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n @StatusSelection = " + ((int)enumSalesOrderStatusSelectionValue).ToString());
                }
                mustRedrawGrid = true;

            }
            // The margin status selection's integer is compared directly with SO.MarginStatus,
            // with the same reliance on matching enum numbers as the status filter.
            enumSalesOrderMarginStatusSelection enumSalesOrderMarginStatusSelectionValue = (enumSalesOrderMarginStatusSelection)baseCombo_MarginStatus.SelectedValue;
            if (enumSalesOrderMarginStatusSelectionValue != enumSalesOrderMarginStatusSelection.NoneSelected)
            {
                whereSql += "\r\n AND SO.MarginStatus = @MarginStatusSelection";
                wordNames = HelperString.AddWithComma(wordNames, "@MarginStatusSelection int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @MarginStatusSelection = " + ((int)enumSalesOrderMarginStatusSelectionValue).ToString());
                mustRedrawGrid = true;

            }
            // The NotDelivered selection covers orders that are either not delivered or only
            // partially delivered. Other selections compare their integer value with
            // SO.PackingSlipStatus.
            enumSalesOrderPackingSlipStatusSelection enumSalesOrderPackingSlipStatusSelectionValue = (enumSalesOrderPackingSlipStatusSelection)baseCombo_PackingSlipStatus.SelectedValue;
            if (enumSalesOrderPackingSlipStatusSelectionValue != enumSalesOrderPackingSlipStatusSelection.NoneSelected)
            {
                if (enumSalesOrderPackingSlipStatusSelectionValue == enumSalesOrderPackingSlipStatusSelection.NotDelivered)
                {
                    whereSql = whereSql + "\r\n AND ( SO.PackingSlipStatus = " + (int)enumSalesOrderPackingSlipStatus.NotDelivered;
                    whereSql = whereSql + " OR SO.PackingSlipStatus = " + (int)enumSalesOrderPackingSlipStatus.PartiallyDelivered
                                        + " ) ";
                    mustRedrawGrid = true;
                }
                else
                {
                    whereSql += "\r\n AND SO.PackingSlipStatus = @PackingSlipStatusSelection";
                    wordNames = HelperString.AddWithComma(wordNames, "@PackingSlipStatusSelection int");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n @PackingSlipStatusSelection = " + ((int)enumSalesOrderPackingSlipStatusSelectionValue).ToString());
                    mustRedrawGrid = true;
                }
            }
            // Suspended is not a stored value. It means any invoice create time other than Hold,
            // so the condition becomes "<>" and the selection is swapped to Hold before its
            // integer is written as the parameter value. Every other selection is an equality
            // test.
            enumReceivableAccountInvoiceCreateTimeSelection enumReceivableAccountInvoiceCreateTimeSelectionValue = (enumReceivableAccountInvoiceCreateTimeSelection)baseCombo_InvoiceCreateTime.SelectedValue;
            if (enumReceivableAccountInvoiceCreateTimeSelectionValue != enumReceivableAccountInvoiceCreateTimeSelection.NoneSelected)
            {
                if (enumReceivableAccountInvoiceCreateTimeSelectionValue == enumReceivableAccountInvoiceCreateTimeSelection.Suspended)
                {
                    whereSql += "\r\n AND SO.InvoiceCreateTime <> @InvoiceCreateTimeSelection";
                    enumReceivableAccountInvoiceCreateTimeSelectionValue = enumReceivableAccountInvoiceCreateTimeSelection.Hold;
                }
                else
                {
                    whereSql += "\r\n AND SO.InvoiceCreateTime = @InvoiceCreateTimeSelection";
                }
                wordNames = HelperString.AddWithComma(wordNames, "@InvoiceCreateTimeSelection int");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @InvoiceCreateTimeSelection = " + ((int)enumReceivableAccountInvoiceCreateTimeSelectionValue).ToString());
                mustRedrawGrid = true;
            }
            // Each space-separated word must be a prefix of SO.Code, because the value ends with %
            // but does not start with it. "SO12" gives @codeWord00 = N'SO12%'. Two words must both
            // be prefixes of the same code.
            if (!string.IsNullOrEmpty(upperCaseEdit_Code.Text))
            {
                string c = upperCaseEdit_Code.Text;
                for (int i = 0; i < HelperString.FieldCount(c, ' '); i++)
                {
                    string w = HelperString.SqlSafe(HelperString.Field(c, i, ' '));
                    string wordName = "@codeWord" + i.ToString("0#");
                    whereSql = whereSql + "\r\n AND SO.Code like " + wordName;
                    wordNames = HelperString.AddWithComma(wordNames, wordName + " nvarchar(" + (w.Length + 2) + ")");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n " + wordName + " = N'" + w + "%'");
                    mustRedrawGrid = true;
                }
            }
            // Each keyword must appear anywhere in the code, client order reference and client
            // order number joined with spaces. The words are ANDed, so "ABC 77" needs both words
            // present.
            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string k = upperCaseEdit_Keywords.Text;
                for (int i = 0; i < HelperString.FieldCount(k, ' '); i++)
                {
                    string w = HelperString.SqlSafe(HelperString.Field(k, i, ' '));
                    string wordName = "@word" + i.ToString("0#");
                    whereSql = whereSql + "\r\n AND  SO.Code + '' '' + SO.ClientOrderReference + '' '' + SO.ClientOrderNo LIKE " + wordName;
                    wordNames = HelperString.AddWithComma(wordNames, wordName + " nvarchar(" + (w.Length + 2) + ")");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n " + wordName + " = N'%" + w + "%'");
                    mustRedrawGrid = true;
                }
            }
            // The start date is inclusive.
            if (dateEdit_StartDate.DateTimeValue != DateTime.MinValue)
            {
                mustRedrawGrid = true;
                whereSql += "\r\n  AND SO.EnteredDateTime >=  @EnteredDateTimeStart";
                wordNames = HelperString.AddWithComma(wordNames, "@EnteredDateTimeStart datetime ");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @EnteredDateTimeStart = " + HelperDate.SqlSafe(dateEdit_StartDate.DateTimeValue));
            }
            // The end date is moved forward one day and compared with "<", so orders entered at
            // any time on the chosen day still match. An end date of the 10th gives "< 11th
            // 00:00".
            if (dateEdit_EndDate.DateTimeValue != DateTime.MinValue)
            {
                mustRedrawGrid = true;
                DateTime d = dateEdit_EndDate.DateTimeValue;
                d = d.AddDays(1);
                whereSql += "\r\n  AND SO.EnteredDateTime <  @EnteredDateTimeEnd ";
                wordNames = HelperString.AddWithComma(wordNames, "@EnteredDateTimeEnd datetime ");
                wordValues = HelperString.AddWithComma(wordValues, "\r\n @EnteredDateTimeEnd = " + HelperDate.SqlSafe(d));
            }
            // Either bound alone is enough. The IN subquery keeps orders that have at least one
            // packing slip dispatched in the range, and it uses the same one-day shift on the end
            // bound as the entered-date filter.
            if (dateEdit_PSStart.DateTimeValue != DateTime.MinValue || dateEdit_PSEnd.DateTimeValue != DateTime.MinValue)
            {
                mustRedrawGrid = true;
                DateTime d = dateEdit_PSStart.DateTimeValue;
                DateTime e = dateEdit_PSEnd.DateTimeValue;
                whereSql += "\r\n  AND SO.Oid in ( ";
                whereSql += "\tSELECT PackingSlip.SalesOrder ";
                whereSql += "\tFROM PackingSlip ";
                whereSql += "\tWHERE PackingSlip.OID is not null ";
                if (d != DateTime.MinValue)
                {
                    whereSql += "\tAND PackingSlip.DispatchedDateTime >= @PSStartDateTime ";
                    wordNames = HelperString.AddWithComma(wordNames, "@PSStartDateTime datetime ");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n @PSStartDateTime = " + HelperDate.SqlSafe(d));
                }
                if (e != DateTime.MinValue)
                {
                    e = e.AddDays(1);
                    whereSql += "\tAND PackingSlip.DispatchedDateTime < @PSEndDateTime ";
                    wordNames = HelperString.AddWithComma(wordNames, "@PSEndDateTime datetime ");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n @PSEndDateTime = " + HelperDate.SqlSafe(e));
                }
                whereSql += " ) ";
            }
            // These three switches do not set mustRedrawGrid, so on their own they trigger no
            // query. They only narrow a search that another filter has started.
            if (switchEdit_IgnoreLocked.Checked)
            {
                whereSql += "\r\n AND SO.LockedByStaff IS NULL ";
            }
            if (switchEdit_Locked.Checked)
            {
                whereSql += "\r\n AND SO.LockedByStaff IS NOT NULL ";
            }
            // The join keeps only orders with a credit packing slip. An order with several credit
            // slips still shows once because of DISTINCT.
            if (switchEdit_WithCredits.Checked)
            {
                joinSql += "\r\n  INNER JOIN PackingSlip on PackingSlip.SalesOrder = SO.Oid ";
                whereSql += "\r\n AND PackingSlip.IsCredit = 1 ";
            }
            // The derived table counts, for each order, the lines still short after subtracting
            // supplied quantity and the quantity still required on purchase order allocations.
            // HAVING keeps orders with at least one such line, and the inner join limits the
            // results to them. A line with quantity 10, supplied 4 and 3 still on order counts,
            // since 10−4−3 = 3 > 0.
            if (switchEdit_ToOrder.Checked)
            {
                //Outstanding to order
                joinSql += "\r\nINNER JOIN (\r\nSELECT\r\nSalesOrder, \r\nSUM(CASE WHEN SOL.Quantity - SOL.SuppliedQuantity - ISNULL(PO.Quantity,0) > 0 THEN 1 ELSE 0 END) As ToOrder\r\nFROM SalesOrderLine SOL\r\nLEFT JOIN (\r\nSELECT SalesOrderLine,SUM(SalesOrderLineQuantityRequired - SalesOrderLineQuantitySupplied) As Quantity \r\nFROM PurchaseOrderLineAllocation \r\nGROUP BY SalesOrderLine) PO\r\nON PO.SalesOrderLine = SOL.Oid\r\nGROUP BY SalesOrder\r\nHAVING SUM(CASE WHEN SOL.Quantity - SOL.SuppliedQuantity - ISNULL(PO.Quantity,0) > 0 THEN 1 ELSE 0 END)> 0\r\n) PENDING ON PENDING.SalesOrder = SO.OID";
                mustRedrawGrid = true;
            }
            // Keeps orders with at least one line whose NotYetSuppliedQuantity is above zero.
            if (switchEdit_ToSupply.Checked)
            {
                //Back order to supply
                joinSql += "\r\nINNER JOIN (\r\nSELECT\r\nSalesOrder, \r\nSUM(CASE WHEN SOL.NotYetSuppliedQuantity > 0 THEN 1 ELSE 0 END) As ToSupply\r\nFROM SalesOrderLine SOL\r\nGROUP BY SalesOrder\r\nHAVING SUM(CASE WHEN SOL.NotYetSuppliedQuantity > 0 THEN 1 ELSE 0 END)> 0\r\n) BACKORDER ON BACKORDER.SalesOrder = SO.OID";
                mustRedrawGrid = true;
            }
            // A non-zero Top Number alone counts as a search, so it lists the newest orders
            // without any other criteria.
            if (integerEdit1.IntValue != 0)
            {
                mustRedrawGrid = true;
            }
            if (mustRedrawGrid)
            {
                // A Top Number of 0 caps the result at 1000 rows. Together with ORDER BY SO.OID
                // DESC, this returns the highest Oids first.
                Int32 topNumber = integerEdit1.IntValue;
                if (topNumber == 0)
                {
                    topNumber = 1000;
                }
                string sql = GetBaseSelectSql(topNumber);
                sql += joinSql;
                sql += whereSql;
                // The single quote after ORDER BY closes the N'...' statement literal that
                // GetBaseSelectSql opened.
                sql += "\r\n ORDER BY SO.OID DESC '";

                // Add word list...
                if (!string.IsNullOrEmpty(wordNames))
                {
                    // When parameters exist, the batch becomes, for example, "exec sp_executesql
                    // N'SELECT ... WHERE ... AND SO.Branch = @Branch ...', N'@Branch int', @Branch
                    // = 3". The definitions are wrapped as one N'' string, and the assignments
                    // follow in the same order.
                    sql = HelperString.AddWithComma(sql, "\r\n N'" + wordNames + "'");
                    sql = HelperString.AddWithComma(sql, "\r\n " + wordValues);
                }

                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                System.Data.DataSet ds = cService.GetDataSetFromSql(sql);
                // Only the first result table is used. Its rows are edited in place below before
                // binding.
                DataTable = ds.Tables[0];

                decimal totalExcluding = 0;
                // Add additional columns for datagrid if required...
                foreach (System.Data.DataRow dr in DataTable.Rows)
                {
                    // Each *String placeholder is replaced with the enum name of its integer
                    // column, passed through HelperString.ExplodePascalCaseString.
                    // UpdateRowFromSelectQuery writes the plain enum name instead. NULL codes
                    // leave the one-space placeholder.
                    if (dr["Status"] != DBNull.Value)
                        dr["StatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderStatus)dr["Status"]).ToString());
                    if (dr["MarginStatus"] != DBNull.Value)
                        dr["MarginStatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderMarginStatus)dr["MarginStatus"]).ToString());
                    if (dr["InvoiceCreateTime"] != DBNull.Value)
                        dr["InvoiceCreateTimeString"] = HelperString.ExplodePascalCaseString(((enumReceivableAccountInvoiceCreateTime)dr["InvoiceCreateTime"]).ToString());
                    if (dr["InvoiceStatus"] != DBNull.Value)
                        dr["InvoiceStatusString"] = HelperString.ExplodePascalCaseString(((enumSalesOrderInvoiceStatus)dr["InvoiceStatus"]).ToString());
                    // The footer total adds each row's Total through HelperObject.ObjectToDecimal,
                    // which also receives the NULL Total of orders without lines.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        totalExcluding += HelperObject.ObjectToDecimal(dr["Total"]);
                    }
                }

                // Binding happens after the string columns are filled, so the grid shows the final
                // values. The count message and focus depend on the bound row count.
                dataGridView1.DataSource = this.DataTable;
                moneyEdit_TotalExcludingTax.DecimalValue = totalExcluding;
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
                // With no criteria the grid is emptied rather than loading every order. DataTable
                // stays null here.
                dataGridView1.DataSource = null;
                upperCaseEdit_Code.Focus();
            }

            // The cursor is reset on both the form and the grid.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridView1.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //Need to pass accept back through to edit form is edit called
        public override bool HandleAccept()
        {
            // In lookup mode the highlighted row is wrapped in a SalesOrderDR and passed to
            // AcceptHandler. The method returns true on success, and false after putting any
            // exception message in the status strip. Outside lookup mode, Accept opens the edit
            // form and returns false.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dr = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridView1);
                        SalesOrderDR SalesOrderDR = new SalesOrderDR(dr);
                        AcceptHandler(SalesOrderDR);
                    }
                }
                catch (Exception ex)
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

        //Clears the search criteria and sets the form focus

        private void HandleClearWithoutTheSearch()
        {
            // Resets the entry filters to "no filter" but sets Top Number to 100, so a following
            // search still runs and lists the newest 100 orders. The Locked, With Credits, To
            // Order, To Supply and 0 Priced Misc switches are left as they are.
            dateEdit_EndDate.DateTimeValue = System.DateTime.MinValue;
            dateEdit_StartDate.DateTimeValue = System.DateTime.MinValue;
            dateEdit_PSStart.DateTimeValue = DateTime.MinValue;
            dateEdit_PSEnd.DateTimeValue = DateTime.MinValue;
            baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection.NoneSelected;
            baseCombo_MarginStatus.SelectedValue = enumSalesOrderMarginStatusSelection.NoneSelected;
            baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.NoneSelected;
            baseCombo_Status.SelectedValue = enumSalesOrderStatusSelection.NoneSelected;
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

        public override void HandleClear()
        {
            // Clearing first and then searching means Clear shows the latest 100 orders rather
            // than an empty grid, because Top Number is now 100.
            HandleClearWithoutTheSearch();
            HandleSearch();
        }

        //this sets up the search queries and processes it, 
        //then assigns the data to the grid and sets the grids focus
        public override void HandleSearch()
        {
            // The grid is focused even when the search cleared it.
            LoadDataSetAndAssignToGrid();
            dataGridView1.Focus();
        }


        #region Edit

        private void UpdateRowFromSelectQuery(int oid, System.Data.DataRow browseRow)
        {
            // Add Requery if row is added using the edit route...
            string sql = GetBaseSelectSql(0);
            string wordNames = "";
            string wordValues = "";
            sql += "\r\n WHERE SO.OID is not null and SO.Oid=  @Oid ";
            wordNames = HelperString.AddWithComma(wordNames, "@Oid int ");
            wordValues = HelperString.AddWithComma(wordValues, "\r\n @Oid = " + oid);

            sql += "\r\n ORDER BY SO.OID DESC '";

            // Add word list...
            if (!string.IsNullOrEmpty(wordNames))
            {
                sql = HelperString.AddWithComma(sql, "\r\n N'" + wordNames + "'");
                sql = HelperString.AddWithComma(sql, "\r\n " + wordValues);
            }

            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            System.Data.DataSet ds = cService.GetDataSetFromSql(sql);
            // A count other than one, for example a deleted order, skips the copy.
            if (ds != null && ds.Tables[0].Rows.Count == 1)
            {
                System.Data.DataRow dr = ds.Tables[0].Rows[0];
                if (dr["Status"] != DBNull.Value)
                    dr["StatusString"] = ((enumSalesOrderStatus)dr["Status"]).ToString();
                if (dr["MarginStatus"] != DBNull.Value)
                    dr["MarginStatusString"] = ((enumSalesOrderMarginStatus)dr["MarginStatus"]).ToString();
                if (dr["InvoiceCreateTime"] != DBNull.Value)
                    dr["InvoiceCreateTimeString"] = ((enumReceivableAccountInvoiceCreateTime)dr["InvoiceCreateTime"]).ToString();
                if (dr["InvoiceStatus"] != DBNull.Value)
                    dr["InvoiceStatusString"] = ((enumSalesOrderInvoiceStatus)dr["InvoiceStatus"]).ToString();
                // The values are copied column by column from the requeried row into browseRow,
                // which keeps its place in the bound table.
                VeldazoDR.CopyFromOneRowToAnotherRow(dr, browseRow);
            }

            dataGridView1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// AcceptHandler target for a newly added order. The editor passes a DataSet whose first
        /// table's first row is the saved order. Calls arriving after this form is disposed, or
        /// with anything other than a DataSet, are ignored.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                System.Data.DataSet ds = callBackObject as System.Data.DataSet;
                if (ds == null)
                {
                    return;
                }

                // Add Requery if row is added using the edit route...
                if (DataTable == null)
                {
                    // If no search has run yet, a query for Oid −1 returns an empty table with
                    // exactly the browse columns. That table becomes DataTable and the grid's data
                    // source, so the new row has every column the base query uses.
                    string sql = GetBaseSelectSql(0);
                    string wordNames = "";
                    string wordValues = "";
                    sql += "\r\n WHERE SO.OID is not null and SO.Oid=  @Oid ";
                    wordNames = HelperString.AddWithComma(wordNames, "@Oid int ");
                    wordValues = HelperString.AddWithComma(wordValues, "\r\n @Oid = -1");

                    sql += "\r\n ORDER BY SO.OID DESC '";

                    // Add word list...
                    if (!string.IsNullOrEmpty(wordNames))
                    {
                        sql = HelperString.AddWithComma(sql, "\r\n N'" + wordNames + "'");
                        sql = HelperString.AddWithComma(sql, "\r\n " + wordValues);
                    }

                    CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    System.Data.DataSet tempDS = cService.GetDataSetFromSql(sql);
                    DataTable = tempDS.Tables[0];
                    dataGridView1.DataSource = DataTable;
                }

                // All columns referenced in the base query must be inserted into the new row...
                DataRow dr = DataTable.NewRow();
                // The row is added to the table before it is filled, so it already belongs to the
                // bound table when UpdateRowFromSelectQuery scrolls it into view.
                DataTable.Rows.Add(dr);

                SalesOrderDR SalesOrderDR = new SalesOrderDR(ds.Tables[0].Rows[0]);
                // Only the Oid comes from the editor's data. Every other column is filled by the
                // requery.
                dr["Oid"] = SalesOrderDR.Oid;
                UpdateRowFromSelectQuery(SalesOrderDR.Oid, dr);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        //Add
        public override void HandleAdd()
        {
            // Builds an in-memory DataSet with SalesOrder, SalesOrderLine and PackingSlip tables,
            // creates one new order row with defaults and a new code, and opens the editor on it.
            // AddCompleteCallback is set as its accept handler so the saved order is inserted into
            // the grid.
            try
            {
                cService.GetDatabaseManagerDR();
                ReceivableManagerDR ReceivableManagerDR = rService.GetReceivableManagerDR();

                //create the dataset
                DataSet myDS = new DataSet();

                DataTable SalesOrderTable = new DataTable("SalesOrder");
                myDS.Tables.Add(SalesOrderTable);
                DataTable stockLineTable = new DataTable("SalesOrderLine");
                myDS.Tables.Add(stockLineTable);
                DataTable packingSlipTable = new DataTable("PackingSlip");
                myDS.Tables.Add(packingSlipTable);

                //Add db columns to table. There should be no non-db columns in create mode.
                VeldazoDR.AddColumnsToTable(packingSlipTable, PackingSlipDR.DBColumnDefinitions);

                VeldazoDR.AddColumnsToTable(SalesOrderTable, Veldazo.SalesOrderDR.DBColumnDefinitions);
                Veldazo.SalesOrderDR.AddNonDBColumnsToTable(SalesOrderTable);
                System.Data.DataRow SalesOrderRow = SalesOrderTable.NewRow();
                SalesOrderDR SalesOrderDR = new SalesOrderDR(SalesOrderRow);
                SalesOrderDR.EnteredDateTime = System.DateTime.Now;

                // By default set this as the Entered By Staff in the Sales Order
                int staffOid = ClientApplicationManager.Instance.StaffOid;
                // Initially set packing slip staff to the same thing...
                if (!ReceivableManagerDR.SalesOrderStaffMustBeEntered)
                {
                    SalesOrderDR.EnteredByStaff = staffOid;
                    SalesOrderDR.ThisPackingSlipStaff = staffOid;
                }

                // By default set this as the Entered By Branch in the Sales Order
                DataTable StaffInputBranchDataTable = ClientApplicationManager.Instance.StaffInputBranchDT;
                // The branch defaults to 0 and is replaced by the Branch value of the first row of
                // the staff input branch table when that table has rows.
                SalesOrderDR.Branch = 0;
                if (StaffInputBranchDataTable != null && StaffInputBranchDataTable.Rows.Count > 0)
                {
                    SalesOrderDR.Branch = HelperObject.ObjectToInt(StaffInputBranchDataTable.Rows[0]["Branch"]);
                }

                SalesOrderDR.EnteredDateTime = System.DateTime.Now;
                if (ClientApplicationManager.Instance.IsTransportSystemActive)
                {
                    // In transport mode the required invoice date defaults to today.
                    SalesOrderDR.RequiredInvoiceDate = DateTime.Today;
                }
                // Defaults ...
                SalesOrderDR.PackingSlipStatus = enumSalesOrderPackingSlipStatus.NotDelivered;
                SalesOrderDR.Status = enumSalesOrderStatus.NotYetProcessed;
                SalesOrderDR.InvoiceStatus = enumSalesOrderInvoiceStatus.NotInvoiced;

                //Assign a new Code
                SalesOrderDR.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesOrderGetNewCode();

                //add the columns to the stockLine table and insert a row.
                VeldazoDR.AddColumnsToTable(stockLineTable, SalesOrderLineDR.DBColumnDefinitions);
                SalesOrderLineDR.AddNonDBColumnsToTable(stockLineTable);

                //add the tables to the dataset and pass it to the form and show it.
                SalesOrderTable.Rows.Add(SalesOrderRow);

                // The editor type follows the transport setting, the same choice HandleEdit makes.
                // Both receive the same DataSet and callback and then focus the entered-by staff
                // lookup.
                if (!ClientApplicationManager.Instance.IsTransportSystemActive)
                {
                    SalesOrderEdit SalesOrderEdit = new SalesOrderEdit();
                    SalesOrderEdit.MdiParent = this.MdiParent;
                    SalesOrderEdit.DataSet = myDS;
                    SalesOrderEdit.AcceptHandler = new Callback(AddCompleteCallback);
                    SalesOrderEdit.MaximiseHeight = true;

                    //we need to show the edit form first
                    SalesOrderEdit.Show();

                    // Focus goes to the entered-by staff lookup, which is left empty when the
                    // receivable manager requires staff to be entered.
                    SalesOrderEdit.staffLookup_EnteredByStaff.Focus();
                }
                else
                {
                    TransportSalesOrderEdit SalesOrderEdit = new TransportSalesOrderEdit();
                    SalesOrderEdit.MdiParent = this.MdiParent;
                    SalesOrderEdit.DataSet = myDS;
                    SalesOrderEdit.AcceptHandler = new Callback(AddCompleteCallback);
                    SalesOrderEdit.MaximiseHeight = true;

                    //we need to show the edit form first
                    SalesOrderEdit.Show();

                    SalesOrderEdit.staffLookup_EnteredByStaff.Focus();

                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Wraps the grid's highlighted row. Edit and delete both act on this row.
        /// </summary>
        private SalesOrderDR GetFromCurrentRow()
        {
            System.Data.DataRow dr = dataGridView1.GetHighlightedDataRowFromDataGridView();
            return new SalesOrderDR(dr);
        }

        /// <summary>
        /// AcceptHandler target after an edit. It searches the browse table for the first row whose
        /// Oid matches the saved order and requeries only that row. If no row matches, the grid is
        /// left unchanged.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                System.Data.DataSet ds = callbackObject as System.Data.DataSet;
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    int oid = (int)ds.Tables[0].Rows[0]["Oid"];
                    foreach (System.Data.DataRow dr in DataTable.Rows)
                    {
                        SalesOrderDR BaseDR = new SalesOrderDR(dr);
                        if (BaseDR.Oid == oid)
                        {
                            UpdateRowFromSelectQuery(oid, dr);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Lets the editor step through the list: the grid moves to the next row, and a new edit
        /// starts on it, with the same lock check as a direct edit.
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
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Before opening an editor, the order's edit-lock user and start time are read. A non-zero
        /// lock user means another user is editing it. The user may clear the lock, unless the
        /// receivable manager limits resets to administrators and the current user isn't one. Only
        /// when startEdit stays true is the full order DataSet loaded and the editor opened, with
        /// EditCompleteCallback and MoveNextAndEditCallback as its handlers.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                SalesOrderDR SalesOrderDR = GetFromCurrentRow();
                int SalesOrderOid = SalesOrderDR.Oid;
                bool startEdit = true;

                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The Oid is written directly as the value argument, so Oid 42 gives "..., N'@Oid
                // int',42".
                DataSet orderTableds =
                    cService.GetDataSetFromSql("EXEC sp_executesql N'Select EditLockByUser, EditLockDateTime, U.Description from .[dbo].[SalesOrder] SO\r\n\t\t\tleft outer join .[dbo].[User] U On SO.EditLockByUser = U.Oid \r\n\t\t\tWHERE SO.Oid=@Oid',N'@Oid int'," + SalesOrderOid);
                // A missing result set or row is turned into an exception, which the catch below
                // shows in the status strip.
                if (orderTableds == null || orderTableds.Tables.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }
                DataTable syncData = orderTableds.Tables[0];
                if (syncData == null || syncData.Rows.Count == 0)
                {
                    throw new Exception("Order cannot be unlocked for edit access.  Contact Veldazo Support");
                }
                DataRow syncRow = syncData.Rows[0];
                int oppositeuser = HelperObject.ObjectToInt(syncRow["EditLockByUser"]);
                DateTime started = HelperObject.ObjectToDateTime(syncRow["EditLockDateTime"]);

                // The warning names the locking user's description and when the lock was taken,
                // and then either asks to continue or says only an administrator can reset it.
                if (oppositeuser != 0)
                {
                    string warning = "Sales Order is currently being edited by " + HelperObject.ObjectToString(syncRow["Description"]) + ".\r\n";
                    warning = warning + "The edit was started " + started.ToLongDateString() + " at " + started.ToLongTimeString() + ".\r\n";
                    bool allowOverride = true;
                    ReceivableManagerDR rMan = rService.GetReceivableManagerDR();
                    if (rMan.OnlyAdministratorsCanResetSalesOrders && !ClientApplicationManager.Instance.IsUserAdmin)
                    {
                        warning += "Only an Administrator can reset the Sales Order and free it for Editing.";
                        allowOverride = false;
                    }
                    if (allowOverride)
                    {
                        warning += "Are you sure you wish to continue?";
                        // Button2 (No) is the default, so pressing Enter does not clear another
                        // user's lock.
                        if (MessageBox.Show(warning,
                            "WARNING",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            startEdit = true;
                            // Clear the lock...
                            this.clearEditLock(SalesOrderOid);
                        }
                        else
                        {
                            startEdit = false;
                        }
                    }
                    else
                    {
                        startEdit = false;
                        MessageBox.Show(warning);
                    }
                }


                if (startEdit)
                {
                    // pass the Oid to the service class' GetSalesOrderDataSet method and get back the dataset.
                    ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    // The order is loaded with its lines after any lock clearing. The stock
                    // filter's code is passed on so the editor can highlight that stock.
                    DataSet ds = rService.GetSalesOrderDataSet(true, SalesOrderOid);

                    if (!ClientApplicationManager.Instance.IsTransportSystemActive)
                    {
                        SalesOrderEdit SalesOrderEdit = new SalesOrderEdit();
                        if (stockLookUp1.IntValue > 0)
                        {
                            SalesOrderEdit.HighlightedStockCode = stockLookUp1.Code;
                        }
                        SalesOrderEdit.MdiParent = this.MdiParent;
                        SalesOrderEdit.DataSet = ds;
                        SalesOrderEdit.AcceptHandler = new Callback(EditCompleteCallback);
                        SalesOrderEdit.MoveNextAndEditHandler = new Callback(MoveNextAndEditCallback);
                        SalesOrderEdit.MaximiseHeight = true;
                        SalesOrderEdit.Show();
                        SalesOrderEdit.staffLookup_PackingSlipStaff.Focus();
                    }
                    else
                    {
                        TransportSalesOrderEdit TransportSalesOrderEdit = new TransportSalesOrderEdit();
                        if (stockLookUp1.IntValue > 0)
                        {
                            TransportSalesOrderEdit.HighlightedStockCode = stockLookUp1.Code;
                        }
                        TransportSalesOrderEdit.MdiParent = this.MdiParent;
                        TransportSalesOrderEdit.DataSet = ds;
                        TransportSalesOrderEdit.AcceptHandler = new Callback(EditCompleteCallback);
                        TransportSalesOrderEdit.MoveNextAndEditHandler = new Callback(MoveNextAndEditCallback);
                        TransportSalesOrderEdit.MaximiseHeight = true;
                        TransportSalesOrderEdit.Show();
                        TransportSalesOrderEdit.staffLookup_PackingSlipStaff.Focus();

                    }
                }

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// An Oid of 0 is ignored. Otherwise the receivable service unlocks the order on the
        /// server.
        /// </summary>
        private void clearEditLock(int OrderOid)
        {
            if (OrderOid != 0)
            {
                ClientApplicationManager.Instance.Factory.GetReceivableService().UnlockSalesOrder(OrderOid);
            }
        }

        //Delete
        public override void HandleDelete()
        {
            try
            {
                // The server delete runs first. The grid row is removed only if it succeeds; any
                // failure leaves the row and shows the message.
                SalesOrderDR SalesOrderDR = GetFromCurrentRow();
                if (SalesOrderDR == null)
                {
                    throw new Exception("Highlighted record not found to delete");
                }
                int SalesOrderOid = SalesOrderDR.Oid;

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                rService.DeleteSalesOrder(SalesOrderOid);
                DataTable.Rows.Remove(SalesOrderDR.Row);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion

        /// <summary>
        /// Applies the base form's default settings to the grid, focuses the keyword box, and
        /// limits the branch lookup to the staff's input branches.
        /// </summary>
        private void SalesOrderBrowse_Load_1(object sender, EventArgs e)
        {
            this.SetDefaultControlDetails(this.dataGridView1);
            this.upperCaseEdit_Keywords.Focus();
            this.branchLookUp1.RestrictStaffInputBranch = true;
        }

        /// <summary>
        /// Needs a logged-on staff member and a chosen receivable account. It presets filters for
        /// unlocked orders on Hold with the PartialPending packing slip selection and runs the
        /// search. Each listed order is then set to AutomaticInvoice and saved, but only if its
        /// account is not a cash-sale account, it has no unpriced non-stocked items, and no user
        /// holds its edit lock. Finally the hold filter is cleared and the search rerun to show the
        /// result.
        /// </summary>
        private void button_TakeAllOffHold_Click(object sender, EventArgs e)
        {
            try
            {
                int staffOid = ClientApplicationManager.Instance.StaffOid;
                if (staffOid == 0)
                {
                    throw new Exception("Staff member not logged on");
                }

                int receivableAccountOid = receivableAccountLookUp1.IntValue;
                if (receivableAccountOid == 0)
                {
                    receivableAccountLookUp1.Focus();
                    throw new Exception("You must choose a Receivable Account to Take All Off Hold");
                }

                switchEdit_IgnoreLocked.Checked = true;
                baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection.Hold;
                baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.PartialPending;

                // The receivable account filter is set, so this search always runs and fills
                // DataTable. The Top Number cap (1000 when 0) also limits how many orders one
                // click can release.
                LoadDataSetAndAssignToGrid();

                foreach (DataRow dr in DataTable.Rows)
                {
                    int oid = HelperObject.ObjectToInt(dr["Oid"]);
                    // Each order is reloaded in full because the browse row lacks the lines and
                    // lock columns the checks below need.
                    DataSet dataSet = rService.GetSalesOrderDataSet(true, oid);
                    SalesOrderDR SalesOrderDR = new SalesOrderDR(dataSet);
                    if (SalesOrderDR.ReceivableAccount != 0)
                    {
                        DataSet receivableAccountDataSet = rService.GetReceivableAccountDataSet(false, SalesOrderDR.ReceivableAccount, false, false);
                        ReceivableAccountDR ReceivableAccountDR = new ReceivableAccountDR(receivableAccountDataSet);
                        if ((ReceivableAccountDR.CashSaleAccount == false) && (SalesOrderDR.HasNonStockedItemsWithNoPrice(dataSet) == false))
                        {
                            int syncUser = HelperObject.ObjectToInt(SalesOrderDR.Row["EditLockByUser"]);
                            if (syncUser == 0)
                            {
                                SalesOrderDR.InvoiceCreateTime = enumReceivableAccountInvoiceCreateTime.AutomaticInvoice;
                                rService.SetSalesOrderDataSet(dataSet);
                            }
                        }
                    }
                }
                // Only the invoice-create-time filter is reset. Ignore Locked and the packing slip
                // filter stay set for the refreshed list.
                baseCombo_InvoiceCreateTime.SelectedValue = enumReceivableAccountInvoiceCreateTimeSelection.NoneSelected;
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Clears the filters, removes the Top Number so the 1000 cap applies, and lists
        /// not-delivered or partly delivered orders entered by the logged-on staff member. If there
        /// is no staff member, the filters are already cleared when the message is shown.
        /// </summary>
        private void button_MyOutstandingSalesOrders_Click(object sender, EventArgs e)
        {
            try
            {
                HandleClearWithoutTheSearch();
                integerEdit1.IntValue = 0;
                baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.NotDelivered;
                int staffOid = ClientApplicationManager.Instance.StaffOid;
                if (staffOid == 0)
                {
                    throw new Exception("Logged on user is not a staff member");
                }
                this.staffLookup1.IntValue = staffOid;
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Same preset as the previous button, but filters on the logged-on user's default branch
        /// instead of the entering staff. It stops with a message when no default branch is set.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                HandleClearWithoutTheSearch();
                integerEdit1.IntValue = 0;
                baseCombo_PackingSlipStatus.SelectedValue = enumSalesOrderPackingSlipStatusSelection.NotDelivered;
                int branchOid = ClientApplicationManager.Instance.StaffBranchOid;
                if (branchOid == 0)
                {
                    throw new Exception("Logged on user has not been set a default branch");
                }
                this.branchLookUp1.IntValue = branchOid;
                LoadDataSetAndAssignToGrid();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

    }

}
