/*
 * Lists one account's statements, newest first, and emails a short text copy of the highlighted
 * one. Initialise stores the account and fills the grid. The Email Copy click reads the
 * highlighted row, looks up an active email contact point for the entity held in EntityLookup, and
 * passes the text to the receivable service. Every exception on that path becomes a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The account's statements; Email Copy mails the highlighted statement to the entity's email contact.</summary>
	public class AccountStatementUserControl : UserControl
	{
		/// <summary>
		/// Set by the hosting form. When it is null, the contact query uses entity 0.
		/// </summary>
		public EntityLookup EntityLookup;
		public ReadOnlyButton button_EmailCopy;
		private DataGridViewBase dataGridViewBase1;
		private int accountOid;

		public AccountStatementUserControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new DataGridViewBase();
			this.dataGridViewBase1.AutoGenerateColumns = true;
			this.button_EmailCopy = new ReadOnlyButton();
			this.dataGridViewBase1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase1.Location = new Point(3, 32);
			this.dataGridViewBase1.Size = new Size(594, 265);
			this.dataGridViewBase1.TabIndex = 1;
			this.button_EmailCopy.Location = new Point(3, 3);
			this.button_EmailCopy.Size = new Size(120, 23);
			this.button_EmailCopy.TabIndex = 0;
			this.button_EmailCopy.Text = "Email Copy";
			this.button_EmailCopy.Click += new EventHandler(this.button_EmailCopy_Click);
			this.Controls.Add(this.button_EmailCopy);
			this.Controls.Add(this.dataGridViewBase1);
			this.Size = new Size(600, 300);
		}

		public void Initialise(BindingSource accountBindingSource, int accountOid, bool isReceivableAccount, bool isPayableAccount, bool a, bool b, bool c)
		{
			this.accountOid = accountOid;
			dataGridViewBase1.SetDefaultsForADataGridView();
			dataGridViewBase1.DataSource = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT Oid, StatementDate, ClosingBalance FROM AccountStatement WHERE Account = @Account ORDER BY StatementDate DESC", "@Account", accountOid);
		}

		private void button_EmailCopy_Click(object sender, EventArgs e)
		{
			try
			{
				// The mail text reads StatementDate and ClosingBalance from this row, so those
				// names must stay in the Initialise query.
				DataRow statement = dataGridViewBase1.GetHighlightedDataRowFromDataGridView();
				if (statement == null)
					throw new Exception("Highlight the statement to email");
				DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
				// ExecuteScalar gives the first matching address. With no match the result
				// converts to an empty string, and the check below stops the send.
				object address = dataAccess.ExecuteScalar("SELECT DeliveryAddress FROM ContactPoint WHERE Entity = @Entity AND Type = @Type AND Active = 1",
					"@Entity", EntityLookup == null ? 0 : EntityLookup.IntValue, "@Type", (int)enumContactPointType.Email);
				if (string.IsNullOrEmpty(HelperObject.ObjectToString(address)))
					throw new Exception("The account's entity has no email contact");
				// For example, a balance of 1234.5 gives a second line of "Balance 1,234.50" under
				// an English culture, after a first line holding the date in the culture's short
				// format.
				string text = "Statement " + HelperObject.ObjectToDateTime(statement["StatementDate"]).ToString("d") + "\r\nBalance " + HelperObject.ObjectToDecimal(statement["ClosingBalance"]).ToString("n2");
				ClientApplicationManager.Instance.Factory.GetReceivableService().SendEmail(HelperObject.ObjectToString(address), "Statement copy", text, null);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Email Copy");
			}
		}
	}
}
