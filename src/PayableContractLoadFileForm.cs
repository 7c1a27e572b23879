/*
 * Imports payable contracts from a CSV file for each supplier named in its SupplierCode column,
 * and can also delete every contract. HandleAccept checks the path and extension, loads the file
 * into a DataTable and resolves each distinct non-empty code to a payable account Oid. It then
 * calls the payable service once per resolved supplier, passing the whole table and whether
 * existing contracts are to be deleted. Progress and errors go to the list box and the status
 * strip. The running flag is shared by import, cancel and delete-all, so cancel and delete-all are
 * refused while an import is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Veldazo
{
    public class PayableContractLoadFileForm : BaseForm
    {
        /// <summary>
        /// True from the start of an import until it completes or fails.
        /// </summary>
        private bool running;
        private IContainer components;
        private BaseListBox baseListBox1;
        private Label label1;
        private PathFilenameEdit pathFilenameEdit1;
        private Label label2;
        private Button button_DeleteAll;
        private SwitchEdit switchEdit_DoNotDelete;
        private Label label3;
        private Label label4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableContractLoadFileForm));
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.button_DeleteAll = new Veldazo.Button();
            this.switchEdit_DoNotDelete = new Veldazo.SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(692, 524);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(586, 524);
            this.button_Accept.Text = "Import (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 52);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(792, 407);
            this.baseListBox1.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(13, 498);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(366, 20);
            this.label1.TabIndex = 106;
            this.label1.Text = "Input Payable Contract File (.csv)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.InitialDirectory = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(14, 520);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(384, 20);
            this.pathFilenameEdit1.TabIndex = 107;
            this.pathFilenameEdit1.Value = "";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.Location = new System.Drawing.Point(100, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(692, 44);
            this.label2.TabIndex = 108;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DeleteAll.Location = new System.Drawing.Point(640, 466);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(152, 23);
            this.button_DeleteAll.TabIndex = 109;
            this.button_DeleteAll.Text = "DELETE ALL CONTRACTS";
            this.button_DeleteAll.UseVisualStyleBackColor = true;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // switchEdit_DoNotDelete
            // 
            this.switchEdit_DoNotDelete.AutoSize = true;
            this.switchEdit_DoNotDelete.Location = new System.Drawing.Point(0, 12);
            this.switchEdit_DoNotDelete.Name = "switchEdit_DoNotDelete";
            this.switchEdit_DoNotDelete.Size = new System.Drawing.Size(94, 17);
            this.switchEdit_DoNotDelete.TabIndex = 110;
            this.switchEdit_DoNotDelete.Text = "Do Not Delete";
            this.switchEdit_DoNotDelete.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Info;
            this.label3.Location = new System.Drawing.Point(161, 466);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(473, 26);
            this.label3.TabIndex = 111;
            this.label3.Text = "ONLY if ALL Supplier Contracts are to be deleted (you use this file as a MASTER f" +
                "or ALL Suppliers)\r\nuse the DELETE ALL CONTRACTS button before loading the contrac" +
                "t file.\r\n";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Info;
            this.label4.Location = new System.Drawing.Point(404, 504);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 39);
            this.label4.TabIndex = 112;
            this.label4.Text = "Column Headings per \r\nVeldazoPayableContracts.xls \r\nin the Veldazo Software Initi" +
                "al folder";
            // 
            // PayableContractLoadFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_DoNotDelete);
            this.Controls.Add(this.button_DeleteAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseListBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PayableContractLoadFileForm";
            this.Text = "Payable Contract Load File";
            this.Load += new System.EventHandler(this.PayableContractLoadFileForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.button_DeleteAll, 0);
            this.Controls.SetChildIndex(this.switchEdit_DoNotDelete, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PayableContractLoadFileForm()
        {
            InitializeComponent();
            // Checks the current user against the contract-maintenance role from the payable
            // manager record; this is skipped when the form is hosted by the designer.
            if (this.DesignMode == false)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ContractMaintenanceSecurityRole);
            }
        }

        private void PayableContractLoadFileForm_Load(object sender, EventArgs e)
        {
        }

        public override bool HandleAccept()
        {
            try
            {
                // Every exit path after running is set resets it, including validation failures
                // thrown after it is set.
                if (running == true)
                {
                    this.StatusStripText = "Already processing input file";
                    baseListBox1.DisplayProgressInListBox("Already processing input file");
                    return false;
                }
                running = true;
                baseListBox1.ClearContents();
                string pathName = pathFilenameEdit1.Text;
                if (string.IsNullOrEmpty(pathName))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }
                FileInfo fileInfo = new FileInfo(pathName);
                if (string.IsNullOrEmpty(fileInfo.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                // Extension is compared in upper case, so "data.Csv" passes and "data.txt" fails.
                if (fileInfo.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only Comma separated value files (.csv) are supported");
                }
                DataTable dataTable = HelperImport.LoadTableFromCSV(pathName, "table");
                // A missing SupplierCode column fails the whole import before any supplier lookup.
                if (!dataTable.Columns.Contains("SupplierCode"))
                {
                    throw new Exception("Table does not contain a 'SupplierCode' column");
                }
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                // Maps each found code to its account Oid so each found code is queried once.
                // Unknown codes are never added, so each repeat is looked up and reported again:
                // codes A, B, B with B unknown give one lookup for A, two for B, two messages and
                // a count of 1.
                Dictionary<string, int> validSupplierCodes = new Dictionary<string, int>();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string supplierCode = HelperObject.ObjectToString(dataRow["SupplierCode"]);
                    if (string.IsNullOrEmpty(supplierCode) == false)
                    {
                        if (validSupplierCodes.ContainsKey(supplierCode) == false)
                        {
                            // Joining to PayableAccount matches only accounts that have a payable
                            // record; the first match's Oid is used.
                            string sqlStatement = "SELECT Account.Oid from Account inner join PayableAccount on PayableAccount.Oid = Account.Oid WHERE Account.Code = '" + HelperString.SqlSafe(supplierCode) + "'";
                            DataTable accountTable = commonService.GetDataTableFromSql(sqlStatement);
                            if (accountTable.Rows.Count == 0)
                            {
                                baseListBox1.DisplayProgressInListBox("Supplier code [" + supplierCode + "] not found in payable accounts.  Details not loaded");
                            }
                            else
                            {
                                validSupplierCodes.Add(supplierCode, HelperObject.ObjectToInt(accountTable.Rows[0][0]));
                            }
                        }
                    }
                }
                baseListBox1.DisplayProgressInListBox("Found " + validSupplierCodes.Count + " Suppliers to load.  Loading each supplier");
                foreach (KeyValuePair<string, int> row in validSupplierCodes)
                {
                    baseListBox1.DisplayProgressInListBox("Loading Supplier [" + row.Key + "]");
                    // The whole table is passed for each supplier; existing contracts are to be
                    // deleted unless Do Not Delete is ticked.
                    DataSet dataSet = payableService.LoadPayableContractForPayableAccount(row.Value, !switchEdit_DoNotDelete.Checked, dataTable);
                    // Errors for a supplier are shown in a modal dialog, and the loop continues
                    // with the next supplier once it closes.
                    if (LLErrorDR.DataSetContainsErrors(dataSet))
                    {
                        LLErrorDisplayDialog llErrorDisplayDialog = new LLErrorDisplayDialog();
                        llErrorDisplayDialog.Init(dataSet);
                        llErrorDisplayDialog.ShowDialog();
                    }
                }
                baseListBox1.DisplayProgressInListBox("Load Completed");
                running = false;
            }
            catch (Exception err)
            {
                this.StatusStripText = err.Message;
                baseListBox1.DisplayProgressInListBox(err.Message);
                running = false;
            }
            // Both success and failure return false.
            return false;
        }

        public override bool HandleCancel()
        {
            try
            {
                // Returns true only when no import is in progress.
                if (running == true)
                    throw new Exception("Currently posting.  Cancel not permitted");
                return true;
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
                baseListBox1.DisplayProgressInListBox(err.Message);
            }
            return false;
        }

        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (running == true)
                    throw new Exception("Currently posting.  DELETE ALL Not permitted");
                // Deletion needs OK in a warning box whose default button is Cancel.
                if (System.Windows.Forms.MessageBox.Show("This will delete ALL Payable Contracts", "WARNING", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
                {
                    PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                    payableService.DeleteAllPayableContractForAllPayableAccounts();
                    string message = "All contracts deleted";
                    StatusStripText = message;
                    {
                        baseListBox1.DisplayProgressInListBox(message);
                    }
                }
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
                baseListBox1.DisplayProgressInListBox(err.Message);
            }
        }
    }
}
