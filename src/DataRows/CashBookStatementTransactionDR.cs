/*
 * Gives typed access to a CashBookStatementTransaction row, built from a row, a table or a data
 * set. CashBookStatement and PresentedDate are only read. The amount, the bank account, the code,
 * the particulars, the reference, the dates and the entering staff can be read and written.
 * AddNonDBColumnsToTable has the same shape as the analysis row's method but adds no column.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the CashBookStatementTransaction table.
	/// </summary>
	public partial class CashBookStatementTransactionDR : VeldazoDR
	{
		public const string TableName = "CashBookStatementTransaction";

		public CashBookStatementTransactionDR(DataRow row) : base(row) { }
		public CashBookStatementTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CashBookStatementTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// These two columns have no setter, so they cannot be changed through this wrapper.
		/// </summary>
		public int CashBookStatement { get { return GetInt("CashBookStatement"); } }
		public DateTime PresentedDate { get { return GetDateTime("PresentedDate"); } }

		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public int CashBookBankAccount { get { return GetInt("CashBookBankAccount"); } set { SetValue("CashBookBankAccount", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public string Particulars { get { return GetString("Particulars"); } set { SetValue("Particulars", value); } }
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		/// <summary>
		/// TransactionDate is a separate column from EnteredDateTime, and each is set on its own.
		/// </summary>
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } set { SetValue("TransactionDate", value); } }

		/// <summary>The statement transaction has no columns beyond the database's.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
		}
	}
}
