/*
 * Edits one recurring invoice row, with its controls bound through a BindingSource to the
 * ReceivableRecurringInvoice table. Accept saves through the receivable service and passes the
 * returned data set on. Cancel offers to save any changed members first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Edits a recurring invoice: account, reference, next date, frequency, quantity, price and notes.</summary>
	public class ReceivableRecurringInvoiceEdit : BaseEditForm
	{
		public DataSet DataSet;
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource1;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private UpperCaseEdit upperCaseEdit_Reference;
		private DateEdit dateEdit_NextDate;
		private BaseCombo baseCombo_Frequency;
		private QuantityEdit quantityEdit1;
		private PriceEdit priceEdit1;
		private MemoEdit memoEdit_ClientNotes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;

		public ReceivableRecurringInvoiceEdit()
		{
			InitializeComponent();
			// This runs after InitializeComponent, because the combo must exist. It fills the
			// combo from enumFrequency with Month as the default.
			baseCombo_Frequency.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.Month);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new BindingSource(this.components);
			this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
			this.upperCaseEdit_Reference = new UpperCaseEdit();
			this.dateEdit_NextDate = new DateEdit();
			this.baseCombo_Frequency = new BaseCombo();
			this.quantityEdit1 = new QuantityEdit();
			this.priceEdit1 = new PriceEdit();
			this.memoEdit_ClientNotes = new MemoEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			Control[] edits = { receivableAccountLookUp1, upperCaseEdit_Reference, dateEdit_NextDate, baseCombo_Frequency, quantityEdit1, priceEdit1, memoEdit_ClientNotes };
			System.Windows.Forms.Label[] labels = { label1, label2, label3, label4, label5, label6, label7 };
			string[] texts = { "Account", "Reference", "Next Date", "Frequency", "Quantity", "Price", "Client Notes" };
			for (int i = 0; i < edits.Length; i++)
			{
				labels[i].Location = new Point(12, 15 + i * 28);
				labels[i].Size = new Size(100, 20);
				labels[i].Text = texts[i];
				edits[i].Location = new Point(120, 12 + i * 28);
				edits[i].Size = new Size(300, 20);
				edits[i].TabIndex = i;
				this.Controls.Add(labels[i]);
				this.Controls.Add(edits[i]);
			}
			this.memoEdit_ClientNotes.Size = new Size(300, 80);
			this.receivableAccountLookUp1.DataBindings.Add(new Binding("Value", this.bindingSource1, "ReceivableAccount", true));
			this.upperCaseEdit_Reference.DataBindings.Add(new Binding("Text", this.bindingSource1, "Reference", true));
			this.dateEdit_NextDate.DataBindings.Add(new Binding("Value", this.bindingSource1, "NextDate", true));
			this.baseCombo_Frequency.DataBindings.Add(new Binding("SelectedValue", this.bindingSource1, "Frequency", true));
			this.quantityEdit1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Quantity", true));
			this.priceEdit1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Price", true));
			this.memoEdit_ClientNotes.DataBindings.Add(new Binding("Text", this.bindingSource1, "ClientNotes", true));
			this.ClientSize = new Size(440, 330);
			this.Text = "Recurring Invoice";
			this.Load += new EventHandler(this.ReceivableRecurringInvoiceEdit_Load);
		}

		private void ReceivableRecurringInvoiceEdit_Load(object sender, EventArgs e)
		{
			// The table is found by name, so DataSet must hold ReceivableRecurringInvoice before
			// the form loads.
			bindingSource1.DataSource = DataSet.Tables["ReceivableRecurringInvoice"];
			MoveCancelAndAcceptButton();
		}

		public override bool HandleAccept()
		{
			try
			{
				bindingSource1.EndEdit();
				// The saved data set from the service replaces DataSet, and that is what the
				// handler receives.
				DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().SetReceivableRecurringInvoiceDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(DataSet);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			// Unlike the contract form, the change details are passed even for a new row. Yes
			// saves, Cancel keeps the form and No closes it.
			DialogResult result = AskToSaveChanges(HelperDataSet.GetMemberChangedDetails(DataSet));
			if (result == DialogResult.Yes)
				return HandleAccept();
			if (result == DialogResult.Cancel)
				return false;
			return base.HandleCancel();
		}
	}
}
