using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Lookup of the accounts that are customers (rows of Account with a ReceivableAccount row).</summary>
	public class ReceivableAccountLookUp : LookUp
	{
		public ReceivableAccountLookUp() : base("Account", "Code")
		{
		}

		protected override BaseBrowseForm NewBrowse(string text)
		{
			ReceivableAccountBrowse browse = new ReceivableAccountBrowse();
			browse.generalTextEdit_Keywords.Text = text;
			return browse;
		}

		protected override string Filter
		{
			get { return "Oid IN (SELECT Oid FROM ReceivableAccount)"; }
		}

		/// <summary>Shows the account's internal notes, and a warning when its balance is over its credit limit.</summary>
		public void CheckAndDisplayInternalNotesAndCreditLimit()
		{
			if (IntValue == 0)
				return;
			DataTable table = Factory.DataAccess.GetDataTable("SELECT InternalNotes, CreditLimit, Balance FROM Account WHERE Oid = @Oid", "@Oid", IntValue);
			if (table.Rows.Count == 0)
				return;
			DataRow row = table.Rows[0];
			string message = HelperObject.ObjectToString(row["InternalNotes"]).Trim();
			decimal creditLimit = HelperObject.ObjectToDecimal(row["CreditLimit"]);
			decimal balance = HelperObject.ObjectToDecimal(row["Balance"]);
			if (creditLimit > 0 && balance > creditLimit)
				message = HelperString.AddLine(message, "The balance of " + balance.ToString("N2") + " is over the credit limit of " + creditLimit.ToString("N2"));
			if (message.Length > 0)
				MessageBox.Show(message, textEditCode.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
