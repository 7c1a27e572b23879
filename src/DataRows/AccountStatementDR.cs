/*
 * Gives read-only typed access to an AccountStatement row. The constructors wrap a row, a table,
 * or that table in a data set, and the properties read the statement's account, closing balance
 * and closing date, with no setters.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the AccountStatement table.
	/// </summary>
	public partial class AccountStatementDR : VeldazoDR
	{
		public const string TableName = "AccountStatement";

		public AccountStatementDR(DataRow row) : base(row) { }
		public AccountStatementDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountStatementDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int Account { get { return GetInt("Account"); } }
		public decimal ClosingBalance { get { return GetDecimal("ClosingBalance"); } }
		public DateTime ClosingDate { get { return GetDateTime("ClosingDate"); } }
	}
}
