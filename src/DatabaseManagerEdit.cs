using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
    public partial class DatabaseManagerEdit : BaseEditForm
    {
        // Public variables
        public DataSet DataSet;

        public DatabaseManagerEdit()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                ClientApplicationManager.Instance.CheckUserIsAdmin();
            }
        }

        
        private void DatabaseManagerEdit_Load(object sender, System.EventArgs e)
        {
            // The designer binds to the DatabaseManagerDR type only as a schema; the real data is
            // swapped in here, so Show must have filled DataSet before Load runs or this line
            // throws.
            this.bindingSource1.DataSource = this.DataSet.Tables["DatabaseManager"];
            this.MoveCancelAndAcceptButton();

            // Make SQL Agent job management sheet visible
            if (AppDomain.CurrentDomain.FriendlyName.Contains("VeldazoV7Advertising"))
            {
                this.tabPage_SQLAgentJobManagement.Visible = true;
            }
            else
            {
                // The tab is removed rather than hidden because a hidden TabPage still shows its
                // header; removal by key relies on the designer Name
                // "tabPage_SQLAgentJobManagement".
                this.tabControl1.TabPages.RemoveByKey("tabPage_SQLAgentJobManagement");
            }
            
            
        }



        // Public methods
        public void Show()
        {
            // Get the data request Message
            this.DataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetDatabaseManagerDataSet();

            // Set properties accourding to data sets dependencies
            DataTable table = null;
            if (this.DataSet.Tables.Contains("SecurityCrud") == true)
            {
                table = this.DataSet.Tables["SecurityCrud"];
                // Only the first row is read, so the SecurityCrud table is expected to hold
                // exactly one row; an empty table throws here.
                SecurityCrudDR securityCrudDR = new SecurityCrudDR(table.Rows[0]);

                // If no Read, can't show anything
                if (securityCrudDR.Read == false)
                {
                    // Throwing before base.Show means the form is never displayed when the user
                    // lacks read rights.
                    throw new Exception(securityCrudDR.ReadErrorText);
                }

                // Set read only status according to security
                if (securityCrudDR.Update == false)
                {
                    // Update rights only downgrade the form to read-only; when no SecurityCrud
                    // table comes back, the form stays fully editable.
                    this.SetFormReadOnly();
                    this.StatusStripText = securityCrudDR.UpdateErrorText;
                }
            }

            // Show form
            base.Show();
        }
        public override bool HandleAccept()
        {
            // Validate and end the edit operation
            this.bindingSource1.EndEdit();
            
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The returned DataSet replaces the local one, so later change checks in
                // HandleCancel compare against what the service sent back.
                this.DataSet = commonService.SetDatabaseManagerDataSet(this.DataSet);
              
                // Invoke accept handler so that calling form can update on changes
                if (AcceptHandler != null)
                {
                    AcceptHandler(this.DataSet);
                }
                return true;
            }
            catch (Exception ex)
            {
                // On failure the error stays on the status strip and false keeps the form open
                // with the user's edits intact.
                this.StatusStripText = ex.Message;               
            }            
            return false;
        }

        public override bool HandleCancel()
        {
            // Validate and end the edit operation
            this.bindingSource1.EndEdit();

            // Now check if there is any changes made to the dataset
            string message = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            // An empty message means nothing changed, so the form closes without prompting.
            if (!string.IsNullOrEmpty(message))
            {
                string msg = message + "\r\n\r\nSave Changes?";

                // Ask the user if they would like to save
                DialogResult dialogResult = MessageBox.Show(msg, "WARNING : Changes not saved",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    // Yes - Call save function and pass back any errors (Controleld by inside code and also may be some time delay)
                    //       This functions returns false if unsuccessful (with some warnning message already written to the form)
                    if (this.HandleAccept() == true)
                    {
                        return true;
                    }
                    // A failed save keeps the form open so the error on the status strip stays
                    // visible.
                    return false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Cancel - Do not close yet
                    return false;
                }
                else if (dialogResult == DialogResult.No)
                {
                    // No - Call Cancel delegate if available and exit form
                    if (this.CancelHandler != null)
                    {
                        // CancelHandler gets the DataSet with unsaved edits still in it; the
                        // caller must not treat it as saved.
                        this.CancelHandler(this.DataSet);
                    }
                    return true;
                }
            }
            return true;
        }

        // Custom event handlers that are not visual studio automatic
        private void button_MakeSecurityRoles_Click(object sender, EventArgs e)
        {
            try
            {
                // First accept changes
                if (!this.HandleAccept())
                {
                    return;
                }

                // Now make the roles and save then when closed
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The roles are made only once the save above has succeeded.
                commonService.MakeStandardSecurityRoles();
                // ProgramMustClose makes Close skip the unsaved-changes prompt in HandleCancel,
                // since the role assignments are saved by the service.
                FormCloseRequestBy = Veldazo.BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
                this.Close();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        private void button_SendErrorLog_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusStripText = "Loading error log details";
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The path is read fresh from the service, so an unsaved edit to the error log
                // path on this form is not used.
                DatabaseManagerDR DbDR = commonService.GetDatabaseManagerDR();
                EmailManagerDR EmailDR = commonService.GetEmailManagerDR();
                commonService.SendEmail(EmailDR.DefaultEmailAddress, ClientApplicationManager.Instance.UserDescription,
                  "service@veldazo.example", "Veldazo Service",
                  "Manual email of error log",
                  "See attached", DbDR.ErrorLogPathAndFilename,  null, null);
                this.StatusStripText = "Error log sent";
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

    }
}
