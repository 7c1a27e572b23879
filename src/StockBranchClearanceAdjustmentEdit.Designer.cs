namespace Veldazo
{
    partial class StockBranchClearanceAdjustmentEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.binLocationLookUp1 = new Veldazo.BinLocationLookUp();
            this.button_ShowNegativeStock = new Button();
            this.button_AdjustNegativeStockToZero = new Button();
            this.button_ShowMissingBinLocationStock = new Button();
            this.button_AdjustMissingBinLocationStockToZero = new Button();
            this.groupBox_NotNormallyStockBins = new System.Windows.Forms.GroupBox();
            this.button_AdjustBinQuantitiesToZero = new Button();
            this.switchEdit_DeleteBinIfUnused = new Veldazo.SwitchEdit();
            this.switchEdit_RemoveStockFromBin = new Veldazo.SwitchEdit();
            this.button_ShowBinQuantities = new Button();
            this.button_DeleteYearOldUninvoicedPurchaseOrders = new Button();
            this.button_ShowYearOldUninvoicedPurchaseorders = new Button();
            this.groupBox_NotNormallyStockBins.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(680, 524);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(580, 524);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(299, 12);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(481, 498);
            this.baseListBox1.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(244, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bin Location";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(24, 35);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(244, 20);
            this.branchLookUp1.TabIndex = 1;
            this.branchLookUp1.Value = 0;
            // 
            // binLocationLookUp1
            // 
            this.binLocationLookUp1.IntValue = 0;
            this.binLocationLookUp1.Location = new System.Drawing.Point(24, 80);
            this.binLocationLookUp1.Name = "binLocationLookUp1";
            this.binLocationLookUp1.ReadOnly = false;
            this.binLocationLookUp1.Size = new System.Drawing.Size(244, 20);
            this.binLocationLookUp1.TabIndex = 3;
            this.binLocationLookUp1.Value = 0;
            // 
            // button_ShowNegativeStock
            // 
            this.button_ShowNegativeStock.Location = new System.Drawing.Point(24, 203);
            this.button_ShowNegativeStock.Name = "button_ShowNegativeStock";
            this.button_ShowNegativeStock.Size = new System.Drawing.Size(244, 23);
            this.button_ShowNegativeStock.TabIndex = 4;
            this.button_ShowNegativeStock.Text = "Show Negative Stock ";
            this.button_ShowNegativeStock.UseVisualStyleBackColor = true;
            this.button_ShowNegativeStock.Click += new System.EventHandler(this.button_ShowNegativeStock_Click);
            // 
            // button_AdjustNegativeStockToZero
            // 
            this.button_AdjustNegativeStockToZero.Location = new System.Drawing.Point(24, 232);
            this.button_AdjustNegativeStockToZero.Name = "button_AdjustNegativeStockToZero";
            this.button_AdjustNegativeStockToZero.Size = new System.Drawing.Size(244, 23);
            this.button_AdjustNegativeStockToZero.TabIndex = 5;
            this.button_AdjustNegativeStockToZero.Text = "Adjust Negative Stock To Zero";
            this.button_AdjustNegativeStockToZero.UseVisualStyleBackColor = true;
            this.button_AdjustNegativeStockToZero.Click += new System.EventHandler(this.button_AdjustNegativeStockToZero_Click);
            // 
            // button_ShowMissingBinLocationStock
            // 
            this.button_ShowMissingBinLocationStock.Location = new System.Drawing.Point(24, 291);
            this.button_ShowMissingBinLocationStock.Name = "button_ShowMissingBinLocationStock";
            this.button_ShowMissingBinLocationStock.Size = new System.Drawing.Size(244, 23);
            this.button_ShowMissingBinLocationStock.TabIndex = 6;
            this.button_ShowMissingBinLocationStock.Text = "Show \'Missing Bin Location\' Stock";
            this.button_ShowMissingBinLocationStock.UseVisualStyleBackColor = true;
            this.button_ShowMissingBinLocationStock.Click += new System.EventHandler(this.button_ShowMissingBinLocationStock_Click);
            // 
            // button_AdjustMissingBinLocationStockToZero
            // 
            this.button_AdjustMissingBinLocationStockToZero.Location = new System.Drawing.Point(24, 320);
            this.button_AdjustMissingBinLocationStockToZero.Name = "button_AdjustMissingBinLocationStockToZero";
            this.button_AdjustMissingBinLocationStockToZero.Size = new System.Drawing.Size(244, 23);
            this.button_AdjustMissingBinLocationStockToZero.TabIndex = 7;
            this.button_AdjustMissingBinLocationStockToZero.Text = "Adjust Missing Bin Location Stock To Zero";
            this.button_AdjustMissingBinLocationStockToZero.UseVisualStyleBackColor = true;
            this.button_AdjustMissingBinLocationStockToZero.Click += new System.EventHandler(this.button_AdjustMissingBinLocationStockToZero_Click);
            // 
            // groupBox_NotNormallyStockBins
            // 
            this.groupBox_NotNormallyStockBins.Controls.Add(this.button_AdjustBinQuantitiesToZero);
            this.groupBox_NotNormallyStockBins.Controls.Add(this.switchEdit_DeleteBinIfUnused);
            this.groupBox_NotNormallyStockBins.Controls.Add(this.switchEdit_RemoveStockFromBin);
            this.groupBox_NotNormallyStockBins.Controls.Add(this.button_ShowBinQuantities);
            this.groupBox_NotNormallyStockBins.Location = new System.Drawing.Point(27, 358);
            this.groupBox_NotNormallyStockBins.Name = "groupBox_NotNormallyStockBins";
            this.groupBox_NotNormallyStockBins.Size = new System.Drawing.Size(244, 152);
            this.groupBox_NotNormallyStockBins.TabIndex = 8;
            this.groupBox_NotNormallyStockBins.TabStop = false;
            this.groupBox_NotNormallyStockBins.Text = "\'Not Normally Stocked\' Bins";
            // 
            // button_AdjustBinQuantitiesToZero
            // 
            this.button_AdjustBinQuantitiesToZero.Location = new System.Drawing.Point(6, 124);
            this.button_AdjustBinQuantitiesToZero.Name = "button_AdjustBinQuantitiesToZero";
            this.button_AdjustBinQuantitiesToZero.Size = new System.Drawing.Size(229, 23);
            this.button_AdjustBinQuantitiesToZero.TabIndex = 3;
            this.button_AdjustBinQuantitiesToZero.Text = "Adjust Bin Quantities To Zero";
            this.button_AdjustBinQuantitiesToZero.UseVisualStyleBackColor = true;
            this.button_AdjustBinQuantitiesToZero.Click += new System.EventHandler(this.button_AdjustBinQuantitiesToZero_Click);
            // 
            // switchEdit_DeleteBinIfUnused
            // 
            this.switchEdit_DeleteBinIfUnused.Location = new System.Drawing.Point(6, 90);
            this.switchEdit_DeleteBinIfUnused.Name = "switchEdit_DeleteBinIfUnused";
            this.switchEdit_DeleteBinIfUnused.Size = new System.Drawing.Size(229, 20);
            this.switchEdit_DeleteBinIfUnused.TabIndex = 2;
            this.switchEdit_DeleteBinIfUnused.Text = "Delete Bin If Unused";
            this.switchEdit_DeleteBinIfUnused.UseVisualStyleBackColor = true;
            // 
            // switchEdit_RemoveStockFromBin
            // 
            this.switchEdit_RemoveStockFromBin.Location = new System.Drawing.Point(6, 56);
            this.switchEdit_RemoveStockFromBin.Name = "switchEdit_RemoveStockFromBin";
            this.switchEdit_RemoveStockFromBin.Size = new System.Drawing.Size(229, 20);
            this.switchEdit_RemoveStockFromBin.TabIndex = 1;
            this.switchEdit_RemoveStockFromBin.Text = "Remove Stock From Bin";
            this.switchEdit_RemoveStockFromBin.UseVisualStyleBackColor = true;
            // 
            // button_ShowBinQuantities
            // 
            this.button_ShowBinQuantities.Location = new System.Drawing.Point(6, 19);
            this.button_ShowBinQuantities.Name = "button_ShowBinQuantities";
            this.button_ShowBinQuantities.Size = new System.Drawing.Size(229, 23);
            this.button_ShowBinQuantities.TabIndex = 0;
            this.button_ShowBinQuantities.Text = "Show Bin Quantities";
            this.button_ShowBinQuantities.UseVisualStyleBackColor = true;
            this.button_ShowBinQuantities.Click += new System.EventHandler(this.button_ShowBinQuantities_Click);
            // 
            // button_DeleteYearOldUninvoicedPurchaseOrders
            // 
            this.button_DeleteYearOldUninvoicedPurchaseOrders.Location = new System.Drawing.Point(24, 151);
            this.button_DeleteYearOldUninvoicedPurchaseOrders.Name = "button_DeleteYearOldUninvoicedPurchaseOrders";
            this.button_DeleteYearOldUninvoicedPurchaseOrders.Size = new System.Drawing.Size(244, 23);
            this.button_DeleteYearOldUninvoicedPurchaseOrders.TabIndex = 104;
            this.button_DeleteYearOldUninvoicedPurchaseOrders.Text = "Delete Year Old Uninvoiced Purchase Orders";
            this.button_DeleteYearOldUninvoicedPurchaseOrders.UseVisualStyleBackColor = true;
            this.button_DeleteYearOldUninvoicedPurchaseOrders.Click += new System.EventHandler(this.button_DeleteYearOldUninvoicedPurchaseOrders_Click);
            // 
            // button_ShowYearOldUninvoicedPurchaseorders
            // 
            this.button_ShowYearOldUninvoicedPurchaseorders.Location = new System.Drawing.Point(24, 122);
            this.button_ShowYearOldUninvoicedPurchaseorders.Name = "button_ShowYearOldUninvoicedPurchaseorders";
            this.button_ShowYearOldUninvoicedPurchaseorders.Size = new System.Drawing.Size(244, 23);
            this.button_ShowYearOldUninvoicedPurchaseorders.TabIndex = 103;
            this.button_ShowYearOldUninvoicedPurchaseorders.Text = "Show Year Old Uninvoiced Purchase Orders";
            this.button_ShowYearOldUninvoicedPurchaseorders.UseVisualStyleBackColor = true;
            this.button_ShowYearOldUninvoicedPurchaseorders.Click += new System.EventHandler(this.button_ShowYearOldUninvoiocedPurchaseorders_Click);
            // 
            // StockBranchClearanceAdjustmentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_DeleteYearOldUninvoicedPurchaseOrders);
            this.Controls.Add(this.button_ShowYearOldUninvoicedPurchaseorders);
            this.Controls.Add(this.groupBox_NotNormallyStockBins);
            this.Controls.Add(this.button_AdjustMissingBinLocationStockToZero);
            this.Controls.Add(this.button_ShowMissingBinLocationStock);
            this.Controls.Add(this.button_AdjustNegativeStockToZero);
            this.Controls.Add(this.button_ShowNegativeStock);
            this.Controls.Add(this.binLocationLookUp1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label1);
            this.Name = "StockBranchClearanceAdjustmentEdit";
            this.Text = "Stock Branch Clearance Adjustment Edit";
            this.Load += new System.EventHandler(this.StockBranchClearanceAdjustmentEdit_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.binLocationLookUp1, 0);
            this.Controls.SetChildIndex(this.button_ShowNegativeStock, 0);
            this.Controls.SetChildIndex(this.button_AdjustNegativeStockToZero, 0);
            this.Controls.SetChildIndex(this.button_ShowMissingBinLocationStock, 0);
            this.Controls.SetChildIndex(this.button_AdjustMissingBinLocationStockToZero, 0);
            this.Controls.SetChildIndex(this.groupBox_NotNormallyStockBins, 0);
            this.Controls.SetChildIndex(this.button_ShowYearOldUninvoicedPurchaseorders, 0);
            this.Controls.SetChildIndex(this.button_DeleteYearOldUninvoicedPurchaseOrders, 0);
            this.groupBox_NotNormallyStockBins.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private BaseListBox baseListBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BranchLookUp branchLookUp1;
        private BinLocationLookUp binLocationLookUp1;
        private Button button_ShowNegativeStock;
        private Button button_AdjustNegativeStockToZero;
        private Button button_ShowMissingBinLocationStock;
        private Button button_AdjustMissingBinLocationStockToZero;
        private System.Windows.Forms.GroupBox groupBox_NotNormallyStockBins;
        private Button button_ShowBinQuantities;
        private SwitchEdit switchEdit_RemoveStockFromBin;
        private Button button_AdjustBinQuantitiesToZero;
        private SwitchEdit switchEdit_DeleteBinIfUnused;
        private Button button_DeleteYearOldUninvoicedPurchaseOrders;
        private Button button_ShowYearOldUninvoicedPurchaseorders;
    }
}
