/*
 * Lets the user choose one bin location to remove and another to take over its linked details,
 * then has the common service consolidate the two "BinLocation" rows. When the form is not in
 * design mode, the constructor first checks that the user holds the security role that the
 * database manager record names for database maintenance. HandleAccept passes both lookup values
 * and a progress callback to DisplayProgress to the service, and passes any exception to
 * DisplayException. After each successful run the delete lookup is reset, so another bin can be
 * merged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for BinLocationConsolidateForm.
	/// </summary>
	public class BinLocationConsolidateForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Veldazo.BinLocationLookUp binLocationLookUp_delete;
        private Veldazo.BinLocationLookUp binLocationLookUp_Consolidate;

        #region Dispose(bool disposing)
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.binLocationLookUp_delete = new Veldazo.BinLocationLookUp();
            this.binLocationLookUp_Consolidate = new Veldazo.BinLocationLookUp();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Bin Location";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bin Location to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // binLocationLookUp_delete
            // 
            this.binLocationLookUp_delete.IntValue = 0;
            this.binLocationLookUp_delete.Location = new System.Drawing.Point(12, 41);
            this.binLocationLookUp_delete.Name = "binLocationLookUp_delete";
            this.binLocationLookUp_delete.ReadOnly = false;
            this.binLocationLookUp_delete.Size = new System.Drawing.Size(468, 20);
            this.binLocationLookUp_delete.TabIndex = 1;
            this.binLocationLookUp_delete.Value = 0;
            // 
            // binLocationLookUp_Consolidate
            // 
            this.binLocationLookUp_Consolidate.IntValue = 0;
            this.binLocationLookUp_Consolidate.Location = new System.Drawing.Point(12, 81);
            this.binLocationLookUp_Consolidate.Name = "binLocationLookUp_Consolidate";
            this.binLocationLookUp_Consolidate.ReadOnly = false;
            this.binLocationLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.binLocationLookUp_Consolidate.TabIndex = 3;
            this.binLocationLookUp_Consolidate.Value = 0;
            // 
            // BinLocationConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.binLocationLookUp_Consolidate);
            this.Controls.Add(this.binLocationLookUp_delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "BinLocationConsolidateForm";
            this.Text = "Bin Location Consolidate Form";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.binLocationLookUp_delete, 0);
            this.Controls.SetChildIndex(this.binLocationLookUp_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Initialization, Constructors etc
        public BinLocationConsolidateForm()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (!DesignMode)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR databaseManagerDR = commonService.GetDatabaseManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(databaseManagerDR.DatabaseMaintenanceSecurityRole);
            }
        }
        #endregion
        #region Control Handlers
        // An accept handler
        // ------------------------------------
        public override bool HandleAccept()
        {
            try
            {
                // A lookup that is left empty reports 0, its designer default. Both values go to
                // the service without checks, so any rejection of 0, or of the same oid twice,
                // comes from the service and reaches the catch below.
                int intBinLocationToDeleteOid = binLocationLookUp_delete.IntValue;
                int intBinLocationToConsolidateOid = binLocationLookUp_Consolidate.IntValue;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                commonService.ConsolidateDataTableRow("BinLocation", intBinLocationToDeleteOid, intBinLocationToConsolidateOid, new ProgressDelegate(this.DisplayProgress));

                // Only the delete lookup is cleared. The consolidation target stays set, so
                // several bins can be merged into the same target one after another.
                binLocationLookUp_delete.IntValue = 0;
                binLocationLookUp_delete.Focus();
            }
            catch (System.Exception ex)
            {
                DisplayException(ex);
            }
            
            return false; // Dont evaluate others
        }

        // A close handler
        // ------------------------------------
        public override bool HandleCancel()
        {
            return true; // Also call superClasses
        }
        #endregion
    }
}
