/*
 * Prints a remittance advice. Init reads the supplier account and throws if it does not exist. It
 * sets the columns and a subtitle with the code, name, payment date, bank reference and any
 * remittance notes. It then binds a copy of the caller's due transactions with a Paid column
 * added.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The remittance advice for a supplier: the transactions a payment settles (what is unallocated and not disputed
	/// of each) and the total paid, with the account's remittance notes.
	/// </summary>
	public class AccountRemittanceReport : ColumnReport
	{
		public void Init(int accountOid, DateTime paymentDate, DataTable accountTransactionDue, bool isCopy, string heading)
		{
			DataTable account = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT A.Code, E.Description, A.DirectCreditBankReference, A.RemittanceAdviceNotes"
				+ " FROM Account A LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity WHERE A.Oid = @Oid", "@Oid", accountOid);
			if (account.Rows.Count == 0)
				throw new Exception("Account " + accountOid + " does not exist");
			DataRow row = account.Rows[0];
			SetColumns(ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Remittance Advice " + heading,
				new[] { "Date", "Due", "Your Ref", "Reference", "Description", "=Paid" },
				new[] { "TransactionDate:dd/MM/yyyy", "DueDate:dd/MM/yyyy", "YourReference", "Reference", "Description", "Paid:n2" });
			xrLabel_SubTitle.Text = "To " + row["Code"] + " " + row["Description"] + ", paid " + paymentDate.ToString("dd/MM/yyyy") + " reference " + row["DirectCreditBankReference"]
				+ (string.IsNullOrEmpty(HelperObject.ObjectToString(row["RemittanceAdviceNotes"])) ? "" : "\r\n" + row["RemittanceAdviceNotes"]);
			if (isCopy)
				Watermark.Text = "COPY";
			// Working on a copy leaves the caller's table without the extra Paid column.
			DataTable lines = accountTransactionDue.Copy();
			lines.Columns.Add("Paid", typeof(decimal));
			foreach (DataRow line in lines.Rows)
				line["Paid"] = -(HelperObject.ObjectToDecimal(line["UnallocatedAmount"]) - HelperObject.ObjectToDecimal(line["DisputedAmount"]));
			DataSource = lines;
		}
	}
}
