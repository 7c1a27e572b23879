/*
 * Edits a supplier account's payment details. The caller supplies a DataSet holding Account and
 * PayableAccount tables. bindingSource1 binds the direct credit, approved amount and notes fields
 * to Account. bindingSource2 binds the sundry general ledger account to PayableAccount. Accept
 * commits both sources and saves through the payable service. Cancel asks whether to save: Yes
 * saves, Cancel keeps the form, and No falls through to the base cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A supplier account's payment details: the direct credit bank account and reference, the approved payment, the
	/// remittance advice notes and the default general ledger account of sundry invoices.
	/// </summary>
	public class PayableAccountEdit : BaseEditForm
	{
		public DataSet DataSet;
		private BindingSource bindingSource1;
		private BindingSource bindingSource2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private BankAccountLookUp bankAccountLookUp1;
		private GeneralTextEdit generalTextEdit_Reference;
		private MoneyEdit moneyEdit_Approved;
		private MemoEdit memoEdit_Notes;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;

		public PayableAccountEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.bindingSource2 = new BindingSource();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.bankAccountLookUp1 = new BankAccountLookUp();
			this.generalTextEdit_Reference = new GeneralTextEdit();
			this.moneyEdit_Approved = new MoneyEdit();
			this.memoEdit_Notes = new MemoEdit();
			this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(180, 20);
			this.label1.Text = "Direct Credit Bank Account";
			this.bankAccountLookUp1.Location = new System.Drawing.Point(200, 12);
			this.bankAccountLookUp1.Size = new System.Drawing.Size(400, 22);
			this.bankAccountLookUp1.TabIndex = 0;
			this.bankAccountLookUp1.DataBindings.Add(new Binding("Value", this.bindingSource1, "DirectCreditBankAccount", true));
			this.label2.Location = new System.Drawing.Point(12, 45);
			this.label2.Size = new System.Drawing.Size(180, 20);
			this.label2.Text = "Direct Credit Reference";
			this.generalTextEdit_Reference.Location = new System.Drawing.Point(200, 42);
			this.generalTextEdit_Reference.Size = new System.Drawing.Size(200, 22);
			this.generalTextEdit_Reference.TabIndex = 1;
			this.generalTextEdit_Reference.DataBindings.Add(new Binding("Text", this.bindingSource1, "DirectCreditBankReference", true));
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Size = new System.Drawing.Size(180, 20);
			this.label3.Text = "Approved Payment Amount";
			this.moneyEdit_Approved.Location = new System.Drawing.Point(200, 72);
			this.moneyEdit_Approved.Size = new System.Drawing.Size(120, 22);
			this.moneyEdit_Approved.TabIndex = 2;
			this.moneyEdit_Approved.DataBindings.Add(new Binding("Value", this.bindingSource1, "ApprovedPaymentAmount", true));
			this.label4.Location = new System.Drawing.Point(12, 105);
			this.label4.Size = new System.Drawing.Size(180, 20);
			this.label4.Text = "Remittance Advice Notes";
			this.memoEdit_Notes.Location = new System.Drawing.Point(200, 102);
			this.memoEdit_Notes.Size = new System.Drawing.Size(400, 80);
			this.memoEdit_Notes.TabIndex = 3;
			this.memoEdit_Notes.DataBindings.Add(new Binding("Text", this.bindingSource1, "RemittanceAdviceNotes", true));
			this.label5.Location = new System.Drawing.Point(12, 195);
			this.label5.Size = new System.Drawing.Size(180, 20);
			this.label5.Text = "Sundry Invoice GL Account";
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(200, 192);
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(400, 22);
			this.generalLedgerAccountLookUp1.TabIndex = 4;
			this.generalLedgerAccountLookUp1.DataBindings.Add(new Binding("Value", this.bindingSource2, "DefaultNonStockGeneralLedgerAccount", true));
			this.Controls.AddRange(new Control[] { this.label1, this.bankAccountLookUp1, this.label2, this.generalTextEdit_Reference, this.label3, this.moneyEdit_Approved,
				this.label4, this.memoEdit_Notes, this.label5, this.generalLedgerAccountLookUp1 });
			this.Text = "Payable Account";
			this.Load += new EventHandler(this.PayableAccountEdit_Load);
		}

		private void PayableAccountEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			bindingSource1.DataSource = DataSet.Tables["Account"];
			bindingSource2.DataSource = DataSet.Tables["PayableAccount"];
			// AccountDR is built from the whole DataSet; its Code goes into the title and its Oid
			// into the status panel.
			AccountDR accountDR = new AccountDR(DataSet);
			Text = Text + " - " + accountDR.Code;
			SetStatusPanelOid(accountDR.Oid.ToString());
		}

		public override bool HandleAccept()
		{
			// Both sources are ended before the save, so pending edits in either table are
			// included.
			bindingSource1.EndEdit();
			bindingSource2.EndEdit();
			try
			{
				DataSet savedDataSet = ClientApplicationManager.Instance.Factory.GetPayableService().SetPayableAccountDataSet(DataSet);
				// The handler receives the DataSet the service returns, not the one that was
				// edited.
				if (AcceptHandler != null)
					AcceptHandler(savedDataSet);
				return true;
			}
			catch (Exception ex)
			{
				// On failure the message is shown and Accept falls through to return false.
				StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			bindingSource2.EndEdit();
			// Both sources are committed first, so the changed-details text lists the latest
			// edits.
			DialogResult result = AskToSaveChanges(HelperDataSet.GetMemberChangedDetails(DataSet));
			if (result == DialogResult.Yes)
				return HandleAccept();
			// Choosing Cancel in the prompt returns false, so the form neither saves nor goes on
			// to the base cancel.
			if (result == DialogResult.Cancel)
				return false;
			return base.HandleCancel();
		}
	}
}
