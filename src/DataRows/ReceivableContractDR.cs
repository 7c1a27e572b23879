/*
 * Wraps one ReceivableContract row as typed properties: its reference, price, discount, cost plus
 * margin, margin protection claim percent, minimum invoice quantity, effective and expiry dates,
 * and links to an account, stock, stock group, stock category, discount group and contract group.
 * Each property maps to one column through the base helpers and none depends on another.
 * AddNonDBColumnsToTable adds four text columns to a contract table so it can hold text beside the
 * integer columns.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableContract table.
	/// </summary>
	public partial class ReceivableContractDR : VeldazoDR
	{
		public const string TableName = "ReceivableContract";

		public ReceivableContractDR(DataRow row) : base(row) { }
		public ReceivableContractDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableContractDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string ContractRef { get { return GetString("ContractRef"); } set { SetValue("ContractRef", value); } }
		public decimal CostPlusMargin { get { return GetDecimal("CostPlusMargin"); } set { SetValue("CostPlusMargin", value); } }
		/// <summary>
		/// Integer links; 0 or any other value is returned as stored, with no lookup here.
		/// </summary>
		public int DiscountGroup { get { return GetInt("DiscountGroup"); } set { SetValue("DiscountGroup", value); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } set { SetValue("DiscountPercent", value); } }
		/// <summary>
		/// Two stored dates; this class does not check that expiry follows effect.
		/// </summary>
		public DateTime EffectiveDate { get { return GetDateTime("EffectiveDate"); } set { SetValue("EffectiveDate", value); } }
		public DateTime ExpiryDate { get { return GetDateTime("ExpiryDate"); } set { SetValue("ExpiryDate", value); } }
		public decimal MarginProtectionClaimPercent { get { return GetDecimal("MarginProtectionClaimPercent"); } set { SetValue("MarginProtectionClaimPercent", value); } }
		public decimal MinimumInvoiceQuantity { get { return GetDecimal("MinimumInvoiceQuantity"); } set { SetValue("MinimumInvoiceQuantity", value); } }
		public bool PresentAsNettPrice { get { return GetBool("PresentAsNettPrice"); } set { SetValue("PresentAsNettPrice", value); } }
		public decimal Price { get { return GetDecimal("Price"); } set { SetValue("Price", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
		public int StockGroup { get { return GetInt("StockGroup"); } set { SetValue("StockGroup", value); } }
		public int StockCategory { get { return GetInt("StockCategory"); } set { SetValue("StockCategory", value); } }
		public string SupplierContractRef { get { return GetString("SupplierContractRef"); } set { SetValue("SupplierContractRef", value); } }
		public int ReceivableContractGroup { get { return GetInt("ReceivableContractGroup"); } set { SetValue("ReceivableContractGroup", value); } }

		/// <summary>Adds the text columns the contract grids show beside the database columns.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// All four columns are added as strings; a table that gets them through this method
			// alone holds no values in them until something writes there.
			foreach (string column in new string[] { "DiscountGroupString", "StockCategoryString", "StockGroupString", "StockString" })
				AddColumnToTable(table, column, typeof(string));
		}
	}
}
