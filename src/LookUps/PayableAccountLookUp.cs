using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Lookup of the accounts that are suppliers (rows of Account with a PayableAccount row).</summary>
	public class PayableAccountLookUp : LookUp
	{
		public PayableAccountLookUp() : base("Account", "Code")
		{
		}

		protected override string Filter
		{
			get { return "Oid IN (SELECT Oid FROM PayableAccount)"; }
		}

		/// <summary>Shows the supplier's special buying instructions and internal notes, when it has any.</summary>
		public void CheckAndDisplaySpecialBuyingInstructionsAndInternalNotes()
		{
			if (IntValue == 0)
				return;
			DataTable table = Factory.DataAccess.GetDataTable(
				"SELECT PA.SpecialBuyingInstructions, A.InternalNotes FROM Account A INNER JOIN PayableAccount PA ON PA.Oid = A.Oid WHERE A.Oid = @Oid", "@Oid", IntValue);
			if (table.Rows.Count == 0)
				return;
			string message = HelperString.AddLine(HelperObject.ObjectToString(table.Rows[0]["SpecialBuyingInstructions"]).Trim(),
				HelperObject.ObjectToString(table.Rows[0]["InternalNotes"]).Trim());
			if (message.Length > 0)
				MessageBox.Show(message, textEditCode.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
