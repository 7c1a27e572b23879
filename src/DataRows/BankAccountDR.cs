/*
 * Gives typed access to a BankAccount row, built from a row, a table or a data set. Besides the
 * plain column properties, Parse takes one full account number and fills the BankNumber,
 * BranchNumber, AccountNumber and Suffix columns from it.
 */
using System.Data;

using System;
using System.Text.RegularExpressions;

namespace Veldazo
{
	/// <summary>
	/// A row of the BankAccount table.
	/// </summary>
	public partial class BankAccountDR : VeldazoDR
	{
		public const string TableName = "BankAccount";

		public BankAccountDR(DataRow row) : base(row) { }
		public BankAccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public BankAccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string AccountName { get { return GetString("AccountName"); } set { SetValue("AccountName", value); } }
		public string BankName { get { return GetString("BankName"); } set { SetValue("BankName", value); } }
		public string BranchName { get { return GetString("BranchName"); } set { SetValue("BranchName", value); } }
		public int Currency { get { return GetInt("Currency"); } set { SetValue("Currency", value); } }
		public int Entity { get { return GetInt("Entity"); } set { SetValue("Entity", value); } }
		public string BankNumber { get { return GetString("BankNumber"); } set { SetValue("BankNumber", value); } }
		public string BranchNumber { get { return GetString("BranchNumber"); } set { SetValue("BranchNumber", value); } }
		public string AccountNumber { get { return GetString("AccountNumber"); } set { SetValue("AccountNumber", value); } }
		public string Suffix { get { return GetString("Suffix"); } set { SetValue("Suffix", value); } }

		/// <summary>
		/// Splits a bank account number, bank-branch-account-suffix (2, 4, 7 and 2 or 3 digits, with or
		/// without separators), into its parts; throws when it is not one.
		/// </summary>
		public void Parse(string bankAccountNo)
		{
			// Spaces and hyphens are dropped first, so "12-3456-7890123-00" and "12 3456 7890123
			// 00" both become "123456789012300". A null input becomes "" and fails the match
			// below.
			string digits = Regex.Replace(bankAccountNo ?? "", @"[\s\-]", "");
			// The pattern is anchored, so only 15 or 16 digits in total pass. They are split 2, 4
			// and 7, and the last 2 or 3 digits are the suffix.
			Match match = Regex.Match(digits, @"^(\d{2})(\d{4})(\d{7})(\d{2,3})$");
			if (!match.Success)
				throw new Exception("Bank account number [" + bankAccountNo + "] is not bank-branch-account-suffix (2-4-7-2/3 digits)");
			// No column is written before the match succeeds, so a rejected number leaves the row
			// unchanged.
			BankNumber = match.Groups[1].Value;
			BranchNumber = match.Groups[2].Value;
			AccountNumber = match.Groups[3].Value;
			// A two-digit suffix is padded to three, so "00" is stored as "000". A number typed
			// with either suffix form is then stored alike.
			Suffix = match.Groups[4].Value.PadLeft(3, '0');
		}
	}
}
