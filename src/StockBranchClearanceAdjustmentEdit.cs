/*
 * Runs branch-level stock clearance from a form. It lists stock held in a branch that is negative,
 * has no bin location, or sits in bins, and asks the stock service to adjust that stock to zero.
 * It also lists and deletes purchase orders dated a year or more ago whose status is below 5. Each
 * Show handler builds SQL from the chosen branch and optional bin and writes a tab-separated
 * report into the list box, while each Adjust handler passes the same branch, bin, user and switch
 * settings to the stock service. The Load handler sets the services and user id that the click
 * handlers use, and deleting purchase orders works from the table kept by the last purchase order
 * listing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class StockBranchClearanceAdjustmentEdit : BaseEditForm
    {
        /// <summary>
        /// Set in the Load handler and used to run the report SQL.
        /// </summary>
        private CommonService cService;
        /// <summary>
        /// Set in the Load handler; the Adjust handlers and the bin role check call it.
        /// </summary>
        private StockService sService;
        /// <summary>
        /// Fetched afresh on every delete click, so it stays null until the first deletion run.
        /// </summary>
        private PayableService pService;
        /// <summary>
        /// User oid taken at load and passed with every clearance adjustment.
        /// </summary>
        private int User;
        /// <summary>
        /// Holds the rows from the last purchase order listing. The delete handler loops over
        /// exactly these rows without querying again, and stays blocked while this is null.
        /// </summary>
        private DataTable oldPurchaseOrderTable;

        /// <summary>
        /// Builds the controls, then checks the user's access. The role check reads its role from a
        /// stock service created locally for that one check, because the Load handler has not yet
        /// filled the sService field.
        /// </summary>
        public StockBranchClearanceAdjustmentEdit()
        {
            InitializeComponent();

            // Skipped in the designer, where no application manager or services are available.
            if (!DesignMode)
            {
                StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = sService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockBranchClearanceSecurityRole);
            }
        }

        /// <summary>
        /// Neither Accept nor Cancel does any work here; both report true to the base form.
        /// </summary>
        public override bool HandleAccept()
        {
            return (true);
        }

        public override bool HandleCancel()
        {
            return (true);
        }

        /// <summary>
        /// Lists stock whose summed monthly changes are below zero, showing a wait cursor until the
        /// query and listing finish.
        /// </summary>
        private void button_ShowNegativeStock_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ShowStockBranchBinLocationQuantities("ClearNegative");
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the "ClearNegative" mode with the current branch, bin and switch states. A bin
        /// lookup left at 0 is passed through as 0.
        /// </summary>
        private void button_AdjustNegativeStockToZero_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayProgressInListBox("Adjusting Negative Stock to 0");
                sService.SetStockBranchClearanceAdjustments(branchLookUp1.IntValue, binLocationLookUp1.IntValue, User,
                    "ClearNegative", switchEdit_DeleteBinIfUnused.Checked, switchEdit_RemoveStockFromBin.Checked);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists stock in the branch that has no bin location row.
        /// </summary>
        private void button_ShowMissingBinLocationStock_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ShowStockBranchBinLocationQuantities("ClearMissingBin");
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no finally block and never touches the cursor.
        /// The service receives the mode string "ClearMissing".
        /// </summary>
        private void button_AdjustMissingBinLocationStockToZero_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayProgressInListBox("Adjusting Missing Bin Location Stock to 0");
                // The mode string differs from the "ClearMissingBin" value that the matching Show
                // handler uses.
                sService.SetStockBranchClearanceAdjustments(branchLookUp1.IntValue, binLocationLookUp1.IntValue, User,
                    "ClearMissing", switchEdit_DeleteBinIfUnused.Checked, switchEdit_RemoveStockFromBin.Checked);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Lists stock held in bins with a non-zero on-hand quantity, using an inner join to the
        /// bin tables.
        /// </summary>
        private void button_ShowBinQuantities_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ShowStockBranchBinLocationQuantities("ClearBin");
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Zeroes bin quantities only after a second role check against the bin location
        /// maintenance role. That check runs before any progress line is written or the service is
        /// called.
        /// </summary>
        private void button_AdjustBinQuantitiesToZero_Click(object sender, EventArgs e)
        {
            try
            {
                StockManagerDR stockManagerDR = sService.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.BinLocationMaintenanceSecurityRole);

                DisplayProgressInListBox("Adjusting Bin Location Stock to 0");
                sService.SetStockBranchClearanceAdjustments(branchLookUp1.IntValue, binLocationLookUp1.IntValue, User, 
                    "ClearBin", switchEdit_DeleteBinIfUnused.Checked, switchEdit_RemoveStockFromBin.Checked);
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// Builds and runs one grouped query, using showType to choose the bin join and the HAVING
        /// filter. It then rewrites the list box with one line per stock branch and bin.
        /// </summary>
        private void ShowStockBranchBinLocationQuantities(string showType)
        {
            string where = "";
            // Throws before any SQL is built when no branch is chosen, and the caller's catch
            // displays the message.
            if (branchLookUp1.IntValue == 0)
                throw (new Exception("Must have a Branch"));
            where = HelperString.AddWithAnd(where, "B.Oid = " + branchLookUp1.Value.ToString());
            // A bin of 0 means all bins. Otherwise the report is narrowed to that one bin.
            if (binLocationLookUp1.IntValue != 0)
                where = HelperString.AddWithAnd(where, "BL.Oid = " + binLocationLookUp1.Value.ToString());

            string having = "";
            string join = "";
            // "ClearBin" needs stock joined to an existing bin, so the inner join drops stock that
            // has none.
            if (showType == "ClearBin")
            {
                join = "INNER ";
                having = "SUM(SBM.ChangedQuantity) <> 0";
            }
            else
                if (showType == "ClearMissingBin")
                {
                    // A left join combined with BL.Oid IS NULL keeps only stock with no bin match.
                    // Rows like these show "Missing" as the bin code.
                    join = "LEFT ";
                    where = HelperString.AddWithAnd(where, "BL.Oid IS NULL");
                    having = "SUM(SBM.ChangedQuantity) <> 0";
                }
                else
                {
                    // Any other showType, such as "ClearNegative", keeps stock with or without a
                    // bin and filters on a negative total. For example, monthly changes of +5 and
                    // -8 give an OnHand of -3, so that row is listed.
                    join = "LEFT ";
                    having = "SUM(SBM.ChangedQuantity) < 0";
                }

            // OnHand sums every month's ChangedQuantity. Value multiplies each change by the
            // current average cost, so an OnHand of -3 at a cost of 2.50 gives a Value of -7.50.
            string sql = String.Format(
                @"SELECT 
					B.Code As Branch,
					ISNULL(BL.Code,'Missing') As BinLocation,
					S.Code As Stock,
					SB.Oid As StockBranch,
					MAX(SBM.GLMonthEndDate) As LatestMonthEnd,			
					SUM(SBM.ChangedQuantity)AS OnHand,
					SUM(SBM.ChangedQuantity * SB.CurrentAverageCost)AS Value			
					FROM StockBranch SB 
					INNER JOIN StockBranchMonth SBM ON SBM.StockBranch = SB.Oid
					INNER JOIN Branch B On SB.Branch = B.Oid
					INNER JOIN Stock S ON SB.Stock = S.Oid			
					{0}JOIN StockBranchBinLocation SBBL ON SBBL.StockBranch = SB.Oid
					{0}JOIN BinLocation BL ON SBBL.BinLocation = BL.Oid 
					WHERE {1}			
					GROUP BY B.Code, S.Code, BL.Code, SB.Oid
					HAVING {2}					
					ORDER BY 1, 2, 3", join, where, having);

            // The result table is named "Bins" and used only for this listing.
            DataTable binLocationTable = cService.GetDataTableFromSql(sql);
            binLocationTable.TableName = "Bins";

            // The list box is cleared only when rows came back. With no rows, earlier output stays
            // and the header and end lines are appended below it.
            if (binLocationTable.Rows.Count > 0)
                baseListBox1.Items.Clear();
            DisplayProgressInListBox("BinLocation\t " + "Stock\t " + "OnHand\t " + "Value");
            foreach (DataRow theRow in binLocationTable.Rows)
            {
                DisplayProgressInListBox((string)theRow["BinLocation"] + "\t " +
                                         (string)theRow["Stock"] + "\t " +
                                         HelperObject.ObjectToDecimal(theRow["OnHand"]).ToString("N3") + "\t " +
                                         HelperObject.ObjectToDecimal(theRow["Value"]).ToString("N3"));
            }
            DisplayProgressInListBox("End of Report");
        }

        private void DisplayProgressInListBox(string message)
        {
            baseListBox1.DisplayProgressInListBox(message);
        }

        private void button_ShowYearOldUninvoiocedPurchaseorders_Click(object sender, EventArgs e)
        {
            try
            {
                if (branchLookUp1.IntValue == 0)
                    throw (new Exception("Must have a Branch"));

                // OrderValue applies the line discount percentage, so 10 units at 4.00 with 25 off
                // gives 10*4*75/100 = 30.00. The Deliveries subquery splits delivered value into
                // invoiced and uninvoiced parts by whether the delivery note has a payable
                // invoice. Notes flags a negative uninvoiced amount before it compares invoiced
                // value against the order value.
                string sql = String.Format(
@"SELECT 
Branch.Code As Branch,
PurchaseOrder.PurchaseOrderStatus,
CASE PurchaseOrder.PurchaseOrderStatus
WHEN 0 THEN 'Pending'
WHEN 1 THEN 'Sent'
WHEN 2 THEN 'Partially Received'
WHEN 3 THEN 'Fully Received'
WHEN 4 THEN 'Partially Invoiced'
ELSE 'Fully Invoiced'
END As [Status],
Account.Code As Account,
PurchaseOrder.PurchaseOrderNo,
PurchaseOrder.OrderDate,
--PurchaseOrder.InternalNotes,
Deliveries.*,
ORDVAL.OrderValue,
CASE WHEN DeliveredNotInvoiced < 0 THEN 'UNFINISHED CREDIT REQUEST'
WHEN DeliveredInvoiced <> OrderValue THEN 'Awaiting Invoice'
ELSE '' END AS Notes,
PurchaseOrder.Oid as PurchaseOrderOid 
FROM PurchaseOrder
LEFT JOIN Branch ON PurchaseOrder.Branch = Branch.Oid
INNER JOIN Account ON PurchaseOrder.PayableAccount = Account.OID
INNER JOIN (
SELECT PurchaseOrder,SUM(Quantity*Price*(100-DiscountPercent)/100) AS OrderValue FROM PurchaseOrderLine WHERE OID is not null GROUP BY PurchaseOrder
) ORDVAL ON ORDVAL.PurchaseOrder = PurchaseOrder.OID
LEFT JOIN
(
SELECT
PurchaseOrder.OID As PurchaseOrder,
COUNT(DISTINCT DeliveryNote.OID) As DeliveryNotes,
COUNT(DISTINCT DeliveryNote.PayableInvoice) As Invoices,
MAX(DeliveryNote.ReceivedDateTime) As LastReceivedDateTime,
SUM(CASE WHEN ISNULL(DeliveryNote.PayableInvoice,0) > 0 THEN DeliveryNoteLine.Quantity*PurchaseOrderline.Price*(100-PurchaseOrderLine.DiscountPercent)/100 ELSE 0 END) As DeliveredInvoiced,
SUM(CASE WHEN ISNULL(DeliveryNote.PayableInvoice,0) = 0 THEN DeliveryNoteLine.Quantity*PurchaseOrderline.Price*(100-PurchaseOrderLine.DiscountPercent)/100 ELSE 0 END) As DeliveredNotInvoiced
FROM 
PurchaseOrder
LEFT JOIN DeliveryNote ON DeliveryNote.PurchaseOrder = PurchaseOrder.OID
LEFT JOIN DeliveryNoteLine ON DeliveryNoteLine.DeliveryNote = DeliveryNote.OID
LEFT JOIN PurchaseOrderLine ON DeliveryNoteLine.PurchaseOrderLine = PurchaseOrderLine.OID
WHERE PurchaseOrder.OID is not null
AND PurchaseOrder.Branch = {0}  
AND PurchaseOrder.OrderDate <= DATEADD(Year,-1,GETDATE())
AND PurchaseOrder.PurchaseOrderStatus < 5
GROUP BY PurchaseOrder.OID
) Deliveries ON Deliveries.PurchaseOrder = PurchaseOrder.OID
WHERE PurchaseOrder.OID is not null
AND PurchaseOrder.Branch = {0} 
AND PurchaseOrder.OrderDate <= DATEADD(Year,-1,GETDATE())
AND PurchaseOrder.PurchaseOrderStatus < 5
ORDER BY 1 , 2 , 3 , 4 , 5 ", branchLookUp1.IntValue.ToString());

                // The table is kept on the form so the delete handler can later work through these
                // same rows.
                oldPurchaseOrderTable = cService.GetDataTableFromSql(sql);

                if (oldPurchaseOrderTable.Rows.Count > 0)
                    baseListBox1.Items.Clear();
                DisplayProgressInListBox("Status\t " + "Account\t " + "PurchaseOrder\t " + "OrderValue\t " + "DeliveredInvoiced\t " + "DeliveredNotInvoiced\t " + "Notes" );
                // Counts rows whose uninvoiced delivered value is negative, which is the same test
                // the delete handler uses to skip an order.
                int partialCredits = 0;
                foreach (DataRow theRow in oldPurchaseOrderTable.Rows)
                {
                    decimal deliveredNotInvoiced = HelperObject.ObjectToDecimal(theRow["DeliveredNotInvoiced"]);

                    DisplayProgressInListBox((string)theRow["Status"] + "\t " +
                                             (string)theRow["Account"] + "\t " +
                                             (string)theRow["PurchaseOrderNo"] + "\t " +
                                             HelperObject.ObjectToDecimal(theRow["OrderValue"]).ToString("N2") + "\t " +
                                             HelperObject.ObjectToDecimal(theRow["DeliveredInvoiced"]).ToString("N2") + "\t " +
                                             deliveredNotInvoiced.ToString("N2") + "\t " +
                                             (string)theRow["Notes"]);
                    if (deliveredNotInvoiced < 0)
                        partialCredits++;
                }
                // The total includes the flagged orders, so the orders eligible for deletion
                // number Count minus the unfinished credit count.
                DisplayProgressInListBox("Count " + oldPurchaseOrderTable.Rows.Count);               
                DisplayProgressInListBox("NOTE: " + partialCredits + " Purchase Orders with UNFINISHED CREDIT REQUESTS will NOT be deleted");
                DisplayProgressInListBox(@"NOTE: Please complete or delete these Purchase Orders using the ""Incorrect(Delete P/O)"" button in the Purchase Order Edit");
                DisplayProgressInListBox("NOTE: All other Purchase Orders and Delivery Notes will be deleted");
                DisplayProgressInListBox("NOTE: Payable Invoices and Credits already approved will not be affected");
                DisplayProgressInListBox("End Of Report");

            }
            catch (Exception ex)
            {
                // Failures, including a missing branch, appear as a list box line instead of going
                // to DisplayException.
                DisplayProgressInListBox(ex.Message);
            }
        }

        /// <summary>
        /// Deletes orders row by row from the stored listing and reports each outcome.
        /// </summary>
        private void button_DeleteYearOldUninvoicedPurchaseOrders_Click(object sender, EventArgs e)
        {
            try
            {
                if (branchLookUp1.IntValue == 0)
                    throw (new Exception("Must have a Branch"));

                // A listing must run first to fill the table.
                if (oldPurchaseOrderTable == null)
                    throw (new Exception("Must show Year Old Uninvoiced Purchase Orders before Deleting them"));


                // The payable service does the deletion, and each call reports success or failure
                // as a bool.
                pService = ClientApplicationManager.Instance.Factory.GetPayableService();

                baseListBox1.Items.Clear();

                DisplayProgressInListBox("Status\t " + "Account\t " + "PurchaseOrder\t " + "OrderValue\t " + "DeliveredInvoiced\t " + "DeliveredNotInvoiced\t " + "Notes");
                int deletedPurchaseOrders = 0;

                // These rows come from the last listing, as it stood when it ran.
                foreach (DataRow theRow in oldPurchaseOrderTable.Rows)
                {
                    int purchaseOrderOid = HelperObject.ObjectToInt(theRow["PurchaseOrderOid"]);
                    decimal deliveredNotInvoiced = HelperObject.ObjectToDecimal(theRow["DeliveredNotInvoiced"]);
                    DisplayProgressInListBox((string)theRow["Status"] + "\t " +
                                             (string)theRow["Account"] + "\t " +
                                             (string)theRow["PurchaseOrderNo"] + "\t " +
                                             HelperObject.ObjectToDecimal(theRow["OrderValue"]).ToString("N2") + "\t " +
                                             HelperObject.ObjectToDecimal(theRow["DeliveredInvoiced"]).ToString("N2") + "\t " +
                                             deliveredNotInvoiced.ToString("N2") + "\t " +
                                             (string)theRow["Notes"]);
                    // Rows with negative uninvoiced delivered value are never passed to the
                    // service. A false return from the service is reported the same way and is not
                    // counted.
                    if (deliveredNotInvoiced < 0)
                        DisplayProgressInListBox(@"NOT Deleted");
                    else
                        if (pService.DeletePurchaseOrder(purchaseOrderOid))
                        {
                            DisplayProgressInListBox("Deleted");
                            deletedPurchaseOrders++;
                        }
                        else
                            DisplayProgressInListBox(@"NOT Deleted");
                }
                // Reports only successful deletions, so skipped and failed orders are left out of
                // this figure.
                DisplayProgressInListBox(deletedPurchaseOrders + " old Purchase Orders Deleted");
                DisplayProgressInListBox("End Of Old Purchase Order Deletions");

            }
            catch (Exception ex)
            {
                DisplayProgressInListBox(ex.Message);
            }
        }

        /// <summary>
        /// Runs outside the designer and gives every click handler its user id, common service and
        /// stock service.
        /// </summary>
        private void StockBranchClearanceAdjustmentEdit_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                User = ClientApplicationManager.Instance.UserOid;
                cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                sService = ClientApplicationManager.Instance.Factory.GetStockService();
            }
        }
    }
}
