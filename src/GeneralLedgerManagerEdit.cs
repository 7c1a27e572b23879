/*
 * Edits the general ledger manager settings record: month-end and year-end dates, several ledger
 * accounts, and the security roles for ledger functions. Show fetches the data set from the
 * general ledger service and checks its SecurityCrud row before the form opens. Load then binds
 * the GeneralLedgerManager table to the controls. Accept sends the edited data set back through
 * the service and keeps the one it returns, while cancel offers to save unsaved edits. Two buttons
 * ask the service to create standard security roles or standard ledger accounts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	public class GeneralLedgerManagerEdit : BaseEditForm
	{
		/// <summary>
		/// Load reads its GeneralLedgerManager table, so it must be set before the form loads; Show
		/// sets it from the service.
		/// </summary>
		public System.Data.DataSet DataSet;
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DateMonthEndEdit dateMonthEndEdit1;
		private DateMonthEndEdit dateMonthEndEdit2;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private SecurityRoleLookup securityRoleLookup1;
		private SecurityRoleLookup securityRoleLookup2;
		private SecurityRoleLookup securityRoleLookup3;
		private System.Windows.Forms.Label label2;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp2;
		private Button button_MakeSecurityRoles;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label4;
		private SecurityRoleLookup securityRoleLookup4;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp3;
		private System.Windows.Forms.Label label9;
		private Button button_MakeChargeOfAccounts;
		private System.Windows.Forms.Label label10;
		private SecurityRoleLookup securityRoleLookup5;
        private System.Windows.Forms.Label label_UpdateCube;
        private SecurityRoleLookup securityRoleLookup_UpdateCube;

		public GeneralLedgerManagerEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The admin check is skipped in design mode, where the designer constructs the form.
			if (!this.DesignMode)
			{
				ClientApplicationManager.Instance.CheckUserIsAdmin();
			}
		}



		private void GeneralLedgerManagerEdit_Load (object sender, System.EventArgs e)
		{
			// Replaces the designer's typeof(GeneralLedgerManagerDR) source with the loaded table.
			this.bindingSource1.DataSource = this.DataSet.Tables["GeneralLedgerManager"];
			MoveCancelAndAcceptButton();

            // The update cube role row is hidden unless the advertising system is active.
            if (!ClientApplicationManager.Instance.IsAdvertisingSystemActive)
            {
                label_UpdateCube.Visible = false;
                securityRoleLookup_UpdateCube.Visible = false;
            }
		
		}

		///<summary>
		/// No new record required
		///</summary>
		public new void Show ()
		{
			
			this.DataSet = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService().GetGeneralLedgerManagerDataSet();
			
			
			DataTable table = null;

			// Rights are checked only when the service returns a SecurityCrud table, using its
			// first row. Without read rights the form is never shown and the read error text is
			// thrown. With read but no update rights, it opens read-only with the reason in the
			// status strip.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				table = this.DataSet.Tables["SecurityCrud"];
				SecurityCrudDR securityCrudDr = new SecurityCrudDR(table.Rows[0]);

				if (!securityCrudDr.Read)
				{
					throw new Exception(securityCrudDr.ReadErrorText);
				}
				else
				{
					if (!securityCrudDr.Update)
					{
						SetFormReadOnly();					
						StatusStripText = securityCrudDr.UpdateErrorText;
					}
				}
			}

			base.Show();
			
		}



		public override bool HandleAccept ()
		{
			
			// Commits pending control edits into the bound table before it is sent.
			this.bindingSource1.EndEdit();

			try
			{
				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				// The returned data set replaces the form's own and is the one passed to
				// AcceptHandler. Any failure shows its message in the status strip and returns
				// false.
				this.DataSet = service.SetGeneralLedgerManagerDataSet (this.DataSet);
				if (this.AcceptHandler != null)
					AcceptHandler(this.DataSet);

				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}

			return false;
		}
		public override bool HandleCancel ()
		{
			this.bindingSource1.EndEdit();
			// With no changes this returns true without calling CancelHandler. With changes, Yes
			// returns the save result, Cancel returns false, and No calls CancelHandler and
			// returns true.
			string changedDetails = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if( ! String.IsNullOrEmpty(changedDetails))
			{				
				string s = changedDetails +  "\r\n\r\nSave Changes?";
				DialogResult result = MessageBox.Show(s,  "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
				if( result == DialogResult.Yes)
					if(this.HandleAccept()) return true;
				    else return false;
				else if(result == DialogResult.Cancel)	
					return false;				
				else if(result == DialogResult.No)	
				{
					if (this.CancelHandler != null)
						CancelHandler(this.DataSet);	
					return true;
				}		
			}
			return true;	
		}

		private void button_MakeSecurityRoles_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Settings are saved first, and the roles are not made if that save fails. On
				// success the form is closed as ProgramMustClose.
				if (!this.HandleAccept())
					return;

				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

		
				service.MakeStandardSecurityRoles();

				this.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}		
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_MakeChargeOfAccounts_Click(object sender, System.EventArgs e)
		{
			try
			{		
				GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

				// The form's data set is neither saved nor reloaded here.
				service.MakeStandardGeneralLedgerAccounts();
				
				this.StatusStripText = "Standard General Ledger Accounts Setup";
			}	
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message);
				this.StatusStripText = ee.Message;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only when disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerManagerEdit));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
            this.dateMonthEndEdit2 = new Veldazo.DateMonthEndEdit();
            this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
            this.securityRoleLookup1 = new Veldazo.SecurityRoleLookup();
            this.securityRoleLookup2 = new Veldazo.SecurityRoleLookup();
            this.securityRoleLookup3 = new Veldazo.SecurityRoleLookup();
            this.label2 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp2 = new Veldazo.GeneralLedgerAccountLookUp();
            this.button_MakeSecurityRoles = new Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_MakeChargeOfAccounts = new Button();
            this.generalLedgerAccountLookUp3 = new Veldazo.GeneralLedgerAccountLookUp();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label_UpdateCube = new System.Windows.Forms.Label();
            this.securityRoleLookup_UpdateCube = new Veldazo.SecurityRoleLookup();
            this.label10 = new System.Windows.Forms.Label();
            this.securityRoleLookup5 = new Veldazo.SecurityRoleLookup();
            this.label4 = new System.Windows.Forms.Label();
            this.securityRoleLookup4 = new Veldazo.SecurityRoleLookup();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(491, 342);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(385, 342);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(GeneralLedgerManagerDR);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Month End Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(172, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Financial Year End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(508, 20);
            this.label5.TabIndex = 5;
            this.label5.Text = "Report Security Role";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(19, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(508, 20);
            this.label6.TabIndex = 3;
            this.label6.Text = "Maintain Security Role";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(19, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(508, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "View Security Role";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(18, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(508, 20);
            this.label8.TabIndex = 4;
            this.label8.Text = "Suspense Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateMonthEndEdit1
            // 
            this.dateMonthEndEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.dateMonthEndEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CurrentMonthEndDate", true));
            this.dateMonthEndEdit1.Location = new System.Drawing.Point(18, 40);
            this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
            this.dateMonthEndEdit1.Size = new System.Drawing.Size(123, 20);
            this.dateMonthEndEdit1.TabIndex = 1;
            // 
            // dateMonthEndEdit2
            // 
            this.dateMonthEndEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FinancialEndOfYearDate", true));
            this.dateMonthEndEdit2.Location = new System.Drawing.Point(172, 40);
            this.dateMonthEndEdit2.Name = "dateMonthEndEdit2";
            this.dateMonthEndEdit2.Size = new System.Drawing.Size(123, 20);
            this.dateMonthEndEdit2.TabIndex = 3;
            // 
            // generalLedgerAccountLookUp1
            // 
            this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SuspenseAccount", true));
            this.generalLedgerAccountLookUp1.IntValue = 0;
            this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(18, 95);
            this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
            this.generalLedgerAccountLookUp1.ReadOnly = false;
            this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp1.TabIndex = 5;
            this.generalLedgerAccountLookUp1.Value = 0;
            // 
            // securityRoleLookup1
            // 
            this.securityRoleLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ViewSecurityRole", true));
            this.securityRoleLookup1.IntValue = 0;
            this.securityRoleLookup1.Location = new System.Drawing.Point(19, 59);
            this.securityRoleLookup1.Name = "securityRoleLookup1";
            this.securityRoleLookup1.ReadOnly = false;
            this.securityRoleLookup1.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup1.TabIndex = 2;
            this.securityRoleLookup1.Value = 0;
            // 
            // securityRoleLookup2
            // 
            this.securityRoleLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MaintenanceSecurityRole", true));
            this.securityRoleLookup2.IntValue = 0;
            this.securityRoleLookup2.Location = new System.Drawing.Point(19, 99);
            this.securityRoleLookup2.Name = "securityRoleLookup2";
            this.securityRoleLookup2.ReadOnly = false;
            this.securityRoleLookup2.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup2.TabIndex = 4;
            this.securityRoleLookup2.Value = 0;
            // 
            // securityRoleLookup3
            // 
            this.securityRoleLookup3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReportSecurityRole", true));
            this.securityRoleLookup3.IntValue = 0;
            this.securityRoleLookup3.Location = new System.Drawing.Point(19, 139);
            this.securityRoleLookup3.Name = "securityRoleLookup3";
            this.securityRoleLookup3.ReadOnly = false;
            this.securityRoleLookup3.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup3.TabIndex = 6;
            this.securityRoleLookup3.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(18, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(508, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Foreign Currency Contra Account for paying foreign accounts";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp2
            // 
            this.generalLedgerAccountLookUp2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ForeignCurrencyContraAccount", true));
            this.generalLedgerAccountLookUp2.IntValue = 0;
            this.generalLedgerAccountLookUp2.Location = new System.Drawing.Point(18, 135);
            this.generalLedgerAccountLookUp2.Name = "generalLedgerAccountLookUp2";
            this.generalLedgerAccountLookUp2.ReadOnly = false;
            this.generalLedgerAccountLookUp2.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp2.TabIndex = 7;
            this.generalLedgerAccountLookUp2.Value = 0;
            // 
            // button_MakeSecurityRoles
            // 
            this.button_MakeSecurityRoles.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_MakeSecurityRoles.Location = new System.Drawing.Point(19, 16);
            this.button_MakeSecurityRoles.Name = "button_MakeSecurityRoles";
            this.button_MakeSecurityRoles.Size = new System.Drawing.Size(508, 23);
            this.button_MakeSecurityRoles.TabIndex = 0;
            this.button_MakeSecurityRoles.Text = "Make, Set and SAVE Security Roles";
            this.button_MakeSecurityRoles.UseVisualStyleBackColor = false;
            this.button_MakeSecurityRoles.Click += new System.EventHandler(this.button_MakeSecurityRoles_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(619, 352);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button_MakeChargeOfAccounts);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp3);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp2);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dateMonthEndEdit1);
            this.tabPage1.Controls.Add(this.dateMonthEndEdit2);
            this.tabPage1.Controls.Add(this.generalLedgerAccountLookUp1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(611, 326);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button_MakeChargeOfAccounts
            // 
            this.button_MakeChargeOfAccounts.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.button_MakeChargeOfAccounts.Location = new System.Drawing.Point(18, 228);
            this.button_MakeChargeOfAccounts.Name = "button_MakeChargeOfAccounts";
            this.button_MakeChargeOfAccounts.Size = new System.Drawing.Size(508, 23);
            this.button_MakeChargeOfAccounts.TabIndex = 10;
            this.button_MakeChargeOfAccounts.Text = "Make Standard General Ledger Chart of Accounts";
            this.button_MakeChargeOfAccounts.UseVisualStyleBackColor = false;
            this.button_MakeChargeOfAccounts.Click += new System.EventHandler(this.button_MakeChargeOfAccounts_Click);
            // 
            // generalLedgerAccountLookUp3
            // 
            this.generalLedgerAccountLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "InterCompanyAssetOrLiabilityAccount", true));
            this.generalLedgerAccountLookUp3.IntValue = 0;
            this.generalLedgerAccountLookUp3.Location = new System.Drawing.Point(18, 175);
            this.generalLedgerAccountLookUp3.Name = "generalLedgerAccountLookUp3";
            this.generalLedgerAccountLookUp3.ReadOnly = false;
            this.generalLedgerAccountLookUp3.Size = new System.Drawing.Size(508, 20);
            this.generalLedgerAccountLookUp3.TabIndex = 9;
            this.generalLedgerAccountLookUp3.Value = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(18, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(508, 20);
            this.label9.TabIndex = 8;
            this.label9.Text = "Inter Company Asset / Liability  Account";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label_UpdateCube);
            this.tabPage2.Controls.Add(this.securityRoleLookup_UpdateCube);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.securityRoleLookup5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.securityRoleLookup4);
            this.tabPage2.Controls.Add(this.button_MakeSecurityRoles);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.securityRoleLookup3);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.securityRoleLookup2);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.securityRoleLookup1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(611, 326);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Security Roles";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label_UpdateCube
            // 
            this.label_UpdateCube.Location = new System.Drawing.Point(19, 242);
            this.label_UpdateCube.Name = "label_UpdateCube";
            this.label_UpdateCube.Size = new System.Drawing.Size(508, 20);
            this.label_UpdateCube.TabIndex = 11;
            this.label_UpdateCube.Text = "Update Cube Security Role";
            this.label_UpdateCube.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup_UpdateCube
            // 
            this.securityRoleLookup_UpdateCube.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "UpdateCubeSecurityRole", true));
            this.securityRoleLookup_UpdateCube.IntValue = 0;
            this.securityRoleLookup_UpdateCube.Location = new System.Drawing.Point(19, 262);
            this.securityRoleLookup_UpdateCube.Name = "securityRoleLookup_UpdateCube";
            this.securityRoleLookup_UpdateCube.ReadOnly = false;
            this.securityRoleLookup_UpdateCube.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup_UpdateCube.TabIndex = 12;
            this.securityRoleLookup_UpdateCube.Value = 0;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(19, 199);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(508, 20);
            this.label10.TabIndex = 9;
            this.label10.Text = "Back Date Journal Security Role";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup5
            // 
            this.securityRoleLookup5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BackDateJournalSecurityRole", true));
            this.securityRoleLookup5.IntValue = 0;
            this.securityRoleLookup5.Location = new System.Drawing.Point(19, 219);
            this.securityRoleLookup5.Name = "securityRoleLookup5";
            this.securityRoleLookup5.ReadOnly = false;
            this.securityRoleLookup5.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup5.TabIndex = 10;
            this.securityRoleLookup5.Value = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(19, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(508, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Journal Entry Security Role";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup4
            // 
            this.securityRoleLookup4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "JournalSecurityRole", true));
            this.securityRoleLookup4.IntValue = 0;
            this.securityRoleLookup4.Location = new System.Drawing.Point(19, 179);
            this.securityRoleLookup4.Name = "securityRoleLookup4";
            this.securityRoleLookup4.ReadOnly = false;
            this.securityRoleLookup4.Size = new System.Drawing.Size(508, 20);
            this.securityRoleLookup4.TabIndex = 8;
            this.securityRoleLookup4.Value = 0;
            // 
            // GeneralLedgerManagerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 376);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "GeneralLedgerManagerEdit";
            this.Text = "General Ledger Manager Edit";
            this.Load += new System.EventHandler(this.GeneralLedgerManagerEdit_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}


}
