/*
 * Lists recurring receivable invoices in a grid, filtered by reference prefix, space-separated
 * keywords and an optional receivable account, and opens editor forms to add or change them. The
 * Load handler puts the common and receivable services into fields that every later query and
 * update uses, then runs the first search. Each query starts from GetBaseSelectSql and passes
 * through setNonDBFieldsInDataSet, which fills the client-side FrequencyString column. Add and
 * edit open a non-modal ReceivableRecurringInvoiceEdit whose accept callback inserts or refreshes
 * the single matching grid row instead of reloading the list. In lookup mode, Accept returns the
 * highlighted row to the caller's AcceptHandler instead of editing it.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Veldazo;

namespace Veldazo
{
    public partial class ReceivableRecurringInvoiceBrowse : BaseBrowseForm
    {
        /// <summary>
        /// Holds the table bound to the grid by the last full search; the edit callback and delete
        /// look up rows in it.
        /// </summary>
        private DataTable DataTable;
        /// <summary>
        /// Both services stay null until the Load handler runs, so no query method may be called
        /// before then.
        /// </summary>
        CommonService cService;
        ReceivableService rService;

        public ReceivableRecurringInvoiceBrowse()
        {
            InitializeComponent();
        }

        private string GetBaseSelectSql()
        {
            // With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as empty in string
            // concatenation. The description below therefore keeps the account text when the
            // joined entity is missing, and the keyword filter still matches a reference whose
            // ClientNotes is NULL.
            string sqlStatement = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
            sqlStatement += " ReceivableRecurringInvoice.*, ";
            // Empty column that setNonDBFieldsInDataSet overwrites for each row with the frequency
            // text.
            sqlStatement += " '' as FrequencyString, ";
            sqlStatement += " Entity.Description + ' ' + Account.Description as ReceivableAccountDescription  ";
            sqlStatement += " FROM ReceivableRecurringInvoice ";
            // Left joins keep invoices whose account or entity row is absent, leaving their joined
            // columns NULL.
            sqlStatement += " Left Join Account on Account.oid = ReceivableRecurringInvoice.ReceivableAccount";
            sqlStatement += " Left Join Entity on Entity.Oid = Account.MainEntity";

            return sqlStatement;
        }

        private void loadDataSetAndAssignToGrid()
        {
            // The always-true starting condition lets every optional filter below begin with AND.
            string whereStatement = " WHERE ReceivableRecurringInvoice.OID is not null ";

            // A zero lookup value means no account filter; any other value is appended as a plain
            // integer.
            if (receivableAccountLookUp1.IntValue != 0)
                whereStatement += " AND ReceivableAccount = " + receivableAccountLookUp1.IntValue;

            if (!string.IsNullOrEmpty(upperCaseEdit_Reference.Text))
            {
                string referenceWhere = HelperString.SqlSafe(upperCaseEdit_Reference.Text);
                whereStatement += " AND ReceivableRecurringInvoice.Reference like '" + referenceWhere + "%'";
            }

            if (!string.IsNullOrEmpty(upperCaseEdit_Keywords.Text))
            {
                string keywordWhere = upperCaseEdit_Keywords.Text;
                // Each field split on spaces adds its own LIKE clause, so every word must occur
                // somewhere in the reference or client notes. For example, 'RENT MAY' adds two AND
                // clauses, one for '%RENT%' and one for '%MAY%'.
                for (int f = 0; f < HelperString.FieldCount(keywordWhere, ' '); f++)
                {
                    var field = HelperString.SqlSafe(HelperString.Field(keywordWhere, f, ' '));
                    whereStatement += " AND ReceivableRecurringInvoice.Reference+' ' + ReceivableRecurringInvoice.ClientNotes like '%" + field + "%' ";
                }
            }

            string sqlSelect = GetBaseSelectSql();
            sqlSelect += whereStatement;
            sqlSelect += " ORDER BY ReceivableRecurringInvoice.Reference ";

            DataSet ds = cService.GetDataSetFromSql(sqlSelect);
            // The frequency text is filled in before binding, so the bound table already carries
            // it.
            setNonDBFieldsInDataSet(ds);
            DataTable = ds.Tables[0];
            dataGridViewBase1.DataSource = DataTable;

            StatusStripText = "Count: " + dataGridViewBase1.Rows.Count;

            // Focus moves to the grid when the search returns rows and back to the reference box
            // when it returns none.
            if (DataTable.Rows.Count > 0)
            {
                dataGridViewBase1.Focus();
            }
            else
            {
                upperCaseEdit_Reference.Focus();
            }
        }

        public override bool HandleAccept()
        {
            // In lookup mode the highlighted row is wrapped and passed to AcceptHandler. A failure
            // keeps the form's answer at false and shows the message.
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        ReceivableRecurringInvoiceDR returnValue = new ReceivableRecurringInvoiceDR(dataRow);
                        AcceptHandler(returnValue);
                    }
                }
                catch (Exception err)
                {
                    StatusStripText = err.Message;
                    return false ;
                }
                return true ;
            }
            
            // Outside lookup mode, Accept opens the highlighted row for editing and returns false.
            HandleEdit();
            return false ;
        }

        public override void HandleClear()
        {
            upperCaseEdit_Reference.Text = "";
            upperCaseEdit_Keywords.Text = "";
            // A disabled account lookup keeps its value, so that account filter stays in force
            // after Clear.
            if(receivableAccountLookUp1.Enabled)
                receivableAccountLookUp1.IntValue = 0;
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-runs the base query for one Oid and copies its columns into the existing grid row, so
        /// the row picks up joined and computed values. If the query returns no row or more than
        /// one, the row is left unchanged and is still scrolled into view.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sqlSelect = GetBaseSelectSql();
            sqlSelect += " WHERE ReceivableRecurringInvoice.Oid=" + oid + " ";

            DataSet ds = cService.GetDataSetFromSql(sqlSelect);
            setNonDBFieldsInDataSet(ds);
            if (ds.Tables[0].Rows.Count == 1)
            {
                DataRow row = ds.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(row, browseRow);
            }
            dataGridViewBase1.SetRowVisibleInDataGridView(browseRow);
        }

        /// <summary>
        /// Wraps each row in ReceivableRecurringInvoiceDR to read its Frequency and writes the
        /// ToString text into FrequencyString. The table is changed in place and also returned.
        /// </summary>
        private DataTable setNonDBFieldsInDataSet(DataSet ds)
        {
            DataTable table = ds.Tables[0];
            foreach (DataRow row in table.Rows)
            {
                // Set Frequency
                ReceivableRecurringInvoiceDR recurringInvoiceDR = new ReceivableRecurringInvoiceDR(row);
                row["FrequencyString"] = recurringInvoiceDR.Frequency.ToString();
            }
            return table;
        }

        /// <summary>
        /// Called by the add editor with the saved data set. It returns early when the browse has
        /// been closed in the meantime or when the callback object is not a DataSet.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (IsDisposed)
                    return;

                DataSet ds = callBackObject as DataSet;
                if (ds == null)
                    return;

                ReceivableRecurringInvoiceDR newHeader = new ReceivableRecurringInvoiceDR(ds.Tables[0].Rows[0]);

                DataTable browseDataTable = dataGridViewBase1.DataSource as DataTable;
                // With no table bound yet, the grid is bound to a one-row result for the new
                // invoice. Otherwise a blank row is appended, given the new Oid and filled by
                // UpdateRowFromSelectQuery.
                if (browseDataTable == null)
                {
                    string selectSQL = GetBaseSelectSql();
                    selectSQL += " WHERE ReceivableRecurringInvoice.Oid = " + newHeader.Oid;
                    DataSet dataSet = cService.GetDataSetFromSql(selectSQL);
                    setNonDBFieldsInDataSet(dataSet);
                    dataGridViewBase1.DataSource = dataSet.Tables[0];
                }
                else
                {
                    DataRow browseRow = browseDataTable.NewRow();
                    browseDataTable.Rows.Add(browseRow);
                    browseRow["Oid"] = newHeader.Oid;
                    UpdateRowFromSelectQuery(newHeader.Oid, browseRow);
                }
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        public override void HandleAdd()
        {
            try
            {
                DataTable table = rService.GetReceivableRecurringInvoiceNewCrudTable();
                // If the permission check throws, creation is refused before any editor opens and
                // the message goes to the status strip.
                SecurityCrudDR.CheckCreatePermitted(table);
                DataSet ds = ReceivableRecurringInvoiceDR.ConstructDataSet();
                ReceivableRecurringInvoiceDR dr = new ReceivableRecurringInvoiceDR(ds);
                // The new record starts with reference NEW and the account currently chosen in the
                // filter, or zero if none is chosen.
                dr.Reference = "NEW";
                dr.ReceivableAccount = receivableAccountLookUp1.IntValue;

                ReceivableRecurringInvoiceEdit editForm = new ReceivableRecurringInvoiceEdit();
                editForm.MdiParent = MdiParent;
                editForm.DataSet = ds;
                // The editor is shown non-modally, and the browse learns of the save only through
                // this callback.
                editForm.AcceptHandler = AddCompleteCallback;
                editForm.Show();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        /// <summary>
        /// Finds the grid row with the edited record's Oid by scanning DataTable and refreshes only
        /// that row. A non-DataSet or empty result changes nothing.
        /// </summary>
        private void EditCompleteCallback(object callbackObject)
        {
            if (IsDisposed)
                return;
            try
            {
                DataSet editedDataSet = callbackObject as DataSet;
                if (editedDataSet != null)
                {
                    if (editedDataSet.Tables[0].Rows.Count > 0)
                    {
                        int oid = (int)editedDataSet.Tables[0].Rows[0]["Oid"];
                        foreach (DataRow row in DataTable.Rows)
                        {
                            ReceivableRecurringInvoiceDR header = new ReceivableRecurringInvoiceDR(row);
                            if (header.Oid == oid)
                            {
                                UpdateRowFromSelectQuery(oid, row);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                ReceivableRecurringInvoiceDR returnValue = new ReceivableRecurringInvoiceDR(dataRow);
                int oid = returnValue.Oid;
                // The editor receives a data set loaded fresh by Oid instead of the browse row's
                // values.
                DataSet ds = rService.GetReceivableRecurringInvoiceDataSet(oid);

                ReceivableRecurringInvoiceEdit editForm = new ReceivableRecurringInvoiceEdit();
                editForm.MdiParent = MdiParent;
                editForm.DataSet = ds;
                editForm.AcceptHandler = EditCompleteCallback;
                editForm.Show();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                DataRow dataRow = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
                ReceivableRecurringInvoiceDR returnValue = new ReceivableRecurringInvoiceDR(dataRow);
                int oid = returnValue.Oid;

                // The row is removed from the grid only after the service delete returns; if the
                // delete throws, the row stays and the message is shown.
                rService.DeleteReceivableRecurringInvoice(oid);
                DataTable.Rows.Remove(returnValue.Row);
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        private void ReceivableRecurringInvoiceBrowse_Load(object sender, EventArgs e)
        {
            // The services are assigned before the first search because loadDataSetAndAssignToGrid
            // queries through cService.
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
            
            SetDefaultControlDetails(dataGridViewBase1);

            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
    }
}
