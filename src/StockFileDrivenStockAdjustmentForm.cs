/*
 * Reads a CSV file and records one manual stock adjustment per valid line, using the reason typed
 * on the form. HandleAccept clears the progress list, checks that a file name was given and
 * exists, then calls ImportStockAdjustmentFile. That method checks the columns with
 * importFileCheckColumn, then for each row resolves the branch and stock codes through the common
 * and stock services. It rejects stock that is not FifoQuantity controlled or is a kit, reads the
 * optional quantity and average cost cells, and calls RecordManualAdjustment. A rejected row
 * writes a numbered message to the list box and the loop moves on, while errors before the loop
 * reach the status strip.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace Veldazo
{
    /// <summary>
    /// Undocumented class
    /// </summary>
    public class StockFileDrivenStockAdjustmentForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// CheckFileExists is set on the picker, and HandleAccept also calls File.Exists on the
        /// typed path.
        /// </summary>
        private PathFilenameEdit edtFileName;
        /// <summary>
        /// Progress log for an import: cleared at the start of each run, then given one message per
        /// rejected row.
        /// </summary>
        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_Help;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Reason text; it must not be empty, and it is the first argument of every
        /// RecordManualAdjustment call.
        /// </summary>
        private GeneralTextEdit generalTextEdit1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Undocumented method
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer code
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edtFileName = new PathFilenameEdit();
            this.baseListBox1 = new BaseListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Help = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.generalTextEdit1 = new GeneralTextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(728, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(622, 410);
            this.button_Accept.Text = "Import (F10)";
            // 
            // edtFileName
            // 
            this.edtFileName.CheckFileExists = true;
            this.edtFileName.FileFilter = "";
            this.edtFileName.InitialDirectory = "";
            this.edtFileName.Location = new System.Drawing.Point(15, 78);
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.ReadOnly = false;
            this.edtFileName.Size = new System.Drawing.Size(438, 20);
            this.edtFileName.TabIndex = 2;
            this.edtFileName.Value = "";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(7, 156);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(837, 251);
            this.baseListBox1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Help
            // 
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(456, 67);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 77);
            this.label_Help.TabIndex = 3;
            this.label_Help.Text = "Compulsory Columns:\r\nBranchCode \r\nStockCode\r\nOptional Columns: \r\nNewStockQuantity - if present 0 treated as valid value\r\nNewBranchAverageCost - if present 0 treated as valid val" +
                "ue";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Location = new System.Drawing.Point(12, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(441, 55);
            this.label1.TabIndex = 103;
            this.label1.Text = "This form requires Stock Adjustment Security Role\r\nIt creates one Manual Stock Adjustement per line of the input file.\r\nEither or both of the Branch Quantity and Branch Averag" +
                "e Cost\r\ncan be changed";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 124);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(438, 20);
            this.generalTextEdit1.TabIndex = 104;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(438, 20);
            this.label2.TabIndex = 105;
            this.label2.Text = "Reason (Recorded on Stock Adjustment)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // StockFileDrivenStockAdjustmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtFileName);
            this.Controls.Add(this.baseListBox1);
            this.Name = "StockFileDrivenStockAdjustmentForm";
            this.Text = "Stock File Driven Stock Adjustment Form";
            this.Load += new System.EventHandler(this.StockBranchBinLocationImportForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.edtFileName, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public StockFileDrivenStockAdjustmentForm()
            : base()
        {
            InitializeComponent();

            // The required role is StockAdjustmentQuantitySecurityRole from the stock manager
            // record; the check is skipped when DesignMode is true.
            if (!DesignMode)
            {
                if (!DesignMode)
                {
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                    StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
                    ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockAdjustmentQuantitySecurityRole);
                }
            }
        }

        /// <summary>
        /// Throws when the reason is empty or a compulsory column is missing, and HandleAccept
        /// shows that message in the status strip. Once the row loop starts, each row's exceptions
        /// are caught inside it. Each line's adjustment is a separate call, so rows recorded before
        /// a failing row have already been requested.
        /// </summary>
        private void ImportStockAdjustmentFile(string stockAdjustmentFile)
        {
            // The reason is checked before the file is read, and focus moves to the reason box
            // before the throw.
            if (string.IsNullOrEmpty(this.generalTextEdit1.Text))
            {
                generalTextEdit1.Focus();
                throw new Exception("Reason must be entered");
            }
            DataTable table = HelperImport.LoadTableFromCSV(stockAdjustmentFile, "Table");

            // Check the columns exist
            importFileCheckColumn(table, "BranchCode", true);
            // The compulsory columns throw when absent; their ordinals are not kept because rows
            // read them by name.
            importFileCheckColumn(table, "StockCode", true);
            // An optional column gives -1 when absent, and the row code below tests for -1 to
            // decide whether to read it.
            int columnNewStockQuantity = importFileCheckColumn(table, "NewStockQuantity", false);
            int columnNewBranchAverageCost = importFileCheckColumn(table, "NewBranchAverageCost", false);
            // With neither optional column present, no row is read; HandleAccept still logs Import
            // Finished afterwards.
            if (columnNewBranchAverageCost == -1 && columnNewStockQuantity == -1)
            {
                this.baseListBox1.DisplayProgressInListBox("File must have at least one of NewStockQuantity,NewBranchAverageCost column");
                return;
            }
            if (columnNewBranchAverageCost == -1)
            {
                this.baseListBox1.DisplayProgressInListBox("NewBranchAverageCost column not found - Only stock Quantity will be updated");
            }
            if (columnNewStockQuantity == -1)
            {
                this.baseListBox1.DisplayProgressInListBox("NewStockQuantity column not found - Only Branch Average Costs will be updated");
            }

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

            // Counts table rows from 1. It is incremented first inside the try, so every message
            // for a row, including the catch-all one, reports that row's number.
            int lineNumber = 0;

            // Check the columns exist and that the compulsory columns  have values, fine new Stcok etc
            foreach (DataRow row in table.Rows)
            {
                try
                {
                    lineNumber++;
                    // Get the Branch Details
                    string branchCode = HelperObject.ObjectToString(row["BranchCode"]).Trim();
                    string stockCode = HelperObject.ObjectToString(row["StockCode"]).Trim();

                    if (string.IsNullOrEmpty(branchCode))
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Empty Branch Code");
                        continue;
                    }
                    if (string.IsNullOrEmpty(stockCode))
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Empty Stock Code");
                        continue;
                    }

                    DataSet branchDataSet = null;
                    int branchOid = 0;
                    // A lookup that throws and one that returns no rows both give the same not
                    // found message and skip the row.
                    try
                    {
                        branchDataSet = commonService.GetBranchDataSet(branchCode);
                    }
                    catch (Exception)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": BranchCode " + branchCode + " not found");
                        continue; // ignore this row
                    }
                    // Only the first table of the returned DataSet is tested; a DataSet with no
                    // tables would throw here and reach the row catch-all.
                    if (branchDataSet == null || branchDataSet.Tables[0].Rows.Count <= 0)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": BranchCode " + branchCode + " not found");
                        continue; // ignore this row
                    }
                    BranchDR branch = new BranchDR(branchDataSet);
                    branchOid = branch.Oid;

                    // Get the Stock Details
                    DataSet stockDataSet = null;
                    int stockOid = 0;
                    try
                    {
                        stockDataSet = stockService.GetStockDataSet(stockCode);
                    }
                    catch (Exception)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " not found");
                        continue; // ignore this row
                    }
                    if (stockDataSet == null || stockDataSet.Tables[0].Rows.Count <= 0)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " not found");
                        continue; // ignore this row
                    }
                    StockDR stock = new StockDR(stockDataSet);
                    stockOid = stock.Oid;
                    // Only FifoQuantity stock is accepted; any other StockControl value is
                    // reported as not stock controlled.
                    if (stock.StockControl != enumStockControl.FifoQuantity)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " Is not Stock Controlled");
                        continue; // ignore this row
                    }
                    // The kit test runs after the stock control test, so a kit that is not
                    // FifoQuantity gets the stock control message.
                    if (stock.IsKit)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " Is a Kit, stock adjust its components instead");
                        continue; // ignore this row
                    }

                    // Now create the stock adjust

                    decimal newQuantity = 0;
                    // The flag records whether this row gave a quantity. It is passed to
                    // RecordManualAdjustment with the value, so a blank cell (flag false, value 0)
                    // differs from an explicit 0 (flag true, value 0).
                    bool isNewStockQuantity = false;
                    if (columnNewStockQuantity != -1)
                    {
                        // A DBNull or whitespace-only cell means no quantity change for this row,
                        // not a zero quantity.
                        if (row[columnNewStockQuantity] == System.DBNull.Value
                            || String.IsNullOrEmpty(row[columnNewStockQuantity].ToString().Trim()))
                        {
                            isNewStockQuantity = false;
                        }
                        else
                        {
                            // TryParse uses the current culture: 12.5 is accepted, while -1 or abc
                            // fails and the whole row is skipped, even if its cost cell is valid.
                            if (!decimal.TryParse(row[columnNewStockQuantity].ToString(), out newQuantity) || newQuantity < 0)
                            {
                                this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " Quantity must be 0 or a positive decimal ");
                                continue; // ignore this not valid value
                            }
                            isNewStockQuantity = true;
                            newQuantity = HelperObject.ObjectToDecimal(row[columnNewStockQuantity]);
                        }
                    }

                    decimal newAverageCost = 0;
                    bool isNewAverageCost = false;
                    if (columnNewBranchAverageCost != -1)
                    {
                        if (row[columnNewBranchAverageCost ] == System.DBNull.Value
                            || String.IsNullOrEmpty(row[columnNewBranchAverageCost ].ToString().Trim()))
                        {
                            isNewAverageCost = false;
                        }
                        else
                        {
                            // Same rules as the quantity cell: blank means no cost change, while a
                            // negative or unparseable value skips the row.
                            if (!decimal.TryParse(row[columnNewBranchAverageCost].ToString(), out newAverageCost) || newAverageCost < 0)
                            {
                                this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " Average Cost must be 0 or a positive decimal ");
                                continue; // ignore this not valid value
                            }
                            isNewAverageCost = true;
                            newAverageCost = HelperObject.ObjectToDecimal(row[columnNewBranchAverageCost]);
                        }
                    }

                    // Example: quantity 5 with a blank cost cell records the adjustment with
                    // isNewStockQuantity true, isNewAverageCost false and newAverageCost 0; both
                    // cells blank ends here with this message.
                    if (!isNewAverageCost   // Neither column has a value for this line
                        && !isNewStockQuantity)
                    {
                        this.baseListBox1.DisplayProgressInListBox("Line " + lineNumber + ": Stock Code " + stockCode + " Neither Quantity nor Cost has a value");
                        continue; // ignore this not valid value
                    }

                    // Create the stock adjustment, zeros are valid adjusts for optional columns
                    stockService.RecordManualAdjustment(this.generalTextEdit1.Text,
                                                        stockOid,                   // stock
                                                        branchOid,                  // Branch
                                                        System.DateTime.Today,      // Date
                                                        newAverageCost,             // AverageCost
                                                        newQuantity,                 // Quantity
                                                        isNewAverageCost,
                                                        isNewStockQuantity);
                }
                catch (Exception exc)
                {
                    // Any other exception in a row, such as one from RecordManualAdjustment, is
                    // logged with its line number and the loop goes on to the next row.
                    this.baseListBox1.DisplayProgressInListBox("Error in import file line "
                        + lineNumber + ". Line has been ignored. Error: " + exc.Message);
                    continue; // ignore this line
                }
            }
        }

        /// <summary>
        /// Finds the column by name through the DataColumnCollection indexer. It returns the
        /// column's ordinal when found and -1 when a column that is not compulsory is absent; a
        /// missing compulsory column throws instead.
        /// </summary>
        private int importFileCheckColumn(DataTable table, string columnName, bool compulsory)
        {
            DataColumn column = table.Columns[columnName];
            if (column == null)
            {
                if (compulsory)
                {
                    throw new Exception("Column [" + columnName + "] must be in the .csv file");
                }
            }
            if (column == null) // only for optional columns
                return -1;

            return table.Columns[columnName].Ordinal;
        }

        /// <summary>
        /// Undocumented method
        /// </summary>
        public override bool HandleAccept()
        {
            // The value is not changed below, so false is returned after both a finished import
            // and a failed one.
            bool ret = false; // True Means This form does not show can close without saving
            try
            {
                // Clearing first keeps messages from an earlier run out of this run's log.
                this.baseListBox1.ClearContents();
                this.baseListBox1.DisplayProgressInListBox("Import Started");
                Cursor = Cursors.WaitCursor;

                string stockAdjustmentFile = this.edtFileName.Text;
                if (String.IsNullOrEmpty(stockAdjustmentFile))
                {
                    throw new Exception("Must choose an Import Bin Location .csv File");
                }
                // The path is checked on the machine running this form before the CSV loader reads
                // it.
                if (!File.Exists(stockAdjustmentFile))
                {
                    throw new Exception(stockAdjustmentFile + " Must Be Present on Client");
                }
                this.ImportStockAdjustmentFile(stockAdjustmentFile);
                // Logged whenever ImportStockAdjustmentFile returns without throwing, including
                // its early return when neither optional column exists.
                this.baseListBox1.DisplayProgressInListBox("Import Finished");
            }
            catch (Exception Ex)
            {
                // Messages from the empty file name, missing file, empty reason and missing
                // compulsory column checks end up here, and Import Finished is not logged then.
                StatusStripText = Ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return ret;
        }

        /// <summary>
        /// Undocumented method
        /// </summary>
        public override bool HandleCancel()
        {
            bool ret = false; // True Means This form does not show can close without saving
            try
            {
                ret = true;
            }
            catch (Exception Ex)
            {
                ret = false;
                StatusStripText = Ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Attached to Load in InitializeComponent; it calls the base MoveCancelAndAcceptButton
        /// after the designer has placed button_Accept and button_Cancel.
        /// </summary>
        private void StockBranchBinLocationImportForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }
    }
}
