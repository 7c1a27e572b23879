/*
 * Gives typed access to one AccountOtherPartyTransaction row. The constructors wrap a row, a
 * table, or that table in a data set. Each property reads or writes the column of the same name:
 * the account, both parties' references, the date, the amount and an AccountTransaction value held
 * as an int.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the AccountOtherPartyTransaction table.
	/// </summary>
	public partial class AccountOtherPartyTransactionDR : VeldazoDR
	{
		public const string TableName = "AccountOtherPartyTransaction";

		public AccountOtherPartyTransactionDR(DataRow row) : base(row) { }
		public AccountOtherPartyTransactionDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountOtherPartyTransactionDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public string OurReference { get { return GetString("OurReference"); } set { SetValue("OurReference", value); } }
		public string YourReference { get { return GetString("YourReference"); } set { SetValue("YourReference", value); } }
		public DateTime TransactionDate { get { return GetDateTime("TransactionDate"); } set { SetValue("TransactionDate", value); } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public int AccountTransaction { get { return GetInt("AccountTransaction"); } set { SetValue("AccountTransaction", value); } }
	}
}
