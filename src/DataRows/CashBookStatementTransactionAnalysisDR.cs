/*
 * Gives typed access to a CashBookStatementTransactionAnalysis row, built from a row, a table or a
 * data set. Each property reads or writes the column of the same name. The columns cover the
 * account, the transaction type, the bank account and reference, the amount with up to three tax
 * amounts, and who entered the row and when. AddNonDBColumnsToTable extends a table with a column
 * the database does not hold.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the CashBookStatementTransactionAnalysis table.
	/// </summary>
	public partial class CashBookStatementTransactionAnalysisDR : VeldazoDR
	{
		public const string TableName = "CashBookStatementTransactionAnalysis";

		public CashBookStatementTransactionAnalysisDR(DataRow row) : base(row) { }
		public CashBookStatementTransactionAnalysisDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CashBookStatementTransactionAnalysisDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int GeneralLedgerAccount { get { return GetInt("GeneralLedgerAccount"); } set { SetValue("GeneralLedgerAccount", value); } }
		/// <summary>
		/// Posted has no setter, so it cannot be changed through this wrapper.
		/// </summary>
		public bool Posted { get { return GetBool("Posted"); } }

		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public int AccountTransactionType { get { return GetInt("AccountTransactionType"); } set { SetValue("AccountTransactionType", value); } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public int BankAccount { get { return GetInt("BankAccount"); } set { SetValue("BankAccount", value); } }
		public string BankReference { get { return GetString("BankReference"); } set { SetValue("BankReference", value); } }
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int Company { get { return GetInt("Company"); } set { SetValue("Company", value); } }
		public int Department { get { return GetInt("Department"); } set { SetValue("Department", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		public int Tax { get { return GetInt("Tax"); } set { SetValue("Tax", value); } }
		/// <summary>
		/// The three tax amounts are separate columns, each read and written on its own; nothing
		/// here totals them or checks them against Amount.
		/// </summary>
		public decimal TaxAmount1 { get { return GetDecimal("TaxAmount1"); } set { SetValue("TaxAmount1", value); } }
		public decimal TaxAmount2 { get { return GetDecimal("TaxAmount2"); } set { SetValue("TaxAmount2", value); } }
		public decimal TaxAmount3 { get { return GetDecimal("TaxAmount3"); } set { SetValue("TaxAmount3", value); } }
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } set { SetValue("TransactionDate", value); } }
		/// <summary>
		/// This holds the account transaction made from this analysis row, read and written as an
		/// int.
		/// </summary>
		public int CreatedAccountTransaction { get { return GetInt("CreatedAccountTransaction"); } set { SetValue("CreatedAccountTransaction", value); } }

		/// <summary>The account shown beside each analysis row.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Adds one string column that is not among the database column definitions, so a table
			// meant to display AccountDescription must be passed through here first.
			AddColumnToTable(table, "AccountDescription", typeof(string));
		}
	}
}
