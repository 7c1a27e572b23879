/*
 * Builds a landscape stock list from one SQL query whose WHERE clause is assembled from the public
 * filter fields. The caller sets those fields and then calls Init. Init collects named parameters
 * in one list, runs the query, fills the life cycle text column, binds the table and creates the
 * document. The layout is built once in the constructor from the static columns table through
 * TableReportLayout.AddColumns, so each column name there must match a column the query returns.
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
	/// Lists stock items with their groups, supplier, prices and quantities, filtered by the listing form's choices.
	/// </summary>
	public class StockListingReport : XtraReport
	{
		/// <summary>
		/// StockCode is 0, so a report whose ReportOrder is never set sorts by code.
		/// </summary>
		public enum enumReportOrder
		{
			Description = 1,
			StockCode = 0,
			StockGroup = 2,
		}

		public enumReportOrder ReportOrder;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int DiscountGroupOid;
		public int PayableAccountOid;
		public DateTime LastSellingPriceChangeDate;
		public DateTime LastPowerbaseChangeDate;
		public DateTime LastPowerbaseUpdateDate;
		/// <summary>
		/// The three selections start at All, which adds no condition; the integer and date filters
		/// are skipped likewise while they stay 0 or DateTime.MinValue.
		/// </summary>
		public enumStockLifeCycleSelection StockLifeCycleSelection = enumStockLifeCycleSelection.All;
		public enumStockPolicySelection StockPolicySelection = enumStockPolicySelection.All;
		public enumStockPurchaseControlSelection StockPurchaseControlSelection = enumStockPurchaseControlSelection.All;
		public bool NoPowerbaseCode;
		public bool NoNPFlink;
		public bool noBinLocations;
		public bool ignoreDoNotDisplayOnExternalPriceList;
		public bool ignoreKits;
		public bool ignoreMiscStock;
		public bool Obsolete;
		public bool NoStockBranch;
		public DateTime InactiveSinceMonth;
		public DateTime EndInitialAvailabilityDate;
		public bool ignoreKitComponents;
		public bool NoOnHand;

		private IContainer components;
		private PageHeaderBand PageHeader;
		private DetailBand Detail;
		private XRLabel xrLabel_ReportTitle;

		// Column, heading, width in characters, format.
		private static readonly string[,] columns =
		{
			{ "Code", "Code", "14", null }, { "Description", "Description", "30", null }, { "StockGroup", "Group", "8", null },
			{ "DiscountGroup", "Discount", "8", null }, { "PreferredSupplier", "Supplier", "10", null }, { "UnitDescription", "Unit", "5", null },
			{ "SellingPrice", "Sell", "9", "{0:n2}" }, { "StandardCostPrice", "Cost", "9", "{0:n2}" }, { "OnHand", "On Hand", "8", "{0:n1}" },
			{ "LifeCycleString", "Life", "8", null },
		};

		public StockListingReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// AddColumns gives 8 units per character of width; the ten widths add to 109 characters, a
		/// row 872 units wide, and the page is set to landscape.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.PageHeader = new PageHeaderBand();
			this.Detail = new DetailBand();
			this.xrLabel_ReportTitle = new XRLabel();
			this.xrLabel_ReportTitle.Font = new Font("Arial", 14F, FontStyle.Bold);
			this.xrLabel_ReportTitle.LocationFloat = new PointFloat(0F, 0F);
			this.xrLabel_ReportTitle.SizeF = new SizeF(800F, 25F);
			this.PageHeader.Controls.Add(this.xrLabel_ReportTitle);
			TableReportLayout.AddColumns(this.PageHeader, this.Detail, columns);
			this.PageHeader.HeightF = 50F;
			this.Detail.HeightF = 18F;
			this.Bands.AddRange(new Band[] { this.PageHeader, this.Detail });
			this.Landscape = true;
		}

		/// <summary>Reads the items the filters select and builds the document.</summary>
		public void Init()
		{
			// Filter appends a condition's name and then its value, so the list holds name, value
			// pairs in the order the conditions were added and goes to the query as one array.
			List<object> parameters = new List<object>();
			// An always-true first condition lets every later clause begin with " AND ".
			string where = "S.Oid IS NOT NULL";
			where += TableReportLayout.Filter(StockCategoryOid, "SG.StockCategory = @StockCategory", "@StockCategory", parameters);
			where += TableReportLayout.Filter(StockGroupOid, "(S.StockGroup = @StockGroup OR S.SecondaryStockGroup = @StockGroup)", "@StockGroup", parameters);
			where += TableReportLayout.Filter(DiscountGroupOid, "(COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup, SC.DiscountGroup) = @DiscountGroup OR S.SecondaryDiscountGroup = @DiscountGroup)", "@DiscountGroup", parameters);
			where += TableReportLayout.Filter(PayableAccountOid, "S.PreferredPayableAccount = @PayableAccount", "@PayableAccount", parameters);
			where += TableReportLayout.Filter(LastSellingPriceChangeDate, "(S.LastSellingPriceChangeDate IS NULL OR S.LastSellingPriceChangeDate < @LastSellingPriceChange)", "@LastSellingPriceChange", parameters);
			where += TableReportLayout.Filter(LastPowerbaseChangeDate, "(S.LastSignificantChangeDateTime IS NULL OR S.LastSignificantChangeDateTime < @LastPowerbaseChange)", "@LastPowerbaseChange", parameters);
			where += TableReportLayout.Filter(LastPowerbaseUpdateDate, "LEN(S.PowerbaseCode) > 0 AND (S.LastPriceFeedCheckedDateTime IS NULL OR S.LastPriceFeedCheckedDateTime < @LastPowerbaseUpdate)", "@LastPowerbaseUpdate", parameters);
			// MatureOrAbove and ActivePost keep every life cycle at or below the named stage. Any
			// other selection except All compares its own integer value with S.LifeCycle, passing
			// zeroIsSet so a selection whose value is 0 still filters.
			if (StockLifeCycleSelection == enumStockLifeCycleSelection.MatureOrAbove)
				where += TableReportLayout.Filter((int)enumStockLifeCycle.Mature, "S.LifeCycle <= @LifeCycle", "@LifeCycle", parameters);
			else if (StockLifeCycleSelection == enumStockLifeCycleSelection.ActivePost)
				where += TableReportLayout.Filter((int)enumStockLifeCycle.Post, "S.LifeCycle <= @LifeCycle", "@LifeCycle", parameters);
			else if (StockLifeCycleSelection != enumStockLifeCycleSelection.All)
				where += TableReportLayout.Filter((int)StockLifeCycleSelection, "S.LifeCycle = @LifeCycle", "@LifeCycle", parameters, true);
			if (StockPolicySelection != enumStockPolicySelection.All)
				where += TableReportLayout.Filter((int)StockPolicySelection, "S.StockPolicy = @StockPolicy", "@StockPolicy", parameters, true);
			if (StockPurchaseControlSelection != enumStockPurchaseControlSelection.All)
				where += TableReportLayout.Filter((int)StockPurchaseControlSelection, "S.PurchaseControl = @PurchaseControl", "@PurchaseControl", parameters, true);
			// This is added on top of the life cycle selection, so both conditions must hold.
			if (Obsolete)
				where += TableReportLayout.Filter((int)enumStockLifeCycle.Obsolete, "S.LifeCycle = @Obsolete", "@Obsolete", parameters);
			if (NoPowerbaseCode)
				where += " AND ISNULL(S.PowerbaseCode, '') = ''";
			if (NoNPFlink)
				where += " AND S.IsLinkedToNationalStockFile = 0";
			if (noBinLocations)
				where += " AND S.Oid NOT IN (SELECT SB.Stock FROM StockBranch SB INNER JOIN StockBranchBinLocation SBBL ON SBBL.StockBranch = SB.Oid)";
			if (ignoreDoNotDisplayOnExternalPriceList)
				where += " AND S.DoNotDisplayOnExternalPriceList = 0";
			if (ignoreKits)
				where += " AND S.IsKit = 0";
			if (ignoreMiscStock)
				where += " AND S.IsMiscStock = 0";
			if (NoStockBranch)
				where += " AND S.Oid NOT IN (SELECT Stock FROM StockBranch)";
			if (ignoreKitComponents)
				where += " AND S.Oid NOT IN (SELECT Component FROM StockComponent)";
			// The date filters that follow this flag keep items available by the end date.
			// InactiveSinceMonth keeps only items with nothing on hand that were not available,
			// sold or purchased after that date and have no branch month ending after it; its one
			// parameter serves every part.
			if (NoOnHand)
				where += " AND S.OnHand = 0";
			where += TableReportLayout.Filter(EndInitialAvailabilityDate, "(S.InitialAvailabilityDate IS NULL OR S.InitialAvailabilityDate <= @EndInitialAvailability)", "@EndInitialAvailability", parameters);
			where += TableReportLayout.Filter(InactiveSinceMonth, "(S.InitialAvailabilityDate IS NULL OR S.InitialAvailabilityDate <= @InactiveSince) AND S.OnHand = 0"
				+ " AND (S.LastSoldDate IS NULL OR S.LastSoldDate <= @InactiveSince) AND (S.LastPurchasedDate IS NULL OR S.LastPurchasedDate <= @InactiveSince)"
				+ " AND S.Oid NOT IN (SELECT SB.Stock FROM StockBranch SB INNER JOIN StockBranchMonth SBM ON SBM.StockBranch = SB.Oid WHERE SBM.GLMonthEndDate > @InactiveSince)",
				"@InactiveSince", parameters);
			// S.Code comes last in each order, so equal descriptions or groups still list in code
			// order.
			string order = ReportOrder == enumReportOrder.Description ? "S.DescriptionLineOne, S.Code" : ReportOrder == enumReportOrder.StockGroup ? "SG.Code, S.Code" : "S.Code";
			// LifeCycleString is selected as an empty column only so the loop below has a column
			// to fill. The discount group join uses the same COALESCE as the filter, so the
			// Discount column shows the group matched, unless the item matched through its
			// secondary discount group.
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT S.Code, S.Description, SG.Code AS StockGroup, DG.Code AS DiscountGroup, PA.Code AS PreferredSupplier, S.UnitDescription, "
				+ "S.SellingPrice, S.StandardCostPrice, S.OnHand, S.LifeCycle, '' AS LifeCycleString FROM Stock S "
				+ "LEFT JOIN StockGroup SG ON SG.Oid = S.StockGroup LEFT JOIN StockCategory SC ON SC.Oid = SG.StockCategory "
				+ "LEFT JOIN DiscountGroup DG ON DG.Oid = COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup, SC.DiscountGroup) "
				+ "LEFT JOIN Account PA ON PA.Oid = S.PreferredPayableAccount WHERE " + where + " ORDER BY " + order, parameters.ToArray());
			// Each row shows its integer life cycle by its enumStockLifeCycle name; a number with
			// no matching member prints as the number.
			foreach (DataRow row in table.Rows)
				row["LifeCycleString"] = ((enumStockLifeCycle)HelperObject.ObjectToInt(row["LifeCycle"])).ToString();
			DataSource = table;
			xrLabel_ReportTitle.Text = ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Stock Listing (" + table.Rows.Count + " items)";
			// CreateDocument runs after the data source and title are set, so the document shows
			// these rows and the query's row count.
			CreateDocument();
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then the base report.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
