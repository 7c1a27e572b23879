/*
 * Edits a copy of one cash book statement analysis row and writes it back only on a successful
 * Accept. Load clones DataRowPassed into a table bound to the controls and locks the form when the
 * line is posted. Accept validates the line, works out three tax amounts from the chosen tax code,
 * stamps entry details, copies the clone onto DataRowPassed and hands that row to AcceptHandler.
 * Cancel drops the clone and passes back the untouched row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one analysis line of a cash book statement transaction in memory: account, transaction
	/// type, GL account, tax, amount, reference and description; works out the tax amounts on Accept.
	/// </summary>
	public class CashBookStatementTransactionAnalysisEdit : BaseEditForm
	{
		public DataRow DataRowPassed;
		private BindingSource bindingSource1;
		private AccountLookup accountLookup1;
		private AccountTransactionTypeLookup accountTransactionTypeLookup1;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private TaxLookUp taxLookUp1;
		private MoneyEdit moneyEdit_Amount;
		private UpperCaseEdit upperCaseEdit_Reference;
		private GeneralTextEdit generalTextEdit_Description;
		private Label[] labels;

		public CashBookStatementTransactionAnalysisEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds seven label and control pairs from parallel arrays, spaced 26 pixels apart. The
		/// first four controls are 350 wide and the rest 200. The first five bind Value and the
		/// last two bind Text, so the three arrays must stay in the same order.
		/// </summary>
		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.accountLookup1 = new AccountLookup();
			this.accountTransactionTypeLookup1 = new AccountTransactionTypeLookup();
			this.generalLedgerAccountLookUp1 = new GeneralLedgerAccountLookUp();
			this.taxLookUp1 = new TaxLookUp();
			this.moneyEdit_Amount = new MoneyEdit();
			this.upperCaseEdit_Reference = new UpperCaseEdit();
			this.generalTextEdit_Description = new GeneralTextEdit();
			Control[] controls = { accountLookup1, accountTransactionTypeLookup1, generalLedgerAccountLookUp1, taxLookUp1, moneyEdit_Amount, upperCaseEdit_Reference, generalTextEdit_Description };
			string[] captions = { "Account", "Transaction Type", "GL Account", "Tax", "Amount", "Reference", "Description" };
			string[] columns = { "Account", "AccountTransactionType", "GeneralLedgerAccount", "Tax", "Amount", "Reference", "Description" };
			this.labels = new Label[controls.Length];
			for (int i = 0; i < controls.Length; i++)
			{
				this.labels[i] = new Label();
				this.labels[i].Location = new Point(12, 15 + i * 26);
				this.labels[i].Size = new Size(110, 16);
				this.labels[i].Text = captions[i];
				controls[i].Location = new Point(130, 12 + i * 26);
				controls[i].Size = new Size(i < 4 ? 350 : 200, 20);
				controls[i].TabIndex = i;
				controls[i].DataBindings.Add(new Binding(i < 5 ? "Value" : "Text", this.bindingSource1, columns[i], true));
				this.Controls.Add(this.labels[i]);
				this.Controls.Add(controls[i]);
			}
			this.ClientSize = new Size(500, 250);
			this.Text = "Cash Book Transaction Analysis Edit";
			this.Load += new EventHandler(this.CashBookStatementTransactionAnalysisEdit_Load);
		}

		private void CashBookStatementTransactionAnalysisEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			// Binding to a clone leaves DataRowPassed unchanged until Accept copies the values
			// back.
			bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);
			if (new CashBookStatementTransactionAnalysisDR(DataRowPassed).Posted)
			{
				SetFormReadOnly();
				StatusStripText = "This analysis has been posted and cannot be changed";
			}
		}

		public override bool HandleAccept()
		{
			bindingSource1.EndEdit();
			try
			{
				CashBookStatementTransactionAnalysisDR lineDR = new CashBookStatementTransactionAnalysisDR(((DataRowView)bindingSource1.Current).Row);
				// Either an account or a GL account is enough, but a tax code is required in every
				// case.
				if (lineDR.Account == 0 && lineDR.GeneralLedgerAccount == 0)
					throw new Exception("An account or a general ledger account must be entered");
				if (lineDR.Tax == 0)
					throw new Exception("A valid tax code must be entered");
				TaxDR taxDR = new TaxDR(ClientApplicationManager.Instance.Factory.GetCommonService().GetTaxDataSet(false, lineDR.Tax));
				decimal netAmount = 0, taxAmount1 = 0, taxAmount2 = 0, taxAmount3 = 0;
				// The entered amount is split into a net amount and up to three taxes, using the
				// tax record's rates, decimal places and flags for which taxes include earlier
				// ones. Only the three tax amounts are written to the line.
				HelperMath.CalculateNetTax(lineDR.Amount, ref netAmount, ref taxAmount1, ref taxAmount2, ref taxAmount3, taxDR.TaxRate1, taxDR.TaxDecimalPlace1, taxDR.TaxRate2, taxDR.TaxDecimalPlace2,
					taxDR.Tax2IncludesTax1, taxDR.TaxRate3, taxDR.TaxDecimalPlace3, taxDR.Tax3IncludesTax1, taxDR.Tax3IncludesTax2);
				lineDR.TaxAmount1 = taxAmount1;
				lineDR.TaxAmount2 = taxAmount2;
				lineDR.TaxAmount3 = taxAmount3;
				// Entry time and staff are stamped only the first time a line is accepted, while
				// the entry time is still unset.
				if (lineDR.EnteredDateTime == DateTime.MinValue)
				{
					lineDR.EnteredDateTime = DateTime.Now;
					lineDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
				}
				// The description comes from the account lookup's text, or from the GL lookup's
				// text when no account is set.
				if (lineDR.Row.Table.Columns.Contains("AccountDescription"))
					lineDR.Row["AccountDescription"] = lineDR.Account != 0 ? accountLookup1.Text : generalLedgerAccountLookUp1.Text;
				VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRowPassed);
				if (AcceptHandler != null)
					AcceptHandler(DataRowPassed);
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
			// The clone's pending edit is dropped. DataRowPassed was only ever written by Accept.
			bindingSource1.CancelEdit();
			if (CancelHandler != null)
				CancelHandler(DataRowPassed);
			return true;
		}
	}
}
