/*
 * Prints one purchase order from its header row and its lines. The constructor lays out fixed
 * labels, most of them bound to column names of the data source. Init then reads the order and its
 * lines, copies the header texts onto every line row so the page-header labels can bind to them,
 * sets the title and totals, and builds the document. Init must be called before the report is
 * shown, and a missing order stops it with an exception.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// The purchase order as sent to the supplier: the order's header (supplier, branch, dates,
	/// delivery), a line per item and the totals.
	/// </summary>
	public class PurchaseOrderReport : XtraReport
	{
		private PageHeaderBand PageHeader;
		private DetailBand Detail;
		private ReportFooterBand ReportFooter;
		private XRLabel xrLabel_Title;
		private XRLabel xrLabel_Totals;

		public PurchaseOrderReport()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.PageHeader = new PageHeaderBand();
			this.Detail = new DetailBand();
			this.ReportFooter = new ReportFooterBand();
			this.xrLabel_Title = Label(PageHeader, null, 0, 0, 640);
			Label(PageHeader, "Supplier", 0, 25, 640);
			Label(PageHeader, "BranchDescription", 0, 50, 320);
			Label(PageHeader, "OrderDateText", 320, 50, 320);
			Label(PageHeader, "DeliveryText", 0, 75, 640);
			Label(PageHeader, "SupplierNotesHeader", 0, 100, 640);
			Label(PageHeader, null, 0, 130, 100).Text = "Code";
			Label(PageHeader, null, 100, 130, 250).Text = "Description";
			Label(PageHeader, null, 350, 130, 70).Text = "Quantity";
			Label(PageHeader, null, 420, 130, 70).Text = "Price";
			Label(PageHeader, null, 490, 130, 50).Text = "Disc %";
			Label(PageHeader, null, 540, 130, 100).Text = "Amount";
			Label(Detail, "StockCode", 0, 0, 100);
			Label(Detail, "Description", 100, 0, 250);
			Label(Detail, "Quantity", 350, 0, 70, "{0:N2}");
			Label(Detail, "Price", 420, 0, 70, "{0:N3}");
			Label(Detail, "DiscountPercent", 490, 0, 50, "{0:N2}");
			Label(Detail, "ExcludingTaxAmount", 540, 0, 100, "{0:N2}");
			this.xrLabel_Totals = Label(ReportFooter, null, 0, 10, 640);
			this.Bands.AddRange(new Band[] { this.PageHeader, this.Detail, this.ReportFooter });
		}

		/// <summary>
		/// Every label is 23 units high. A null field leaves it unbound so the caller sets its
		/// Text, and the format, when given, applies to the bound value.
		/// </summary>
		private static XRLabel Label(Band band, string field, float left, float top, float width, string format = null)
		{
			XRLabel label = new XRLabel();
			label.LocationFloat = new DevExpress.Utils.PointFloat(left, top);
			label.SizeF = new System.Drawing.SizeF(width, 23);
			if (field != null)
				label.DataBindings.Add(new XRBinding("Text", null, field, format));
			band.Controls.Add(label);
			return label;
		}

		/// <summary>Reads the purchase order and its lines, then builds the document.</summary>
		public void Init(int purchaseOrderOid, bool showInternalDetails, string extraTitle)
		{
			DataAccess dataAccess = ClientApplicationManager.Instance.Factory.DataAccess;
			// Left joins keep the order even when its supplier, branch or transport contact is
			// missing; those parts then print empty.
			DataTable header = dataAccess.GetDataTable("SELECT PO.*, A.Code AS SupplierCode, A.Description AS SupplierDescription, B.Description AS BranchDescription, " +
				"CP.Description AS ContactPointDescription FROM PurchaseOrder PO LEFT OUTER JOIN Account A ON A.Oid = PO.PayableAccount LEFT OUTER JOIN Branch B ON B.Oid = PO.Branch " +
				"LEFT OUTER JOIN ContactPoint CP ON CP.Oid = PO.TransportContactPoint WHERE PO.Oid = @Oid", "@Oid", purchaseOrderOid);
			if (header.Rows.Count == 0)
				throw new Exception("Purchase order " + purchaseOrderOid + " no longer exists");
			DataRow po = header.Rows[0];
			DataTable lines = dataAccess.GetDataTable("SELECT POL.*, S.Code AS StockCode, S.Description AS StockDescription FROM PurchaseOrderLine POL " +
				"LEFT OUTER JOIN Stock S ON S.Oid = POL.Stock WHERE POL.PurchaseOrder = @Oid ORDER BY POL.SortOrder", "@Oid", purchaseOrderOid);
			// The page header binds to these names, but only the lines table is the data source,
			// so the header values are repeated on each line row.
			foreach (string column in new[] { "Supplier", "OrderDateText", "DeliveryText", "SupplierNotesHeader", "Description", "BranchDescription" })
				VeldazoDR.AddColumnToTable(lines, column, typeof(string));
			foreach (DataRow row in lines.Rows)
			{
				row["Supplier"] = "To: " + po["SupplierCode"] + " " + po["SupplierDescription"] + "   Attention: " + po["ContactPointDescription"];
				row["OrderDateText"] = "Order date " + HelperObject.ObjectToDateTime(po["OrderDate"]).ToString("dd-MMM-yyyy");
				row["DeliveryText"] = "Delivery: " + ((enumPurchaseOrderDeliveryType)HelperObject.ObjectToInt(po["PurchaseOrderDeliveryType"])).ToString().ExplodePascalCaseString()
					+ "  " + po["SpecialDeliveryAddress"];
				row["SupplierNotesHeader"] = po["SupplierNotes"];
				row["BranchDescription"] = "Deliver to: " + po["BranchDescription"];
				// Each line's description joins the stock description and the line's supplier
				// notes through HelperString.AddWithComma.
				row["Description"] = HelperString.AddWithComma(HelperObject.ObjectToString(row["StockDescription"]), HelperObject.ObjectToString(row["SupplierNotes"]));
			}
			DataSource = lines;
			xrLabel_Title.Text = ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - PURCHASE ORDER " + po["Code"] + (string.IsNullOrEmpty(extraTitle) ? "" : " " + extraTitle);
			// Internal notes are added on their own line only when showInternalDetails is set.
			xrLabel_Totals.Text = "Total excluding tax " + HelperObject.ObjectToDecimal(po["TotalExcludingTaxAmount"]).ToString("N2")
				+ "   Total including tax " + HelperObject.ObjectToDecimal(po["TotalIncludingTaxAmount"]).ToString("N2")
				+ (showInternalDetails ? "\r\nInternal notes: " + po["InternalNotes"] : "");
			CreateDocument();
		}
	}
}
