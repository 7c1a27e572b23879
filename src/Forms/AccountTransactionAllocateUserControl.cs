/*
 * Shows one account's debits and credits side by side, with their totals below. Initialise only
 * records the account and sets grid defaults. Nothing loads until
 * LoadSettlorsAndInstigatorsAndRecalculateTotals queries both lists, binds them and rebuilds the
 * totals label. That call must follow Initialise and be repeated whenever the transactions change.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The account's transactions to allocate: debits (instigators) and credits (settlors) with their totals.</summary>
	public class AccountTransactionAllocateUserControl : UserControl
	{
		private int accountOid;
		private DataGridViewBase dataGridViewBase_Instigators;
		private DataGridViewBase dataGridViewBase_Settlors;
		private System.Windows.Forms.Label label_Totals;

		public AccountTransactionAllocateUserControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase_Instigators = new DataGridViewBase();
			this.dataGridViewBase_Instigators.AutoGenerateColumns = true;
			this.dataGridViewBase_Settlors = new DataGridViewBase();
			this.dataGridViewBase_Settlors.AutoGenerateColumns = true;
			this.label_Totals = new System.Windows.Forms.Label();
			this.dataGridViewBase_Instigators.Location = new Point(3, 3);
			this.dataGridViewBase_Instigators.Size = new Size(294, 265);
			this.dataGridViewBase_Instigators.TabIndex = 0;
			this.dataGridViewBase_Settlors.Location = new Point(303, 3);
			this.dataGridViewBase_Settlors.Size = new Size(294, 265);
			this.dataGridViewBase_Settlors.TabIndex = 1;
			this.label_Totals.Location = new Point(3, 274);
			this.label_Totals.Size = new Size(594, 20);
			this.Controls.Add(this.dataGridViewBase_Instigators);
			this.Controls.Add(this.dataGridViewBase_Settlors);
			this.Controls.Add(this.label_Totals);
			this.Size = new Size(600, 300);
		}

		public void Initialise(int accountOid, bool isReceivableAccount, bool isPayableAccount)
		{
			this.accountOid = accountOid;
			dataGridViewBase_Instigators.SetDefaultsForADataGridView();
			dataGridViewBase_Settlors.SetDefaultsForADataGridView();
		}

		public void LoadSettlorsAndInstigatorsAndRecalculateTotals()
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			// Debits are strictly positive and credits strictly negative, so zero amounts appear
			// in neither list.
			DataTable instigators = dataAccess.GetDataTable("SELECT TransactionDate, Reference, Amount FROM AccountTransaction WHERE Account = @Account AND Amount > 0 ORDER BY TransactionDate", "@Account", accountOid);
			DataTable settlors = dataAccess.GetDataTable("SELECT TransactionDate, Reference, Amount FROM AccountTransaction WHERE Account = @Account AND Amount < 0 ORDER BY TransactionDate", "@Account", accountOid);
			dataGridViewBase_Instigators.DataSource = instigators;
			dataGridViewBase_Settlors.DataSource = settlors;
			// Credits keep their sign. For example, amounts -40 and -10 show as "Credits -50.00".
			label_Totals.Text = "Debits " + HelperObject.ObjectToDecimal(instigators.Compute("SUM(Amount)", "")).ToString("n2")
				+ "   Credits " + HelperObject.ObjectToDecimal(settlors.Compute("SUM(Amount)", "")).ToString("n2");
		}
	}
}
