/*
 * Wraps one Rebate row. Its only typed value is RebatePercent, which is read-only through this
 * class.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the Rebate table.
	/// </summary>
	public partial class RebateDR : VeldazoDR
	{
		public const string TableName = "Rebate";

		public RebateDR(DataRow row) : base(row) { }
		public RebateDR(DataSet dataSet) : base(dataSet, TableName) { }
		public RebateDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public decimal RebatePercent { get { return GetDecimal("RebatePercent"); } }
	}
}
