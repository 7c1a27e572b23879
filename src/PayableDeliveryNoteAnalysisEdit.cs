/*
 * Collects the filters for a delivery note analysis report and shows its preview. At runtime the
 * constructor fills the stock policy and purchase-control combos from enums and checks that the
 * user holds the report security role set on the payable manager record. HandleAccept copies every
 * control's value into a new PayableDeliveryNoteAnalysis, calls Init and then ShowPreview, and
 * shows any exception's message in the status strip. HandleCancel returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo
{
    /// <summary>
    /// The accept and cancel buttons and StatusStripText used here are inherited from
    /// BaseReportForm.
    /// </summary>
    public class PayableDeliveryNoteAnalysisEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components = null;
        private BaseCombo cmbReportOrder;
        private DateRangeEdit edtDateRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label3;
        private PayableAccountLookUp lkupPayableAccount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private StockLookUp lkupStock;
        private StaffLookup lkupOrderedByStaff;
        private Label label9;
        private SwitchEdit switchEdit_CreatedPackingSlips;
        private SwitchEdit switchEdit_Freight;
        private SwitchEdit switchEdit_NonStock;
        private SwitchEdit switchEdit_Stock;
        private SwitchEdit switchEdit_GoodsInwards;
        private SwitchEdit switchEdit_Returns;
        private Label label11;
        private StaffLookup staffLookup_ReceivedByStaff;
        private SwitchEdit switchEdit_HasAtLeastSomeQuantityForStock;
        private BaseCombo baseCombo_StockPurchaseControl;
        private Label label5;
        private Label label10;
        private BaseCombo cmbPolicy;
        private Label label6;
        private SwitchEdit switchEdit_MiscStockOnly;
        private SwitchEdit switchEdit_NotInvoiced;

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose; the base form is
            // disposed in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayableDeliveryNoteAnalysisEdit));
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.edtDateRange = new Veldazo.DateRangeEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupPayableAccount = new Veldazo.PayableAccountLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lkupStock = new Veldazo.StockLookUp();
            this.lkupOrderedByStaff = new Veldazo.StaffLookup();
            this.label9 = new Label();
            this.switchEdit_CreatedPackingSlips = new Veldazo.SwitchEdit();
            this.switchEdit_Freight = new Veldazo.SwitchEdit();
            this.switchEdit_NonStock = new Veldazo.SwitchEdit();
            this.switchEdit_Stock = new Veldazo.SwitchEdit();
            this.switchEdit_GoodsInwards = new Veldazo.SwitchEdit();
            this.switchEdit_Returns = new Veldazo.SwitchEdit();
            this.label11 = new Label();
            this.staffLookup_ReceivedByStaff = new Veldazo.StaffLookup();
            this.switchEdit_HasAtLeastSomeQuantityForStock = new Veldazo.SwitchEdit();
            this.baseCombo_StockPurchaseControl = new Veldazo.BaseCombo();
            this.label5 = new Label();
            this.label10 = new Label();
            this.cmbPolicy = new Veldazo.BaseCombo();
            this.label6 = new Label();
            this.switchEdit_MiscStockOnly = new Veldazo.SwitchEdit();
            this.switchEdit_NotInvoiced = new Veldazo.SwitchEdit();
            this.SuspendLayout();

            this.button_Cancel.Location = new System.Drawing.Point(478, 389);
            this.button_Cancel.TabIndex = 22;

            this.button_Accept.Location = new System.Drawing.Point(372, 389);
            this.button_Accept.TabIndex = 21;

            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(15, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(157, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";

            this.edtDateRange.Location = new System.Drawing.Point(15, 64);
            this.edtDateRange.Name = "edtDateRange";
            this.edtDateRange.Size = new System.Drawing.Size(157, 60);
            this.edtDateRange.TabIndex = 3;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Order";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Date Range";

            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(232, 25);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(276, 20);
            this.lkupBranch.TabIndex = 11;
            this.lkupBranch.Value = 0;

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Branch";

            this.lkupPayableAccount.IntValue = 0;
            this.lkupPayableAccount.Location = new System.Drawing.Point(232, 64);
            this.lkupPayableAccount.Name = "lkupPayableAccount";
            this.lkupPayableAccount.ReadOnly = false;
            this.lkupPayableAccount.Size = new System.Drawing.Size(276, 20);
            this.lkupPayableAccount.TabIndex = 13;
            this.lkupPayableAccount.Value = 0;

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(229, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Payable Account (Supplier)";

            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 347);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Stock";

            this.lkupStock.IntValue = 0;
            this.lkupStock.Location = new System.Drawing.Point(12, 363);
            this.lkupStock.Name = "lkupStock";
            this.lkupStock.ReadOnly = false;
            this.lkupStock.Size = new System.Drawing.Size(376, 20);
            this.lkupStock.TabIndex = 20;
            this.lkupStock.Value = 0;

            this.lkupOrderedByStaff.IntValue = 0;
            this.lkupOrderedByStaff.Location = new System.Drawing.Point(232, 104);
            this.lkupOrderedByStaff.Name = "lkupOrderedByStaff";
            this.lkupOrderedByStaff.ReadOnly = false;
            this.lkupOrderedByStaff.Size = new System.Drawing.Size(276, 20);
            this.lkupOrderedByStaff.TabIndex = 15;
            this.lkupOrderedByStaff.Value = 0;

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(229, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Ordered By  Staff";

            this.switchEdit_CreatedPackingSlips.Location = new System.Drawing.Point(307, 213);
            this.switchEdit_CreatedPackingSlips.Name = "switchEdit_CreatedPackingSlips";
            this.switchEdit_CreatedPackingSlips.Size = new System.Drawing.Size(201, 20);
            this.switchEdit_CreatedPackingSlips.TabIndex = 18;
            this.switchEdit_CreatedPackingSlips.Text = "Delivery Note Created Packing Slips";
            this.switchEdit_CreatedPackingSlips.UseVisualStyleBackColor = true;

            this.switchEdit_Freight.Location = new System.Drawing.Point(107, 180);
            this.switchEdit_Freight.Name = "switchEdit_Freight";
            this.switchEdit_Freight.Size = new System.Drawing.Size(65, 20);
            this.switchEdit_Freight.TabIndex = 103;
            this.switchEdit_Freight.Text = "Freight";
            this.switchEdit_Freight.UseVisualStyleBackColor = true;

            this.switchEdit_NonStock.Location = new System.Drawing.Point(89, 196);
            this.switchEdit_NonStock.Name = "switchEdit_NonStock";
            this.switchEdit_NonStock.Size = new System.Drawing.Size(83, 20);
            this.switchEdit_NonStock.TabIndex = 104;
            this.switchEdit_NonStock.Text = "Non-Stock";
            this.switchEdit_NonStock.UseVisualStyleBackColor = true;

            this.switchEdit_Stock.Location = new System.Drawing.Point(107, 213);
            this.switchEdit_Stock.Name = "switchEdit_Stock";
            this.switchEdit_Stock.Size = new System.Drawing.Size(65, 20);
            this.switchEdit_Stock.TabIndex = 105;
            this.switchEdit_Stock.Text = "Stock";
            this.switchEdit_Stock.UseVisualStyleBackColor = true;

            this.switchEdit_GoodsInwards.Location = new System.Drawing.Point(70, 135);
            this.switchEdit_GoodsInwards.Name = "switchEdit_GoodsInwards";
            this.switchEdit_GoodsInwards.Size = new System.Drawing.Size(102, 20);
            this.switchEdit_GoodsInwards.TabIndex = 106;
            this.switchEdit_GoodsInwards.Text = "Goods Inwards";
            this.switchEdit_GoodsInwards.UseVisualStyleBackColor = true;

            this.switchEdit_Returns.Location = new System.Drawing.Point(63, 154);
            this.switchEdit_Returns.Name = "switchEdit_Returns";
            this.switchEdit_Returns.Size = new System.Drawing.Size(109, 20);
            this.switchEdit_Returns.TabIndex = 107;
            this.switchEdit_Returns.Text = "Goods Returned";
            this.switchEdit_Returns.UseVisualStyleBackColor = true;

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(229, 132);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 108;
            this.label11.Text = "Received In  Staff";

            this.staffLookup_ReceivedByStaff.IntValue = 0;
            this.staffLookup_ReceivedByStaff.Location = new System.Drawing.Point(232, 148);
            this.staffLookup_ReceivedByStaff.Name = "staffLookup_ReceivedByStaff";
            this.staffLookup_ReceivedByStaff.ReadOnly = false;
            this.staffLookup_ReceivedByStaff.Size = new System.Drawing.Size(276, 20);
            this.staffLookup_ReceivedByStaff.TabIndex = 109;
            this.staffLookup_ReceivedByStaff.Value = 0;

            this.switchEdit_HasAtLeastSomeQuantityForStock.Location = new System.Drawing.Point(307, 180);
            this.switchEdit_HasAtLeastSomeQuantityForStock.Name = "switchEdit_HasAtLeastSomeQuantityForStock";
            this.switchEdit_HasAtLeastSomeQuantityForStock.Size = new System.Drawing.Size(201, 20);
            this.switchEdit_HasAtLeastSomeQuantityForStock.TabIndex = 110;
            this.switchEdit_HasAtLeastSomeQuantityForStock.Text = "Has at least some Quantity for Stock";
            this.switchEdit_HasAtLeastSomeQuantityForStock.UseVisualStyleBackColor = true;

            this.baseCombo_StockPurchaseControl.DataSource = null;
            this.baseCombo_StockPurchaseControl.DisplayMember = "";
            this.baseCombo_StockPurchaseControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_StockPurchaseControl.Location = new System.Drawing.Point(12, 305);
            this.baseCombo_StockPurchaseControl.Name = "baseCombo_StockPurchaseControl";
            this.baseCombo_StockPurchaseControl.ReadOnly = false;
            this.baseCombo_StockPurchaseControl.Size = new System.Drawing.Size(143, 21);
            this.baseCombo_StockPurchaseControl.TabIndex = 114;
            this.baseCombo_StockPurchaseControl.ValueMember = "";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 289);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 113;
            this.label5.Text = "Stock Purchase Control";

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 243);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 111;
            this.label10.Text = "Stock Policy";

            this.cmbPolicy.DataSource = null;
            this.cmbPolicy.DisplayMember = "";
            this.cmbPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPolicy.Location = new System.Drawing.Point(12, 259);
            this.cmbPolicy.Name = "cmbPolicy";
            this.cmbPolicy.ReadOnly = false;
            this.cmbPolicy.Size = new System.Drawing.Size(143, 21);
            this.cmbPolicy.TabIndex = 112;
            this.cmbPolicy.ValueMember = "";

            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.Location = new System.Drawing.Point(229, 236);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(351, 117);
            this.label6.TabIndex = 115;
            this.label6.Text = resources.GetString("label6.Text");

            this.switchEdit_MiscStockOnly.Location = new System.Drawing.Point(440, 363);
            this.switchEdit_MiscStockOnly.Name = "switchEdit_MiscStockOnly";
            this.switchEdit_MiscStockOnly.Size = new System.Drawing.Size(138, 20);
            this.switchEdit_MiscStockOnly.TabIndex = 116;
            this.switchEdit_MiscStockOnly.Text = "Show Misc Stock Only";
            this.switchEdit_MiscStockOnly.UseVisualStyleBackColor = true;

            this.switchEdit_NotInvoiced.Location = new System.Drawing.Point(232, 305);
            this.switchEdit_NotInvoiced.Name = "switchEdit_NotInvoiced";
            this.switchEdit_NotInvoiced.Size = new System.Drawing.Size(100, 20);
            this.switchEdit_NotInvoiced.TabIndex = 117;
            this.switchEdit_NotInvoiced.Text = "Not Invoiced";
            this.switchEdit_NotInvoiced.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 436);
            this.Controls.Add(this.switchEdit_NotInvoiced);
            this.Controls.Add(this.switchEdit_MiscStockOnly);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.baseCombo_StockPurchaseControl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbPolicy);
            this.Controls.Add(this.switchEdit_HasAtLeastSomeQuantityForStock);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.staffLookup_ReceivedByStaff);
            this.Controls.Add(this.switchEdit_Returns);
            this.Controls.Add(this.switchEdit_GoodsInwards);
            this.Controls.Add(this.switchEdit_Stock);
            this.Controls.Add(this.switchEdit_NonStock);
            this.Controls.Add(this.switchEdit_Freight);
            this.Controls.Add(this.switchEdit_CreatedPackingSlips);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lkupOrderedByStaff);
            this.Controls.Add(this.lkupStock);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupPayableAccount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtDateRange);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.label1);
            this.Name = "PayableDeliveryNoteAnalysisEdit";
            this.Text = "Delivery Note Analysis Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.edtDateRange, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.lkupStock, 0);
            this.Controls.SetChildIndex(this.lkupOrderedByStaff, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.switchEdit_CreatedPackingSlips, 0);
            this.Controls.SetChildIndex(this.switchEdit_Freight, 0);
            this.Controls.SetChildIndex(this.switchEdit_NonStock, 0);
            this.Controls.SetChildIndex(this.switchEdit_Stock, 0);
            this.Controls.SetChildIndex(this.switchEdit_GoodsInwards, 0);
            this.Controls.SetChildIndex(this.switchEdit_Returns, 0);
            this.Controls.SetChildIndex(this.staffLookup_ReceivedByStaff, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasAtLeastSomeQuantityForStock, 0);
            this.Controls.SetChildIndex(this.cmbPolicy, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.baseCombo_StockPurchaseControl, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.switchEdit_MiscStockOnly, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public PayableDeliveryNoteAnalysisEdit()
            : base()
        {
            InitializeComponent();

            // The report order combo is filled before the DesignMode check, so it is filled in the
            // designer too, with Delivery as the default.
            this.cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.PayableDeliveryNoteAnalysis.enumReportOrder), Report.PayableDeliveryNoteAnalysis.enumReportOrder.Delivery);
            
            // The service lookup, the role check and the two enum combos run only at runtime.
            if (!this.DesignMode)
            {
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
                var dr = payableService.GetPayableManagerDR();
                // The required role is read from the payable manager record that the payable
                // service returns.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.ReportSecurityRole);

                    // Both combos default to None. HandleAccept unboxes their SelectedValue, so it
                    // relies on these combos having been filled here.
                    this.cmbPolicy.InitialiseComboUsingEnum(typeof(enumStockPolicySelection), enumStockPolicySelection.None);
                    this.baseCombo_StockPurchaseControl.InitialiseComboUsingEnum(typeof(enumStockPurchaseControlSelection), enumStockPurchaseControlSelection.None);

            }
        }

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Veldazo.Report.PayableDeliveryNoteAnalysis report = new Veldazo.Report.PayableDeliveryNoteAnalysis();

                // If SelectedValue is null, the unboxing cast throws. The catch below then shows
                // the error in the status strip, and no report is shown.
                report.ReportOrder = (Veldazo.Report.PayableDeliveryNoteAnalysis.enumReportOrder)this.cmbReportOrder.SelectedValue;
                // The report takes the ActualBeginDate and ActualEndDate of the range control.
                report.StartDate = this.edtDateRange.DateRange.ActualBeginDate;
                report.EndDate = this.edtDateRange.DateRange.ActualEndDate;
                // Each lookup's IntValue is copied as it stands. The designer sets each lookup's
                // initial value to 0.
                report.BranchOid = this.lkupBranch.IntValue;
                report.PayableAccountOid = this.lkupPayableAccount.IntValue;
                report.OrderedByStaffOid = this.lkupOrderedByStaff.IntValue;
                report.ReceivedInByStaffOid = this.staffLookup_ReceivedByStaff.IntValue;
                report.StockOid = this.lkupStock.IntValue;

                report.NotInvoiced = this.switchEdit_NotInvoiced.Checked;
                report.flow_Inwards = this.switchEdit_GoodsInwards.Checked;
                report.flow_Returned = this.switchEdit_Returns.Checked;
                report.freight = this.switchEdit_Freight.Checked;
                report.nonStock = this.switchEdit_NonStock.Checked;
                report.stock = this.switchEdit_Stock.Checked;
                report.forStock = this.switchEdit_HasAtLeastSomeQuantityForStock.Checked;
                report.packingSlipHasDeliveryNote = this.switchEdit_CreatedPackingSlips.Checked;
                report.StockPolicySelection = (enumStockPolicySelection)cmbPolicy.SelectedValue;
                report.StockPurchaseControlSelection = (enumStockPurchaseControlSelection)baseCombo_StockPurchaseControl.SelectedValue;
                report.MiscStockOnly = this.switchEdit_MiscStockOnly.Checked;

                // Init is called only after every filter has been assigned, and ShowPreview is
                // called after Init.
                report.Init();

                report.ShowPreview();
            }
            catch (Exception e)
            {
                // Any failure in building, initialising or previewing the report ends up here as
                // status text.
                StatusStripText = e.Message;
            }
            finally
            {
                // The wait cursor is reset whether or not the preview succeeded.
                this.Cursor = Cursors.Default;
            }

            // Returns false in every case, whether the preview succeeds or fails.
            return false;
        }
        public override bool HandleCancel()
        {
            bool result = false;

            try
            {
                // Nothing in this try block can throw, so cancel always returns true.
                result = true;
            }
            catch (Exception e)
            {
                result = false;
                StatusStripText = e.Message;
            }

            return result;
        }
    }
}
