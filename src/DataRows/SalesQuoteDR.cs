/*
 * Typed access to one SalesQuote row, and the building of a blank quote DataSet. Each property
 * reads or writes the column of its own name through the VeldazoDR base, with enums kept as their
 * int values. ConstructDataSet first has the base build the one-row SalesQuote table.
 * AddChildTables then appends an empty SalesQuoteLine table with extra display columns and an
 * empty SalesQuoteFileAttachment table, so a new quote's DataSet holds three tables in that order.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the SalesQuote table.
	/// </summary>
	public partial class SalesQuoteDR : VeldazoDR
	{
		public const string TableName = "SalesQuote";

		public SalesQuoteDR(DataRow row) : base(row) { }
		public SalesQuoteDR(DataSet dataSet) : base(dataSet, TableName) { }
		public SalesQuoteDR(DataTable table) : base(table) { }

		/// <summary>
		/// The base call has already accepted changes on the SalesQuote row, so the header starts
		/// unmodified; the child tables are added afterwards and start with no rows.
		/// </summary>
		public static DataSet ConstructDataSet() { DataSet dataSet = ConstructDataSet(TableName); AddChildTables(dataSet); return dataSet; }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Getters go through GetValue, which hands null to the HelperObject conversion when the
		/// column is absent. Setters go through SetValue, which adds a column the table lacks and
		/// writes only when the stored value differs.
		/// </summary>
		public string Attention { get { return GetString("Attention"); } set { SetValue("Attention", value); } }
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string ClientNotes { get { return GetString("ClientNotes"); } set { SetValue("ClientNotes", value); } }
		public string ClientReferenceNo { get { return GetString("ClientReferenceNo"); } set { SetValue("ClientReferenceNo", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public DateTime ExpiryDate { get { return GetDateTime("ExpiryDate"); } set { SetValue("ExpiryDate", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public string LastManualEmailAddress { get { return GetString("LastManualEmailAddress"); } set { SetValue("LastManualEmailAddress", value); } }
		public string LastManualFaxNumber { get { return GetString("LastManualFaxNumber"); } set { SetValue("LastManualFaxNumber", value); } }
		/// <summary>
		/// The getter casts the stored int; SetValue turns the enum back into an int before
		/// storing, so the column keeps integer values.
		/// </summary>
		public enumSalesQuoteLossReason LossReason { get { return (enumSalesQuoteLossReason)GetInt("LossReason"); } set { SetValue("LossReason", value); } }
		public decimal OverridePointsValue { get { return GetDecimal("OverridePointsValue"); } set { SetValue("OverridePointsValue", value); } }
		public enumReceivablePointsCalculationMethod PointsCalculationMethod { get { return (enumReceivablePointsCalculationMethod)GetInt("PointsCalculationMethod"); } set { SetValue("PointsCalculationMethod", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public enumSalesQuoteStatus Status { get { return (enumSalesQuoteStatus)GetInt("Status"); } set { SetValue("Status", value); } }
		public int TransportContactPoint { get { return GetInt("TransportContactPoint"); } set { SetValue("TransportContactPoint", value); } }
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public enumSalesQuoteType Type { get { return (enumSalesQuoteType)GetInt("Type"); } set { SetValue("Type", value); } }
		public bool WonOptionA { get { return GetBool("WonOptionA"); } set { SetValue("WonOptionA", value); } }
		public bool WonOptionB { get { return GetBool("WonOptionB"); } set { SetValue("WonOptionB", value); } }
		public bool WonOptionC { get { return GetBool("WonOptionC"); } set { SetValue("WonOptionC", value); } }
		public DateTime WonOrLostDate { get { return GetDateTime("WonOrLostDate"); } set { SetValue("WonOrLostDate", value); } }

		/// <summary>Adds the empty line table (with the columns the lines grid shows) and attachment table of a new quote.</summary>
		private static void AddChildTables(DataSet dataSet)
		{
			// Clone copies only the schema of the cached definitions, so the columns added below
			// leave the shared cache untouched; the clone keeps the TableName SalesQuoteLine.
			DataTable lines = GetColumnDefinitions("SalesQuoteLine").Clone();
			// AddColumnToTable skips a name the line table already has, so a database column of
			// the same name keeps its own type.
			foreach (string column in new string[] { "StockCode", "StockCodeDescriptionAndClientNotes" })
				AddColumnToTable(lines, column, typeof(string));
			foreach (string column in new string[] { "TaxRate", "ExcludingTaxAmount", "IncludingTaxAmount" })
				AddColumnToTable(lines, column, typeof(decimal));
			// Called after the tax and amount columns exist, so the table it is given already
			// carries them.
			SalesQuoteLineDR.KeepAmountsInStep(lines);
			dataSet.Tables.Add(lines);
			// The attachment table gets no extra columns; like the line table, it starts empty.
			dataSet.Tables.Add(GetColumnDefinitions("SalesQuoteFileAttachment").Clone());
		}
	}
}
