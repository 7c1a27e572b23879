/*
 * Gives typed access to an AccountTransactionType row, built from a row, a table or a data set.
 * AllocationType is only read, while Tax can be read and written through SetValue.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the AccountTransactionType table.
	/// </summary>
	public partial class AccountTransactionTypeDR : VeldazoDR
	{
		public const string TableName = "AccountTransactionType";

		public AccountTransactionTypeDR(DataRow row) : base(row) { }
		public AccountTransactionTypeDR(DataSet dataSet) : base(dataSet, TableName) { }
		public AccountTransactionTypeDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int AllocationType { get { return GetInt("AllocationType"); } }

		public int Tax { get { return GetInt("Tax"); } set { SetValue("Tax", value); } }
	}
}
