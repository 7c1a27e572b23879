/*
 * Lists one account's points transactions, newest Oid first, in a grid whose columns come from
 * every column of the table.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The account's points transactions.</summary>
	public class AccountPointsUserControl : UserControl
	{
		private DataGridViewBase dataGridViewBase1;

		public AccountPointsUserControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new DataGridViewBase();
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.dataGridViewBase1.Dock = DockStyle.Fill;
			this.dataGridViewBase1.TabIndex = 0;
			this.Controls.Add(this.dataGridViewBase1);
			this.Size = new Size(600, 300);
		}

		public void Initialise(DataSet dataSet, BindingSource accountBindingSource, int accountOid, bool isReceivableAccount, bool isPayableAccount)
		{
			// Defaults are set before binding. Assigning DataSource replaces any earlier table, so
			// calling Initialise again reloads the list.
			dataGridViewBase1.SetDefaultsForADataGridView();
			dataGridViewBase1.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT * FROM AccountPointTransaction WHERE Account = @Account ORDER BY Oid DESC", "@Account", accountOid);
		}
	}
}
