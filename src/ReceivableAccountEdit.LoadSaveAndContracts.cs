/*
 * Edits one receivable account held in the inherited DataSet, whose "Account" and
 * "ReceivableAccount" tables are each read at row 0. The same form also manages that account's
 * receivable contracts and can create, send or print its invoices. Load binds the controls and
 * removes tab pages according to security roles, system flags and whether the account is new, then
 * starts the embedded user controls with the account Oid. Show checks an optional "SecurityCrud"
 * table before displaying. Accept sends the whole DataSet to the receivable service, while
 * contract edits go through a separate ReceivableContractEdit form whose AcceptHandler callbacks
 * refresh grid rows by re-running the shared contract base query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    public partial class ReceivableAccountEdit : BaseEditForm
    {
        /// <summary>
        /// Service instances are fetched once per form from the client factory; cService and
        /// rService back the invoicing and send/print code below, while several other methods fetch
        /// their own local instance from the same factory.
        /// </summary>
        private CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        private ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
        private AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();

        public ReceivableAccountEdit()
        {
            InitializeComponent();

            // Each combo is filled from an enum type, with a member of that same enum passed as
            // the second argument; this runs in the constructor so the combos are populated before
            // Load attaches the binding sources.
            baseCombo1.InitialiseComboUsingEnum(typeof(enumSource), enumSource.VELDAZO);

            baseCombo_CreditRating.InitialiseComboUsingEnum(typeof(enumCreditRating), enumCreditRating.Undefined);
            baseCombo_PaymentTerms.InitialiseComboUsingEnum(typeof(enumReceivableAccountPaymentTerms), enumReceivableAccountPaymentTerms.B);

            baseCombo_StockCodeFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountStockCodeFormat), enumReceivableAccountStockCodeFormat.Undefined);
            baseCombo_InvoiceCreateTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceCreateTime), enumReceivableAccountInvoiceCreateTime.Interval_30);
            baseCombo_InvoiceDeliverTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountInvoiceDeliverTime), enumReceivableAccountInvoiceDeliverTime.ANYTIME);
            baseCombo_PackingSlipTime.InitialiseComboUsingEnum(typeof(enumReceivableAccountPackingSlipTime), enumReceivableAccountPackingSlipTime.Interval_30);
            baseCombo_PackingSlipFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountPackingSlipFormat), enumReceivableAccountPackingSlipFormat.Undefined);

            baseCombo_ExportFileFormat.InitialiseComboUsingEnum(typeof(enumReceivableAccountExportFileFormat), enumReceivableAccountExportFileFormat.Undefined);

            baseCombo_StockFileExportSelection.InitialiseComboUsingEnum(typeof(enumStockFileExportSelection), enumStockFileExportSelection.Undefined);

            baseCombo_DirectDebitFrequency.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.DOLLAR_400);

            // Both file pickers offer a *.JPG filter first and an all-files filter second.
            pathFilenameEdit1.FileFilter = "Image Files(*.JPG;)|*.JPG;|All files (*.*)|*.*";
            pathFilenameEdit2.FileFilter = "Image Files(*.JPG;)|*.JPG;|All files (*.*)|*.*";
        }

        /// <summary>
        /// The order matters: grid and menu setup come first, then role checks remove tab pages,
        /// then the binding sources and row 0 of each table are read, and finally the
        /// new-versus-existing branch decides which further tabs and controls are set up.
        /// </summary>
        private void ReceivableAccountEdit_Load(object sender, EventArgs e)
        {
            dataGridViewBase_ReceivableContracts.SetDefaultsForADataGridView();
            dataGridViewBase_ReceivableContracts.MultiSelect = true;

            // The contract grid's context menu is extended with Add (F8), Edit (F12) and Delete
            // (Shift+F9), each wired to a thin wrapper that calls the matching handler below.
            ContextMenuStrip menu = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewBase_ReceivableContracts);
            menu.Items.Add(new ToolStripMenuItem("Add Contract Record", Veldazo.Image.Add, HandleReceivableContractAddEvent, Keys.F8));
            menu.Items.Add(new ToolStripMenuItem("Edit Contract Record", Veldazo.Image.Edit, HandleReceivableContractEditEvent, Keys.F12));
            menu.Items.Add(new ToolStripMenuItem("Delete Contract Record", Veldazo.Image.Clear, HandleReceivableContractDeleteEvent, Keys.F9 | Keys.Shift));

            dataGridViewBase_DeliveryAddress.SetDefaultsForADataGridView();

            // These lookups are tied to entityLookup1 so they follow the account's main entity,
            // which is assigned a few lines further down from the Account row.
            bankAccountLookUp1.AssociatedEntityLookUp = entityLookup1;
            contactPointLookUp_InvoiceContactPoint.AssociatedEntityLookUp = entityLookup1;
            contactPointLookUp_OverrideAccountActualAddress.AssociatedEntityLookUp = entityLookup1;
            contactPointLookUp_DirectDebits.AssociatedEntityLookUp = entityLookup1;

            accountStatementUserControl1.EntityLookup = entityLookup1;

            // The ReceivableManagerDR property set here is reused later by
            // button_CreateInvoices_Click. Either the view role or the maintenance role is enough
            // to keep the contract tab: a user with only the view role still sees it.
            ReceivableManagerDR = rService.GetReceivableManagerDR();
            bool doesUserContainReceivableContractSecurityRole = false;
            if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(ReceivableManagerDR.ContractViewSecurityRole))
                doesUserContainReceivableContractSecurityRole = true;
            if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(ReceivableManagerDR.ContractMaintenanceSecurityRole))
                doesUserContainReceivableContractSecurityRole = true;
            if (!doesUserContainReceivableContractSecurityRole)
            {
                tabControl1.TabPages.Remove(tabPage_ReceivableContract);
            }
            // Same rule for the points tab: the view role or the maintenance role keeps it, and
            // without both the page is removed.
            bool doesUserContainPointsSecurityRole = false;
            if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(ReceivableManagerDR.PointsViewSecurityRole))
                doesUserContainPointsSecurityRole = true;
            if (ClientApplicationManager.Instance.DoesUserContainSecurityRole(ReceivableManagerDR.PointsMaintenanceSecurityRole))
                doesUserContainPointsSecurityRole = true;
            if (!doesUserContainPointsSecurityRole)
            {
                tabControl1.TabPages.Remove(tabPage_Points);
            }



            // Precondition: the DataSet must contain "Account" and "ReceivableAccount" tables with
            // at least one row each; Rows[0] below throws during Load otherwise.
            bindingSource_Account.DataSource = DataSet.Tables["Account"];
            bindingSource_ReceivableAccount.DataSource = DataSet.Tables["ReceivableAccount"];

            AccountDR accountDR = new AccountDR(DataSet.Tables["Account"].Rows[0]);
            ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(DataSet.Tables["ReceivableAccount"].Rows[0]);
            entityLookup1.IntValue = accountDR.MainEntity;
            // Without the maintenance role the grid stays enabled so it can be scrolled and
            // selected, but it is read-only and loses its context menu, so the add, edit and
            // delete shortcuts are gone too.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(ReceivableManagerDR.ContractMaintenanceSecurityRole))
            {
                dataGridViewBase_ReceivableContracts.Enabled = true;
                dataGridViewBase_ReceivableContracts.ReadOnly = true;
                dataGridViewBase_ReceivableContracts.ContextMenuStrip = null;
            }
            // Only users holding the no-margin-check role can change this switch; for everyone
            // else it is shown read-only.
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(ReceivableManagerDR.AccountNoMarginCheckSecurityRole))
            {
                switchEdit_NoMarginCheck.ReadOnly = true;
            }
            


            // An Oid of zero or less marks an account that has not been saved yet. The title gets
            // " - NEW", the communication control starts with Oid 0, and every tab that needs a
            // stored account is removed. Removing a page that an earlier check already removed
            // does nothing.
            if (accountDR.Oid <= 0)
            {
                Text = Text+" - NEW";
                accountCommunicationUserControl1.Initialise(bindingSource_Account, 0, false, true, false);
                tabControl1.TabPages.Remove(tabPage_ReceivableContract);
                tabControl1.TabPages.Remove(tabPage_Summary);
                tabControl1.TabPages.Remove(tabPage_AccountStatement);
                tabControl1.TabPages.Remove(tabPage_Transacitons);
                tabControl1.TabPages.Remove(tabPage_Communication);
                tabControl1.TabPages.Remove(tabPage_Allocation);
                tabControl1.TabPages.Remove(tabPage_AccountMonth);
                tabControl1.TabPages.Remove(tabPage_Points);
            }
            else
            {
                // Once an account has a non-zero Company, the company lookup is locked.
                if (accountDR.Company != 0)
                {
                    companyLookUp1.ReadOnly = true;
                }
                
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Only the entity description is fetched, to build the title; for example, code
                // ABC, entity "Smith Ltd" and description "Retail" give "<title> - ABC - Smith Ltd
                // Retail". Rows[0] assumes the entity row exists.
                DataSet entityDataSet = cService.GetDataSetFromSql("SELECT [Description] FROM Entity WHERE Oid=" + accountDR.MainEntity);
                EntityDR entityDR = new EntityDR(entityDataSet.Tables[0].Rows[0]);

                Text = Text + " - " + accountDR.Code+" - "+entityDR.Description + " " + accountDR.Description;

                SetStatusPanelOid(accountDR.Oid.ToString());
                // The month control is given four transaction labels and the transaction control
                // instance; the controls that follow are all keyed by the same account Oid.
                accountMonthUserControl1.Initialise(accountDR.Oid, "Invoice", "Credit", "Journal", "Cash", accountTransactionUserControl1);
                accountPointsUserControl1.Initialise(DataSet, bindingSource_Account, accountDR.Oid, true, false);
                accountTransactionUserControl1.Initialise(accountDR.Oid, true, false);
                accountTransactionAllocateUserControl1.Initialise(accountDR.Oid, true, false);
                accountCommunicationUserControl1.Initialise(bindingSource_Account, accountDR.Oid, true, false, true);
                // The transaction control's Add and Reverse buttons are switched off after its
                // Initialise call, so transactions cannot be added or reversed from this form.
                accountTransactionUserControl1.Button_Add.Enabled = false;
                accountTransactionUserControl1.Button_Reverse.Enabled = false;

                accountStatementUserControl1.Initialise(bindingSource_Account, accountDR.Oid, true, false, false, false, false);

                // The delivery address grid is bound only for saved accounts; new accounts never
                // reach this branch.
                dataGridViewBase_DeliveryAddress.DataSource = DataSet.Tables["ReceivableAccountDeliveryAddress"];

                int accountOid = accountDR.Oid;
                // The Summary tab shows HTML built by the receivable service for this account.
                string html = rService.GetReceivableAccountSummaryHtml(accountOid);
                webBrowser1.DocumentText = html;
            }
            // The fuel-surcharge switch is hidden unless the transport system is active.
            if (!ClientApplicationManager.Instance.IsTransportSystemActive)
            {
                switchEdit_ChargeFAF.Visible = false;
            }
            // When the advertising system is active, the points and contract tabs are removed and
            // both invoice buttons are hidden, whatever roles the user holds.
            if (ClientApplicationManager.Instance.IsAdvertisingSystemActive)
            {
                tabControl1.TabPages.Remove(tabPage_Points);
                tabControl1.TabPages.Remove(tabPage_ReceivableContract);
                button_CreateInvoices.Visible = false;
                button_TransportInvoices.Visible = false;
            }
            // Direct debit and bank account access are controlled by roles on the database manager
            // record, not by the receivable manager's roles.
            DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR();
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(databaseManagerDR.DirectDebitSecurityRole))
            {
                tabControl1.TabPages.Remove(tabPage_DirectDebit);
            }
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(databaseManagerDR.BankAccountManagementSecurityRole))
            {
                bankAccountLookUp1.Enabled = false;
            }


        }

        /// <summary>
        /// Because this method hides the base Show with 'new', these checks run only when the call
        /// is made through a ReceivableAccountEdit reference. Without a "SecurityCrud" table the
        /// form is shown normally. With one, a missing read right throws ReadErrorText and the form
        /// is not shown, while a missing update right makes the form read-only and puts
        /// UpdateErrorText in the status strip.
        /// </summary>
        public new void Show()
        {
            DataTable securityCrudTable = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                securityCrudTable = DataSet.Tables["SecurityCrud"];
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudTable.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    this.SetFormReadOnly();
                    // SetFormReadOnly also locks the statement's email-copy button, so it is
                    // unlocked again here and read-only users can still email a statement copy.
                    accountStatementUserControl1.button_EmailCopy.ReadOnly = false;
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }
            base.Show();
        }


        /// <summary>
        /// EndEdit pushes any value still being edited in a bound control into the rows before the
        /// DataSet is sent. On success, the DataSet returned by the service, not the form's own
        /// set, goes to AcceptHandler and true is returned. Any exception is shown in the status
        /// strip and false is returned.
        /// </summary>
        public override bool HandleAccept()
        {
            bindingSource_Account.EndEdit();
            bindingSource_ReceivableAccount.EndEdit();

            try
            {
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet returnDataSet = rService.SetReceivableAccountDataSet(true, DataSet);

                if (AcceptHandler != null)
                {
                    AcceptHandler(returnDataSet);
                }
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }
        /// <summary>
        /// EndEdit runs first so that an unfinished edit counts as a change. With no changes the
        /// method returns true without calling CancelHandler. Yes returns the result of
        /// HandleAccept, Cancel returns false, and No calls CancelHandler with the unsaved DataSet
        /// and returns true.
        /// </summary>
        public override bool HandleCancel()
        {
            bindingSource_Account.EndEdit();
            bindingSource_ReceivableAccount.EndEdit();

            string changedRecordsAsString = HelperDataSet.GetMemberChangedDetails(DataSet);
            if (!String.IsNullOrEmpty(changedRecordsAsString))
            {
                string message = changedRecordsAsString + "\r\n\r\nSave Changes?";

                DialogResult dr = MessageBox.Show(message, "WARNING : Changes not saved"
                        , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    if (HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                else if (dr == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dr == DialogResult.No)
                {
                    if (CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// An Audit value of 0 means the account has no audit record, and the exception raised then
        /// is shown through DisplayException. Otherwise the audit set is loaded and opened in an
        /// AuditEdit form under the same MDI parent.
        /// </summary>
        private void button_Audit_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR participantDR = new AccountDR(table.Rows[0]);
                if (participantDR.Audit == 0)
                {
                    throw new Exception("No audit details to display");
                }

                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet accountDS = cService.GetAuditDataSet(participantDR.Audit);

                AuditEdit editForm = new AuditEdit();
                editForm.MdiParent = this.MdiParent;
                editForm.DataSet = accountDS;
                editForm.Show();
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }

        }

        #region ReceivableContracts

        /// <summary>
        /// Filters contracts by a group Oid read from row 0 of the DataSet's first table and orders
        /// them by contract Oid. The base SQL ends with a space, which keeps the appended WHERE
        /// separate from the last JOIN.
        /// </summary>
        private void LoadReceivableContractDetails()
        {
            ReceivableContractGroupDR cgDR = new ReceivableContractGroupDR(this.DataSet.Tables[0].Rows[0]);

            string sql = getReceivableContractBaseSql();
            sql += "WHERE ReceivableContract.OID is not null and ReceivableContract.ReceivableContractGroup = " + cgDR.Oid + " ";
            sql += "ORDER by ReceivableContract.Oid ";

            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet rcDataSet = cService.GetDataSetFromSql(sql);
            this.dataGridViewBase_ReceivableContracts.DataSource = rcDataSet.Tables[0];

        }

        /// <summary>
        /// CONCAT_NULL_YIELDS_NULL OFF makes SQL Server treat NULL as an empty string during
        /// concatenation. A contract whose DiscountGroup join finds no row therefore gets " " as
        /// DiscountGroupString rather than NULL. Callers append their own WHERE and ORDER BY to
        /// this string.
        /// </summary>
        private string getReceivableContractBaseSql()
        {
            string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ReceivableContract.*, ";
            sql += " DiscountGroup.Code +' '+DiscountGroup.Description as DiscountGroupString, ";
            sql += " StockCategory.Code +' '+StockCategory.Description as StockCategoryString, ";
            sql += " StockGroup.Code +' '+StockGroup.Description as StockGroupString, ";
            sql += " Stock.CodeAndFullDescription as StockString, ";
            sql += " Stock.PowerbaseCode as StockPowerbaseCode ";
            sql += "FROM ReceivableContract ";
            sql += " LEFT OUTER JOIN Stock on Stock.Oid = ReceivableContract.Stock ";
            sql += " LEFT OUTER JOIN StockGroup on StockGroup.Oid = ReceivableContract.StockGroup ";
            sql += " LEFT OUTER JOIN StockCategory on StockCategory.Oid = ReceivableContract.StockCategory ";
            sql += " LEFT OUTER JOIN DiscountGroup on DiscountGroup.Oid = ReceivableContract.DiscountGroup ";
            return sql;
        }


        /// <summary>
        /// Re-runs the base query for one contract so that the join-derived display columns
        /// (DiscountGroupString, StockString and so on) are refreshed too. The values are copied
        /// into the grid's row only when exactly one row comes back, and the row is scrolled into
        /// view either way.
        /// </summary>
        private void updateReceivableContractRowFromSelectQuery(int oid, DataRow browseRow)
        {
            string sql = getReceivableContractBaseSql();
            sql += " WHERE ReceivableContract.Oid=" + oid + " ";
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet rcDataSet = cService.GetDataSetFromSql(sql);
            setReceivableContractNonDBfield(rcDataSet);
            if (rcDataSet != null && rcDataSet.Tables[0].Rows.Count == 1)
            {
                DataRow updateRow = rcDataSet.Tables[0].Rows[0];
                VeldazoDR.CopyFromOneRowToAnotherRow(updateRow, browseRow);
            }
            DataGridViewBase.SetRowVisibleInDataGridView(dataGridViewBase_ReceivableContracts, browseRow);
        }

        private DataTable setReceivableContractNonDBfield(DataSet ds)
        {
            DataTable table = ds.Tables[0];
            foreach (DataRow row in table.Rows)
            {
                ReceivableContractDR cDR = new ReceivableContractDR(row);
            }
            return table;
        }

        /// <summary>
        /// Loads every contract whose ReceivableAccount is this account's Oid, sorted by discount
        /// group, stock category, stock group and stock code. It replaces the grid's DataSource, so
        /// the current selection is lost. It runs when the grid becomes visible, after bulk update,
        /// delete and CSV import, and from the add callback when the grid is not yet bound.
        /// </summary>
        private void LoadReceivableContracts()
        {
            AccountDR participantDR = new AccountDR(DataSet.Tables["Account"].Rows[0]);

            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            string sql = getReceivableContractBaseSql();

            sql += " WHERE ReceivableContract.OID is not null and ReceivableContract.ReceivableAccount = " + participantDR.Oid;

            sql += " ORDER BY DiscountGroup.Code, StockCategory.Code, StockGroup.Code, Stock.Code";

            DataSet contractDataSet = cService.GetDataSetFromSql(sql);
            DataTable contractTable = setReceivableContractNonDBfield(contractDataSet);
            this.dataGridViewBase_ReceivableContracts.DataSource = contractTable;
        }

        /// <summary>
        /// These wrappers match the EventHandler signature the context-menu items need and forward
        /// to the parameterless handlers.
        /// </summary>
        private void HandleReceivableContractAddEvent(object sender, EventArgs e)
        {
            this.HandleReceivableContractAdd();
        }
        private void HandleReceivableContractEditEvent(object sender, EventArgs e)
        {
            this.HandleReceivableContractEdit();
        }
        private void HandleReceivableContractDeleteEvent(object sender, EventArgs e)
        {
            this.HandleReceivableContractDelete();
        }
        /// <summary>
        /// Builds an in-memory DataSet with one empty "ReceivableContract" row made from the column
        /// definitions, stamps it with this account's Oid, and opens it in ReceivableContractEdit.
        /// The saved result comes back through ReceivableContractAddCallback. Errors go to the
        /// status strip.
        /// </summary>
        private void HandleReceivableContractAdd()
        {
            try
            {
                DataSet receivableContractDataSet = new DataSet();
                DataTable table = new DataTable();
                VeldazoDR.AddColumnsToTable(table, ReceivableContractDR.DBColumnDefinitions);
                table.TableName = "ReceivableContract";
                table.Rows.Add(table.NewRow());
                receivableContractDataSet.Tables.Add(table);

                ReceivableContractGroupDR cgDR = new ReceivableContractGroupDR(this.DataSet.Tables[0].Rows[0]);
                ReceivableContractDR rcDR = new ReceivableContractDR(table.Rows[0]);

                AccountDR accountDR = new AccountDR(this.DataSet);
                rcDR.ReceivableAccount = accountDR.Oid;

                ReceivableContractEdit editForm = new ReceivableContractEdit();
                editForm.DataSet = receivableContractDataSet;
                editForm.MdiParent = this.MdiParent;
                editForm.AcceptHandler = new Callback(ReceivableContractAddCallback);
                editForm.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// The edit form can outlive this one, so the callback returns early if this form has been
        /// disposed. It expects row 0 of the returned set's first table to carry the saved
        /// contract's Oid.
        /// </summary>
        private void ReceivableContractAddCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                {
                    //This control has been closed and disposed.
                    return;
                }
                DataSet receivableContractDS = callBackObject as DataSet;
                if (receivableContractDS == null)
                {
                    return;
                }
                DataTable dataGridViewSource = this.dataGridViewBase_ReceivableContracts.DataSource as DataTable;
                // If the grid has never been bound, for example because the contract tab was not
                // yet shown, the whole contract list is loaded instead of appending one row.
                if (dataGridViewSource == null)
                {
                    LoadReceivableContracts();
                }
                else
                {
                    // The blank row is added to the grid's table before it is filled, so the
                    // re-query copy lands in a row the grid already shows and can scroll to.
                    DataRow newRow = dataGridViewSource.NewRow();
                    dataGridViewSource.Rows.Add(newRow);

                    ReceivableContractDR rcDR = new ReceivableContractDR(receivableContractDS.Tables[0].Rows[0]);
                    newRow["Oid"] = rcDR.Oid;
                    
                    updateReceivableContractRowFromSelectQuery(rcDR.Oid, newRow);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Only the highlighted row's Oid is taken from the grid; the contract itself is loaded
        /// fresh from the service and edited in ReceivableContractEdit, with the result handled by
        /// ReceivableContractEditCompleteCallback.
        /// </summary>
        private void HandleReceivableContractEdit()
        {
            try
            {
                DataRow highlightedRow = dataGridViewBase_ReceivableContracts.GetHighlightedDataRowFromDataGridView();
                ReceivableContractDR rcDR = new ReceivableContractDR(highlightedRow);
                int rcOid = rcDR.Oid;

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet rcDataSet = rService.GetReceivableContractDataSet(rcOid);
                ReceivableContractEdit editForm = new ReceivableContractEdit();
                editForm.MdiParent = this.MdiParent;
                editForm.DataSet = rcDataSet;
                editForm.AcceptHandler = new Callback(this.ReceivableContractEditCompleteCallback);
                editForm.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        /// <summary>
        /// Finds the edited contract in the grid's table by Oid and refreshes only the first match
        /// from the database. If no grid row has that Oid, nothing changes.
        /// </summary>
        private void ReceivableContractEditCompleteCallback(object callbackObject)
        {
            if (this.IsDisposed)
            {
                //This control has been closed and disposed.
                return;
            }
            try
            {
                DataSet rcDataSet = callbackObject as DataSet;
                if (rcDataSet != null
                    && rcDataSet.Tables[0].Rows.Count > 0
                    ) //It can be empty when the update has not modified anything.
                {
                    // The direct int cast throws if Oid is not stored as an int; such an exception
                    // is caught below and shown in the status strip.
                    int rcOid = (int)rcDataSet.Tables[0].Rows[0]["Oid"];
                    DataTable contractTable = dataGridViewBase_ReceivableContracts.DataSource as DataTable;

                    foreach (DataRow row in contractTable.Rows)
                    {
                        ReceivableContractDR cDR = new ReceivableContractDR(row);
                        if (cDR.Oid == rcOid)
                        {
                            updateReceivableContractRowFromSelectQuery(rcOid, row);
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
        /// The server delete runs first, and the row is removed from the grid's table only if that
        /// call returned without throwing, so a failed delete leaves the row visible.
        /// </summary>
        private void HandleReceivableContractDelete()
        {
            try
            {
                DataRow highlightedRow = dataGridViewBase_ReceivableContracts.GetHighlightedDataRowFromDataGridView();
                ReceivableContractDR rcDR = new ReceivableContractDR(highlightedRow);
                int rcOid = rcDR.Oid;

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                rService.DeleteReceivableContract(rcOid);

                highlightedRow.Table.Rows.Remove(highlightedRow);
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// For each selected row, the full contract is reloaded and only the fields the user filled
        /// in are overwritten: non-empty text, dates other than DateTime.MinValue, and percentages
        /// above zero. For example, a cost-plus entry of 0 leaves CostPlusMargin unchanged. Each
        /// contract is saved on its own, so an exception stops the loop with earlier rows already
        /// saved. The finally block reloads the grid either way.
        /// </summary>
        private void button_UpdateSelectedContracts_Click(object sender, EventArgs e)
        {
            try
            {
                string ref1 = this.upperCaseEdit_NewContractSupplierContractRef.Text;

                ArrayList selectedDataRows = this.dataGridViewBase_ReceivableContracts.GetSelectedDataRows();

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

                foreach (DataRow row in selectedDataRows)
                {
                    ReceivableContractDR tempDR = new ReceivableContractDR(row);
                    DataSet contractDS = rService.GetReceivableContractDataSet(tempDR.Oid);
                    ReceivableContractDR contractDR = new ReceivableContractDR(contractDS.Tables[0].Rows[0]);

                    if (!String.IsNullOrEmpty(this.upperCaseEdit_NewContractRef.Text))
                    {
                        contractDR.ContractRef = this.upperCaseEdit_NewContractRef.Text;
                    }

                    if (!String.IsNullOrEmpty(this.upperCaseEdit_NewContractSupplierContractRef.Text))
                    {
                        contractDR.SupplierContractRef = this.upperCaseEdit_NewContractSupplierContractRef.Text;
                    }

                    if (this.dateEdit_NewContractExpiry.DateTimeValue != DateTime.MinValue)
                    {
                        contractDR.ExpiryDate = this.dateEdit_NewContractExpiry.DateTimeValue;
                    }

                    if (this.dateEdit_NewContractEffective.DateTimeValue != DateTime.MinValue)
                    {
                        contractDR.EffectiveDate = this.dateEdit_NewContractEffective.DateTimeValue;
                    }

                    if (this.percentEdit_NewContractCostPlus.DecimalValue > 0)
                    {
                        contractDR.CostPlusMargin = this.percentEdit_NewContractCostPlus.DecimalValue;
                    }

                    if (this.percentEdit_NewContractMarginClaim.DecimalValue > 0)
                    {
                        contractDR.MarginProtectionClaimPercent = this.percentEdit_NewContractMarginClaim.DecimalValue;
                    }

                    rService.SetReceivableContractDataSet(contractDS);
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            finally
            {
                LoadReceivableContracts();
            }
        }

        /// <summary>
        /// The grid becomes visible when its tab is shown, so contracts are reloaded from the
        /// database each time the user returns to that tab.
        /// </summary>
        private void dataGridViewBase_ReceivableContracts_VisibleChanged(object sender, EventArgs e)
        {
            if (dataGridViewBase_ReceivableContracts.Visible)
            {
                LoadReceivableContracts();
            }
        }





        /// <summary>
        /// Contracts are deleted one at a time; an exception stops the loop with earlier deletions
        /// already done, and the grid is reloaded from the database in every case.
        /// </summary>
        private void button_DeleteSelectedContracts_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList selectedDataRows = this.dataGridViewBase_ReceivableContracts.GetSelectedDataRows();
                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                foreach (DataRow row in selectedDataRows)
                {
                    ReceivableContractDR contractDR = new ReceivableContractDR(row);
                    rService.DeleteReceivableContract(contractDR.Oid);
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                LoadReceivableContracts();
            }
        }

        /// <summary>
        /// Imports contracts for this account from a CSV file. An account Oid of 0 is rejected, and
        /// the extension check ignores case, so "prices.CSV" passes while "prices" or "prices.xlsx"
        /// is refused. Errors in the DataSet the service returns are listed in
        /// LLErrorDisplayDialog, and the grid is reloaded whether or not the import succeeded.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR participantDR = new AccountDR(table.Rows[0]);
                if (participantDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Load Failed");
                }

                string filename = this.pathFilenameEdit_NewContractCsvFilename.Text;
                FileInfo fi = new FileInfo(filename);
                if (String.IsNullOrEmpty(fi.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                if (fi.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.  If you have been working with a Microsoft Office Excel Workbook Spreadsheets make sure it is saved in CSV format.");
                }

                DataTable contractTable = HelperImport.LoadTableFromCSV(filename, "TableName");

                ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                DataSet returnedDataSet = rService.LoadReceivableContractForReceivableAccount(participantDR.Oid, contractTable);
                if (LLErrorDR.DataSetContainsErrors(returnedDataSet))
                {
                    LLErrorDisplayDialog dlg = new LLErrorDisplayDialog();
                    dlg.Init(returnedDataSet);
                    dlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                LoadReceivableContracts();
            }
        }
        #endregion

        /// <summary>
        /// Invoices each sales order of this account that has a logged packing slip, is not locked
        /// by staff, has no failed margin, is not cancelled and is not set to manual invoice
        /// timing. Orders are invoiced one at a time in Oid order. A failure on one order is
        /// displayed and the loop carries on, and the final message gives the number of orders
        /// selected.
        /// </summary>
        private void button_CreateInvoices_Click(object sender, EventArgs e)
        {
            try
            {
                rService.GetReceivableManagerDR();

                // The role Oid comes from the ReceivableManagerDR property loaded in Load; if this
                // check throws, the outer catch displays it and no order is touched.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(this.ReceivableManagerDR.AccountCreateInvoiceSecurityRole);


                DataTable table = DataSet.Tables["Account"];
                AccountDR participantDR = new AccountDR(table.Rows[0]);
                if (participantDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Cannot create invoices");
                }

                string sql = "SELECT * FROM SalesOrder ";
                sql += " WHERE OID is not null ";
                sql += " AND ReceivableAccount = " + participantDR.Oid;
                sql += " AND PackingSlipStatus = " + (int)enumPackingSlipStatus.LOGGED;
                sql += " AND LockedByStaff is null ";
                sql += " AND MarginStatus  <> " + (int)enumMarginStatus.FAIL;
                sql += " AND Status <> " + (int)enumTransportOrderStatus.CANCELLED;
                sql += " AND InvoiceCreateTime <> " + (int)enumReceivableAccountInvoiceCreateTime.Manual;
                sql += " ORDER BY SalesOrder.Oid ";

                DataSet salesTableDataSet = cService.GetDataSetFromSql(sql);
                int counter = 0;
                DataTable salesTable = salesTableDataSet.Tables[0];
                foreach (DataRow row in salesTable.Rows)
                {
                    SalesOrderDR soDR = new SalesOrderDR(row);
                    counter++;
                    // Progress reads, for example, "Invoicing 2 of 5 Orders.  Sales order SO123"
                    // while the second of five orders is processed.
                    this.DisplayProgress("Invoicing " + counter + " of " + salesTable.Rows.Count + " Orders.  Sales order " + soDR.Code);
                    try
                    {
                        rService.SalesOrderInvoiceOutstandingPackingSlips(soDR.Oid, "", 0, DateTime.MinValue);
                    }
                    catch (Exception ex)
                    {
                        DisplayException(ex);
                    }
                }
                DisplayProgress("Created " + salesTable.Rows.Count + " Invoices from sales orders");
            }
            catch (Exception ex)
            {
                DisplayException(ex);
            }
        }

        /// <summary>
        /// The user is checked against a list holding both the create-invoice and
        /// print/send-invoice role Oids. Every invoice on this account with no
        /// InvoiceDeliveredDateTime is then collected through its AccountTransaction and handed to
        /// SendOrPrint. The receivable account's invoice contact point decides the route, and no
        /// watermark is passed. The wait cursor is reset in finally even when an exception occurs.
        /// </summary>
        private void button_TransportInvoices_Click(object sender, EventArgs e)
        {
            try
            {
                ReceivableManagerDR mgrDR = rService.GetReceivableManagerDR();

                List<int> tempSecurityRoleOidList = new List<int>();
                tempSecurityRoleOidList.Add(mgrDR.AccountCreateInvoiceSecurityRole);
                tempSecurityRoleOidList.Add(mgrDR.PrintSendInvoiceSecurityRole);
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(tempSecurityRoleOidList);

                this.Cursor = Cursors.WaitCursor;

                ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(DataSet.Tables["ReceivableAccount"].Rows[0]);

                AccountDR accountDR = new AccountDR(DataSet.Tables["Account"].Rows[0]);

                int contactPointOid = receivableAccountDR.InvoiceContactPoint;

                StatusStripText = "Sending / printing invoices for account " + accountDR.Code;
                string sql = "SELECT ReceivableInvoice.Oid ";
                sql += " FROM ReceivableInvoice ";
                sql += " INNER JOIN AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction ";
                sql += " INNER JOIN Account on Account.Oid = AccountTransaction.Account ";
                sql += " WHERE ReceivableInvoice.OID is not null ";
                sql += " AND InvoiceDeliveredDateTime is Null ";
                sql += " AND AccountTransaction.Account = " + accountDR.Oid ;
                DataSet tempInvoicesDS = cService.GetDataSetFromSql(sql);
                DataTable invoicesDT = tempInvoicesDS.Tables[0];
                List<int> invoiceOidList = new List<int>();
                foreach (DataRow row in invoicesDT.Rows)
                {
                    ReceivableInvoiceDR invoiceDR = new ReceivableInvoiceDR(row);
                    invoiceOidList.Add(invoiceDR.Oid);
                }

                SendOrPrint(contactPointOid, invoiceOidList, "");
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
        /// A contact point of 0 means none is set, so the invoices are printed. A contact point of
        /// type PRT or PHONE is printed locally, any other type (email) goes to the send path.
        /// </summary>
        private void SendOrPrint(int contactPointOid, List<int> invoiceOidList, string watermarkText)
        {
            bool printInvoice = false;
            if (contactPointOid == 0)
            {
                printInvoice = true;
            }
            else
            {
                // Row 0 assumes the contact point exists. PRT and PHONE contact points are
                // printed; every other type goes to the service's send path.
                DataSet cpDS = cService.GetDataSetFromSql("SELECT * FROM ContactPoint WHERE Oid = " + contactPointOid);
                ContactPointDR cpDR = new ContactPointDR(cpDS.Tables[0].Rows[0]);
                if (cpDR.Type == enumContactPointType.PRT || cpDR.Type == enumContactPointType.PHONE)
                {
                    printInvoice = true;
                }
                else
                {
                    printInvoice = false;
                }
            }
            if (printInvoice)
            {
                // The print path marks the invoices as sent only after Print returns, so an
                // exception while printing leaves them unmarked. watermarkText is used only by the
                // send path.
                ReceivableInvoiceReport report = new ReceivableInvoiceReport();
                report.Init(invoiceOidList, false, "");
                report.Print();
                rService.MarkInvoicesAsSent(invoiceOidList);
            }
            else
            {
                rService.SendInvoicesAndMarkAsSent(contactPointOid, invoiceOidList, watermarkText);
            }
        }

        /// <summary>
        /// The allocation totals are recalculated each time the Allocation tab is selected, so they
        /// reflect changes made elsewhere on the form.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tabPage_Allocation)
                {
                    accountTransactionAllocateUserControl1.LoadSettlorsAndInstigatorsAndRecalculateTotals();
                }
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }



        /// <summary>
        /// ReceivableAccountOid must be set before Init, which builds the report for that account;
        /// ShowPreview then shows it. An Oid of 0 is rejected, and any exception goes to the status
        /// strip.
        /// </summary>
        private void button_PrintContractDetails_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = DataSet.Tables["Account"];
                AccountDR participantDR = new AccountDR(table.Rows[0]);
                if (participantDR.Oid == 0)
                {
                    throw new Exception("Invalid Account Oid.  Cannot Print Contract Details");
                }

                ReceivableContractReport report = new ReceivableContractReport();
                report.ReceivableAccountOid = participantDR.Oid;
                report.Init();
                report.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }






    }
}
