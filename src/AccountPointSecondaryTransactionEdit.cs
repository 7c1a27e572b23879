/*
 * Edits one secondary point transaction held in a DataSet that the caller sets before showing the
 * form. Show checks an optional SecurityCrud table. Load binds the
 * AccountPointSecondaryTransaction table and locks the amount and date of an already saved row.
 * HandleAccept sends the whole DataSet to the account service and passes the returned DataSet to
 * AcceptHandler. HandleCancel offers to save when bound values have changed. Show, Load and the
 * handlers all read DataSet without a null check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    public partial class AccountPointSecondaryTransactionEdit : Veldazo.BaseEditForm
    {
        #region Fields
        public DataSet DataSet;
        /// <summary>
        /// Assigned in Load, so HandleAccept depends on Load having run first.
        /// </summary>
        AccountService aService;
        #endregion

        #region Constructor
        public AccountPointSecondaryTransactionEdit()
        {
            InitializeComponent();
            // A new transaction's posting type starts as Adjustment.
            baseCombo_PostingType.InitialiseComboUsingEnum(typeof(enumAccountPointTransactionType), enumAccountPointTransactionType.Adjustment);
        }
        #endregion

        #region Private Methods

        private void AccountPointSecondaryTransactionEdit_Load(object sender, System.EventArgs e)
        {
            aService = ClientApplicationManager.Instance.Factory.GetAccountService();
            bindingSource1.DataSource = DataSet.Tables["AccountPointSecondaryTransaction"];

            // Only the first row is read. An Oid of 0 or less marks an unsaved transaction.
            AccountPointSecondaryTransactionDR dr = new AccountPointSecondaryTransactionDR(DataSet.Tables["AccountPointSecondaryTransaction"].Rows[0]);
            if (dr.Oid <= 0)
            {
                Text = Text + " - NEW";
            }
            else
            {
                Text = Text + " - " + dr.Reference + " " + dr.Description;
                SetStatusPanelOid(dr.Oid.ToString());

                // Once saved, a transaction's amount and transaction date cannot be edited here.
                moneyEdit1.ReadOnly = true;
                dateEdit1.ReadOnly = true;
            }
        }
        #endregion

        #region Public Methods

        public new void Show()
        {
            DataTable crudTable = null;
            if (DataSet.Tables.Contains("SecurityCrud"))
            {
                crudTable = DataSet.Tables["SecurityCrud"];
                // Without a SecurityCrud table no checks are made. A read denial throws before the
                // form appears, while an update denial shows the form read-only with the reason.
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(crudTable.Rows[0]);
                if (!securityCrudDR.Read)
                {
                    throw new Exception(securityCrudDR.ReadErrorText);
                }
                if (!securityCrudDR.Update)
                {
                    SetFormReadOnly();
                    StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }
            base.Show();
        }

        public override bool HandleAccept()
        {
            // Pushes any pending control edits into the row before saving.
            bindingSource1.EndEdit();
            DataSet outDataSet;
            try
            {
                // If the service throws, AcceptHandler is not called, the message goes to the
                // status strip and the form stays open.
                outDataSet = aService.SetAccountPointSecondaryTransactionDataSet(DataSet);
                if (AcceptHandler != null)
                {
                    AcceptHandler(outDataSet);
                }
                return true;
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
                return false;
            }
        }

        public override bool HandleCancel()
        {
            bindingSource1.EndEdit();
            // Empty details means nothing changed, so cancel closes at once.
            string details = HelperDataSet.GetMemberChangedDetails(DataSet);
            if (!string.IsNullOrEmpty(details))
            {
                string message = details + "\r\n\r\nSave Changes?";
                DialogResult result = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // Yes closes only if the save succeeds.
                    if (HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the form open with its edits.
                    return false;
                }
                else if (result == DialogResult.No)
                {
                    // No hands the unsaved DataSet to CancelHandler and closes.
                    if (CancelHandler != null)
                    {
                        CancelHandler(DataSet);
                    }
                    return true;
                }
            }
            return true;
        }
        #endregion

    }
}
