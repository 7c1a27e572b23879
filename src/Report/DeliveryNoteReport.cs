/*
 * Prints a delivery or goods-return note: the constructor builds fixed bands of labels bound to
 * line columns, and Init, which must follow, reads the note, adds header and computed columns to
 * every line, binds the lines, then sets the title and totals before building the document.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// A delivery note (goods received against a purchase order) or goods-return note (goods or
	/// credit asked back from the supplier): its header and a line per item received or returned.
	/// </summary>
	public class DeliveryNoteReport : XtraReport
	{
		private PageHeaderBand PageHeader;
		private DetailBand Detail;
		private ReportFooterBand ReportFooter;
		private XRLabel xrLabel_Title;
		private XRLabel xrLabel_Totals;

		public DeliveryNoteReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Labels given a field bind to the column of that name, so HeaderText, ReturnText and the
		/// detail columns must exist in the table Init binds.
		/// </summary>
		private void InitializeComponent()
		{
			this.PageHeader = new PageHeaderBand();
			this.Detail = new DetailBand();
			this.ReportFooter = new ReportFooterBand();
			this.xrLabel_Title = Label(PageHeader, null, 0, 0, 640);
			Label(PageHeader, "HeaderText", 0, 25, 640);
			Label(PageHeader, "ReturnText", 0, 50, 640);
			Label(PageHeader, null, 0, 80, 100).Text = "Code";
			Label(PageHeader, null, 100, 80, 270).Text = "Description";
			Label(PageHeader, null, 370, 80, 80).Text = "Quantity";
			Label(PageHeader, null, 450, 80, 80).Text = "Price";
			Label(PageHeader, null, 530, 80, 110).Text = "Amount";
			Label(Detail, "StockCode", 0, 0, 100);
			Label(Detail, "Description", 100, 0, 270);
			Label(Detail, "Quantity", 370, 0, 80, "{0:N2}");
			Label(Detail, "PurchaseOrderLineDiscountedPrice", 450, 0, 80, "{0:N3}");
			Label(Detail, "Amount", 530, 0, 110, "{0:N2}");
			this.xrLabel_Totals = Label(ReportFooter, null, 0, 10, 640);
			this.Bands.AddRange(new Band[] { this.PageHeader, this.Detail, this.ReportFooter });
		}

		/// <summary>
		/// A label without a field shows only text set afterwards, as the captions, title and
		/// totals are.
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

		/// <summary>Reads the delivery note and its lines, then builds the document.</summary>
		public void Init(int deliveryNoteOid, bool showInternalDetails, string extraTitle)
		{
			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetDeliveryNoteDataSet(deliveryNoteOid);
			// Rows[0] needs the data set to hold the note's row; every header value is read from
			// it alone.
			DataRow dn = dataSet.Tables["DeliveryNote"].Rows[0];
			DataTable lines = dataSet.Tables["DeliveryNoteLine"];
			foreach (string column in new[] { "HeaderText", "ReturnText", "Description" })
				VeldazoDR.AddColumnToTable(lines, column, typeof(string));
			lines.Columns.Add("Amount", typeof(decimal));
			bool isReturn = HelperObject.ObjectToBool(dn["IsGoodsReturnNote"]);
			// The header and return texts are copied into every line because the page header
			// labels read them from the bound rows.
			foreach (DataRow row in lines.Rows)
			{
				row["HeaderText"] = "P/O " + dn["PurchaseOrderCode"] + "   Supplier ref " + dn["SupplierDeliveryNote"] + "   " + dn["BranchCode"]
					+ "   " + HelperObject.ObjectToDateTime(dn["ReceivedDateTime"]).ToString("dd-MMM-yyyy HH:mm") + " " + dn["StaffDescription"];
				row["ReturnText"] = isReturn ? "Return authority " + dn["SupplierGoodsReturnAuthority"] + "   Reason " + dn["ReturnReason"] + "   Method " + dn["ReturnMethod"] : "";
				row["Description"] = HelperString.AddWithComma(HelperObject.ObjectToString(row["StockDescription"]), HelperObject.ObjectToString(row["PurchaseOrderLineSupplierNotes"]));
				// Quantity times price is rounded to two places: 3 at 12.345 gives 37.035, which
				// rounds to 37.04; the price itself shows three decimals.
				row["Amount"] = Math.Round(HelperObject.ObjectToDecimal(row["Quantity"]) * HelperObject.ObjectToDecimal(row["PurchaseOrderLineDiscountedPrice"]), 2);
			}
			DataSource = lines;
			xrLabel_Title.Text = ClientApplicationManager.Instance.DatabaseManagerDR.Name + (isReturn ? " - GOODS RETURN NOTE " : " - DELIVERY NOTE ") + dn["Code"]
				+ (string.IsNullOrEmpty(extraTitle) ? "" : " " + extraTitle);
			// These totals come from the note's own tax amounts, not from a sum of the lines.
			xrLabel_Totals.Text = "Total excluding tax " + HelperObject.ObjectToDecimal(dn["ExcludingTaxAmount"]).ToString("N2")
				+ "   Total including tax " + HelperObject.ObjectToDecimal(dn["IncludingTaxAmount"]).ToString("N2")
				+ (showInternalDetails ? "\r\nInternal notes: " + dn["InternalNotes"] : "");
			CreateDocument();
		}
	}
}
