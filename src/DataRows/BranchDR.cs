/*
 * Gives typed access to a Branch row, built from a row, a table or a data set. It exposes the
 * branch manager and the sales-order posting branch as readable and writable int columns.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the Branch table.
	/// </summary>
	public partial class BranchDR : VeldazoDR
	{
		public const string TableName = "Branch";

		public BranchDR(DataRow row) : base(row) { }
		public BranchDR(DataSet dataSet) : base(dataSet, TableName) { }
		public BranchDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int BranchManager { get { return GetInt("BranchManager"); } set { SetValue("BranchManager", value); } }
		public int SalesOrderPostingBranch { get { return GetInt("SalesOrderPostingBranch"); } set { SetValue("SalesOrderPostingBranch", value); } }
	}
}
