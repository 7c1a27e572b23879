/*
 * Collects the options for a margin summary report and, on accept, builds a MarginSummaryReport
 * from them, calls Init and then ShowPreview. The constructor fills both sort-order combos from
 * the report's own enum types, then, when DesignMode is false, checks the user against the margin
 * summary role held on the stock manager record. Any exception while building or showing the
 * report is shown as status strip text instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    /// <summary>
    /// Undocumented class
    /// </summary>
    public class MarginSummaryReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private BaseCombo cmbReportOrder;
        private System.Windows.Forms.Label label1;
        private BaseCombo baseCombo_ReportOrder2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private StockCategoryLookUp stockCategoryLookUp1;
        private StockGroupLookUp stockGroupLookUp1;
        private DiscountGroupLookUp discountGroupLookUp1;
        private PayableAccountLookUp payableAccountLookUp1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private SwitchEdit switchEdit_IsLinkedToNationalPriceFile;
        private SwitchEdit switchEdit_IsNotLinkedToNationalPriceFile;
        private SwitchEdit switchEdit_IncludeStandardCost;
        /// <summary>
        /// Undocumented method
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer code
        /// </summary>
        private void InitializeComponent()
        {
            cmbReportOrder = new BaseCombo();
            label1 = new System.Windows.Forms.Label();
            baseCombo_ReportOrder2 = new BaseCombo();
            label6 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            stockCategoryLookUp1 = new StockCategoryLookUp();
            stockGroupLookUp1 = new StockGroupLookUp();
            discountGroupLookUp1 = new DiscountGroupLookUp();
            payableAccountLookUp1 = new PayableAccountLookUp();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            switchEdit_IsLinkedToNationalPriceFile = new SwitchEdit();
            switchEdit_IsNotLinkedToNationalPriceFile = new SwitchEdit();
            switchEdit_IncludeStandardCost = new SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(356, 443);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(250, 443);
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(21, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(121, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";
            // 
            // baseCombo_ReportOrder2
            // 
            this.baseCombo_ReportOrder2.DataSource = null;
            this.baseCombo_ReportOrder2.DisplayMember = "";
            this.baseCombo_ReportOrder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_ReportOrder2.Location = new System.Drawing.Point(192, 25);
            this.baseCombo_ReportOrder2.Name = "baseCombo_ReportOrder2";
            this.baseCombo_ReportOrder2.ReadOnly = false;
            this.baseCombo_ReportOrder2.Size = new System.Drawing.Size(121, 21);
            this.baseCombo_ReportOrder2.TabIndex = 110;
            this.baseCombo_ReportOrder2.ValueMember = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(199, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 111;
            this.label6.Text = "Report Order 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 112;
            this.label2.Text = "Stock Category";
            // 
            // stockCategoryLookUp1
            // 
            this.stockCategoryLookUp1.IntValue = 0;
            this.stockCategoryLookUp1.Location = new System.Drawing.Point(21, 92);
            this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
            this.stockCategoryLookUp1.ReadOnly = false;
            this.stockCategoryLookUp1.Size = new System.Drawing.Size(190, 20);
            this.stockCategoryLookUp1.TabIndex = 113;
            this.stockCategoryLookUp1.Value = ((object)(0));
            // 
            // stockGroupLookUp1
            // 
            this.stockGroupLookUp1.IntValue = 0;
            this.stockGroupLookUp1.Location = new System.Drawing.Point(24, 161);
            this.stockGroupLookUp1.Name = "stockGroupLookUp1";
            this.stockGroupLookUp1.ReadOnly = false;
            this.stockGroupLookUp1.Size = new System.Drawing.Size(190, 20);
            this.stockGroupLookUp1.TabIndex = 114;
            this.stockGroupLookUp1.Value = ((object)(0));
            // 
            // discountGroupLookUp1
            // 
            this.discountGroupLookUp1.IntValue = 0;
            this.discountGroupLookUp1.Location = new System.Drawing.Point(24, 234);
            this.discountGroupLookUp1.Name = "discountGroupLookUp1";
            this.discountGroupLookUp1.ReadOnly = false;
            this.discountGroupLookUp1.Size = new System.Drawing.Size(190, 20);
            this.discountGroupLookUp1.TabIndex = 115;
            this.discountGroupLookUp1.Value = ((object)(0));
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(24, 294);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(190, 20);
            this.payableAccountLookUp1.TabIndex = 116;
            this.payableAccountLookUp1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 117;
            this.label3.Text = "Stock Group";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 118;
            this.label4.Text = "Discount Group";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 278);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 119;
            this.label5.Text = "Preferred Supplier";
            // 
            // switchEdit_IsLinkedToNationalPriceFile
            // 
            this.switchEdit_IsLinkedToNationalPriceFile.AutoSize = true;
            this.switchEdit_IsLinkedToNationalPriceFile.Location = new System.Drawing.Point(24, 343);
            this.switchEdit_IsLinkedToNationalPriceFile.Name = "switchEdit_IsLinkedToNationalPriceFile";
            this.switchEdit_IsLinkedToNationalPriceFile.Size = new System.Drawing.Size(169, 17);
            this.switchEdit_IsLinkedToNationalPriceFile.TabIndex = 120;
            this.switchEdit_IsLinkedToNationalPriceFile.Text = "Is Linked to National Price File";
            this.switchEdit_IsLinkedToNationalPriceFile.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IsNotLinkedToNationalPriceFile
            // 
            this.switchEdit_IsNotLinkedToNationalPriceFile.AutoSize = true;
            this.switchEdit_IsNotLinkedToNationalPriceFile.Location = new System.Drawing.Point(202, 343);
            this.switchEdit_IsNotLinkedToNationalPriceFile.Name = "switchEdit_IsNotLinkedToNationalPriceFile";
            this.switchEdit_IsNotLinkedToNationalPriceFile.Size = new System.Drawing.Size(189, 17);
            this.switchEdit_IsNotLinkedToNationalPriceFile.TabIndex = 121;
            this.switchEdit_IsNotLinkedToNationalPriceFile.Text = "Is Not Linked to National Price File";
            this.switchEdit_IsNotLinkedToNationalPriceFile.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IncludeStandardCost
            // 
            this.switchEdit_IncludeStandardCost.AutoSize = true;
            this.switchEdit_IncludeStandardCost.Location = new System.Drawing.Point(62, 366);
            this.switchEdit_IncludeStandardCost.Name = "switchEdit_IncludeStandardCost";
            this.switchEdit_IncludeStandardCost.Size = new System.Drawing.Size(131, 17);
            this.switchEdit_IncludeStandardCost.TabIndex = 122;
            this.switchEdit_IncludeStandardCost.Text = "Include Standard Cost";
            this.switchEdit_IncludeStandardCost.UseVisualStyleBackColor = true;
            // 
            // MarginSummaryReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 490);
            this.Controls.Add(this.switchEdit_IncludeStandardCost);
            this.Controls.Add(this.switchEdit_IsNotLinkedToNationalPriceFile);
            this.Controls.Add(this.switchEdit_IsLinkedToNationalPriceFile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.discountGroupLookUp1);
            this.Controls.Add(this.stockGroupLookUp1);
            this.Controls.Add(this.stockCategoryLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.baseCombo_ReportOrder2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Name = "MarginSummaryReportEdit";
            this.Text = "Margin Summary Report";
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.cmbReportOrder, 0 );
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.Controls.SetChildIndex( this.baseCombo_ReportOrder2, 0 );
            this.Controls.SetChildIndex( this.label6, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.stockCategoryLookUp1, 0 );
            this.Controls.SetChildIndex( this.stockGroupLookUp1, 0 );
            this.Controls.SetChildIndex( this.discountGroupLookUp1, 0 );
            this.Controls.SetChildIndex( this.payableAccountLookUp1, 0 );
            this.Controls.SetChildIndex( this.label3, 0 );
            this.Controls.SetChildIndex( this.label4, 0 );
            this.Controls.SetChildIndex( this.label5, 0 );
            this.Controls.SetChildIndex( this.switchEdit_IsLinkedToNationalPriceFile, 0 );
            this.Controls.SetChildIndex( this.switchEdit_IsNotLinkedToNationalPriceFile, 0 );
            this.Controls.SetChildIndex( this.switchEdit_IncludeStandardCost, 0 );
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        /// <summary>
        /// Constructor
        /// </summary>
        public MarginSummaryReportEdit()
            : base()
        {
            InitializeComponent();
            // Each combo is filled from the enum type that HandleAccept later casts its
            // SelectedValue back to, so the enum here and the cast there must stay the same type;
            // the second argument is the value selected at start.
            this.cmbReportOrder.InitialiseComboUsingEnum(typeof(MarginSummaryReport.enumReportOrder), MarginSummaryReport.enumReportOrder.ReportOrder);
            this.baseCombo_ReportOrder2.InitialiseComboUsingEnum(typeof(MarginSummaryReport.enumReportOrder2), MarginSummaryReport.enumReportOrder2.DoNotSortByThis);

            // The service lookup and role check are skipped when DesignMode is true.
            if (!DesignMode)
            {
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.StockMarginSummaryReportSecurityRole);
            }
        }
        /// <summary>
        /// Undocumented method
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // The wait cursor is put back in the finally block, so it is restored even when
                // building the report throws.
                Cursor = Cursors.WaitCursor;
                MarginSummaryReport report = new MarginSummaryReport();
                // SelectedValue is unboxed straight to the enum; if it were null the cast would
                // throw and the message would go to the status strip.
                report.ReportOrder = (MarginSummaryReport.enumReportOrder)this.cmbReportOrder.SelectedValue;
                report.ReportOrder2 = (MarginSummaryReport.enumReportOrder2)this.baseCombo_ReportOrder2.SelectedValue;
                // The four lookups start at IntValue 0 from InitializeComponent and their values
                // are passed to the report as they stand.
                report.PreferredPayableAccountOid = this.payableAccountLookUp1.IntValue;
                // The two national price file boxes are read separately, so both, either or
                // neither can be passed as true.
                report.IsLinkedToNationalStockFile = this.switchEdit_IsLinkedToNationalPriceFile.Checked;
                report.IsNotLinkedToNationalStockFile = this.switchEdit_IsNotLinkedToNationalPriceFile.Checked;
                // The Include Standard Cost box sets IncludePowerbaseCost.
                report.IncludePowerbaseCost = this.switchEdit_IncludeStandardCost.Checked;
                report.StockCategoryOid = this.stockCategoryLookUp1.IntValue;
                report.StockGroupOid = this.stockGroupLookUp1.IntValue;
                report.DiscountGroupOid = this.discountGroupLookUp1.IntValue;
                // Init runs after every property is set and before ShowPreview.
                report.Init();

                report.ShowPreview();
            }
            catch (Exception Ex)
            {
                StatusStripText = Ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // False is returned on every path, whether or not the preview was shown.
            return false;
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
    }
}
