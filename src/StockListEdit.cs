/*
 * Edits a stock list. Its code, description and active flag are bound to the single row of the
 * StockList table, and its items, held in the StockListItem table, are shown in the grid. The
 * caller assigns DataSet before the form loads, and the Load handler fetches the stock service,
 * binds both tables and builds the grid's context menu. Items can be added inline from the lookup
 * and quantity fields or through the StockListItemEdit dialog. Accept saves the whole DataSet
 * through the stock service, while cancel offers to save any detected changes first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class StockListEdit : Veldazo.BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private Veldazo.GeneralTextEdit txtDescription;
        private Veldazo.UpperCaseEdit txtCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private Veldazo.SwitchEdit switchIsActive;
        private Veldazo.DataGridViewBase dataGridStockItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.BindingSource stockListDRBindingSource;
        /// <summary>
        /// Assigned in the Load handler; HandleAccept and buttonAddStock_Click both use it, so
        /// neither works before the form has loaded.
        /// </summary>
        private StockService sService;
        /// <summary>
        /// Set by the caller before the form loads, with a StockList table whose first row is the
        /// list and a StockListItem table of its items. HandleAccept replaces it with the saved
        /// copy.
        /// </summary>
        public DataSet DataSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private QuantityEdit quantityEditAddStock;
        private StockLookUp stockLookUpAddStock;
        private Button buttonAddStock;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtDescription = new Veldazo.GeneralTextEdit();
            this.stockListDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtCode = new Veldazo.UpperCaseEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.switchIsActive = new Veldazo.SwitchEdit();
            this.dataGridStockItems = new Veldazo.DataGridViewBase();
            this.StockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAddStock = new Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.quantityEditAddStock = new Veldazo.QuantityEdit();
            this.stockLookUpAddStock = new Veldazo.StockLookUp();
            ((System.ComponentModel.ISupportInitialize)(this.stockListDRBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStockItems)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            //button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(514, 455);
            this.button_Cancel.TabIndex = 10;
            // 
            //button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(408, 457);
            this.button_Accept.TabIndex = 9;
            // 
            // txtDescription
            // 
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockListDRBindingSource, "Description", true));
            this.txtDescription.Location = new System.Drawing.Point(12, 75);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(278, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // stockListDRBindingSource
            // 
            this.stockListDRBindingSource.DataSource = typeof(Veldazo.StockListDR);
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockListDRBindingSource, "Code", true));
            this.txtCode.Location = new System.Drawing.Point(12, 29);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(135, 20);
            this.txtCode.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(278, 20);
            this.label7.TabIndex = 105;
            this.label7.Text = "Description";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 103;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchIsActive
            // 
            this.switchIsActive.AutoSize = true;
            this.switchIsActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.stockListDRBindingSource, "Active", true));
            this.switchIsActive.Location = new System.Drawing.Point(12, 101);
            this.switchIsActive.Name = "switchIsActive";
            this.switchIsActive.Size = new System.Drawing.Size(67, 17);
            this.switchIsActive.TabIndex = 3;
            this.switchIsActive.Text = "Is Active";
            this.switchIsActive.UseVisualStyleBackColor = true;
            // 
            // dataGridStockItems
            // 
            this.dataGridStockItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Left 
                | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridStockItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridStockItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StockCode,
            this.StockDescription,
            this.Quantity});
            this.dataGridStockItems.Location = new System.Drawing.Point(6, 75);
            this.dataGridStockItems.Name = "dataGridStockItems";
            this.dataGridStockItems.Size = new System.Drawing.Size(587, 215);
            this.dataGridStockItems.TabIndex = 8;
            this.dataGridStockItems.DoubleClick += new System.EventHandler(this.HandleEditStockItemEvent);
            // 
            // StockCode
            // 
            this.StockCode.DataPropertyName = "StockCode";
            this.StockCode.HeaderText = "Stock Code";
            this.StockCode.Name = "StockCode";
            // 
            // StockDescription
            // 
            this.StockDescription.DataPropertyName = "StockFullDescription";
            this.StockDescription.HeaderText = "Stock Description";
            this.StockDescription.Name = "StockDescription";
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
                | System.Windows.Forms.AnchorStyles.Left 
                | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.buttonAddStock);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.quantityEditAddStock);
            this.groupBox1.Controls.Add(this.stockLookUpAddStock);
            this.groupBox1.Controls.Add(this.dataGridStockItems);
            this.groupBox1.Location = new System.Drawing.Point(15, 155);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(599, 296);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Stock Items";
            // 
            // buttonAddStock
            // 
            this.buttonAddStock.Location = new System.Drawing.Point(506, 34);
            this.buttonAddStock.Name = "buttonAddStock";
            this.buttonAddStock.Size = new System.Drawing.Size(86, 23);
            this.buttonAddStock.TabIndex = 7;
            this.buttonAddStock.Text = "Add";
            this.buttonAddStock.UseVisualStyleBackColor = true;
            this.buttonAddStock.Click += new System.EventHandler(this.buttonAddStock_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(336, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 20);
            this.label3.TabIndex = 111;
            this.label3.Text = "Quantity";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 20);
            this.label2.TabIndex = 110;
            this.label2.Text = "Stock";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // quantityEditAddStock
            // 
            this.quantityEditAddStock.Location = new System.Drawing.Point(336, 38);
            this.quantityEditAddStock.Name = "quantityEditAddStock";
            this.quantityEditAddStock.Size = new System.Drawing.Size(100, 20);
            this.quantityEditAddStock.TabIndex = 6;
            // 
            // stockLookUpAddStock
            // 
            this.stockLookUpAddStock.IntValue = 0;
            this.stockLookUpAddStock.Location = new System.Drawing.Point(6, 37);
            this.stockLookUpAddStock.Name = "stockLookUpAddStock";
            this.stockLookUpAddStock.ReadOnly = false;
            this.stockLookUpAddStock.Size = new System.Drawing.Size(324, 20);
            this.stockLookUpAddStock.TabIndex = 5;
            this.stockLookUpAddStock.Value = 0;
            // 
            // StockListEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 504);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.switchIsActive);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(631, 531);
            this.Name = "StockListEdit";
            this.Text = "Stock List Edit";
            this.Load += new System.EventHandler(this.StockListEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.switchIsActive, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stockListDRBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStockItems)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public StockListEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Commits any pending bound edit first so it reaches the DataSet being saved. On success
        /// the DataSet returned by the service goes to AcceptHandler and replaces this.DataSet, and
        /// AcceptChanges clears the row states so a later cancel finds nothing changed. On failure
        /// the message goes to the status strip and false is returned.
        /// </summary>
        public override bool HandleAccept()
        {
            stockListDRBindingSource.EndEdit();
            try
            {
                DataSet tempDataSet;
                tempDataSet = sService.SetStockListDataSet(this.DataSet);
                if (this.AcceptHandler != null)
                {
                    AcceptHandler(tempDataSet);
                }
                this.DataSet = tempDataSet;
                this.DataSet.AcceptChanges();
                return true;
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Ends any pending edit so it counts as a change, and returns true at once when no changes
        /// are reported. Otherwise Yes returns HandleAccept's result, so a failed save returns
        /// false. Cancel returns false, and No passes the unsaved DataSet to CancelHandler before
        /// returning true.
        /// </summary>
        public override bool HandleCancel()
        {
            stockListDRBindingSource.EndEdit();

            // Check if anything changed
            string changeDetails = HelperDataSet.GetMemberChangedDetails(this.DataSet);
            if (!string.IsNullOrEmpty(changeDetails))
            {
                string msg = changeDetails + "\r\n\r\nSave Changes?";

                DialogResult result = MessageBox.Show(msg, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    if (HandleAccept())
                    {
                        return true;
                    }
                    return false;
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == System.Windows.Forms.DialogResult.No)
                {
                    if (this.CancelHandler != null)
                    {
                        CancelHandler(this.DataSet);
                    }
                    return true;
                }
            }
            return true;
        }

        private void HandleAddStockItemEvent(object sender, EventArgs e)
        {
            HandleAddStockItem();
        }

        private void HandleEditStockItemEvent(object sender, EventArgs e)
        {
            HandleEditStockItem();
        }

        private void HandleDeleteStockItemEvent(object sender, EventArgs e)
        {
            HandleDeleteStockItem();
        }

        /// <summary>
        /// Adds a blank item row to the table before opening the modal dialog on it, so the dialog
        /// edits a row already in the grid; if the dialog is cancelled, CancelAddStockListItem
        /// removes that row.
        /// </summary>
        private void HandleAddStockItem()
        {
            try
            {
                StockListDR sldr = new StockListDR(this.DataSet);
                DataTable dt = this.DataSet.Tables["StockListItem"];
                try
                {
                    DataRow dr = dataGridStockItems.GetHighlightedDataRowFromDataGridView();
                }
                catch { };
                DataRow newRow = dt.NewRow();
                dt.Rows.Add(newRow);

                StockListItemEdit sEdit = new StockListItemEdit();
                sEdit.DataRowPassed = newRow;
                sEdit.CancelHandler = CancelAddStockListItem;
                sEdit.AcceptHandler = AcceptCallbackStockListItem;
                sEdit.ShowDialog();

            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Opens the dialog on the highlighted row with only an accept handler, so no row is
        /// removed if the dialog is cancelled.
        /// </summary>
        private void HandleEditStockItem()
        {
            try
            {
                StockListDR sldr = new StockListDR(this.DataSet);
                DataRow r = dataGridStockItems.GetHighlightedDataRowFromDataGridView();
                StockListItemEdit sEdit = new StockListItemEdit();
                sEdit.DataRowPassed = r;
                sEdit.AcceptHandler = AcceptCallbackStockListItem;
                sEdit.ShowDialog();

            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        private void HandleDeleteStockItem()
        {
            try
            {
                DataRow r = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridStockItems);
                // Rows in the Added state are taken out of the table. Other rows are only marked
                // Deleted, so they stay in the DataSet and the deletion is present when it is
                // saved.
                if (r.RowState == DataRowState.Added)
                {
                    DataTable dt = this.DataSet.Tables["StockListItem"];
                    dt.Rows.Remove(r);
                }
                else
                {
                    r.Delete();
                }
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Called by the item dialog on accept. It returns early if this form was already disposed,
        /// otherwise it scrolls the grid to the accepted row.
        /// </summary>
        private void AcceptCallbackStockListItem(object objRow)
        {
            if (this.IsDisposed)
                return;
            DataRow r = objRow as DataRow;
            dataGridStockItems.SetRowVisibleInDataGridView(r);
        }

        /// <summary>
        /// Removes the blank row that HandleAddStockItem added when its dialog is cancelled, with
        /// the same disposed-form guard.
        /// </summary>
        private void CancelAddStockListItem(object objRow)
        {
            if (this.IsDisposed)
                return;
            DataTable dt = this.DataSet.Tables["StockListItem"];
            dt.Rows.Remove(objRow as DataRow);
        }

        /// <summary>
        /// Reads row 0 of StockList, so an empty table throws here. An Oid of 0 or below marks a
        /// new list and gives the title "Stock List Edit - NEW". Otherwise the code and description
        /// are appended, e.g. "Stock List Edit - A1 - Shelf", and the Oid is shown in the status
        /// panel.
        /// </summary>
        private void StockListEdit_Load(object sender, EventArgs e)
        {
            dataGridStockItems.SetDefaultsForADataGridView();
            ContextMenuStrip contextMenuStrip1 = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridStockItems);
            // Shortcuts: F8 adds an item, F12 edits the highlighted item, and Shift+F9 deletes it.
            contextMenuStrip1.Items.Add(new ToolStripMenuItem("Add Stock Item", Image.Add, HandleAddStockItemEvent, Keys.F8));
            contextMenuStrip1.Items.Add(new ToolStripMenuItem("Edit Stock Item", Image.Edit, HandleEditStockItemEvent, Keys.F12));
            contextMenuStrip1.Items.Add(new ToolStripMenuItem("Delete Stock Item", Image.Clear, HandleDeleteStockItemEvent, Keys.F9 | Keys.Shift));
            sService = ClientApplicationManager.Instance.Factory.GetStockService();
            BindDataSet();

            StockListDR sldr = new StockListDR(DataSet.Tables["StockList"].Rows[0]);
            // New Stock list
            if (sldr.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + sldr.Code + " - " + sldr.Description;
                SetStatusPanelOid(sldr.Oid.ToString());
            }
            dataGridStockItems.Columns["Quantity"].DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
        }

        private void BindDataSet()
        {
            stockListDRBindingSource.DataSource = DataSet.Tables["StockList"];
            dataGridStockItems.DataSource = DataSet.Tables["StockListItem"];
        }

        /// <summary>
        /// Adds an item inline without the dialog. The row is filled from the chosen stock's data
        /// set and the entered quantity before it is added, so a failure while filling leaves the
        /// table unchanged. After adding, the grid scrolls to the new row and the inputs are
        /// cleared.
        /// </summary>
        private void buttonAddStock_Click(object sender, EventArgs e)
        {
            try
            {
                // An IntValue of 0 means no stock was chosen; focus moves to the lookup before the
                // throw, so the user is placed on the missing field.
                if (stockLookUpAddStock.IntValue == 0)
                {
                    stockLookUpAddStock.Focus();
                    throw new Exception("Stock Item must be entered");
                }

                DataTable dt = dataGridStockItems.DataSource as DataTable;
                DataRow newRow = dt.NewRow();
                StockListItemDR sitdr = new StockListItemDR(newRow);
                try
                {
                    DataRow dr = dataGridStockItems.GetHighlightedDataRowFromDataGridView();
                }
                catch { };
                DataSet ds = sService.GetStockDataSet(false, stockLookUpAddStock.IntValue, false, false, false, false, false, false, true, false);
                sitdr.SetStock(ds);
                sitdr.Quantity = quantityEditAddStock.DecimalValue;

                dt.Rows.Add(newRow);
                dataGridStockItems.SetRowVisibleInDataGridView(newRow);
                stockLookUpAddStock.Focus();
                ResetForNextStockItem();
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Zeroes both inputs and refocuses the lookup so the next item can be entered straight
        /// away.
        /// </summary>
        private void ResetForNextStockItem()
        {
            quantityEditAddStock.DecimalValue = 0;
            stockLookUpAddStock.IntValue = 0;
            stockLookUpAddStock.Focus();
        }
    }
}
