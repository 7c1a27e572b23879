/*
 * Lists one account's transactions in a grid, newest date first, with Add and Reverse buttons
 * exposed as public fields.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The account's transactions, newest first.</summary>
	public class AccountTransactionUserControl : UserControl
	{
		public System.Windows.Forms.Button Button_Add;
		public System.Windows.Forms.Button Button_Reverse;
		private DataGridViewBase dataGridViewBase1;

		public AccountTransactionUserControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new DataGridViewBase();
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.Button_Add = new System.Windows.Forms.Button();
			this.Button_Reverse = new System.Windows.Forms.Button();
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.Location = new Point(3, 32);
			this.dataGridViewBase1.Size = new Size(594, 265);
			this.dataGridViewBase1.TabIndex = 2;
			this.Button_Add.Location = new Point(3, 3);
			this.Button_Add.Size = new Size(90, 23);
			this.Button_Add.TabIndex = 0;
			this.Button_Add.Text = "Add";
			this.Button_Reverse.Location = new Point(99, 3);
			this.Button_Reverse.Size = new Size(90, 23);
			this.Button_Reverse.TabIndex = 1;
			this.Button_Reverse.Text = "Reverse";
			this.Controls.Add(this.Button_Add);
			this.Controls.Add(this.Button_Reverse);
			this.Controls.Add(this.dataGridViewBase1);
			this.Size = new Size(600, 300);
		}

		public void Initialise(int accountOid, bool isReceivableAccount, bool isPayableAccount)
		{
			dataGridViewBase1.SetDefaultsForADataGridView();
			// Oid orders transactions that share a date, so the latest entered comes first.
			dataGridViewBase1.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT TransactionDate, Reference, Amount FROM AccountTransaction WHERE Account = @Account ORDER BY TransactionDate DESC, Oid DESC", "@Account", accountOid);
		}
	}
}
