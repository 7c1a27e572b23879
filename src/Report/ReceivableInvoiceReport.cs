/*
 * Prints any number of invoices in one document, one group per invoice. The constructor lays out a
 * group header bound to the invoice title with column headings, a detail row per line and a group
 * footer with the invoice total. Init reads each invoice separately, gathers the rows into one
 * table and sets the watermark.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>Invoices: a group per invoice (code, date, account) with its lines and its total.</summary>
	public class ReceivableInvoiceReport : XtraReport
	{
		private GroupHeaderBand groupHeader = new GroupHeaderBand();
		private DetailBand detail = new DetailBand();
		private GroupFooterBand groupFooter = new GroupFooterBand();

		public ReceivableInvoiceReport()
		{
			Bands.AddRange(new Band[] { groupHeader, detail, groupFooter });
			// Grouping is on the invoice code, which every row of an invoice carries.
			groupHeader.GroupFields.Add(new GroupField("InvoiceCode"));
			XRLabel title = new XRLabel { SizeF = new SizeF(700f, 20f) };
			title.DataBindings.Add(new XRBinding("Text", null, "InvoiceTitle"));
			groupHeader.Controls.Add(title);
			string[,] columns = { { "Description", "Description", "300", "" }, { "Qty", "Quantity", "70", "{0:n2}" }, { "Price", "Price", "80", "{0:n2}" },
				{ "Disc %", "DiscountPercent", "60", "{0:n2}" }, { "Amount", "ExcludingTaxAmount", "90", "{0:n2}" } };
			float left = 0;
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				float width = float.Parse(columns[i, 2]);
				groupHeader.Controls.Add(new XRLabel { Text = columns[i, 0], LocationFloat = new PointFloat(left, 25f), SizeF = new SizeF(width, 20f) });
				XRLabel value = new XRLabel { LocationFloat = new PointFloat(left, 0f), SizeF = new SizeF(width, 20f) };
				value.DataBindings.Add(new XRBinding("Text", null, columns[i, 1], columns[i, 3].Length == 0 ? null : columns[i, 3]));
				detail.Controls.Add(value);
				left += width;
			}
			XRLabel total = new XRLabel { LocationFloat = new PointFloat(0f, 0f), SizeF = new SizeF(700f, 20f) };
			// The format string wraps the amount, giving for example "Invoice total 1,250.00" in a
			// culture that groups thousands with commas.
			total.DataBindings.Add(new XRBinding("Text", null, "InvoiceTotal", "Invoice total {0:n2}"));
			groupFooter.Controls.Add(total);
		}

		public void Init(System.Collections.IEnumerable invoiceOids, bool copy, string watermarkText)
		{
			DataTable lines = null;
			// Each element is cast to int, so the sequence must hold boxed ints; an empty sequence
			// leaves the data source null.
			foreach (int oid in invoiceOids)
			{
				// The left join keeps an invoice with no lines as a single row with empty line
				// fields, so it still gets its title and total.
				DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
					"SELECT ReceivableInvoice.Code AS InvoiceCode, 'INVOICE ' + ReceivableInvoice.Code + '  ' + Account.Code + ' ' + ISNULL(Account.Description, '') AS InvoiceTitle, " +
					"ReceivableInvoice.Amount AS InvoiceTotal, ReceivableInvoiceLine.Description, ReceivableInvoiceLine.Quantity, ReceivableInvoiceLine.Price, ReceivableInvoiceLine.DiscountPercent, ReceivableInvoiceLine.ExcludingTaxAmount " +
					"FROM ReceivableInvoice LEFT OUTER JOIN Account ON Account.Oid = ReceivableInvoice.ReceivableAccount " +
					"LEFT OUTER JOIN ReceivableInvoiceLine ON ReceivableInvoiceLine.ReceivableInvoice = ReceivableInvoice.Oid WHERE ReceivableInvoice.Oid = @Oid", "@Oid", oid);
				// The first table is kept as the result and later ones are merged into it; all of
				// them share the same columns.
				if (lines == null)
					lines = table;
				else
					lines.Merge(table);
			}
			Watermark.Text = copy ? "COPY " + watermarkText : watermarkText;
			DataSource = lines;
		}
	}
}
