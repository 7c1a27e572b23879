/*
 * Binds one company row from a caller-supplied data set to code, description and active controls.
 * At load it sets the title and may lock the form, and Accept saves through the common service.
 * Cancel with unsaved changes can save, keep the form open, or call CancelHandler with the data
 * set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Edits one company: code, description and active.</summary>
	public class CompanyEdit : BaseEditForm
	{
		public DataSet DataSet;
		private BindingSource bindingSource1;
		private UpperCaseEdit upperCaseEdit_Code;
		private GeneralTextEdit generalTextEdit_Description;
		private SwitchEdit switchEdit_Active;
		private Label label1;
		private Label label2;

		public CompanyEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.generalTextEdit_Description = new GeneralTextEdit();
			this.switchEdit_Active = new SwitchEdit();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label1.Location = new Point(12, 15);
			this.label1.Size = new Size(80, 16);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.Location = new Point(100, 12);
			this.upperCaseEdit_Code.Size = new Size(120, 20);
			this.upperCaseEdit_Code.TabIndex = 0;
			this.upperCaseEdit_Code.DataBindings.Add(new Binding("Text", this.bindingSource1, "Code", true));
			this.label2.Location = new Point(12, 41);
			this.label2.Size = new Size(80, 16);
			this.label2.Text = "Description";
			this.generalTextEdit_Description.Location = new Point(100, 38);
			this.generalTextEdit_Description.Size = new Size(300, 20);
			this.generalTextEdit_Description.TabIndex = 1;
			this.generalTextEdit_Description.DataBindings.Add(new Binding("Text", this.bindingSource1, "Description", true));
			this.switchEdit_Active.Location = new Point(100, 64);
			this.switchEdit_Active.Size = new Size(100, 20);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.TabIndex = 2;
			this.switchEdit_Active.DataBindings.Add(new Binding("Checked", this.bindingSource1, "Active", true));
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.switchEdit_Active);
			this.ClientSize = new Size(500, 140);
			this.Text = "Company Edit";
			this.Load += new EventHandler(this.CompanyEdit_Load);
		}

		private void CompanyEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			bindingSource1.DataSource = DataSet.Tables[CompanyDR.TableName];
			CompanyDR companyDR = new CompanyDR(DataSet);
			if (companyDR.Oid <= 0)
				Text += " - NEW";
			else
			{
				Text += " - " + companyDR.Code;
				SetStatusPanelOid(companyDR.Oid.ToString());
			}
			// Updates are allowed unless a SecurityCrud table is present and its row 0 denies
			// them; in that case the form is set read-only and the reason shows in the status
			// strip.
			if (DataSet.Tables.Contains("SecurityCrud") && !new SecurityCrudDR(DataSet.Tables["SecurityCrud"].Rows[0]).Update)
			{
				SetFormReadOnly();
				StatusStripText = new SecurityCrudDR(DataSet.Tables["SecurityCrud"].Rows[0]).UpdateErrorText;
			}
		}

		public override bool HandleAccept()
		{
			bindingSource1.EndEdit();
			try
			{
				DataSet saved = ClientApplicationManager.Instance.Factory.GetCommonService().SetCompanyDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(saved);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			DialogResult result = AskToSaveChanges(HelperDataSet.GetMemberChangedDetails(DataSet));
			if (result == DialogResult.Yes)
				return HandleAccept();
			if (result == DialogResult.Cancel)
				return false;
			// Reached for No and for any other answer besides Yes and Cancel.
			if (CancelHandler != null)
				CancelHandler(DataSet);
			return true;
		}
	}
}
