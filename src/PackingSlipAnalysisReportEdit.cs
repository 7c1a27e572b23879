/*
 * Collects packing slip analysis criteria from designer-built controls and turns them into a
 * PackingSlipAnalysisReport preview. The constructor fills both combos from enums and, outside the
 * designer, checks the user's security role and restricts the branch lookup. HandleAccept copies
 * each control's value onto a new report object, calls Init and then ShowPreview, and reports any
 * failure in the status strip. Because it returns false, the user can change the criteria and
 * preview again; only HandleCancel closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Entry form for the packing slip analysis report criteria.
	/// </summary>
	public class PackingSlipAnalysisReportEdit : BaseReportForm
	{
		/// <summary>
		/// The lookups, combos, edits and switches declared here are created and placed in
		/// InitializeComponent, and HandleAccept reads their values.
		/// </summary>
		private BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;
		private BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private StockCategoryLookUp lkupStockCategory;
		private StockGroupLookUp lkupStockGroup;
		private StockLookUp lkupStock;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DiscountGroupLookUp lkupDiscountGroup;
		private ReceivableAccountLookUp lkupReceivableAccount;
		private StaffLookup lkupStaff;
		private BaseCombo cmbMarginStatus;
		private System.Windows.Forms.Label label9;
		private DecimalEdit edtMarginBelow;
		private System.Windows.Forms.Label label10;
		private DateRangeEdit edtPackingSlipRange;
		private System.Windows.Forms.Label label11;
		private SwitchEdit swedtInvoicedOnly;
		private SwitchEdit swedtIgnoreCredits;
		private SwitchEdit swedtSummaryOnly;
		private SwitchEdit switchEdit_ReturnsOnly;
		private SwitchEdit switchEdit_NonStockOnly;
		private SwitchEdit switchEdit_MiscStockOnly;
		private SwitchEdit switchEdit_NotDeliveredIn;
		private SwitchEdit switchEdit_DeliveredIn;
		private SwitchEdit switchEdit_NotInvoiced;
		private Label label12;
		private RateEdit rateEdit_ReferencePriceVariance;
		private IContainer components;

		public PackingSlipAnalysisReportEdit()
		{
			InitializeComponent();

			// StockCode becomes the initial selection; HandleAccept casts SelectedValue back to
			// PackingSlipAnalysisReport.enumReportOrder, so the combo must be filled from that
			// same enum or the cast throws.
			cmbReportOrder.InitialiseComboUsingEnum
				(typeof (PackingSlipAnalysisReport.enumReportOrder), PackingSlipAnalysisReport.enumReportOrder.StockCode );

			// All is the initial selection; HandleAccept casts the value back to
			// enumSalesOrderMarginStatusSelection, so the two must stay in step.
			cmbMarginStatus.InitialiseComboUsingEnum
				(typeof (enumSalesOrderMarginStatusSelection),	enumSalesOrderMarginStatusSelection.All);

			// The service lookup and the role check need the running application, so they are
			// skipped while the form is hosted in the designer.
			if (! this.DesignMode)
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService ();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR ();

				// The role to check comes from the receivable manager data fetched just above, not
				// from this form.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole
					(receivableManagerDR.PackingSlipAnalysisReportSecurityRole);

				lkupBranch.RestrictStaffReportingBranch = true;
			}
		}

		/// <summary>
		/// Called when the ok button is pressed, build the report from the entry fields and show its preview.
		/// </summary>
		/// <returns>always false, so the form stays open</returns>
		public override bool HandleAccept ()
		{
			try
			{
				// Set before any work so the wait cursor shows during Init and preview; the
				// finally block restores it even when they throw.
				this.Cursor = Cursors.WaitCursor;

				PackingSlipAnalysisReport packingSlipAnalysisReport = new PackingSlipAnalysisReport ();

				packingSlipAnalysisReport.ReportOrder =
					(PackingSlipAnalysisReport.enumReportOrder) cmbReportOrder.SelectedValue;

				// Each lookup's IntValue is passed unchanged; the designer starts every lookup at
				// 0.
				packingSlipAnalysisReport.BranchOid = lkupBranch.IntValue;
				packingSlipAnalysisReport.StockCategoryOid = lkupStockCategory.IntValue;
				packingSlipAnalysisReport.StockGroupOid = lkupStockGroup.IntValue;
				packingSlipAnalysisReport.StockOid = lkupStock.IntValue;
				packingSlipAnalysisReport.DiscountGroupOid = lkupDiscountGroup.IntValue;
				packingSlipAnalysisReport.ReceivableAccountOid = lkupReceivableAccount.IntValue;
				packingSlipAnalysisReport.StaffOid = lkupStaff.IntValue;

				packingSlipAnalysisReport.MarginStatusSelection =
					(enumSalesOrderMarginStatusSelection) cmbMarginStatus.SelectedValue;

				packingSlipAnalysisReport.MarginBelow = edtMarginBelow.DecimalValue;

				packingSlipAnalysisReport.PackingSlipStartDate = edtPackingSlipRange.DateRange.ActualBeginDate;
				packingSlipAnalysisReport.PackingSlipEndDate = edtPackingSlipRange.DateRange.ActualEndDate;
				packingSlipAnalysisReport.Invoiced = swedtInvoicedOnly.Checked;
				packingSlipAnalysisReport.IgnoreCredits = swedtIgnoreCredits.Checked;
				packingSlipAnalysisReport.SummaryOnly = swedtSummaryOnly.Checked;
				packingSlipAnalysisReport.NotNormallyStocked = switchEdit_NonStockOnly.Checked;
				packingSlipAnalysisReport.Returns = switchEdit_ReturnsOnly.Checked;
				packingSlipAnalysisReport.IsMiscStock = switchEdit_MiscStockOnly.Checked;
				packingSlipAnalysisReport.IsMiscStock = switchEdit_MiscStockOnly.Checked;
				packingSlipAnalysisReport.DeliveredIn = switchEdit_DeliveredIn.Checked;
				packingSlipAnalysisReport.NotDeliveredIn = switchEdit_NotDeliveredIn.Checked;
				packingSlipAnalysisReport.NotInvoiced = switchEdit_NotInvoiced.Checked;
				packingSlipAnalysisReport.ReferencePriceVariancePercent = rateEdit_ReferencePriceVariance.DecimalValue;
				
				// Init runs only after every criterion is assigned, and ShowPreview only after
				// Init.
				packingSlipAnalysisReport.Init ();

				packingSlipAnalysisReport.ShowPreview ();
			}

			catch (Exception exception)
			{
				// Any failure, including a bad combo cast or an error in Init or ShowPreview, puts
				// its message in the status strip instead of closing the form or propagating.
				StatusStripText = exception.Message;
			}

			finally
			{
				this.Cursor = Cursors.Default;
			}

			return false;
		}
	
		/// <summary>
		/// Called when the cancel button is pressed, close only the form.
		/// </summary>
		/// <returns>always true, so the form closes</returns>
		public override bool HandleCancel ()
		{
			return true;  //this will cause the form to close.
		}

		protected override void Dispose (bool disposing)
		{
			// Disposes the designer's component container; child controls held in Controls are
			// released by base.Dispose.
			if (disposing && components != null)
			{
				components.Dispose ();
			}

			base.Dispose (disposing);
		}
		
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmbReportOrder = new Veldazo.BaseCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lkupStockCategory = new Veldazo.StockCategoryLookUp();
			this.lkupStockGroup = new Veldazo.StockGroupLookUp();
			this.lkupStock = new Veldazo.StockLookUp();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lkupDiscountGroup = new Veldazo.DiscountGroupLookUp();
			this.lkupReceivableAccount = new Veldazo.ReceivableAccountLookUp();
			this.lkupStaff = new Veldazo.StaffLookup();
			this.cmbMarginStatus = new Veldazo.BaseCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.edtMarginBelow = new Veldazo.DecimalEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.edtPackingSlipRange = new Veldazo.DateRangeEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.swedtInvoicedOnly = new Veldazo.SwitchEdit();
			this.swedtIgnoreCredits = new Veldazo.SwitchEdit();
			this.swedtSummaryOnly = new Veldazo.SwitchEdit();
			this.switchEdit_ReturnsOnly = new Veldazo.SwitchEdit();
			this.switchEdit_NonStockOnly = new Veldazo.SwitchEdit();
			this.switchEdit_MiscStockOnly = new Veldazo.SwitchEdit();
			this.switchEdit_NotDeliveredIn = new Veldazo.SwitchEdit();
			this.switchEdit_DeliveredIn = new Veldazo.SwitchEdit();
			this.switchEdit_NotInvoiced = new Veldazo.SwitchEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.rateEdit_ReferencePriceVariance = new Veldazo.RateEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(462, 349);
			this.button_Cancel.TabIndex = 34;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(356, 349);
			this.button_Accept.TabIndex = 33;
			// 
			// cmbReportOrder
			// 
			this.cmbReportOrder.DataSource = null;
			this.cmbReportOrder.DisplayMember = "";
			this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder.Location = new System.Drawing.Point(12, 29);
			this.cmbReportOrder.Name = "cmbReportOrder";
			this.cmbReportOrder.ReadOnly = false;
			this.cmbReportOrder.Size = new System.Drawing.Size(140, 21);
			this.cmbReportOrder.TabIndex = 1;
			this.cmbReportOrder.ValueMember = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Report Order";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(12, 70);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(278, 20);
			this.lkupBranch.TabIndex = 3;
			this.lkupBranch.Value = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(127, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Branch";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 170);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(127, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "Stock";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 130);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(127, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Stock Group";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 90);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(127, 20);
			this.label5.TabIndex = 4;
			this.label5.Text = "Stock Category";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupStockCategory
			// 
			this.lkupStockCategory.IntValue = 0;
			this.lkupStockCategory.Location = new System.Drawing.Point(12, 110);
			this.lkupStockCategory.Name = "lkupStockCategory";
			this.lkupStockCategory.ReadOnly = false;
			this.lkupStockCategory.Size = new System.Drawing.Size(278, 20);
			this.lkupStockCategory.TabIndex = 5;
			this.lkupStockCategory.Value = 0;
			// 
			// lkupStockGroup
			// 
			this.lkupStockGroup.IntValue = 0;
			this.lkupStockGroup.Location = new System.Drawing.Point(12, 150);
			this.lkupStockGroup.Name = "lkupStockGroup";
			this.lkupStockGroup.ReadOnly = false;
			this.lkupStockGroup.Size = new System.Drawing.Size(278, 20);
			this.lkupStockGroup.TabIndex = 7;
			this.lkupStockGroup.Value = 0;
			// 
			// lkupStock
			// 
			this.lkupStock.IntValue = 0;
			this.lkupStock.Location = new System.Drawing.Point(12, 190);
			this.lkupStock.Name = "lkupStock";
			this.lkupStock.ReadOnly = false;
			this.lkupStock.Size = new System.Drawing.Size(278, 20);
			this.lkupStock.TabIndex = 9;
			this.lkupStock.Value = 0;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 210);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(127, 20);
			this.label6.TabIndex = 10;
			this.label6.Text = "Discount Group";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 250);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(127, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "Receivable Account";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 290);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(127, 20);
			this.label8.TabIndex = 14;
			this.label8.Text = "Staff";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lkupDiscountGroup
			// 
			this.lkupDiscountGroup.IntValue = 0;
			this.lkupDiscountGroup.Location = new System.Drawing.Point(12, 230);
			this.lkupDiscountGroup.Name = "lkupDiscountGroup";
			this.lkupDiscountGroup.ReadOnly = false;
			this.lkupDiscountGroup.Size = new System.Drawing.Size(278, 20);
			this.lkupDiscountGroup.TabIndex = 11;
			this.lkupDiscountGroup.Value = 0;
			// 
			// lkupReceivableAccount
			// 
			this.lkupReceivableAccount.IntValue = 0;
			this.lkupReceivableAccount.Location = new System.Drawing.Point(12, 270);
			this.lkupReceivableAccount.Name = "lkupReceivableAccount";
			this.lkupReceivableAccount.ReadOnly = false;
			this.lkupReceivableAccount.Size = new System.Drawing.Size(278, 20);
			this.lkupReceivableAccount.TabIndex = 13;
			this.lkupReceivableAccount.Value = 0;
			// 
			// lkupStaff
			// 
			this.lkupStaff.IntValue = 0;
			this.lkupStaff.Location = new System.Drawing.Point(12, 310);
			this.lkupStaff.Name = "lkupStaff";
			this.lkupStaff.ReadOnly = false;
			this.lkupStaff.Size = new System.Drawing.Size(278, 20);
			this.lkupStaff.TabIndex = 15;
			this.lkupStaff.Value = 0;
			// 
			// cmbMarginStatus
			// 
			this.cmbMarginStatus.DataSource = null;
			this.cmbMarginStatus.DisplayMember = "";
			this.cmbMarginStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarginStatus.Location = new System.Drawing.Point(353, 29);
			this.cmbMarginStatus.Name = "cmbMarginStatus";
			this.cmbMarginStatus.ReadOnly = false;
			this.cmbMarginStatus.Size = new System.Drawing.Size(206, 21);
			this.cmbMarginStatus.TabIndex = 17;
			this.cmbMarginStatus.ValueMember = "";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(353, 9);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(127, 20);
			this.label9.TabIndex = 16;
			this.label9.Text = "Margin Status";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// edtMarginBelow
			// 
			this.edtMarginBelow.Location = new System.Drawing.Point(353, 70);
			this.edtMarginBelow.Name = "edtMarginBelow";
			this.edtMarginBelow.Size = new System.Drawing.Size(206, 20);
			this.edtMarginBelow.TabIndex = 19;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(353, 50);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(127, 20);
			this.label10.TabIndex = 18;
			this.label10.Text = "S/O Line Margin Below";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// edtPackingSlipRange
			// 
			this.edtPackingSlipRange.Location = new System.Drawing.Point(353, 110);
			this.edtPackingSlipRange.Name = "edtPackingSlipRange";
			this.edtPackingSlipRange.Size = new System.Drawing.Size(206, 60);
			this.edtPackingSlipRange.TabIndex = 21;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(353, 90);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(127, 20);
			this.label11.TabIndex = 20;
			this.label11.Text = "Packing Slip Date Range";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// swedtInvoicedOnly
			// 
			this.swedtInvoicedOnly.AutoSize = true;
			this.swedtInvoicedOnly.Location = new System.Drawing.Point(468, 217);
			this.swedtInvoicedOnly.Name = "swedtInvoicedOnly";
			this.swedtInvoicedOnly.Size = new System.Drawing.Size(91, 17);
			this.swedtInvoicedOnly.TabIndex = 27;
			this.swedtInvoicedOnly.Text = "Invoiced Only";
			this.swedtInvoicedOnly.UseVisualStyleBackColor = true;
			// 
			// swedtIgnoreCredits
			// 
			this.swedtIgnoreCredits.AutoSize = true;
			this.swedtIgnoreCredits.Location = new System.Drawing.Point(468, 236);
			this.swedtIgnoreCredits.Name = "swedtIgnoreCredits";
			this.swedtIgnoreCredits.Size = new System.Drawing.Size(91, 17);
			this.swedtIgnoreCredits.TabIndex = 28;
			this.swedtIgnoreCredits.Text = "Ignore Credits";
			this.swedtIgnoreCredits.UseVisualStyleBackColor = true;
			// 
			// swedtSummaryOnly
			// 
			this.swedtSummaryOnly.AutoSize = true;
			this.swedtSummaryOnly.Location = new System.Drawing.Point(466, 316);
			this.swedtSummaryOnly.Name = "swedtSummaryOnly";
			this.swedtSummaryOnly.Size = new System.Drawing.Size(93, 17);
			this.swedtSummaryOnly.TabIndex = 32;
			this.swedtSummaryOnly.Text = "Summary Only";
			this.swedtSummaryOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ReturnsOnly
			// 
			this.switchEdit_ReturnsOnly.AutoSize = true;
			this.switchEdit_ReturnsOnly.Location = new System.Drawing.Point(472, 255);
			this.switchEdit_ReturnsOnly.Name = "switchEdit_ReturnsOnly";
			this.switchEdit_ReturnsOnly.Size = new System.Drawing.Size(87, 17);
			this.switchEdit_ReturnsOnly.TabIndex = 29;
			this.switchEdit_ReturnsOnly.Text = "Returns Only";
			this.switchEdit_ReturnsOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NonStockOnly
			// 
			this.switchEdit_NonStockOnly.AutoSize = true;
			this.switchEdit_NonStockOnly.Location = new System.Drawing.Point(430, 274);
			this.switchEdit_NonStockOnly.Name = "switchEdit_NonStockOnly";
			this.switchEdit_NonStockOnly.Size = new System.Drawing.Size(129, 17);
			this.switchEdit_NonStockOnly.TabIndex = 30;
			this.switchEdit_NonStockOnly.Text = "Not Normally Stocked";
			this.switchEdit_NonStockOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_MiscStockOnly
			// 
			this.switchEdit_MiscStockOnly.AutoSize = true;
			this.switchEdit_MiscStockOnly.Location = new System.Drawing.Point(456, 293);
			this.switchEdit_MiscStockOnly.Name = "switchEdit_MiscStockOnly";
			this.switchEdit_MiscStockOnly.Size = new System.Drawing.Size(103, 17);
			this.switchEdit_MiscStockOnly.TabIndex = 31;
			this.switchEdit_MiscStockOnly.Text = "Misc Stock Only";
			this.switchEdit_MiscStockOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NotDeliveredIn
			// 
			this.switchEdit_NotDeliveredIn.AutoSize = true;
			this.switchEdit_NotDeliveredIn.Location = new System.Drawing.Point(317, 313);
			this.switchEdit_NotDeliveredIn.Name = "switchEdit_NotDeliveredIn";
			this.switchEdit_NotDeliveredIn.Size = new System.Drawing.Size(103, 17);
			this.switchEdit_NotDeliveredIn.TabIndex = 26;
			this.switchEdit_NotDeliveredIn.Text = "Not Delivered In";
			this.switchEdit_NotDeliveredIn.UseVisualStyleBackColor = true;
			// 
			// switchEdit_DeliveredIn
			// 
			this.switchEdit_DeliveredIn.AutoSize = true;
			this.switchEdit_DeliveredIn.Location = new System.Drawing.Point(337, 295);
			this.switchEdit_DeliveredIn.Name = "switchEdit_DeliveredIn";
			this.switchEdit_DeliveredIn.Size = new System.Drawing.Size(83, 17);
			this.switchEdit_DeliveredIn.TabIndex = 25;
			this.switchEdit_DeliveredIn.Text = "Delivered In";
			this.switchEdit_DeliveredIn.UseVisualStyleBackColor = true;
			// 
			// switchEdit_NotInvoiced
			// 
			this.switchEdit_NotInvoiced.AutoSize = true;
			this.switchEdit_NotInvoiced.Location = new System.Drawing.Point(333, 250);
			this.switchEdit_NotInvoiced.Name = "switchEdit_NotInvoiced";
			this.switchEdit_NotInvoiced.Size = new System.Drawing.Size(87, 17);
			this.switchEdit_NotInvoiced.TabIndex = 24;
			this.switchEdit_NotInvoiced.Text = "Not Invoiced";
			this.switchEdit_NotInvoiced.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(353, 173);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(206, 20);
			this.label12.TabIndex = 22;
			this.label12.Text = "Reference Price Variance % Greater Than";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// rateEdit_ReferencePriceVariance
			// 
			this.rateEdit_ReferencePriceVariance.Location = new System.Drawing.Point(356, 197);
			this.rateEdit_ReferencePriceVariance.Name = "rateEdit_ReferencePriceVariance";
			this.rateEdit_ReferencePriceVariance.Size = new System.Drawing.Size(100, 20);
			this.rateEdit_ReferencePriceVariance.TabIndex = 23;
			// 
			// PackingSlipAnalysisReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 396);
			this.Controls.Add(this.rateEdit_ReferencePriceVariance);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.switchEdit_NotInvoiced);
			this.Controls.Add(this.switchEdit_DeliveredIn);
			this.Controls.Add(this.switchEdit_NotDeliveredIn);
			this.Controls.Add(this.switchEdit_MiscStockOnly);
			this.Controls.Add(this.switchEdit_NonStockOnly);
			this.Controls.Add(this.switchEdit_ReturnsOnly);
			this.Controls.Add(this.swedtSummaryOnly);
			this.Controls.Add(this.swedtIgnoreCredits);
			this.Controls.Add(this.swedtInvoicedOnly);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.edtPackingSlipRange);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.edtMarginBelow);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbMarginStatus);
			this.Controls.Add(this.lkupStaff);
			this.Controls.Add(this.lkupReceivableAccount);
			this.Controls.Add(this.lkupDiscountGroup);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lkupStock);
			this.Controls.Add(this.lkupStockGroup);
			this.Controls.Add(this.lkupStockCategory);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbReportOrder);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lkupBranch);
			this.Name = "PackingSlipAnalysisReportEdit";
			this.Text = "Packing Slip Analysis Report";
			this.Controls.SetChildIndex(this.lkupBranch, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.lkupStockCategory, 0);
			this.Controls.SetChildIndex(this.lkupStockGroup, 0);
			this.Controls.SetChildIndex(this.lkupStock, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.lkupDiscountGroup, 0);
			this.Controls.SetChildIndex(this.lkupReceivableAccount, 0);
			this.Controls.SetChildIndex(this.lkupStaff, 0);
			this.Controls.SetChildIndex(this.cmbMarginStatus, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.edtMarginBelow, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.edtPackingSlipRange, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.swedtInvoicedOnly, 0);
			this.Controls.SetChildIndex(this.swedtIgnoreCredits, 0);
			this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_ReturnsOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_NonStockOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_MiscStockOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_NotDeliveredIn, 0);
			this.Controls.SetChildIndex(this.switchEdit_DeliveredIn, 0);
			this.Controls.SetChildIndex(this.switchEdit_NotInvoiced, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.rateEdit_ReferencePriceVariance, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
