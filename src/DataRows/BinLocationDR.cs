/*
 * Gives typed access to a BinLocation row, built from a row, a table or a data set. Only the bin's
 * Code column is exposed, for reading and writing.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the BinLocation table.
	/// </summary>
	public partial class BinLocationDR : VeldazoDR
	{
		public const string TableName = "BinLocation";

		public BinLocationDR(DataRow row) : base(row) { }
		public BinLocationDR(DataSet dataSet) : base(dataSet, TableName) { }
		public BinLocationDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
	}
}
