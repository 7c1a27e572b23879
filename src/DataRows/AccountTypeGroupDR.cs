/*
 * Gives typed access to an AccountTypeGroup row, built from a row, a table or a data set. It
 * exposes one readable and writable column, the group's default cash-book bank account.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the AccountTypeGroup table.
	/// </summary>
	public partial class AccountTypeGroupDR : VeldazoDR
	{
		public const string TableName = "AccountTypeGroup";

		public AccountTypeGroupDR(DataRow row) : base(row) { }
		public AccountTypeGroupDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountTypeGroupDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int DefaultCashBookBankAccount { get { return GetInt("DefaultCashBookBankAccount"); } set { SetValue("DefaultCashBookBankAccount", value); } }
	}
}
