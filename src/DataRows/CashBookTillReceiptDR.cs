/*
 * Gives typed access to a CashBookTillReceipt row, built from a row, a table or a data set. Each
 * property reads or writes the column of the same name. The columns cover the account and the
 * transaction made from the receipt, the amount, the branch, the cash-book bank account, the
 * cheque details, the entering staff and time, the payment method and the receipt date.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the CashBookTillReceipt table.
	/// </summary>
	public partial class CashBookTillReceiptDR : VeldazoDR
	{
		public const string TableName = "CashBookTillReceipt";

		public CashBookTillReceiptDR(DataRow row) : base(row) { }
		public CashBookTillReceiptDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CashBookTillReceiptDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int Account { get { return GetInt("Account"); } set { SetValue("Account", value); } }
		public int AccountTransaction { get { return GetInt("AccountTransaction"); } set { SetValue("AccountTransaction", value); } }
		public decimal Amount { get { return GetDecimal("Amount"); } set { SetValue("Amount", value); } }
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int CashBookBankAccount { get { return GetInt("CashBookBankAccount"); } set { SetValue("CashBookBankAccount", value); } }
		/// <summary>
		/// The cheque bank, branch and drawer are plain string columns, and nothing here ties them
		/// to PaymentMethod.
		/// </summary>
		public string ChequeBank { get { return GetString("ChequeBank"); } set { SetValue("ChequeBank", value); } }
		public string ChequeBranch { get { return GetString("ChequeBranch"); } set { SetValue("ChequeBranch", value); } }
		public string ChequeDrawer { get { return GetString("ChequeDrawer"); } set { SetValue("ChequeDrawer", value); } }
		public int EnteredByStaff { get { return GetInt("EnteredByStaff"); } set { SetValue("EnteredByStaff", value); } }
		public DateTime EnteredDateTime { get { return GetDateTime("EnteredDateTime"); } set { SetValue("EnteredDateTime", value); } }
		/// <summary>
		/// The method is stored as an int and cast to enumPaymentMethod on read, so a stored number
		/// with no enum member still comes back as that numeric value. The setter passes the enum
		/// to SetValue unchanged.
		/// </summary>
		public enumPaymentMethod PaymentMethod { get { return (enumPaymentMethod)GetInt("PaymentMethod"); } set { SetValue("PaymentMethod", value); } }
		public DateTime ReceiptDate { get { return GetDateTime("ReceiptDate"); } set { SetValue("ReceiptDate", value); } }
	}
}
