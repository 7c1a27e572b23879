/*
 * Collects the criteria for printing stock bin location labels and either previews the report or
 * clears the new-label flags for one branch. The constructor fills the label format list from an
 * enum and, outside design mode, checks the user's report security role and limits the branch
 * lookup to the staff reporting branch. HandleAccept copies every input into a
 * StockBinLocationLabelReport, then calls Init and ShowPreview. The clear button asks for
 * confirmation, finds the branch's flagged bin locations by SQL, then reloads each one through the
 * stock service, clears its flag and saves it back.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for StockBinLocationLabelReportEdit.
	/// </summary>
	public class StockBinLocationLabelReportEdit : BaseReportForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Filled from enumStockBinlocationLabelFormat, so HandleAccept can cast SelectedValue
		/// straight back to that enum.
		/// </summary>
		private BaseCombo cmbLabelFormat;
		private System.Windows.Forms.Label label1;
		private BranchLookUp lkupBranch;
		private BinLocationLookUp lkupStartBinLocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private BinLocationLookUp lkupEndBinLocation;
		private DateRangeEdit edtAvailabilityDateRange;
		private System.Windows.Forms.Label label5;
		private SwitchEdit swedtNewLabelRequired;
		private Button btnClearNewLabels;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbLabelFormat = new Veldazo.BaseCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.lkupStartBinLocation = new Veldazo.BinLocationLookUp();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lkupEndBinLocation = new Veldazo.BinLocationLookUp();
			this.edtAvailabilityDateRange = new Veldazo.DateRangeEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.swedtNewLabelRequired = new Veldazo.SwitchEdit();
			this.btnClearNewLabels = new Button();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(396, 269);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(290, 269);
			// 
			// cmbLabelFormat
			// 
			this.cmbLabelFormat.DataSource = null;
			this.cmbLabelFormat.DisplayMember = "";
			this.cmbLabelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLabelFormat.Location = new System.Drawing.Point(12, 35);
			this.cmbLabelFormat.Name = "cmbLabelFormat";
			this.cmbLabelFormat.ReadOnly = false;
			this.cmbLabelFormat.Size = new System.Drawing.Size(468, 21);
			this.cmbLabelFormat.TabIndex = 103;
			this.cmbLabelFormat.ValueMember = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 104;
			this.label1.Text = "Label Format";
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(12, 75);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(468, 20);
			this.lkupBranch.TabIndex = 105;
			this.lkupBranch.Value = ((object)(0));
			// 
			// lkupStartBinLocation
			// 
			this.lkupStartBinLocation.IntValue = 0;
			this.lkupStartBinLocation.Location = new System.Drawing.Point(12, 114);
			this.lkupStartBinLocation.Name = "lkupStartBinLocation";
			this.lkupStartBinLocation.ReadOnly = false;
			this.lkupStartBinLocation.Size = new System.Drawing.Size(468, 20);
			this.lkupStartBinLocation.TabIndex = 106;
			this.lkupStartBinLocation.Value = ((object)(0));
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 107;
			this.label2.Text = "Branch";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 13);
			this.label3.TabIndex = 108;
			this.label3.Text = "Start Bin Location";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 13);
			this.label4.TabIndex = 110;
			this.label4.Text = "End Bin Location";
			// 
			// lkupEndBinLocation
			// 
			this.lkupEndBinLocation.IntValue = 0;
			this.lkupEndBinLocation.Location = new System.Drawing.Point(12, 153);
			this.lkupEndBinLocation.Name = "lkupEndBinLocation";
			this.lkupEndBinLocation.ReadOnly = false;
			this.lkupEndBinLocation.Size = new System.Drawing.Size(468, 20);
			this.lkupEndBinLocation.TabIndex = 109;
			this.lkupEndBinLocation.Value = ((object)(0));
			// 
			// edtAvailabilityDateRange
			// 
			this.edtAvailabilityDateRange.Location = new System.Drawing.Point(12, 192);
			this.edtAvailabilityDateRange.Name = "edtAvailabilityDateRange";
			this.edtAvailabilityDateRange.Size = new System.Drawing.Size(180, 60);
			this.edtAvailabilityDateRange.TabIndex = 111;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(144, 13);
			this.label5.TabIndex = 112;
			this.label5.Text = "Initial Availability Date Range";
			// 
			// swedtNewLabelRequired
			// 
			this.swedtNewLabelRequired.AutoSize = true;
			this.swedtNewLabelRequired.Location = new System.Drawing.Point(357, 192);
			this.swedtNewLabelRequired.Name = "swedtNewLabelRequired";
			this.swedtNewLabelRequired.Size = new System.Drawing.Size(123, 17);
			this.swedtNewLabelRequired.TabIndex = 113;
			this.swedtNewLabelRequired.Text = "New Label Required";
			this.swedtNewLabelRequired.UseVisualStyleBackColor = true;
			// 
			// btnClearNewLabels
			// 
			this.btnClearNewLabels.Location = new System.Drawing.Point(357, 216);
			this.btnClearNewLabels.Name = "btnClearNewLabels";
			this.btnClearNewLabels.Size = new System.Drawing.Size(122, 23);
			this.btnClearNewLabels.TabIndex = 114;
			this.btnClearNewLabels.Text = "Clear New Labels";
			this.btnClearNewLabels.UseVisualStyleBackColor = true;
			this.btnClearNewLabels.Click += new System.EventHandler(this.btnClearNewLabels_Click);
			// 
			// StockBinLocationLabelReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(508, 316);
			this.Controls.Add(this.btnClearNewLabels);
			this.Controls.Add(this.swedtNewLabelRequired);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.edtAvailabilityDateRange);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lkupEndBinLocation);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbLabelFormat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lkupBranch);
			this.Controls.Add(this.lkupStartBinLocation);
			this.Name = "StockBinLocationLabelReportEdit";
			this.Text = "Stock Bin Location Label Report";
			this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
			this.Controls.SetChildIndex(this.lkupBranch, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbLabelFormat, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.lkupEndBinLocation, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.edtAvailabilityDateRange, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.swedtNewLabelRequired, 0);
			this.Controls.SetChildIndex(this.btnClearNewLabels, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public StockBinLocationLabelReportEdit()
		{
			// This must run first, because the combo and lookups below are created here and are
			// null until then.
			InitializeComponent();

			//to load the combobox use the following helper function to load it from an enum
			this.cmbLabelFormat.InitialiseComboUsingEnum(typeof(enumStockBinlocationLabelFormat), enumStockBinlocationLabelFormat.PackingBoxLabel);

			// The service lookup and the role check only run when the form is not hosted in the
			// designer.
			if (!this.DesignMode)
			{
				StockService objStockSrv = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR objStockMgr = objStockSrv.GetStockManagerDR();

				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(objStockMgr.ReportSecurityRole);

				//restrict branches based on staff reporting branch if required, usually the setting only used for report only staff
				lkupBranch.RestrictStaffReportingBranch = true;
			}
		}

		/// <summary>
		/// Called when accept button on report clicked 
		/// 
		/// Builds the report from the entered criteria and shows a preview window
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				StockBinLocationLabelReport objStockBinLocationLabelReport = new StockBinLocationLabelReport();

				// The lookups start at 0 from the designer and are passed on unchecked here,
				// unlike the branch check in the clear button.
				objStockBinLocationLabelReport.BranchOid = lkupBranch.IntValue;
				objStockBinLocationLabelReport.StartBinLocationOid = lkupStartBinLocation.IntValue;
				objStockBinLocationLabelReport.EndBinLocationOid = lkupEndBinLocation.IntValue;
				// If nothing is selected, SelectedValue is null and the unboxing cast throws; the
				// catch below then shows the message in the status strip.
				objStockBinLocationLabelReport.LabelFormat = (enumStockBinlocationLabelFormat)cmbLabelFormat.SelectedValue;
				objStockBinLocationLabelReport.InitialAvailabilityStartDate = edtAvailabilityDateRange.DateRange.ActualBeginDate;
				objStockBinLocationLabelReport.InitialAvailabilityEndDate = edtAvailabilityDateRange.DateRange.ActualEndDate;
				objStockBinLocationLabelReport.NewLabelRequired = swedtNewLabelRequired.Checked;

				// Init is called after all criteria are set and before ShowPreview.
				objStockBinLocationLabelReport.Init();
				objStockBinLocationLabelReport.ShowPreview();
			}
			catch (Exception ex)
			{
				// Any failure, including one from Init or ShowPreview, is reported in the status
				// strip instead of a dialog box.
				StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// Always false, whether the preview opened or failed; under the same true/false
			// contract documented on HandleCancel, this suppresses the default accept handling.
			return false;
		}

		/// <summary>
		/// Called when cancel button on the report clicked
		/// Default behaviour is to close the form, it may be required to perform other actions e.g. saving user settings
		/// </summary>
		/// <returns>True to allow the event to propagate, False to suppress it</returns>
		public override bool HandleCancel()
		{
			// True lets the default cancel behaviour, closing the form, go ahead.
			return true;
		}

		/// <summary>
		/// Called when the btnClearNewLabels button clicked, once new labels have been printed correctly clicking ClearNewLabels will 
		/// clear the new label required flag on all bin locations of the selected branch
		/// **********************************************************************************************************************
		/// Warning! If this is clicked without new labels being printed then labels are more likely to be out dated and causing cause issues!!!!!
		/// **********************************************************************************************************************
		/// </summary>
		/// <param name="sender">Object that called the event</param>
		/// <param name="e">Arguments associated with the event</param>
		private void btnClearNewLabels_Click(object sender, EventArgs e)
		{
			try
			{
				// Button2 (No) is the default, so pressing Enter does not clear the flags by
				// accident.
				if (MessageBox.Show("Were new labels printed correctly?", "Confirmation", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this.Cursor = Cursors.WaitCursor;
					
					int intBranchOid = lkupBranch.IntValue;
					// The designer default of 0, or any negative value, is rejected; the thrown
					// message goes to the status strip, and finally still resets the cursor.
					if (intBranchOid <= 0)
					{
						throw (new Exception("A valid branch has to be entered"));
					}
					string strSQL = "SELECT StockBranchBinLocation.* ";
					strSQL += "FROM StockBranchBinLocation ";
					strSQL += "LEFT JOIN StockBranch ON StockBranchBinLocation.StockBranch=StockBranch.Oid ";
					strSQL += "WHERE StockBranchBinLocation.OID is not null ";
					strSQL += "AND StockBranch.Branch=" + intBranchOid.ToString() + " ";
					// Only flagged rows are selected, so a second click finds nothing to rewrite.
					strSQL += "AND NewLabelRequired=1";

					CommonService objService = ClientApplicationManager.Instance.Factory.GetCommonService();
					StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
					DataSet objData = objService.GetDataSetFromSql(strSQL);
					if (objData.Tables[0].Rows.Count > 0)
					{
						foreach (DataRow objDataRow in objData.Tables[0].Rows)
						{
							StockBranchBinLocationDR objStockBranchBinLocation = new StockBranchBinLocationDR(objDataRow);
							// The row is reloaded by its Oid through the stock service, so the
							// save below works on the service's own data set, not on the SQL query
							// result.
							DataSet data = stockService.GetStockBranchBinLocationDataSet(objStockBranchBinLocation.Oid);
							StockBranchBinLocationDR stockBranchBinLocationDR = new StockBranchBinLocationDR(data);

							// clear new labels
							stockBranchBinLocationDR.NewLabelRequired = false;

							// save data back
							stockService.SetStockBranchBinLocationDataSet(data);
						}
					}
				}
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				// Returning from the catch still runs the finally block, so the wait cursor is
				// always reset.
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
