/*
 * Lists one receivable account's contracts as a single-band table. The constructor builds matching
 * heading and value labels from a column table. Init, which needs ReceivableAccountOid set first,
 * fills the title from the account and reads the contracts as the data source.
 */
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>The account's pricing agreements: what each contract covers, its price or discount and its dates.</summary>
	public class ReceivableContractReport : XtraReport
	{
		public int ReceivableAccountOid;
		private PageHeaderBand pageHeader = new PageHeaderBand();
		private DetailBand detail = new DetailBand();
		private XRLabel label_Title = new XRLabel();

		public ReceivableContractReport()
		{
			Bands.AddRange(new Band[] { pageHeader, detail });
			label_Title.SizeF = new SizeF(900f, 30f);
			pageHeader.Controls.Add(label_Title);
			// Each row holds the heading, field, width and format; an empty format means the value
			// is bound without one.
			string[,] columns = { { "Contract Ref", "ContractRef", "100", "" }, { "Supplier Ref", "SupplierContractRef", "100", "" }, { "Covers", "Covers", "260", "" },
				{ "Price", "Price", "70", "{0:n2}" }, { "Disc %", "DiscountPercent", "60", "{0:n2}" }, { "Min Qty", "MinimumInvoiceQuantity", "60", "{0:n2}" },
				{ "Effective", "EffectiveDate", "90", "{0:d}" }, { "Expiry", "ExpiryDate", "90", "{0:d}" } };
			float left = 0;
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				float width = float.Parse(columns[i, 2]);
				pageHeader.Controls.Add(new XRLabel { Text = columns[i, 0], LocationFloat = new PointFloat(left, 40f), SizeF = new SizeF(width, 20f) });
				XRLabel value = new XRLabel { LocationFloat = new PointFloat(left, 0f), SizeF = new SizeF(width, 20f) };
				value.DataBindings.Add(new XRBinding("Text", null, columns[i, 1], columns[i, 3].Length == 0 ? null : columns[i, 3]));
				detail.Controls.Add(value);
				// Columns sit side by side, each starting where the last one ended: Price starts
				// at 460 (100 + 100 + 260) and the row ends at 830.
				left += width;
			}
		}

		public void Init()
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			// ISNULL keeps an account with no description from turning the whole concatenation to
			// null.
			object account = dataAccess.ExecuteScalar("SELECT Code + ' ' + ISNULL(Description, '') FROM Account WHERE Oid = @Oid", "@Oid", ReceivableAccountOid);
			label_Title.Text = "PRICING AGREEMENTS  " + HelperObject.ObjectToString(account);
			// Each ISNULL part is empty unless its join matched, because adding text to NULL gives
			// NULL; a contract on stock group G1 alone shows Covers as "Group G1". Parts for
			// several targets run together with no separator. The sort puts contracts with no
			// stock code first, as SQL Server orders NULL before values.
			DataSource = dataAccess.GetDataTable("SELECT ReceivableContract.ContractRef, ReceivableContract.SupplierContractRef, " +
				"ISNULL('Stock ' + Stock.Code + ' ' + Stock.Description, '') + ISNULL('Group ' + StockGroup.Code, '') + ISNULL('Category ' + StockCategory.Code, '') + ISNULL('Discount group ' + DiscountGroup.Code, '') AS Covers, " +
				"ReceivableContract.Price, ReceivableContract.DiscountPercent, ReceivableContract.MinimumInvoiceQuantity, ReceivableContract.EffectiveDate, ReceivableContract.ExpiryDate " +
				"FROM ReceivableContract LEFT OUTER JOIN Stock ON Stock.Oid = ReceivableContract.Stock LEFT OUTER JOIN StockGroup ON StockGroup.Oid = ReceivableContract.StockGroup " +
				"LEFT OUTER JOIN StockCategory ON StockCategory.Oid = ReceivableContract.StockCategory LEFT OUTER JOIN DiscountGroup ON DiscountGroup.Oid = ReceivableContract.DiscountGroup " +
				"WHERE ReceivableContract.ReceivableAccount = @Oid ORDER BY Stock.Code, StockGroup.Code, DiscountGroup.Code", "@Oid", ReceivableAccountOid);
		}
	}
}
