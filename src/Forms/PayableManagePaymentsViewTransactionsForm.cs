/*
 * Shows an account's transactions that still have an unallocated amount in a payment run. Init
 * must be called before the form is shown. It loads the transactions and ticks Due for each one
 * whose Oid is in the summary's AccountTransactionDue table. Only DisputedAmount is editable.
 * Accept first checks every changed row, then writes each disputed amount straight to
 * AccountTransaction, so a single invalid row stops all writes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// An account's unallocated transactions in a payment run: those due by the run's due date are ticked; the disputed
	/// amount of each may be changed, which takes it out of (or back into) what is paid.
	/// </summary>
	public class PayableManagePaymentsViewTransactionsForm : BaseEditForm
	{
		private DataGridViewBase dataGridViewBase1;
		private Label label_Account;
		/// <summary>
		/// Filled by Init and read by Accept through its row states.
		/// </summary>
		private DataTable transactionTable;

		public PayableManagePaymentsViewTransactionsForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new DataGridViewBase();
			this.label_Account = new Label();
			this.label_Account.Location = new System.Drawing.Point(12, 9);
			this.label_Account.Size = new System.Drawing.Size(760, 20);
			this.label_Account.TabIndex = 0;
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.Location = new System.Drawing.Point(12, 32);
			this.dataGridViewBase1.Size = new System.Drawing.Size(768, 380);
			this.dataGridViewBase1.TabIndex = 1;
			this.Controls.Add(this.label_Account);
			this.Controls.Add(this.dataGridViewBase1);
			this.Text = "Payment - Account Transactions";
			this.Load += delegate { MoveCancelAndAcceptButton(); };
		}

		public void Init(DataSet accountSummaryDataSet, AccountDR accountDR, DateTime dueDate)
		{
			label_Account.Text = accountDR.Code + " - transactions unallocated; those ticked are due by " + dueDate.ToString("dd/MM/yyyy");
			// Ordered by due date, falling back to the transaction date when there is none, then
			// by Oid for ties.
			transactionTable = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT Oid, TransactionDate, DueDate, Reference, Description, Amount, UnallocatedAmount,"
				+ " DisputedAmount FROM AccountTransaction WHERE Account = @Account AND UnallocatedAmount <> 0 ORDER BY ISNULL(DueDate, TransactionDate), Oid", "@Account", accountDR.Oid);
			transactionTable.Columns.Add("Due", typeof(bool));
			foreach (DataRow row in transactionTable.Rows)
				row["Due"] = accountSummaryDataSet.Tables["AccountTransactionDue"].Select("Oid = " + row["Oid"]).Length > 0;
			// Accepting here keeps the computed Due values from counting as changes, so only the
			// user's edits show as ModifiedCurrent in Accept.
			transactionTable.AcceptChanges();
			dataGridViewBase1.SetDefaultsForADataGridView();
			dataGridViewBase1.DataSource = transactionTable;
			// The grid is opened for editing, but the loop below locks every column except
			// DisputedAmount.
			dataGridViewBase1.ReadOnly = false;
			foreach (DataGridViewColumn column in dataGridViewBase1.Columns)
				column.ReadOnly = column.Name != "DisputedAmount";
		}

		/// <summary>Saves the disputed amounts changed, each within what is unallocated.</summary>
		public override bool HandleAccept()
		{
			try
			{
				// Both calls commit a value still in the cell or binding before row states are
				// read.
				dataGridViewBase1.EndEdit();
				BindingContext[transactionTable].EndCurrentEdit();
				foreach (DataRow row in transactionTable.Select("", "", DataViewRowState.ModifiedCurrent))
				{
					decimal disputed = HelperObject.ObjectToDecimal(row["DisputedAmount"]), unallocated = HelperObject.ObjectToDecimal(row["UnallocatedAmount"]);
					// A nonzero disputed amount must have the same sign as the unallocated amount
					// and be no larger. With 100.00 unallocated, 40 passes and both 120 and -10
					// fail. With -50 unallocated, -20 passes. Zero always passes.
					if (disputed != 0 && (Math.Sign(disputed) != Math.Sign(unallocated) || Math.Abs(disputed) > Math.Abs(unallocated)))
						throw new Exception("Transaction " + row["Reference"] + ": the disputed amount must be part of the unallocated amount " + unallocated.ToString("n2"));
				}
				// Writes start only after every changed row has passed the check; each row is a
				// separate update.
				foreach (DataRow row in transactionTable.Select("", "", DataViewRowState.ModifiedCurrent))
					ClientApplicationManager.Instance.Factory.DataAccess.ExecuteNonQuery("UPDATE AccountTransaction SET DisputedAmount = @Disputed WHERE Oid = @Oid",
						"@Disputed", HelperObject.ObjectToDecimal(row["DisputedAmount"]), "@Oid", row["Oid"]);
				// Nothing is passed to AcceptHandler; the changes exist only in the database
				// updates.
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
				return false;
			}
		}
	}
}
