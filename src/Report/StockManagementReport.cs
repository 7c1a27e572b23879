/*
 * Lists stock per branch with on hand, on order, six months of sales, months of cover and shelf
 * value, then trims the lines by cover and value thresholds. The caller sets the public fields and
 * calls Init. Init filters in SQL, groups each branch item to one line, works out cover in C# for
 * each row, drops rows that miss the thresholds, sorts a view and binds a sorted copy. Column
 * names in the columns table must match the query's columns or MonthsOfCover.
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
	/// Over- and under-stock at branches: each item's on hand, on order, sales over the past 6 months and months of
	/// cover ((on hand + on order) / average monthly sales), and the value on the shelf.
	/// </summary>
	public class StockManagementReport : XtraReport
	{
		public enum enumReportOrder
		{
			BinLocation = 1,
			MonthsOfCover = 2,
			Stock = 0,
			Value = 3,
		}

		public enumReportOrder ReportOrder;
		public int BranchOid;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int StockOid;
		public int DiscountGroupOid;
		public int PayableAccountOid;
		public int StartBinLocationOid;
		public int EndBinLocationOid;
		public bool OnOrderOnly;
		/// <summary>
		/// OverStockMonths, UnderStockMonths and OverStockValue are left at 0 to switch their tests
		/// off.
		/// </summary>
		public decimal OverStockMonths;
		public decimal OverStockValue;
		/// <summary>
		/// When set, the branch filter is skipped even if BranchOid is set.
		/// </summary>
		public bool StockAtAllBranches;
		public DateTime LastSoldDate;
		public enumStockLifeCycleSelection StockLifeCycleSelection = enumStockLifeCycleSelection.All;
		public decimal UnderStockMonths;
		public enumStockPolicySelection StockPolicySelection = enumStockPolicySelection.All;
		public bool StockHasBinLocation;

		private IContainer components;
		private PageHeaderBand PageHeader;
		private DetailBand Detail;
		private XRLabel xrLabel_ReportTitle;

		// Column, heading, width in characters, format.
		private static readonly string[,] columns =
		{
			{ "Branch", "Branch", "7", null }, { "BinLocation", "Bin", "8", null }, { "Code", "Code", "14", null }, { "Description", "Description", "26", null },
			{ "OnHand", "On Hand", "9", "{0:n1}" }, { "OnOrder", "On Order", "9", "{0:n1}" }, { "Sales6Months", "6M Sales", "9", "{0:n1}" },
			{ "MonthsOfCover", "Cover", "7", "{0:n1}" }, { "Value", "Value", "11", "{0:n2}" }, { "ReorderLevel", "Reorder", "8", "{0:n1}" },
		};

		public StockManagementReport()
		{
			InitializeComponent();
		}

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

		/// <summary>Reads the branches' stock the filters select, works out the cover and builds the document.</summary>
		public void Init()
		{
			// @SalesFrom is always the first pair. The sales window starts on the same day six
			// months back, and the divisor 6 in the cover sum depends on this span.
			List<object> parameters = new List<object> { "@SalesFrom", DateTime.Today.AddMonths(-6) };
			string where = "SB.Oid IS NOT NULL";
			if (!StockAtAllBranches)
				where += TableReportLayout.Filter(BranchOid, "SB.Branch = @Branch", "@Branch", parameters);
			where += TableReportLayout.Filter(StockCategoryOid, "SG.StockCategory = @StockCategory", "@StockCategory", parameters);
			where += TableReportLayout.Filter(StockGroupOid, "S.StockGroup = @StockGroup", "@StockGroup", parameters);
			where += TableReportLayout.Filter(StockOid, "S.Oid = @Stock", "@Stock", parameters);
			where += TableReportLayout.Filter(DiscountGroupOid, "COALESCE(S.OverrideDiscountGroup, SG.OverrideDiscountGroup, SC.DiscountGroup) = @DiscountGroup", "@DiscountGroup", parameters);
			where += TableReportLayout.Filter(PayableAccountOid, "S.PreferredPayableAccount = @PayableAccount", "@PayableAccount", parameters);
			where += TableReportLayout.Filter(StartBinLocationOid, "BL.Code >= (SELECT Code FROM BinLocation WHERE Oid = @StartBin)", "@StartBin", parameters);
			where += TableReportLayout.Filter(EndBinLocationOid, "BL.Code <= (SELECT Code FROM BinLocation WHERE Oid = @EndBin)", "@EndBin", parameters);
			where += TableReportLayout.Filter(LastSoldDate, "(S.LastSoldDate IS NULL OR S.LastSoldDate < @LastSold)", "@LastSold", parameters);
			// As in the stock listing, MatureOrAbove and ActivePost keep stages at or below the
			// named one, and other selections match exactly, zero included.
			if (StockLifeCycleSelection == enumStockLifeCycleSelection.MatureOrAbove)
				where += TableReportLayout.Filter((int)enumStockLifeCycle.Mature, "S.LifeCycle <= @LifeCycle", "@LifeCycle", parameters);
			else if (StockLifeCycleSelection == enumStockLifeCycleSelection.ActivePost)
				where += TableReportLayout.Filter((int)enumStockLifeCycle.Post, "S.LifeCycle <= @LifeCycle", "@LifeCycle", parameters);
			else if (StockLifeCycleSelection != enumStockLifeCycleSelection.All)
				where += TableReportLayout.Filter((int)StockLifeCycleSelection, "S.LifeCycle = @LifeCycle", "@LifeCycle", parameters, true);
			if (StockPolicySelection != enumStockPolicySelection.All)
				where += TableReportLayout.Filter((int)StockPolicySelection, "S.StockPolicy = @StockPolicy", "@StockPolicy", parameters, true);
			if (OnOrderOnly)
				where += " AND SB.OnOrder > 0";
			// The bin join is a LEFT JOIN, so items with no bin are listed with a null bin unless
			// this condition is added.
			if (StockHasBinLocation || StartBinLocationOid != 0 || EndBinLocationOid != 0)
				where += " AND BL.Oid IS NOT NULL";
			// Grouping by the stock branch row folds an item with several bins into one line
			// showing the lowest bin code that passed the filters. Sales6Months negates the summed
			// SoldQuantity of month rows ending on or after @SalesFrom and is null when there are
			// none.
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT B.Code AS Branch, MIN(BL.Code) AS BinLocation, S.Code, S.Description, SB.OnHand, SB.OnOrder, SB.ReorderLevel, "
				+ "SB.OnHand * SB.CurrentAverageCost AS Value, "
				+ "(SELECT -SUM(SoldQuantity) FROM StockBranchMonth WHERE StockBranch = SB.Oid AND GLMonthEndDate >= @SalesFrom) AS Sales6Months "
				+ "FROM StockBranch SB INNER JOIN Stock S ON S.Oid = SB.Stock INNER JOIN Branch B ON B.Oid = SB.Branch "
				+ "LEFT JOIN StockGroup SG ON SG.Oid = S.StockGroup LEFT JOIN StockCategory SC ON SC.Oid = SG.StockCategory "
				+ "LEFT JOIN StockBranchBinLocation SBBL ON SBBL.StockBranch = SB.Oid LEFT JOIN BinLocation BL ON BL.Oid = SBBL.BinLocation "
				+ "WHERE " + where + " GROUP BY B.Code, S.Code, S.Description, SB.Oid, SB.OnHand, SB.OnOrder, SB.ReorderLevel, SB.CurrentAverageCost", parameters.ToArray());
			table.Columns.Add("MonthsOfCover", typeof(decimal));
			// Select() returns a separate array of rows, so rows can be removed from the table
			// inside this loop; looping over table.Rows directly would fail on the first removal.
			foreach (DataRow row in table.Select())
			{
				decimal monthlySales = HelperObject.ObjectToDecimal(row["Sales6Months"]) / 6;
				decimal stock = HelperObject.ObjectToDecimal(row["OnHand"]) + HelperObject.ObjectToDecimal(row["OnOrder"]);
				// Example: 12 sold in six months gives 2 a month, and 5 on hand plus 3 on order
				// gives 8, so cover is 4.0. With no positive sales, stock above zero gives 999 and
				// otherwise 0.
				decimal cover = monthlySales > 0 ? Math.Round(stock / monthlySales, 1) : stock > 0 ? 999 : 0;
				row["MonthsOfCover"] = cover;
				// A row passes when both month limits are 0, or when its cover is above a set
				// OverStockMonths or below a set UnderStockMonths. With only OverStockMonths set
				// to 6, a cover of 4.0 is dropped and 999 is kept.
				bool months = OverStockMonths == 0 && UnderStockMonths == 0 || OverStockMonths != 0 && cover > OverStockMonths || UnderStockMonths != 0 && cover < UnderStockMonths;
				// A set OverStockValue also drops rows whose shelf value is below it, whatever the
				// cover.
				if (!months || OverStockValue != 0 && HelperObject.ObjectToDecimal(row["Value"]) < OverStockValue)
					table.Rows.Remove(row);
			}
			// Code breaks ties in every order, and the default Stock order sorts by code and then
			// branch.
			table.DefaultView.Sort = ReportOrder == enumReportOrder.BinLocation ? "BinLocation, Code" : ReportOrder == enumReportOrder.MonthsOfCover ? "MonthsOfCover DESC, Code"
				: ReportOrder == enumReportOrder.Value ? "Value DESC, Code" : "Code, Branch";
			// ToTable copies the view's rows in sort order, so the report reads a sorted table;
			// the title count uses the filtered table, which holds the same rows.
			DataSource = table.DefaultView.ToTable();
			xrLabel_ReportTitle.Text = ClientApplicationManager.Instance.DatabaseManagerDR.Name + " - Stock Management (" + table.Rows.Count + " lines)";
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
