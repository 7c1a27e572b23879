/*
 * Gives typed access to one Account row. The constructors wrap a row, a table, or the Account
 * table of a data set, and each property reads or writes the column of the same name through the
 * base class's typed getters and SetValue. Some columns are offered without setters, so they
 * cannot be written through these properties. Currency is the one derived value: it falls back to
 * the database manager's default currency.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the Account table.
	/// </summary>
	public partial class AccountDR : VeldazoDR
	{
		/// <summary>
		/// The data set constructor, ConstructDataSet and DBColumnDefinitions all look up the table
		/// by this name, so it must match the table's name exactly.
		/// </summary>
		public const string TableName = "Account";

		public AccountDR(DataRow row) : base(row) { }
		public AccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// These two columns have no setter here, so changing them through this wrapper is not
		/// possible.
		/// </summary>
		public bool AutoAllocateTransactions { get { return GetBool("AutoAllocateTransactions"); } }
		public int Department { get { return GetInt("Department"); } }

		/// <summary>
		/// The identifying and ownership columns below can be both read and written.
		/// </summary>
		public int Audit { get { return GetInt("Audit"); } set { SetValue("Audit", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int Company { get { return GetInt("Company"); } set { SetValue("Company", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public int MainEntity { get { return GetInt("MainEntity"); } set { SetValue("MainEntity", value); } }

		public bool AccountStopped { get { return GetBool("AccountStopped"); } set { SetValue("AccountStopped", value); } }
		/// <summary>
		/// Balance is writable here, while BalanceCurrent further down is only read.
		/// </summary>
		public decimal Balance { get { return GetDecimal("Balance"); } set { SetValue("Balance", value); } }
		public decimal CreditLimit { get { return GetDecimal("CreditLimit"); } set { SetValue("CreditLimit", value); } }

		/// <summary>The account's currency; an account without one trades in the default currency.</summary>
		public int Currency { get { return GetInt("Currency") != 0 ? GetInt("Currency") : ClientApplicationManager.Instance.DatabaseManagerDR.DefaultCurrency; } }

		public int AccountType { get { return GetInt("AccountType"); } set { SetValue("AccountType", value); } }
		public decimal ApprovedPaymentAmount { get { return GetDecimal("ApprovedPaymentAmount"); } set { SetValue("ApprovedPaymentAmount", value); } }
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int DirectCreditBankAccount { get { return GetInt("DirectCreditBankAccount"); } set { SetValue("DirectCreditBankAccount", value); } }
		public string DirectCreditBankReference { get { return GetString("DirectCreditBankReference"); } set { SetValue("DirectCreditBankReference", value); } }
		public string RemittanceAdviceNotes { get { return GetString("RemittanceAdviceNotes"); } set { SetValue("RemittanceAdviceNotes", value); } }

		/// <summary>
		/// The current balance and the statement and direct-debit figures below are only read here.
		/// </summary>
		public decimal BalanceCurrent { get { return GetDecimal("BalanceCurrent"); } }
		public bool DirectDebitStatementBalance { get { return GetBool("DirectDebitStatementBalance"); } }
		public decimal DirectDebitStatementBalanceDiscount { get { return GetDecimal("DirectDebitStatementBalanceDiscount"); } }
		public DateTime StatementNextDate { get { return GetDateTime("StatementNextDate"); } }
		public int StatementTransactionCountSinceLastStatement { get { return GetInt("StatementTransactionCountSinceLastStatement"); } }
	}
}
