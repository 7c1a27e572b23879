/*
 * Gives typed access to an AccountType row, built from a row, a table or a data set. Its default
 * tax, its code and its default cash-payment transaction type can each be read and written through
 * the column of the same name.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the AccountType table.
	/// </summary>
	public partial class AccountTypeDR : VeldazoDR
	{
		public const string TableName = "AccountType";

		public AccountTypeDR(DataRow row) : base(row) { }
		public AccountTypeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountTypeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int DefaultTax { get { return GetInt("DefaultTax"); } set { SetValue("DefaultTax", value); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int DefaultCashPaymentAccountTransactionType { get { return GetInt("DefaultCashPaymentAccountTransactionType"); } set { SetValue("DefaultCashPaymentAccountTransactionType", value); } }
	}
}
