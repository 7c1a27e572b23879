/*
 * Holds the account form's extra handlers: the Mono repaint and text summary, progress display, a
 * CSV stock price export, contract export, delivery address editing and a direct debit list. The
 * actions that read the database take the account's Oid through SavedAccountOid, which refuses an
 * unsaved account. Each handler catches its own exceptions and shows the message in the status
 * strip instead of raising it. The contract export writes the same columns, in the same order, as
 * the contract load reads.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>The handlers the designer part wires that the code part does not hold.</summary>
	public partial class ReceivableAccountEdit
	{
		/// <summary>
		/// Mono leaves the first tab unpainted after Load removes tabs; selecting another tab and back paints it. Mono's
		/// WebBrowser shows nothing, so there the summary tab shows the summary as text.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The text fallback is added only on Mono and only if the summary tab is still present
			// after Load.
			if (Type.GetType("Mono.Runtime") != null && tabControl1.TabPages.Contains(tabPage_Summary))
			{
				string html = rService.GetReceivableAccountSummaryHtml(new AccountDR(DataSet.Tables["Account"].Rows[0]).Oid);
				// Closing cells become tabs and closing rows, headings and tables become line
				// breaks. For example, "<tr><td>A</td><td>1</td></tr>" turns into "A\t1\t\r\n"
				// once the remaining tags are stripped and entities decoded.
				html = Regex.Replace(Regex.Replace(html, "</t[dh]>", "\t"), "</(tr|h\\d|table)>", "\r\n");
				TextBox summary = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
				summary.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
				summary.Text = System.Net.WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
				tabPage_Summary.Controls.Add(summary);
				// BringToFront puts the text box above whatever the tab already holds.
				summary.BringToFront();
			}
			int index = tabControl1.SelectedIndex;
			// With only one tab, (index + 1) % 1 is the same index, so the toggle is skipped. With
			// three tabs and index 2, it selects 0 and then 2 again.
			if (tabControl1.TabCount > 1)
			{
				tabControl1.SelectedIndex = (index + 1) % tabControl1.TabCount;
				tabControl1.SelectedIndex = index;
			}
		}

		/// <summary>Shows a long task's progress in the status strip at once.</summary>
		public void DisplayProgress(string text)
		{
			StatusStripText = text;
			// DoEvents processes pending messages, including the status strip's repaint, while the
			// long task keeps the UI thread busy.
			Application.DoEvents();
		}

		private int SavedAccountOid()
		{
			int oid = new AccountDR(DataSet.Tables["Account"].Rows[0]).Oid;
			// An Oid of zero or less is taken as an account that is not yet saved. The throw lands
			// in the caller's catch as a status message.
			if (oid <= 0)
				throw new Exception("Save the account first");
			return oid;
		}

		/// <summary>Writes the customer's stock file (code, description, the account's price and discount) as CSV to the path entered.</summary>
		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				int oid = SavedAccountOid();
				if (string.IsNullOrEmpty(pathFilenameEdit_StockExport.Text))
					throw new Exception("The export file must be entered");
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataTable stock = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable("SELECT Oid, Code, Description FROM Stock WHERE Active = 1 ORDER BY Code");
				StringBuilder csv = new StringBuilder("StockCode,Description,Price,DiscountPercent\r\n");
				foreach (DataRow row in stock.Rows)
				{
					decimal price, discount;
					string reference, description;
					// Each active item is priced for this account at today's date and a quantity
					// of 1. Only the price and discount outputs are used.
					service.ReceivableAccountFindDiscountRateAndPrice(oid, DateTime.Today, HelperObject.ObjectToInt(row["Oid"]), 1, out price, out discount, out reference, out description);
					// Text fields are quoted. Numbers use the invariant culture, so the decimal
					// separator is always "." and never a comma that would split a column.
					csv.AppendLine(Csv(row["Code"]) + "," + Csv(row["Description"]) + "," + price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + discount.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
				File.WriteAllText(pathFilenameEdit_StockExport.Text, csv.ToString());
				StatusStripText = "Exported " + stock.Rows.Count + " stock items to " + pathFilenameEdit_StockExport.Text;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private static string Csv(object value)
		{
			// The value is wrapped in quotes and inner quotes are doubled, so A"B becomes "A""B".
			return "\"" + HelperObject.ObjectToString(value).Replace("\"", "\"\"") + "\"";
		}

		/// <summary>Edits the delivery addresses in their grid: rows may be added, changed or deleted there and are saved with the account.</summary>
		private void button_EditDeliveryAddresses_Click(object sender, EventArgs e)
		{
			DataTable addresses = DataSet.Tables["ReceivableAccountDeliveryAddress"];
			if (addresses == null)
			{
				StatusStripText = "Save the account first";
				return;
			}
			// Rows added in the grid start active.
			addresses.Columns["Active"].DefaultValue = true;
			dataGridViewBase_DeliveryAddress.DataSource = addresses;
			dataGridViewBase_DeliveryAddress.ReadOnly = false;
			// A column can carry its own ReadOnly flag, so each column is cleared as well as the
			// grid.
			foreach (DataGridViewColumn column in dataGridViewBase_DeliveryAddress.Columns)
				column.ReadOnly = false;
			dataGridViewBase_DeliveryAddress.AllowUserToAddRows = true;
			dataGridViewBase_DeliveryAddress.AllowUserToDeleteRows = true;
			dataGridViewBase_DeliveryAddress.Focus();
			StatusStripText = "Add, change or delete addresses in the grid; Accept saves them";
		}

		/// <summary>Loads contracts from a CSV file (StockCode, Price, DiscountPercent, ContractRef, SupplierContractRef, EffectiveDate, ExpiryDate, MinimumQuantity).</summary>
		private void button_LoadContracts_Click(object sender, EventArgs e)
		{
			button3_Click(sender, e);
		}

		/// <summary>Writes the account's contracts to a CSV file the user picks, in the columns the load reads.</summary>
		private void button_ExportContract_Click(object sender, EventArgs e)
		{
			try
			{
				int oid = SavedAccountOid();
				string path = pathFilenameEdit_NewContractCsvFilename.Text;
				if (string.IsNullOrEmpty(path))
				{
					// With no file name entered, a save dialog asks for one. Cancelling it returns
					// without a message.
					using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv", FileName = "Contracts.csv" })
					{
						if (dialog.ShowDialog() != DialogResult.OK)
							return;
						path = dialog.FileName;
					}
				}
				// MinimumInvoiceQuantity is aliased to MinimumQuantity so the header matches the
				// column the load expects.
				DataTable contracts = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
					"SELECT Stock.Code AS StockCode, ReceivableContract.Price, ReceivableContract.DiscountPercent, ReceivableContract.ContractRef, ReceivableContract.SupplierContractRef, " +
					"ReceivableContract.EffectiveDate, ReceivableContract.ExpiryDate, ReceivableContract.MinimumInvoiceQuantity AS MinimumQuantity " +
					"FROM ReceivableContract INNER JOIN Stock ON Stock.Oid = ReceivableContract.Stock WHERE ReceivableContract.ReceivableAccount = @Oid ORDER BY Stock.Code", "@Oid", oid);
				StringBuilder csv = new StringBuilder("StockCode,Price,DiscountPercent,ContractRef,SupplierContractRef,EffectiveDate,ExpiryDate,MinimumQuantity\r\n");
				foreach (DataRow row in contracts.Rows)
				{
					string[] values = new string[row.ItemArray.Length];
					// Dates become yyyy-MM-dd, decimals use the invariant culture and everything
					// else is quoted. For example, an expiry date becomes 2030-01-31 unquoted.
					for (int i = 0; i < values.Length; i++)
						values[i] = row[i] is DateTime ? ((DateTime)row[i]).ToString("yyyy-MM-dd") : row[i] is decimal ? ((decimal)row[i]).ToString(System.Globalization.CultureInfo.InvariantCulture) : Csv(row[i]);
					csv.AppendLine(string.Join(",", values));
				}
				File.WriteAllText(path, csv.ToString());
				StatusStripText = "Exported " + contracts.Rows.Count + " contracts to " + path;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>Lists the direct debits notified to this account (its direct debit transactions).</summary>
		private void button_ViewNotifiedDirectDebits_Click(object sender, EventArgs e)
		{
			try
			{
				// Only transactions whose Reference starts with "DD" are listed, newest first.
				DataTable debits = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
					"SELECT TransactionDate, Reference, Amount FROM AccountTransaction WHERE Account = @Oid AND Reference LIKE 'DD%' ORDER BY TransactionDate DESC", "@Oid", SavedAccountOid());
				StringBuilder html = new StringBuilder("<html><body><h3>Notified Direct Debits</h3><table border='1' cellspacing='0'><tr><th>Date</th><th>Reference</th><th>Amount</th></tr>");
				foreach (DataRow row in debits.Rows)
					html.Append("<tr><td>" + HelperObject.ObjectToDateTime(row[0]).ToString("d") + "</td><td>" + System.Net.WebUtility.HtmlEncode(HelperObject.ObjectToString(row[1]))
						+ "</td><td>" + HelperObject.ObjectToDecimal(row[2]).ToString("n2") + "</td></tr>");
				BaseDisplayHtmlForm form = new BaseDisplayHtmlForm();
				form.Text = "Notified Direct Debits";
				form.Initialise(html.Append("</table></body></html>").ToString());
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ShowDialog();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
	}
}
