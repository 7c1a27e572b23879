/*
 * Imports per-branch stock reorder levels and reorder quantities from a CSV file, and only
 * administrators can open the form. HandleAccept checks the chosen filename and loads the CSV into
 * a DataTable. CheckTableIsValid then checks the required columns and every row, and
 * PostTransactions applies each row through the stock service, but only if no row produced an
 * error. The running and alreadyPosted flags are shared by HandleAccept and HandleCancel. They
 * block a second load while one is in progress, a second batch after a successful one, and closing
 * the form mid-post. Progress and error messages go to the list box.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Veldazo
{
    public class StockBranchImportReorderLevelForm : BaseEditForm
    {
        /// <summary>
        /// True while HandleAccept is working, and cleared again on success or failure.
        /// HandleCancel refuses to close the form while it is set.
        /// </summary>
        bool running = false;
        /// <summary>
        /// Set only after a batch posts without exceptions, which limits each form instance to one
        /// successful batch. A failed attempt leaves it false, so the user can correct the file and
        /// retry.
        /// </summary>
        bool alreadyPosted = false;

        public StockBranchImportReorderLevelForm()
        {
            InitializeComponent();

            // The DesignMode check lets the designer build the form. At runtime a
            // non-administrator gets an exception from the constructor, so the form is never
            // created.
            if (!DesignMode)
                if (!ClientApplicationManager.Instance.IsUserAdmin)
                    throw new Exception("Only administrators are permitted to import reorder levels transactions");
        }

        private void StockBranchImportReorderLevelForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            // The help lists the same four columns that CheckTableIsValid insists on, so both must
            // change together.
            label_Help.Text  = "The Import file must be a csv file, with a file type of .csv";
            label_Help.Text += "\r\nThe following columns must be in the file";
            label_Help.Text += "\r\n  'BranchCode' - must exist in the database Branch table";
            label_Help.Text += "\r\n  'StockCode' - must exist in the database Stock table";
            label_Help.Text += "\r\n  'ReorderLevel' -  the branch stock on hand level below which the system suggests re-ordering";
            label_Help.Text += "\r\n  'ReorderQuantity' -  the minimum quantity which the system suggests re-ordering";
        }


        /// <summary>
        /// Always returns false, so the form stays open and the progress list remains visible after
        /// loading.
        /// </summary>
        public override Boolean HandleAccept()
        {
            /// virtual method to be overwritten by derived classes as required
            /// performs the screens main function 
            try
            {
                if (running)
                    throw new Exception("Already processing transaction");

                if (alreadyPosted)
                    throw new Exception("Already posted.  You must exit before posting a second batch of transactions");

                running = true;

                String filename = pathFilenameEdit1.Text;
                if (String.IsNullOrEmpty(filename))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("A valid import path and filename must be entered");
                }

                FileInfo file = new FileInfo(filename);
                // FileInfo.Extension includes the dot. For example, "levels.csv" gives ".csv", and
                // a name with no dot gives an empty string.
                if (String.IsNullOrEmpty(file.Extension))
                {
                    pathFilenameEdit1.Focus();
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }

                // Upper-casing makes the comparison case-insensitive, so ".Csv" and ".CSV" are
                // both accepted.
                if (file.Extension.ToUpper() != ".CSV")
                    throw new Exception("Only Comma separated value files (.csv) are supported");

                DataTable table = null;
                if (file.Extension.ToUpper() == ".CSV")
                    table = HelperImport.LoadTableFromCSV(filename, "table");

                // A missing column throws here and lands in the catch below. Row-level problems
                // come back as entries in the error data set instead.
                DataSet dataSet = CheckTableIsValid(table);

                // Validation is all-or-nothing: a single bad row aborts the load before any
                // reorder level is written.
                if (LLErrorDR.DataSetContainsErrors(dataSet))
                {
                    LLErrorDisplayDialog dlg = new LLErrorDisplayDialog();
                    dlg.Init(dataSet);
                    dlg.ShowDialog();
                    throw new Exception("Errors found.  Processing aborted");
                }

                PostTransactions(table);

                baseListBox1.DisplayProgressInListBox("PROCESSING COMPLETE");
                running = false;
                alreadyPosted = true;
            }

            catch (Exception error)
            {
                this.StatusStripText = error.Message;
                baseListBox1.DisplayProgressInListBox(error.Message);
                running = false;
            }
            /// true to close form, false to keep form open
            return false;
        }


        /// <summary>
        /// Runs only after validation passes. It converts each row's values the same way
        /// CheckTableIsValid did, so the values posted are the values that were checked.
        /// </summary>
        private void PostTransactions(DataTable table)
        {
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            DataSet userDataSet = commonService.GetUserDataSet(false, ClientApplicationManager.Instance.UserOid);
            new UserDR(userDataSet);

            foreach (DataRow row in table.Rows)
            {
                string branchCode = HelperObject.ObjectToString(row["BranchCode"]);                
                string stockCode = HelperObject.ObjectToString(row["StockCode"]);
                decimal reorderLevel = HelperObject.ObjectToDecimal(row["ReorderLevel"]);
                decimal reorderQuantity = HelperObject.ObjectToDecimal(row["ReorderQuantity"]);

                // The "n1" format shows one decimal place with group separators. For example,
                // 1234.56 displays as "1,234.6" in a culture that uses commas for grouping.
                baseListBox1.DisplayProgressInListBox(
                        "Updating " + branchCode
                        + " " + stockCode
                        + " Reorder Level " + reorderLevel.ToString("n1")
                        + " Reorder Quantity " + reorderQuantity.ToString("n1")
                        );

                System.Data.DataSet branchDS = commonService.GetBranchDataSet(branchCode);
                BranchDR branchDR = new BranchDR(branchDS);

                System.Data.DataSet stockDS = stockService.GetStockDataSet(stockCode);
                StockDR stockDR = new StockDR(stockDS);
                
                // Rows are applied one at a time. An exception part-way through reaches
                // HandleAccept's catch, which leaves the earlier rows updated and alreadyPosted
                // false.
                stockService.SetStockBranchReorderLevel(branchDR.Oid, stockDR.Oid, reorderLevel, reorderQuantity);                
            }
        }

        /// <summary>
        /// Throws at once if a required column is missing. Otherwise it collects one error line per
        /// problem across all rows, so the user sees every fault in a single dialog.
        /// </summary>
        private DataSet CheckTableIsValid(DataTable table)
        {
            if (!table.Columns.Contains("BranchCode"))
                throw new Exception("Table must contain a 'BranchCode' column ");

            if (!table.Columns.Contains("StockCode"))
                throw new Exception("Table must contain a 'StockCode' column ");

            if (!table.Columns.Contains("ReorderLevel"))
                throw new Exception("Table must contain a 'ReorderLevel' column");

            if (!table.Columns.Contains("ReorderQuantity"))
                throw new Exception("Table must contain a 'ReorderQuantity' column");

            DataSet errorDataSet = LLErrorDR.ConstructDataSet();

            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

            baseListBox1.DisplayProgressInListBox("Check table details are valid");

            int line = 1;
            foreach (DataRow row in table.Rows)
            {

                line++;

                string branchCode = HelperObject.ObjectToString(row["BranchCode"]);
                string stockCode = HelperObject.ObjectToString(row["StockCode"]);
                decimal reorderLevel = HelperObject.ObjectToDecimal(row["ReorderLevel"]);
                decimal reorderQuantity = HelperObject.ObjectToDecimal(row["ReorderQuantity"]);
               
                // Only negative values are rejected, so zero is an accepted reorder level or
                // quantity.
                if (reorderLevel < 0)
                    LLErrorDR.AddErrorLine(errorDataSet,
                        "Line " + line + " Reorder Level is less than zero");

                if (reorderQuantity < 0)
                    LLErrorDR.AddErrorLine(errorDataSet,
                        "Line " + line + " Reorder Quantity is less than zero");


                // A null data set is treated as an unknown code. The same branch and stock lookups
                // are repeated in PostTransactions when posting.
                DataSet branchDataSet = commonService.GetBranchDataSet(branchCode);
                if (branchDataSet == null)
                    LLErrorDR.AddErrorLine(errorDataSet, 
                        "Line " + line + " Branch Code [" + branchCode + "] is invalid");

                DataSet stockDataSet = stockService.GetStockDataSet(stockCode);
                if (stockDataSet == null)
                    LLErrorDR.AddErrorLine(errorDataSet, 
                        "Line " + line + " Stock Code [" + stockCode + "] is invalid");
            }

            return errorDataSet;
        }


        /// <summary>
        /// Returning true lets the form close. While a post is running the exception path returns
        /// false, which keeps the form open and reports the reason.
        /// </summary>
        public override Boolean HandleCancel()
        {
            /// virtual method to be overwritten by derived classes as required

            /// return false to cancel form close
            try
            {
                if (running)
                    throw new Exception("Currently posting.  Cancel not permitted");

                return true;
            }
            catch (Exception error)
            {
                this.StatusStripText = error.Message;
                baseListBox1.DisplayProgressInListBox(error.Message);
            }
            return false;
        }




        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only when disposing is
            // true.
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
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label_Help = new System.Windows.Forms.Label();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(738, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(638, 410);
            this.button_Accept.Text = "Load (F10)";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 47);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 7;
            this.pathFilenameEdit1.Value = "";
            // 
            // label_Help
            // 
            this.label_Help.Location = new System.Drawing.Point(403, 27);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(435, 139);
            this.label_Help.TabIndex = 9;
            this.label_Help.Text = "Help notes set up on the load event";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 169);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(826, 238);
            this.baseListBox1.TabIndex = 8;
            // 
            // StockBranchImportReorderLevelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "StockBranchImportReorderLevelForm";
            this.Text = "Stock Branch Import Reorder Level Form";
            this.Load += new System.EventHandler(this.StockBranchImportReorderLevelForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    
        /// <summary>
        /// Controls created in InitializeComponent. pathFilenameEdit1 supplies the import filename,
        /// and baseListBox1 receives the progress and error messages.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private Veldazo.PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label_Help;
        private Veldazo.BaseListBox baseListBox1;
	}
}
