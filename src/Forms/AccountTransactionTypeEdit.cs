/*
 * Edits one account transaction type held in a DataSet that the caller assigns before showing the
 * form. Load binds the controls to the type table and marks the title as NEW or with the type's
 * code. Accept commits pending edits, sends the DataSet to the account service and hands the saved
 * result to AcceptHandler. Cancel first asks whether to save changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Edits one account transaction type: code, description, input type, tax and active.</summary>
	public class AccountTransactionTypeEdit : BaseEditForm
	{
		public DataSet DataSet;
		private BindingSource bindingSource1;
		private UpperCaseEdit upperCaseEdit_Code;
		private GeneralTextEdit generalTextEdit_Description;
		private SwitchEdit switchEdit_Active;
		private BaseCombo baseCombo_InputType;
		private TaxLookUp taxLookUp1;
		private Label label3;
		private Label label4;
		private Label label1;
		private Label label2;

		public AccountTransactionTypeEdit()
		{
			InitializeComponent();
			baseCombo_InputType.InitialiseComboUsingEnum(typeof(enumAccountTransactionInputTypeSelection), enumAccountTransactionInputTypeSelection.Any);
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.upperCaseEdit_Code = new UpperCaseEdit();
			this.generalTextEdit_Description = new GeneralTextEdit();
			this.switchEdit_Active = new SwitchEdit();
			this.label1 = new Label();
			this.label2 = new Label();
			this.baseCombo_InputType = new BaseCombo();
			this.taxLookUp1 = new TaxLookUp();
			this.label3 = new Label();
			this.label4 = new Label();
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
			this.label3.Location = new Point(12, 67);
			this.label3.Size = new Size(80, 16);
			this.label3.Text = "Input Type";
			this.baseCombo_InputType.Location = new Point(100, 64);
			this.baseCombo_InputType.Size = new Size(160, 21);
			this.baseCombo_InputType.TabIndex = 2;
			this.baseCombo_InputType.DataBindings.Add(new Binding("SelectedValue", this.bindingSource1, "InputType", true));
			this.label4.Location = new Point(12, 93);
			this.label4.Size = new Size(80, 16);
			this.label4.Text = "Tax";
			this.taxLookUp1.Location = new Point(100, 90);
			this.taxLookUp1.Size = new Size(300, 20);
			this.taxLookUp1.TabIndex = 3;
			this.taxLookUp1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Tax", true));
			this.switchEdit_Active.Location = new Point(100, 116);
			this.switchEdit_Active.Size = new Size(100, 20);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.DataBindings.Add(new Binding("Checked", this.bindingSource1, "Active", true));
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.baseCombo_InputType);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.taxLookUp1);
			this.Controls.Add(this.switchEdit_Active);
			this.ClientSize = new Size(500, 190);
			this.Text = "Account Transaction Type Edit";
			this.Load += new EventHandler(this.AccountTransactionTypeEdit_Load);
		}

		private void AccountTransactionTypeEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			// An empty type table is replaced by a newly constructed DataSet before binding, so
			// adding and editing go through the same path.
			if (DataSet.Tables[AccountTransactionTypeDR.TableName].Rows.Count == 0)
			{
				DataSet = AccountTransactionTypeDR.ConstructDataSet();
			}
			bindingSource1.DataSource = DataSet.Tables[AccountTransactionTypeDR.TableName];
			AccountTransactionTypeDR typeDR = new AccountTransactionTypeDR(DataSet);
			// An Oid of zero or below marks a record that has not been saved.
			if (typeDR.Oid <= 0)
				Text += " - NEW";
			else
			{
				Text += " - " + typeDR.Row["Code"];
				SetStatusPanelOid(typeDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Ending the edit pushes pending control values into the row before the DataSet is
			// saved or compared.
			bindingSource1.EndEdit();
			try
			{
				DataSet saved = ClientApplicationManager.Instance.Factory.GetAccountService().SetAccountTransactionTypeDataSet(DataSet);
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
			// Yes closes only if the save succeeds, and Cancel keeps the form open. Any other
			// answer passes the DataSet to CancelHandler and closes.
			DialogResult result = AskToSaveChanges(HelperDataSet.GetMemberChangedDetails(DataSet));
			if (result == DialogResult.Yes)
				return HandleAccept();
			if (result == DialogResult.Cancel)
				return false;
			if (CancelHandler != null)
				CancelHandler(DataSet);
			return true;
		}
	}
}
