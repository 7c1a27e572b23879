/*
 * Typed access to a User row with no columns beyond the base's Oid, plus a blank DataSet and
 * cached definitions from the base; the bracketed name in the definitions query lets a table
 * called User be selected.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the User table.
	/// </summary>
	public partial class UserDR : VeldazoDR
	{
		public const string TableName = "User";

		public UserDR(DataRow row) : base(row) { }
		public UserDR(DataSet dataSet) : base(dataSet, TableName) { }
		public UserDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
