/*
 * Typed access to one StockManager row, which holds settings read by other code: security role
 * keys, a stock code flag and the stock items used for freight. Most of these columns are
 * read-only here; only the two freight stock links have setters.
 * StockDR.GetPurchasesGeneralLedgerAccount reads this row's PurchasesGeneralLedgerAccount column
 * by name, since there is no property for it here.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the StockManager table.
	/// </summary>
	public partial class StockManagerDR : VeldazoDR
	{
		public const string TableName = "StockManager";

		public StockManagerDR(DataRow row) : base(row) { }
		public StockManagerDR(DataSet dataSet) : base(dataSet, TableName) { }
		public StockManagerDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Role keys are read-only through this class and come back as the int stored in the row.
		/// </summary>
		public int BinLocationMaintenanceSecurityRole { get { return GetInt("BinLocationMaintenanceSecurityRole"); } }
		public int MaintenanceSecurityRole { get { return GetInt("MaintenanceSecurityRole"); } }
		public int ReportSecurityRole { get { return GetInt("ReportSecurityRole"); } }
		public int StockAdjustmentQuantitySecurityRole { get { return GetInt("StockAdjustmentQuantitySecurityRole"); } }
		public int StockBranchClearanceSecurityRole { get { return GetInt("StockBranchClearanceSecurityRole"); } }
		public int StockManagementReportSecurityRole { get { return GetInt("StockManagementReportSecurityRole"); } }

		public bool StripStockCodeNpfSuffix { get { return GetBool("StripStockCodeNpfSuffix"); } }

		/// <summary>
		/// Setting writes the int key through SetValue, which leaves the row unmodified when the
		/// value is unchanged.
		/// </summary>
		public int FreightInwardsChargeStock { get { return GetInt("FreightInwardsChargeStock"); } set { SetValue("FreightInwardsChargeStock", value); } }
		public int FreightRecoveredStock { get { return GetInt("FreightRecoveredStock"); } set { SetValue("FreightRecoveredStock", value); } }

		public int StockMarginSummaryReportSecurityRole { get { return GetInt("StockMarginSummaryReportSecurityRole"); } }
	}
}
