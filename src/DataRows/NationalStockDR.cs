/*
 * A typed, read-only view over one row of the NationalStock table, where each property reads the
 * column of the same name through the VeldazoDR getters. The constructors choose the row: the one
 * given, row 0 of a table, or row 0 of the NationalStock table in a DataSet. ConstructDataSet
 * gives a new one-row record, and DBColumnDefinitions gives the empty schema.
 */
using System.Data;

using System;

namespace Veldazo
{
	/// <summary>
	/// A row of the NationalStock table.
	/// </summary>
	public partial class NationalStockDR : VeldazoDR
	{
		public const string TableName = "NationalStock";

		public NationalStockDR(DataRow row) : base(row) { }
		/// <summary>
		/// When the DataSet has no table named NationalStock, the first table is used, as for a
		/// query result; either way the table needs at least one row, or Rows[0] throws.
		/// </summary>
		public NationalStockDR(DataSet dataSet) : base(dataSet, TableName) { }
		public NationalStockDR(DataTable table) : base(table) { }

		/// <summary>
		/// The new row has Oid -1, zero for the numeric columns, and its changes already accepted.
		/// </summary>
		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		/// <summary>
		/// The schema is queried once per table name and then cached, so every call returns the
		/// same instance; it is cloned before rows are added, as ConstructDataSet does.
		/// </summary>
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Barcode { get { return GetString("Barcode"); } }
		public string Brand { get { return GetString("Brand"); } }
		public decimal BuyPrice { get { return GetDecimal("BuyPrice"); } }
		public string Code { get { return GetString("Code"); } }
		public string Description { get { return GetString("Description"); } }
		public decimal DiscountPercent { get { return GetDecimal("DiscountPercent"); } }
		public DateTime InitialAvailabilityDate { get { return GetDateTime("InitialAvailabilityDate"); } }
		public DateTime LastSignificantChangeDateTime { get { return GetDateTime("LastSignificantChangeDateTime"); } }
		public string ManufactureMarking { get { return GetString("ManufactureMarking"); } }
		public string NationalStockCategoryCode { get { return GetString("NationalStockCategoryCode"); } }
		public string NationalStockDiscountGroupCode { get { return GetString("NationalStockDiscountGroupCode"); } }
		public string NationalStockGroupCode { get { return GetString("NationalStockGroupCode"); } }
		public int NationalSupplier { get { return GetInt("NationalSupplier"); } }
		public string NationalSupplierName { get { return GetString("NationalSupplierName"); } }
		public DateTime ObsoleteDate { get { return GetDateTime("ObsoleteDate"); } }
		public string PowerbaseCode { get { return GetString("PowerbaseCode"); } }
		public decimal Price { get { return GetDecimal("Price"); } }
		public string ReplacementAlternateCode { get { return GetString("ReplacementAlternateCode"); } }
		public string ReplacementDescription { get { return GetString("ReplacementDescription"); } }
		public string StandardisedCode { get { return GetString("StandardisedCode"); } }
		public string UnitDescription { get { return GetString("UnitDescription"); } }
	}
}
