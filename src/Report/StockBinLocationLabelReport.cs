/*
 * Prints bin location labels for one branch: a row per stock item per bin it sits in, with the
 * lowest of its barcode codes. The fields select the branch, an optional bin code range, an
 * optional initial-availability range and items flagged for new labels. Init builds the WHERE
 * clause and its parameters in step, reads the rows and builds the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// A label per stock item in each bin location of a branch: the bin, the item's code, description, unit and barcode.
	/// </summary>
	public class StockBinLocationLabelReport : XtraReport
	{
		public int BranchOid;
		public int StartBinLocationOid;
		public int EndBinLocationOid;
		/// <summary>
		/// In this code it only appears in the report title.
		/// </summary>
		public enumStockBinlocationLabelFormat LabelFormat;
		public DateTime InitialAvailabilityStartDate;
		public DateTime InitialAvailabilityEndDate;
		public bool NewLabelRequired;

		private IContainer components;
		private PageHeaderBand PageHeader;
		private DetailBand Detail;
		private XRLabel xrLabel_ReportTitle;
		private XRLabel xrLabel_BinLocation;
		private XRLabel xrLabel_Code;
		private XRLabel xrLabel_Description;
		private XRLabel xrLabel_Unit;
		private XRLabel xrLabel_Barcode;

		public StockBinLocationLabelReport()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.PageHeader = new PageHeaderBand();
			this.Detail = new DetailBand();
			this.xrLabel_ReportTitle = new XRLabel();
			this.xrLabel_BinLocation = new XRLabel();
			this.xrLabel_Code = new XRLabel();
			this.xrLabel_Description = new XRLabel();
			this.xrLabel_Unit = new XRLabel();
			this.xrLabel_Barcode = new XRLabel();
			// xrLabel_ReportTitle
			this.xrLabel_ReportTitle.Font = new Font("Arial", 14F, FontStyle.Bold);
			this.xrLabel_ReportTitle.LocationFloat = new PointFloat(0F, 0F);
			this.xrLabel_ReportTitle.SizeF = new SizeF(650F, 25F);
			// xrLabel_BinLocation
			this.xrLabel_BinLocation.DataBindings.Add(new XRBinding("Text", null, "BinLocation"));
			this.xrLabel_BinLocation.Font = new Font("Arial", 14F, FontStyle.Bold);
			this.xrLabel_BinLocation.LocationFloat = new PointFloat(0F, 0F);
			this.xrLabel_BinLocation.SizeF = new SizeF(160F, 18F);
			// xrLabel_Code
			this.xrLabel_Code.DataBindings.Add(new XRBinding("Text", null, "Code"));
			this.xrLabel_Code.LocationFloat = new PointFloat(160F, 0F);
			this.xrLabel_Code.SizeF = new SizeF(160F, 18F);
			// xrLabel_Unit
			this.xrLabel_Unit.DataBindings.Add(new XRBinding("Text", null, "UnitDescription"));
			this.xrLabel_Unit.LocationFloat = new PointFloat(320F, 0F);
			this.xrLabel_Unit.SizeF = new SizeF(80F, 18F);
			// xrLabel_Barcode
			this.xrLabel_Barcode.DataBindings.Add(new XRBinding("Text", null, "Barcode"));
			this.xrLabel_Barcode.LocationFloat = new PointFloat(400F, 0F);
			this.xrLabel_Barcode.SizeF = new SizeF(160F, 18F);
			// xrLabel_Description
			this.xrLabel_Description.DataBindings.Add(new XRBinding("Text", null, "Description"));
			this.xrLabel_Description.LocationFloat = new PointFloat(160F, 20F);
			this.xrLabel_Description.SizeF = new SizeF(480F, 18F);
			// PageHeader
			this.PageHeader.Controls.Add(this.xrLabel_ReportTitle);
			this.PageHeader.HeightF = 30F;
			// Detail
			this.Detail.Controls.AddRange(new XRControl[] { this.xrLabel_BinLocation, this.xrLabel_Code, this.xrLabel_Unit, this.xrLabel_Barcode, this.xrLabel_Description });
			this.Detail.HeightF = 50F;
			this.Bands.AddRange(new Band[] { this.PageHeader, this.Detail });
		}

		/// <summary>Reads the branch's items in the bins the filters select and builds the labels.</summary>
		public void Init()
		{
			// The branch is the one required filter.
			if (BranchOid == 0)
				throw new Exception("A branch must be entered");
			List<object> parameters = new List<object> { "@Branch", BranchOid };
			string where = "SB.Branch = @Branch";
			if (StartBinLocationOid != 0)
			{
				where += " AND BL.Code >= (SELECT Code FROM BinLocation WHERE Oid = @StartBin)";
				parameters.AddRange(new object[] { "@StartBin", StartBinLocationOid });
			}
			if (EndBinLocationOid != 0)
			{
				where += " AND BL.Code <= (SELECT Code FROM BinLocation WHERE Oid = @EndBin)";
				parameters.AddRange(new object[] { "@EndBin", EndBinLocationOid });
			}
			if (InitialAvailabilityStartDate != DateTime.MinValue)
			{
				where += " AND S.InitialAvailabilityDate >= @AvailableFrom";
				parameters.AddRange(new object[] { "@AvailableFrom", InitialAvailabilityStartDate });
			}
			if (InitialAvailabilityEndDate != DateTime.MinValue)
			{
				where += " AND S.InitialAvailabilityDate <= @AvailableTo";
				parameters.AddRange(new object[] { "@AvailableTo", InitialAvailabilityEndDate });
			}
			if (NewLabelRequired)
				where += " AND SBBL.NewLabelRequired = 1";
			// MIN picks one barcode when an item has several and gives null when it has none.
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT BL.Code AS BinLocation, S.Code, S.Description, S.UnitDescription, "
				+ "(SELECT MIN(Code) FROM StockBarcode WHERE Stock = S.Oid) AS Barcode FROM StockBranchBinLocation SBBL "
				+ "INNER JOIN StockBranch SB ON SB.Oid = SBBL.StockBranch INNER JOIN Stock S ON S.Oid = SB.Stock "
				+ "INNER JOIN BinLocation BL ON BL.Oid = SBBL.BinLocation WHERE " + where + " ORDER BY BL.Code, S.Code", parameters.ToArray());
			DataSource = table;
			// The title shows the label format split into words and the number of labels read.
			xrLabel_ReportTitle.Text = "Bin Location Labels (" + LabelFormat.ToString().ExplodePascalCaseString() + "): " + table.Rows.Count;
			CreateDocument();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
