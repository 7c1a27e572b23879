/*
 * Provides a Windows Forms screen that searches receivable invoices, shows them in a grid with
 * totals, and prints, emails or previews them. Search inputs become a SQL WHERE clause that is
 * appended to a fixed joined SELECT, and the result table becomes the grid's data source and feeds
 * both total boxes. Send, preview and print-all all read rows back from that grid and pass lists
 * of invoice Oids to SendOrPrint or the invoice report. SendOrPrint picks printing or emailing
 * from the contact point's type and then has the receivable service mark the invoices as sent. A
 * search with no narrowing input set clears the grid instead of querying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Browse form built on BaseBrowseForm; overrides its accept, clear and search hooks and adds
	/// invoice print, send and preview actions.
	/// </summary>
	public class ReceivableInvoiceBrowse : BaseBrowseForm
	{
        /// <summary>
        /// Table from the most recent successful search. The two total methods read it, so it must
        /// be assigned before they run; it stays null until a search returns data.
        /// </summary>
        private DataTable DataTable;
        /// <summary>
        /// Receivable account Oid that the contact point lookup was last tied to in
        /// contactPointLookUp1_Enter; the sold-to Leave handler compares against it to decide
        /// whether to clear the contact point.
        /// </summary>
        private int contactPointAccountOid=0;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		private DataGridViewBase dataGridViewBase1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label10;
		private Veldazo.BranchLookUp branchLookUp1;
		private Veldazo.ReceivableAccountLookUp receivableAccountLookUp_SoldTo;
		private Veldazo.ReceivableAccountLookUp receivableAccountLookUp_BillTo;
		private Veldazo.DateEdit dateEdit_Start;
		private Veldazo.DateEdit dateEdit_End;
		private Veldazo.UpperCaseEdit upperCaseEdit_Reference;
		private Veldazo.IntegerEdit integerEdit1;
		private Veldazo.MoneyEdit moneyEdit1;
		private Veldazo.SwitchEdit switchEdit_SundryOnly;
        private ContactPointLookUp contactPointLookUp1;
        private BaseCombo baseCombo1;
        private Button button_SendHighlighted;
        public SwitchEdit switchEdit_NotSent;
        public Button button_PreviewHighlighted;
        public Button button_PrintSendAll;
        private System.Windows.Forms.Label label11;
        private MoneyEdit moneyEdit_TotalExcludingTax;
        private MoneyEdit moneyEdit_TotalIncludingTax;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionOurReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceDeliverTimeString;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceDeliveredDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillToEntityDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionTransactionDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionYourReference;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountTransactionExcludingTaxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SoldToEntityDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarginApprovedByCode;
        private Label label14;
        private SwitchEdit switchEdit_PrintedOnly;
        private DateAndTimeEdit dateAndTimeEdit_StartTime;
        private DateAndTimeEdit dateAndTimeEdit_EndTime;
        private Label label13;
        private SwitchEdit switchEdit_SentOnly;
        public SwitchEdit switchEdit_MarkAsCopy;
        /// <summary>
        /// Both service fields are fetched once, when the form is constructed, and are reused by
        /// SendOrPrint.
        /// </summary>
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();




		/// <summary>
		/// Sets up the deliver-time combo and the contact point link before the role check, so the
		/// controls are ready even if the check fails.
		/// </summary>
		public ReceivableInvoiceBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Fills the combo from the selection enum and starts it on NotSelected, which adds no
            // deliver-time filter to a search.
            baseCombo1.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceDeliverTimeSelection), enumReceivableAccountInvoiceDeliverTimeSelection.NotSelected);
			
            // Contact point choices follow the bill-to account by default;
            // contactPointLookUp1_Enter may switch this to the sold-to account.
            contactPointLookUp1.AssociatedReceivableAccountLookUp = receivableAccountLookUp_BillTo;

            if (!this.DesignMode)
            {
                // check user belongs to the correct security role
                ReceivableService s = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = s.GetReceivableManagerDR();
                // Viewing requires the manager record's view role; sending and print-all check a
                // separate print/send role in their own handlers.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ViewInvoiceBrowseSecurityRole);
            }
        
 		} 

		/// <summary>
		/// Builds the SELECT and FROM part only; the caller appends the WHERE and ORDER BY. Every
		/// join is a LEFT JOIN, so an invoice missing any related row is still returned, with NULLs
		/// in the joined columns.
		/// </summary>
		private string GetBaseSelectSql( int topNumber )
		{
            // With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as empty in string
            // concatenation. A bill-to entity "ACME" with a NULL account description then yields
            // "ACME " instead of NULL.
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";

            // Zero means no row limit. A value of 50 produces "SELECT  TOP 50 ..." and caps the
            // result at 50 rows.
            if (topNumber != 0)
            {
                sql = sql + " TOP " + topNumber + " ";
            }

			// Every invoice column is returned so ReceivableInvoiceDR can be built from a grid row
			// later in accept, send and print-all.
			sql = sql + " ReceivableInvoice.*, ";
            //these values are for display in the browse grid

            sql = sql + " BillToEntity.Description + ' ' + BillToAccount.Description as BillToEntityDescription, ";
            sql = sql + " SoldToEntity.Description + ' ' + SoldToAccount.Description as SoldToEntityDescription, ";
            
            // ISNULL turns a missing approver into an empty string rather than NULL.
            sql = sql + " ISNULL(MarginApprovedBy.Code,'') As MarginApprovedByCode, ";
            // The raw deliver-time number is returned; after loading, each row converts it to an
            // enum name for display.
            sql = sql + " BillToReceivableAccount.InvoiceDeliverTime  as InvoiceDeliverTime, ";
            sql = sql + " BillToReceivableAccount.InvoiceContactPoint, ";
            // Placeholder column that is filled per row on the client with the enum name of
            // InvoiceDeliverTime.
            sql = sql + " ' '  as InvoiceDeliverTimeString, ";

            //fields from account transaction object
            sql = sql + " AccountTransaction.TransactionDate as AccountTransactionTransactionDate, ";
            sql = sql + " AccountTransaction.OurReference as AccountTransactionOurReference, ";
            sql = sql + " AccountTransaction.YourReference as AccountTransactionYourReference, ";
            sql = sql + " AccountTransaction.Amount as AccountTransactionAmount, ";
            sql = sql + " AccountTransaction.TaxAmount as AccountTransactionTaxAmount, ";
            // Net amount is derived in SQL, e.g. Amount 115.00 and TaxAmount 15.00 give 100.00;
            // ExcludingTaxAmountTotal sums this column.
            sql = sql + " AccountTransaction.Amount - AccountTransaction.TaxAmount as AccountTransactionExcludingTaxAmount, ";

            // BranchCode feeds the grid column named Column1.
            sql = sql + " Branch.Code as BranchCode ";

			sql = sql + " FROM ReceivableInvoice ";
			sql = sql + "\tLEFT JOIN AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction ";
			sql = sql + "\tLEFT JOIN ReceivableAccount BillToReceivableAccount on BillToReceivableAccount.Oid = ReceivableInvoice.BillToReceivableAccount ";

			// The bill-to Account row is matched on the same Oid as the bill-to ReceivableAccount
			// row; the sold-to join below does the same.
			sql = sql + "\tLEFT JOIN Account BillToAccount on BillToAccount.Oid = ReceivableInvoice.BillToReceivableAccount ";
			sql = sql + "\tLEFT JOIN Entity BillToEntity on BillToEntity.Oid = BillToAccount.MainEntity ";
			sql = sql + "\tLEFT JOIN Account SoldToAccount on SoldToAccount.Oid = ReceivableInvoice.ReceivableAccount ";
			sql = sql + "\tLEFT JOIN Entity SoldToEntity on SoldToEntity.Oid = SoldToAccount.MainEntity ";
            sql = sql + "\tLEFT JOIN Staff MarginApprovedBy on MarginApprovedBy.Oid = ReceivableInvoice.MarginApprovedBy ";
            // ContactPoint is joined through the bill-to account so that the printed-only and
            // sent-only filters can test ContactPoint.Type.
            sql = sql + "\tLEFT JOIN ContactPoint on ContactPoint.Oid = BillToReceivableAccount.InvoiceContactPoint ";
            sql = sql + "\tLEFT JOIN Branch on Branch.Oid = ReceivableInvoice.Branch ";
			return sql;

		}

		/// <summary>
		/// Builds the WHERE clause from the search controls, runs the query through the common
		/// service, and binds the result to the grid with totals and a row count. Without any
		/// qualifying input it only clears the grid and moves focus to the branch lookup.
		/// </summary>
		public void LoadDataSetAndAssignToGrid() 
		{
			DataSet ds;
         
			bool buildAndLookForData = false;
			// Starts with a condition that is always true, so every later filter can simply append
			// " AND ...".
			string whereCriteria = " WHERE ReceivableInvoice.OID is not null ";

            // Each filter that counts as a real search also sets buildAndLookForData; only inputs
            // that set this flag allow the query to run.
            if (receivableAccountLookUp_SoldTo.IntValue != 0)
            {
                whereCriteria = whereCriteria +
					" AND ReceivableInvoice.ReceivableAccount = " + receivableAccountLookUp_SoldTo.IntValue;
				buildAndLookForData = true;
			}

			if ( receivableAccountLookUp_BillTo.IntValue != 0 )
			{
                whereCriteria = whereCriteria +
					" AND ReceivableInvoice.BillToReceivableAccount = " + receivableAccountLookUp_BillTo.IntValue;
				buildAndLookForData = true;
			}

			// Branch narrows the results but does not set the flag, so a branch on its own does
			// not start a search.
			if (branchLookUp1.IntValue != 0)
			{
				whereCriteria = whereCriteria +
					" AND ReceivableInvoice.Branch = " + branchLookUp1.IntValue;
			}

            // Not printed/sent means the invoice has no delivered date-time.
            if (switchEdit_NotSent.Checked)
            {
                whereCriteria = whereCriteria + " AND ReceivableInvoice.InvoiceDeliveredDateTime is null ";
                buildAndLookForData = true;
            }

            // Transaction date bounds are inclusive; DateTime.MinValue marks an empty date
            // control.
            if (dateEdit_Start.DateTimeValue != DateTime.MinValue)
            {
                whereCriteria = whereCriteria +
                    " AND AccountTransaction.TransactionDate >= " + HelperDate.SqlSafe(dateEdit_Start.DateTimeValue);
                buildAndLookForData = true;
            }

            if (dateEdit_End.DateTimeValue != DateTime.MinValue)
            {
                whereCriteria = whereCriteria +
                    " AND AccountTransaction.TransactionDate <= " + HelperDate.SqlSafe(dateEdit_End.DateTimeValue);
                buildAndLookForData = true;
            }

            // Delivered-time bounds are quoted and formatted to minute precision, so seconds and
            // fractions of the entered value are dropped.
            if (dateAndTimeEdit_StartTime.DateTimeValue != DateTime.MinValue)
            {
                whereCriteria = whereCriteria + " AND ReceivableInvoice.InvoiceDeliveredDateTime >= '" + dateAndTimeEdit_StartTime.DateTimeValue.ToString("yyyy-MM-dd HH:mm") + "'";
                buildAndLookForData = true;
            }

            if (dateAndTimeEdit_EndTime.DateTimeValue != DateTime.MinValue)
            {
                whereCriteria = whereCriteria + " AND ReceivableInvoice.InvoiceDeliveredDateTime <= '" + dateAndTimeEdit_EndTime.DateTimeValue.ToString("yyyy-MM-dd HH:mm") + "'";
                buildAndLookForData = true;
            }

            // Printed means the bill-to account has no invoice contact point or its contact point
            // is of the invoice-print type.
            if (switchEdit_PrintedOnly.Checked)
            {
                whereCriteria = whereCriteria + " AND ( BillToReceivableAccount.InvoiceContactPoint is null or ContactPoint.Type = " + (int)enumContactPointType.InvoicePrint + " ) ";
                buildAndLookForData = true;
            }

            // Sent means the bill-to account has a contact point of the receivables-email type;
            // when both switches are checked, both conditions apply together.
            if (switchEdit_SentOnly.Checked)
            {
                whereCriteria = whereCriteria + " AND ( BillToReceivableAccount.InvoiceContactPoint is NOT null AND ContactPoint.Type = " + (int)enumContactPointType.ReceivablesEmail + " ) ";
                buildAndLookForData = true;
            }

			// An amount matches either sign, e.g. 100 matches transactions of 100 and -100, so
			// invoices and their reversals are both found.
			if ( moneyEdit1.DecimalValue != 0 )
			{
				whereCriteria = whereCriteria +
					" AND ( AccountTransaction.Amount = " + moneyEdit1.DecimalValue ;
				decimal otherSignAccounttransactionAmount = -moneyEdit1.DecimalValue;
				whereCriteria = whereCriteria +
					" OR AccountTransaction.Amount = " + otherSignAccounttransactionAmount + " ) ";

				buildAndLookForData = true;
			}

			
			// Reference is a prefix match on either reference, e.g. "INV1" matches "INV123" in our
			// or your reference.
			if (upperCaseEdit_Reference.Text != "" && upperCaseEdit_Reference.Text != null)
			{
			    string reference = upperCaseEdit_Reference.Text;
				whereCriteria = whereCriteria +
					" AND ( AccountTransaction.OurReference like '" + HelperString.SqlSafe(reference) + "%' ";

				whereCriteria = whereCriteria +
					" OR  AccountTransaction.YourReference like '" + HelperString.SqlSafe(reference) + "%' ) ";

				buildAndLookForData = true;
			}

		

			// Sundry invoices are those whose OurReference contains no hyphen; CHARINDEX returns 0
			// when the character is absent.
			if (switchEdit_SundryOnly.Checked)
			{
				whereCriteria = whereCriteria +
					" AND CHARINDEX('-',AccountTransaction.OurReference) = 0 ";

				buildAndLookForData = true;
			}

            // Each combo selection other than NotSelected expands to one or more stored
            // deliver-time values combined with OR; every selection except EndOfMonth also matches
            // Immediate.
            enumReceivableAccountInvoiceDeliverTimeSelection invoiceDeliverTimeSelection = (enumReceivableAccountInvoiceDeliverTimeSelection)baseCombo1.SelectedValue;
            if (invoiceDeliverTimeSelection != enumReceivableAccountInvoiceDeliverTimeSelection.NotSelected)
            {
                buildAndLookForData = true;
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.Immediate)
                {
                    whereCriteria = whereCriteria + " AND BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Immediate + " ";
                }
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.EndOfMonth)
                {
                    whereCriteria = whereCriteria + " AND BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfMonth + " ";
                }
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.ImmediateOrEndOfDay)
                {
                    whereCriteria = whereCriteria + " AND  ( BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Immediate + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfDay + " ) ";
                }
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.ImmediateEODEOM)
                {
                    whereCriteria = whereCriteria + " AND  ( BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Immediate + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfDayEmail+ "  ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfMonthEmail + " ) ";
                }
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.BatchEODEOM)
                {
                    whereCriteria = whereCriteria + " AND  ( BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Immediate + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Batch + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfMonthEmail + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfMonthBatch + " ) ";
                }
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.ImmediateOrWeekly)
                {
                    whereCriteria = whereCriteria + " AND  ( BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Immediate + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Weekly + " ) ";
                }
                if (invoiceDeliverTimeSelection == enumReceivableAccountInvoiceDeliverTimeSelection.NoDelivery)
                {
                    whereCriteria = whereCriteria + " AND  ( BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.Immediate + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.NoDelivery + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfMonthEmail + " ";
                    whereCriteria = whereCriteria + " OR BillToReceivableAccount.InvoiceDeliverTime = " + (int)enumReceivableAccountInvoiceDeliverTime.EndOfMonthBatch + " ) ";
                }

            }



			// A Top value adds no WHERE condition, but on its own it is enough to run a search; it
			// becomes the TOP limit passed to GetBaseSelectSql.
			if (integerEdit1.IntValue != 0)
			{
				buildAndLookForData = true;
			}


			if (buildAndLookForData)
			{
				string sql = GetBaseSelectSql(integerEdit1.IntValue);
				sql = sql + whereCriteria;
                // Ordering by bill-to entity code keeps each account's invoices next to each other
                // in the grid.
                sql = sql + " ORDER BY BillToEntity.Code, ReceivableInvoice.Oid ";

				CommonService s = ClientApplicationManager.Instance.Factory.GetCommonService();
				ds = s.GetDataSetFromSql(sql);

                if (ds != null)
                { 

                    // Fills the placeholder column with the enum name, e.g. a stored EndOfMonth
                    // value shows as "EndOfMonth".
                    foreach (DataRow dr in ds.Tables[0].Rows )
                    {
                        enumReceivableAccountInvoiceDeliverTime deliverTime = (enumReceivableAccountInvoiceDeliverTime)dr["InvoiceDeliverTime"];
                        dr["InvoiceDeliverTimeString"] = deliverTime.ToString();
                    }


                    // Assigned before the totals run, because both total methods read this field.
                    DataTable = ds.Tables[0];

                    moneyEdit_TotalExcludingTax.DecimalValue = ExcludingTaxAmountTotal();
                    moneyEdit_TotalIncludingTax.DecimalValue = IncludingTaxAmountTotal();

                    dataGridViewBase1.DataSource = DataTable;

                    // The count comes from the grid after binding, so it reflects the rows the
                    // grid shows.
                    StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

                    if (dataGridViewBase1.Rows.Count > 0)
                    {
                        dataGridViewBase1.Focus();
                    }
                    else
                    {
                        branchLookUp1.Focus();
                    }
                }
                else
                {
                    dataGridViewBase1.DataSource = null;
                    branchLookUp1.Focus();

                }

			}
			else
			{
				// No qualifying input: the grid is emptied and the totals keep their previous
				// values.
				dataGridViewBase1.DataSource = null;
				branchLookUp1.Focus();
			}
		}

		/// <summary>
		/// Outside lookup mode, accept opens the highlighted record through HandleEdit and reports
		/// false. In lookup mode it wraps the highlighted row in ReceivableInvoiceDR and passes it
		/// to AcceptHandler; any exception goes to the status bar and returns false. It returns
		/// true when no handler is attached.
		/// </summary>
		public override bool HandleAccept()
		{
			if ( ! InLookup )
			{
				HandleEdit();
				return false;
			}

			try
			{
                if (AcceptHandler != null)
                {
                    DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                    ReceivableInvoiceDR dr = new ReceivableInvoiceDR(dataRow);
                    AcceptHandler(dr);
                } 
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Resets the search inputs and then searches again. Because the not-sent switch is set
		/// back to checked, the follow-up search always runs and lists unsent invoices. Top,
		/// sundry, printed-only, sent-only and mark-as-copy keep their values and still apply.
		/// </summary>
		public override void HandleClear()
		{
			upperCaseEdit_Reference.Text = "";
            switchEdit_NotSent.Checked = true;
			receivableAccountLookUp_SoldTo.Value = 0;
			receivableAccountLookUp_BillTo.Value = 0;

            // A read-only branch lookup keeps its value, so a fixed branch survives a clear.
            if (!branchLookUp1.ReadOnly)
            {
                branchLookUp1.IntValue = 0;
            }

            baseCombo1.SelectedValue = enumReceivableAccountInvoiceDeliverTimeSelection.NotSelected;

			dateEdit_End.DateTimeValue = DateTime.MinValue;
			dateEdit_Start.DateTimeValue = DateTime.MinValue;
			dateAndTimeEdit_StartTime.DateTimeValue = DateTime.MinValue;
			dateAndTimeEdit_EndTime.DateTimeValue = DateTime.MinValue;
			upperCaseEdit_Reference.Text = "";
			moneyEdit1.DecimalValue = 0;

			HandleSearch();
		}	

		public override void HandleSearch()
		{
            // The grid takes focus after the load, even when the load itself moved focus to the
            // branch lookup.
            LoadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
		}

		
		/// <summary>
		/// Multi-select lets send and preview act on several highlighted rows at once.
		/// </summary>
		private void ReceivableInvoiceBrowse_Load_1(object sender, System.EventArgs e)
		{
			SetDefaultControlDetails(dataGridViewBase1);			
			dataGridViewBase1.MultiSelect  = true;
		}

        /// <summary>
        /// Sends or prints every highlighted invoice to the contact point chosen on the form; a
        /// contact point value of 0 makes SendOrPrint print. The Oid list is built completely
        /// before anything is sent, so one mismatched row stops the whole batch.
        /// </summary>
        private void button_SendHighlighted_Click(object sender, System.EventArgs e)
        {
            try 
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.PrintSendInvoiceSecurityRole);
                
                ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
                List<int>  invoiceOidList = new List<int>();

                foreach(DataRow dr in dataRows)
                {
                    ReceivableInvoiceDR invoiceDR = new ReceivableInvoiceDR(dr);

                    // A row fails only when the bill-to lookup is set, the invoice has a bill-to
                    // account, and the two differ; the sold-to check below follows the same rule.
                    if ((receivableAccountLookUp_BillTo.IntValue > 0) && 
                        (invoiceDR.BillToReceivableAccount > 0) && 
                        (invoiceDR.BillToReceivableAccount != receivableAccountLookUp_BillTo.IntValue) )
                    {
                        throw new Exception("Selected Invoice is not for this Bill-To Receivable Account");
                    }

                    if ((receivableAccountLookUp_SoldTo.IntValue > 0) &&
                        (invoiceDR.ReceivableAccount > 0) &&
                        (invoiceDR.ReceivableAccount != receivableAccountLookUp_SoldTo.IntValue))
                    {
                        throw new Exception("Selected Invoice is not for this Receivable Account");
                    }

                    invoiceOidList.Add(invoiceDR.Oid);
                }

                String watermarkText = String.Empty;

                // The COPY watermark applies only when already-sent invoices may be listed
                // (not-sent unchecked) and mark-as-copy is checked.
                if (switchEdit_NotSent.Checked == false && switchEdit_MarkAsCopy.Checked == true)
                {
                    watermarkText = "COPY";
                }

                SendOrPrint(this.contactPointLookUp1.IntValue, invoiceOidList, watermarkText);
            }
            catch(Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }

        /// <summary>
        /// Opens a report preview of the highlighted invoices with the same COPY watermark rule as
        /// sending; no security role is checked. The grid's double-click is also wired to this
        /// handler.
        /// </summary>
        private void button_PreviewHighlighted_Click(object sender, EventArgs e)
        {
            String watermarkText = String.Empty;

            if (switchEdit_NotSent.Checked == false && switchEdit_MarkAsCopy.Checked == true)
            {
                watermarkText = "COPY";
            }

            try
            {
                Veldazo.Report.ReceivableInvoiceReport invoicePrintReport = new Veldazo.Report.ReceivableInvoiceReport();

                ArrayList dataRows = dataGridViewBase1.GetSelectedDataRows();
                List<int> invoiceOidList = new List<int>();

                foreach  (DataRow dr in dataRows)
                {
                    ReceivableInvoiceDR invoiceDR = new ReceivableInvoiceDR(dr);
                    invoiceOidList.Add(invoiceDR.Oid);
                }
                
                invoicePrintReport.Init( invoiceOidList, false, watermarkText );
                invoicePrintReport.ShowPreview();
               
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            
        }

        /// <summary>
        /// Prints or sends every row in the grid, not just the highlighted ones, in batches grouped
        /// by bill-to account, each to that account's own invoice contact point. A failure in one
        /// batch is written to the status bar and the remaining batches still run.
        /// </summary>
        private void button_PrintSendAll_Click(object sender, EventArgs e)
        {
            //loop through all the rows printing and sending invoices as required, deliver time has been already been taken into account
            
            try
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.PrintSendInvoiceSecurityRole);

                ArrayList selectedDataRowArrayList = new ArrayList();

                // When the not-sent filter is off, the grid may hold invoices already delivered,
                // so the user must confirm; the default button is No.
                if (switchEdit_NotSent.Checked == false)
                {
                    DialogResult dialogResult = MessageBox.Show("You have selected to print/transport all invoices but the 'Not Printed / Sent' option has not been checked.  Are you sure you wish to do this?", "PRINT/TRANSPORT", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dialogResult != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // find the selected invoices
                ArrayList selectedDataRows = new ArrayList();
                ArrayList allDataRows = new ArrayList();

                // Rows are read through each grid row's bound DataRowView, so the grid's current
                // row order is used.
                foreach (DataGridViewRow dtRow in dataGridViewBase1.Rows)
                {
                    DataRowView dataRowView = dtRow.DataBoundItem as DataRowView;
                    DataRow dr = dataRowView.Row;
                    allDataRows.Add(dr);
                } 

                foreach (DataRow dr in allDataRows)
                {
                    // add the row into the collection used for sending and printing invoices
                    ReceivableInvoiceDR rInvoiceDR = new ReceivableInvoiceDR(dr);
                    selectedDataRowArrayList.Add(rInvoiceDR);
                }
             
                // An empty grid ends here, before the print/send loop.
                if (selectedDataRowArrayList.Count == 0)
                {
                    throw new Exception("No invoices selected to send or print");
                }

                // send /print each invoice account contact point
                while (selectedDataRowArrayList.Count > 0)
                {
                    // Each pass takes the first remaining invoice and gathers every remaining
                    // invoice with the same bill-to account into one batch. The loop ends when
                    // the list is empty.
                    ReceivableInvoiceDR firstReceivableInvoiceDR = selectedDataRowArrayList[0] as ReceivableInvoiceDR;
                    List<int> invoiceOidList = new List<int>();

                    // Walks from the end of the list toward index 0, so removing a match never
                    // shifts an unvisited item. The first item always matches itself and is
                    // removed, which guarantees the outer loop progresses. Bill-to [A, B, A] gives
                    // batch A with Oids from indexes 2 and 0, then batch B.
                    int rows = selectedDataRowArrayList.Count;
                    while (rows > 0)
                    {
                        rows--;
                        ReceivableInvoiceDR currentInvoiceDR = selectedDataRowArrayList[rows] as ReceivableInvoiceDR;
                        if (currentInvoiceDR.BillToReceivableAccount == firstReceivableInvoiceDR.BillToReceivableAccount)
                        {
                            invoiceOidList.Add(currentInvoiceDR.Oid);
                            selectedDataRowArrayList.Remove(currentInvoiceDR);
                        }


                    }

                    // lookup the account, contact point, and entity from the bill to account
                    DataSet dsBillToAccount = receivableService.GetReceivableAccountDataSet(false, firstReceivableInvoiceDR.BillToReceivableAccount, false, false);
                    // The account dataset's first table holds the receivable account and the
                    // "Account" table holds the account code used in status messages.
                    ReceivableAccountDR billToReceivableAccountDR = new ReceivableAccountDR(dsBillToAccount.Tables[0].Rows[0]);
                    AccountDR billToAccountDR = new AccountDR(dsBillToAccount.Tables["Account"].Rows[0]);
                    // A contact point of 0 means the account has none, and SendOrPrint then
                    // prints.
                    int billToContactPoint = billToReceivableAccountDR.InvoiceContactPoint;

                    StatusStripText = "Sending / printing invoices for account " + billToAccountDR.Code;
                    try
                    {
                        // Print-all never adds a watermark, whatever the mark-as-copy switch says.
                        SendOrPrint(billToContactPoint, invoiceOidList, String.Empty);
                    }
                    catch (Exception exException)
                    {
                        // Each later batch rewrites the status text, so only the last message
                        // stays visible.
                        StatusStripText = "The invoices for Account " + billToAccountDR.Code + " have not been printed or sent due to the following error: " + exException.Message;
                    }
                }

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Print or Send the list of invoices using the selected contact point
        /// </summary>
        /// <param name="contactPointOid">Oid of Contact Point to use</param>
        /// <param name="invoiceOidList">List of Invoice Oid's</param>
        /// <param name="watermarkText">Watermark for invoice print e.g. "COPY"</param>
        private void SendOrPrint(int contactPointOid, List<int> invoiceOidList, string watermarkText)
        {
            // find out if we are printing or need to email
            bool shouldPrint = false;

            // Zero means no contact point was chosen, which goes straight to printing.
            if (contactPointOid == 0)
            {
                shouldPrint = true;
            }
            else
            {
                // check if this is a print or an email send
                
                DataSet contactPointDataSet = cService.GetDataSetFromSql("SELECT * FROM ContactPoint WHERE Oid = " + contactPointOid);                         
                
                // Reads the first row of the query result and builds a ContactPointDR from it.
                ContactPointDR contactPointDR = new ContactPointDR(contactPointDataSet.Tables[0].Rows[0]);
                // Only the two email types are emailed; any other type prints.
                if (contactPointDR.Type == enumContactPointType.ReceivablesEmail || contactPointDR.Type == enumContactPointType.InvoiceEmail)
                {
                    shouldPrint = false;
                }
                else
                {
                    shouldPrint = true;
                }

            }
            
            if (shouldPrint)
            {
                // need to print this
                Veldazo.Report.ReceivableInvoiceReport invoicePrintReport = new Veldazo.Report.ReceivableInvoiceReport();
                // Invoices are marked sent only after Print returns without throwing; an exception
                // from Print skips the marking and reaches the caller.
                invoicePrintReport.Init(invoiceOidList, false, watermarkText);
                invoicePrintReport.Print();
                rService.MarkInvoicesAsSent(invoiceOidList);

            }
            else
            {
                // The receivable service both sends and marks in one call, with the same
                // watermark.
                rService.SendInvoicesAndMarkAsSent(contactPointOid, invoiceOidList, watermarkText);

            }
            StatusStripText = "Invoice(s) sent";

        }
        /// <summary>
        /// Ties the contact point lookup to the account whose contact points it should offer and
        /// records that account's Oid. Bill-to is checked second, so it wins when both accounts are
        /// set; when neither is set, the earlier link and Oid remain.
        /// </summary>
        private void contactPointLookUp1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (receivableAccountLookUp_SoldTo.IntValue != 0)
                {
                    contactPointLookUp1.AssociatedReceivableAccountLookUp = receivableAccountLookUp_SoldTo;
                    contactPointAccountOid = receivableAccountLookUp_SoldTo.IntValue;
                }
                if (receivableAccountLookUp_BillTo.IntValue != 0)
                {
                    contactPointLookUp1.AssociatedReceivableAccountLookUp = receivableAccountLookUp_BillTo;
                    contactPointAccountOid = receivableAccountLookUp_BillTo.IntValue;
                }
            }

            catch (Exception ex)
            {
                DisplayException(ex);
            }
            return;
        }

        /// <summary>
        /// Sums net amounts over the rows of the last loaded table, skipping rows marked deleted;
        /// e.g. net 100.00 and 200.00 give 300.00.
        /// </summary>
        private decimal ExcludingTaxAmountTotal()
        {
            decimal exclTaxAmountTotal = 0;

            foreach (DataRow dataRow in DataTable.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    exclTaxAmountTotal = exclTaxAmountTotal + HelperObject.ObjectToDecimal(dataRow["AccountTransactionExcludingTaxAmount"]);
                }
            }

            return exclTaxAmountTotal;
        }

        /// <summary>
        /// Same pattern as ExcludingTaxAmountTotal, over the gross AccountTransactionAmount column.
        /// </summary>
        private decimal IncludingTaxAmountTotal()
        {
            decimal incTaxAmountTotal = 0;

            foreach (DataRow dataRow in DataTable.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    incTaxAmountTotal = incTaxAmountTotal + HelperObject.ObjectToDecimal(dataRow["AccountTransactionAmount"]);
                }
            }

            return incTaxAmountTotal;
        }

        /// <summary>
        /// Runs when focus leaves the sold-to lookup, except while that lookup is in its browse.
        /// </summary>
        private void receivableAccountLookUp_SoldTo_Leave(object sender, EventArgs e)
        {
            //if contact point account id is different to sold to account oid, remove the selection as the contact point will differ due to sold/bill to account
            if (!receivableAccountLookUp_SoldTo.InHandleBrowse)
            {
                // If the contact point was chosen for account 12 and sold-to now holds 15, the
                // contact point is cleared. It is also cleared when the recorded Oid came from the
                // bill-to account and differs from sold-to.
                if (receivableAccountLookUp_SoldTo.IntValue != this.contactPointAccountOid)
                {
                    contactPointLookUp1.IntValue = 0;
                }
            }
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes designer components only on explicit disposal, then lets the base form dispose
		/// the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls and layout. Each grid column's DataPropertyName must match a column
		/// alias from GetBaseSelectSql, e.g. Column1 binds to BranchCode. It wires the grid
		/// double-click to preview, sold-to Leave, contact point Enter, the three action buttons
		/// and form Load.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivableInvoiceBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.AccountTransactionOurReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceDeliverTimeString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceDeliveredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillToEntityDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionTransactionDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionYourReference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountTransactionExcludingTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SoldToEntityDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MarginApprovedByCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.receivableAccountLookUp_SoldTo = new Veldazo.ReceivableAccountLookUp();
            this.receivableAccountLookUp_BillTo = new Veldazo.ReceivableAccountLookUp();
            this.dateEdit_Start = new Veldazo.DateEdit();
            this.dateEdit_End = new Veldazo.DateEdit();
            this.upperCaseEdit_Reference = new Veldazo.UpperCaseEdit();
            this.integerEdit1 = new Veldazo.IntegerEdit();
            this.moneyEdit1 = new Veldazo.MoneyEdit();
            this.switchEdit_NotSent = new Veldazo.SwitchEdit();
            this.switchEdit_SundryOnly = new Veldazo.SwitchEdit();
            this.contactPointLookUp1 = new Veldazo.ContactPointLookUp();
            this.baseCombo1 = new Veldazo.BaseCombo();
            this.button_SendHighlighted = new Button();
            this.button_PreviewHighlighted = new Button();
            this.button_PrintSendAll = new Button();
            this.label11 = new System.Windows.Forms.Label();
            this.moneyEdit_TotalExcludingTax = new Veldazo.MoneyEdit();
            this.moneyEdit_TotalIncludingTax = new Veldazo.MoneyEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.switchEdit_PrintedOnly = new Veldazo.SwitchEdit();
            this.dateAndTimeEdit_StartTime = new Veldazo.DateAndTimeEdit();
            this.dateAndTimeEdit_EndTime = new Veldazo.DateAndTimeEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.switchEdit_SentOnly = new Veldazo.SwitchEdit();
            this.switchEdit_MarkAsCopy = new Veldazo.SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 525);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 525);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(689, 525);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(579, 525);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AccountTransactionOurReference,
            this.Column1,
            this.InvoiceDeliverTimeString,
            this.InvoiceDeliveredDateTime,
            this.BillToEntityDescription,
            this.AccountTransactionTransactionDate,
            this.AccountTransactionYourReference,
            this.AccountTransactionAmount,
            this.AccountTransactionTaxAmount,
            this.AccountTransactionExcludingTaxAmount,
            this.SoldToEntityDescription,
            this.MarginApprovedByCode});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(792, 337);
            this.dataGridViewBase1.TabIndex = 0;
            this.dataGridViewBase1.DoubleClick += new System.EventHandler(this.button_PreviewHighlighted_Click);
            // 
            // AccountTransactionOurReference
            // 
            this.AccountTransactionOurReference.DataPropertyName = "AccountTransactionOurReference";
            this.AccountTransactionOurReference.HeaderText = "Our Reference";
            this.AccountTransactionOurReference.Name = "AccountTransactionOurReference";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "BranchCode";
            this.Column1.HeaderText = "Branch";
            this.Column1.Name = "Column1";
            // 
            // InvoiceDeliverTimeString
            // 
            this.InvoiceDeliverTimeString.DataPropertyName = "InvoiceDeliverTimeString";
            this.InvoiceDeliverTimeString.HeaderText = "Deliver";
            this.InvoiceDeliverTimeString.Name = "InvoiceDeliverTimeString";
            // 
            // InvoiceDeliveredDateTime
            // 
            this.InvoiceDeliveredDateTime.DataPropertyName = "InvoiceDeliveredDateTime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy hh:mm tt";
            this.InvoiceDeliveredDateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.InvoiceDeliveredDateTime.HeaderText = "Printed / Sent";
            this.InvoiceDeliveredDateTime.Name = "InvoiceDeliveredDateTime";
            // 
            // BillToEntityDescription
            // 
            this.BillToEntityDescription.DataPropertyName = "BillToEntityDescription";
            this.BillToEntityDescription.FillWeight = 200F;
            this.BillToEntityDescription.HeaderText = "Bill To Account";
            this.BillToEntityDescription.Name = "BillToEntityDescription";
            // 
            // AccountTransactionTransactionDate
            // 
            this.AccountTransactionTransactionDate.DataPropertyName = "AccountTransactionTransactionDate";
            dataGridViewCellStyle2.Format = "dd-MMM-yy";
            this.AccountTransactionTransactionDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.AccountTransactionTransactionDate.HeaderText = "Date";
            this.AccountTransactionTransactionDate.Name = "AccountTransactionTransactionDate";
            // 
            // AccountTransactionYourReference
            // 
            this.AccountTransactionYourReference.DataPropertyName = "AccountTransactionYourReference";
            this.AccountTransactionYourReference.HeaderText = "Your Reference";
            this.AccountTransactionYourReference.Name = "AccountTransactionYourReference";
            // 
            // AccountTransactionAmount
            // 
            this.AccountTransactionAmount.DataPropertyName = "AccountTransactionAmount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.AccountTransactionAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.AccountTransactionAmount.HeaderText = "Amount";
            this.AccountTransactionAmount.Name = "AccountTransactionAmount";
            // 
            // AccountTransactionTaxAmount
            // 
            this.AccountTransactionTaxAmount.DataPropertyName = "AccountTransactionTaxAmount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.AccountTransactionTaxAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.AccountTransactionTaxAmount.HeaderText = "Tax Amount";
            this.AccountTransactionTaxAmount.Name = "AccountTransactionTaxAmount";
            // 
            // AccountTransactionExcludingTaxAmount
            // 
            this.AccountTransactionExcludingTaxAmount.DataPropertyName = "AccountTransactionExcludingTaxAmount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "n2";
            this.AccountTransactionExcludingTaxAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.AccountTransactionExcludingTaxAmount.HeaderText = "Excluding Tax";
            this.AccountTransactionExcludingTaxAmount.Name = "AccountTransactionExcludingTaxAmount";
            // 
            // SoldToEntityDescription
            // 
            this.SoldToEntityDescription.DataPropertyName = "SoldToEntityDescription";
            this.SoldToEntityDescription.HeaderText = "Sold To Account";
            this.SoldToEntityDescription.Name = "SoldToEntityDescription";
            // 
            // MarginApprovedByCode
            // 
            this.MarginApprovedByCode.DataPropertyName = "MarginApprovedByCode";
            this.MarginApprovedByCode.HeaderText = "Margin Approved By";
            this.MarginApprovedByCode.Name = "MarginApprovedByCode";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(596, 363);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(188, 20);
            this.label9.TabIndex = 31;
            this.label9.Text = "Send Highlighted To Contact Point";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(0, 381);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(204, 20);
            this.label8.TabIndex = 3;
            this.label8.Text = "Sold To Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(387, 406);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 20);
            this.label7.TabIndex = 21;
            this.label7.Text = "Reference";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(485, 405);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.TabIndex = 25;
            this.label6.Text = "Amount";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(210, 381);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 20);
            this.label5.TabIndex = 11;
            this.label5.Text = "Transaction End Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(210, 341);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.TabIndex = 9;
            this.label4.Text = "Transaction Start Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(0, 341);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(204, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(387, 362);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "Invoice Deliver Time Selection";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(0, 421);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Bill To Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(485, 447);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 20);
            this.label10.TabIndex = 27;
            this.label10.Text = "Top";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(0, 361);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(204, 20);
            this.branchLookUp1.TabIndex = 2;
            this.branchLookUp1.Value = 0;
            // 
            // receivableAccountLookUp_SoldTo
            // 
            this.receivableAccountLookUp_SoldTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp_SoldTo.IntValue = 0;
            this.receivableAccountLookUp_SoldTo.Location = new System.Drawing.Point(0, 401);
            this.receivableAccountLookUp_SoldTo.Name = "receivableAccountLookUp_SoldTo";
            this.receivableAccountLookUp_SoldTo.ReadOnly = false;
            this.receivableAccountLookUp_SoldTo.Size = new System.Drawing.Size(204, 20);
            this.receivableAccountLookUp_SoldTo.TabIndex = 4;
            this.receivableAccountLookUp_SoldTo.Value = 0;
            this.receivableAccountLookUp_SoldTo.Leave += new System.EventHandler(this.receivableAccountLookUp_SoldTo_Leave);
            // 
            // receivableAccountLookUp_BillTo
            // 
            this.receivableAccountLookUp_BillTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp_BillTo.IntValue = 0;
            this.receivableAccountLookUp_BillTo.Location = new System.Drawing.Point(0, 441);
            this.receivableAccountLookUp_BillTo.Name = "receivableAccountLookUp_BillTo";
            this.receivableAccountLookUp_BillTo.ReadOnly = false;
            this.receivableAccountLookUp_BillTo.Size = new System.Drawing.Size(204, 20);
            this.receivableAccountLookUp_BillTo.TabIndex = 6;
            this.receivableAccountLookUp_BillTo.Value = 0;
            // 
            // dateEdit_Start
            // 
            this.dateEdit_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_Start.Location = new System.Drawing.Point(210, 361);
            this.dateEdit_Start.Name = "dateEdit_Start";
            this.dateEdit_Start.Size = new System.Drawing.Size(130, 20);
            this.dateEdit_Start.TabIndex = 10;
            // 
            // dateEdit_End
            // 
            this.dateEdit_End.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_End.Location = new System.Drawing.Point(210, 401);
            this.dateEdit_End.Name = "dateEdit_End";
            this.dateEdit_End.Size = new System.Drawing.Size(130, 20);
            this.dateEdit_End.TabIndex = 12;
            // 
            // upperCaseEdit_Reference
            // 
            this.upperCaseEdit_Reference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Reference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Reference.Location = new System.Drawing.Point(387, 426);
            this.upperCaseEdit_Reference.Name = "upperCaseEdit_Reference";
            this.upperCaseEdit_Reference.Size = new System.Drawing.Size(92, 20);
            this.upperCaseEdit_Reference.TabIndex = 22;
            // 
            // integerEdit1
            // 
            this.integerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(485, 468);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(90, 20);
            this.integerEdit1.TabIndex = 28;
            // 
            // moneyEdit1
            // 
            this.moneyEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit1.Location = new System.Drawing.Point(485, 426);
            this.moneyEdit1.Name = "moneyEdit1";
            this.moneyEdit1.Size = new System.Drawing.Size(90, 20);
            this.moneyEdit1.TabIndex = 26;
            // 
            // switchEdit_NotSent
            // 
            this.switchEdit_NotSent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotSent.Location = new System.Drawing.Point(346, 466);
            this.switchEdit_NotSent.Name = "switchEdit_NotSent";
            this.switchEdit_NotSent.Size = new System.Drawing.Size(130, 20);
            this.switchEdit_NotSent.TabIndex = 23;
            this.switchEdit_NotSent.Text = "Not Printed / Sent";
            this.switchEdit_NotSent.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SundryOnly
            // 
            this.switchEdit_SundryOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_SundryOnly.Location = new System.Drawing.Point(346, 487);
            this.switchEdit_SundryOnly.Name = "switchEdit_SundryOnly";
            this.switchEdit_SundryOnly.Size = new System.Drawing.Size(130, 20);
            this.switchEdit_SundryOnly.TabIndex = 24;
            this.switchEdit_SundryOnly.Text = "Sundry Invoices Only";
            this.switchEdit_SundryOnly.UseVisualStyleBackColor = true;
            // 
            // contactPointLookUp1
            // 
            this.contactPointLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.contactPointLookUp1.IntValue = 0;
            this.contactPointLookUp1.Location = new System.Drawing.Point(596, 387);
            this.contactPointLookUp1.Name = "contactPointLookUp1";
            this.contactPointLookUp1.ReadOnly = false;
            this.contactPointLookUp1.Size = new System.Drawing.Size(188, 20);
            this.contactPointLookUp1.TabIndex = 32;
            this.contactPointLookUp1.Value = 0;
            this.contactPointLookUp1.Enter += new System.EventHandler(this.contactPointLookUp1_Enter);
            // 
            // baseCombo1
            // 
            this.baseCombo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new System.Drawing.Point(387, 384);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new System.Drawing.Size(188, 21);
            this.baseCombo1.TabIndex = 20;
            this.baseCombo1.ValueMember = "";
            // 
            // button_SendHighlighted
            // 
            this.button_SendHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SendHighlighted.Location = new System.Drawing.Point(596, 431);
            this.button_SendHighlighted.Name = "button_SendHighlighted";
            this.button_SendHighlighted.Size = new System.Drawing.Size(188, 23);
            this.button_SendHighlighted.TabIndex = 33;
            this.button_SendHighlighted.Text = "Send Highlighted";
            this.button_SendHighlighted.UseVisualStyleBackColor = true;
            this.button_SendHighlighted.Click += new System.EventHandler(this.button_SendHighlighted_Click);
            // 
            // button_PreviewHighlighted
            // 
            this.button_PreviewHighlighted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PreviewHighlighted.Location = new System.Drawing.Point(596, 458);
            this.button_PreviewHighlighted.Name = "button_PreviewHighlighted";
            this.button_PreviewHighlighted.Size = new System.Drawing.Size(188, 23);
            this.button_PreviewHighlighted.TabIndex = 34;
            this.button_PreviewHighlighted.Text = "Preview Highlighted";
            this.button_PreviewHighlighted.UseVisualStyleBackColor = true;
            this.button_PreviewHighlighted.Click += new System.EventHandler(this.button_PreviewHighlighted_Click);
            // 
            // button_PrintSendAll
            // 
            this.button_PrintSendAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintSendAll.Location = new System.Drawing.Point(596, 497);
            this.button_PrintSendAll.Name = "button_PrintSendAll";
            this.button_PrintSendAll.Size = new System.Drawing.Size(188, 23);
            this.button_PrintSendAll.TabIndex = 35;
            this.button_PrintSendAll.Text = "PRINT / SEND ALL Invoices";
            this.button_PrintSendAll.UseVisualStyleBackColor = true;
            this.button_PrintSendAll.Click += new System.EventHandler(this.button_PrintSendAll_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.Location = new System.Drawing.Point(407, 340);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 20);
            this.label11.TabIndex = 17;
            this.label11.Text = "Total Excl";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moneyEdit_TotalExcludingTax
            // 
            this.moneyEdit_TotalExcludingTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_TotalExcludingTax.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalExcludingTax.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalExcludingTax.Location = new System.Drawing.Point(485, 339);
            this.moneyEdit_TotalExcludingTax.Name = "moneyEdit_TotalExcludingTax";
            this.moneyEdit_TotalExcludingTax.ReadOnly = true;
            this.moneyEdit_TotalExcludingTax.Size = new System.Drawing.Size(90, 20);
            this.moneyEdit_TotalExcludingTax.TabIndex = 18;
            this.moneyEdit_TotalExcludingTax.TabStop = false;
            // 
            // moneyEdit_TotalIncludingTax
            // 
            this.moneyEdit_TotalIncludingTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moneyEdit_TotalIncludingTax.BackColor = System.Drawing.Color.DimGray;
            this.moneyEdit_TotalIncludingTax.ForeColor = System.Drawing.Color.Magenta;
            this.moneyEdit_TotalIncludingTax.Location = new System.Drawing.Point(694, 339);
            this.moneyEdit_TotalIncludingTax.Name = "moneyEdit_TotalIncludingTax";
            this.moneyEdit_TotalIncludingTax.ReadOnly = true;
            this.moneyEdit_TotalIncludingTax.Size = new System.Drawing.Size(90, 20);
            this.moneyEdit_TotalIncludingTax.TabIndex = 30;
            this.moneyEdit_TotalIncludingTax.TabStop = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label12.Location = new System.Drawing.Point(616, 339);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.TabIndex = 29;
            this.label12.Text = "Total Incl";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.Location = new System.Drawing.Point(210, 421);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 20);
            this.label14.TabIndex = 13;
            this.label14.Text = "Printed/Sent Start Time";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_PrintedOnly
            // 
            this.switchEdit_PrintedOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_PrintedOnly.Location = new System.Drawing.Point(12, 506);
            this.switchEdit_PrintedOnly.Name = "switchEdit_PrintedOnly";
            this.switchEdit_PrintedOnly.Size = new System.Drawing.Size(192, 20);
            this.switchEdit_PrintedOnly.TabIndex = 8;
            this.switchEdit_PrintedOnly.Text = "Printed (not Sent) Invoices Only";
            this.switchEdit_PrintedOnly.UseVisualStyleBackColor = true;
            // 
            // dateAndTimeEdit_StartTime
            // 
            this.dateAndTimeEdit_StartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateAndTimeEdit_StartTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateAndTimeEdit_StartTime.Location = new System.Drawing.Point(213, 441);
            this.dateAndTimeEdit_StartTime.MinimumSize = new System.Drawing.Size(40, 40);
            this.dateAndTimeEdit_StartTime.Name = "dateAndTimeEdit_StartTime";
            this.dateAndTimeEdit_StartTime.Size = new System.Drawing.Size(127, 40);
            this.dateAndTimeEdit_StartTime.TabIndex = 14;
            // 
            // dateAndTimeEdit_EndTime
            // 
            this.dateAndTimeEdit_EndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateAndTimeEdit_EndTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateAndTimeEdit_EndTime.Location = new System.Drawing.Point(213, 506);
            this.dateAndTimeEdit_EndTime.MinimumSize = new System.Drawing.Size(40, 40);
            this.dateAndTimeEdit_EndTime.Name = "dateAndTimeEdit_EndTime";
            this.dateAndTimeEdit_EndTime.Size = new System.Drawing.Size(127, 40);
            this.dateAndTimeEdit_EndTime.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.Location = new System.Drawing.Point(210, 486);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 20);
            this.label13.TabIndex = 15;
            this.label13.Text = "Printed/Sent End Time";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_SentOnly
            // 
            this.switchEdit_SentOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_SentOnly.Location = new System.Drawing.Point(12, 480);
            this.switchEdit_SentOnly.Name = "switchEdit_SentOnly";
            this.switchEdit_SentOnly.Size = new System.Drawing.Size(192, 20);
            this.switchEdit_SentOnly.TabIndex = 7;
            this.switchEdit_SentOnly.Text = "Sent (Email) Invoices Only";
            this.switchEdit_SentOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_MarkAsCopy
            // 
            this.switchEdit_MarkAsCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.switchEdit_MarkAsCopy.Location = new System.Drawing.Point(662, 408);
            this.switchEdit_MarkAsCopy.Name = "switchEdit_MarkAsCopy";
            this.switchEdit_MarkAsCopy.Size = new System.Drawing.Size(122, 20);
            this.switchEdit_MarkAsCopy.TabIndex = 103;
            this.switchEdit_MarkAsCopy.Text = "Mark As Copy";
            this.switchEdit_MarkAsCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchEdit_MarkAsCopy.UseVisualStyleBackColor = true;
            // 
            // ReceivableInvoiceBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.switchEdit_MarkAsCopy);
            this.Controls.Add(this.switchEdit_SentOnly);
            this.Controls.Add(this.dateAndTimeEdit_EndTime);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dateAndTimeEdit_StartTime);
            this.Controls.Add(this.switchEdit_PrintedOnly);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.moneyEdit_TotalIncludingTax);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.moneyEdit_TotalExcludingTax);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.button_PrintSendAll);
            this.Controls.Add(this.button_PreviewHighlighted);
            this.Controls.Add(this.button_SendHighlighted);
            this.Controls.Add(this.baseCombo1);
            this.Controls.Add(this.contactPointLookUp1);
            this.Controls.Add(this.switchEdit_SundryOnly);
            this.Controls.Add(this.switchEdit_NotSent);
            this.Controls.Add(this.moneyEdit1);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.upperCaseEdit_Reference);
            this.Controls.Add(this.dateEdit_End);
            this.Controls.Add(this.dateEdit_Start);
            this.Controls.Add(this.receivableAccountLookUp_BillTo);
            this.Controls.Add(this.receivableAccountLookUp_SoldTo);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "ReceivableInvoiceBrowse";
            this.Text = "Receivable Invoice Browse";
            this.Load += new System.EventHandler(this.ReceivableInvoiceBrowse_Load_1);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp_SoldTo, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp_BillTo, 0);
            this.Controls.SetChildIndex(this.dateEdit_Start, 0);
            this.Controls.SetChildIndex(this.dateEdit_End, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Reference, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.moneyEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotSent, 0);
            this.Controls.SetChildIndex(this.switchEdit_SundryOnly, 0);
            this.Controls.SetChildIndex(this.contactPointLookUp1, 0);
            this.Controls.SetChildIndex(this.baseCombo1, 0);
            this.Controls.SetChildIndex(this.button_SendHighlighted, 0);
            this.Controls.SetChildIndex(this.button_PreviewHighlighted, 0);
            this.Controls.SetChildIndex(this.button_PrintSendAll, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.moneyEdit_TotalExcludingTax, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.moneyEdit_TotalIncludingTax, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.switchEdit_PrintedOnly, 0);
            this.Controls.SetChildIndex(this.dateAndTimeEdit_StartTime, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.dateAndTimeEdit_EndTime, 0);
            this.Controls.SetChildIndex(this.switchEdit_SentOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_MarkAsCopy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}



		#endregion

        }
	}
