/*
 * Wraps one Company row with a code, a description and an active flag that can be read and
 * written, each through its column by name.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the Company table.
	/// </summary>
	public partial class CompanyDR : VeldazoDR
	{
		/// <summary>
		/// Passed to the base by the data set constructor, ConstructDataSet and
		/// DBColumnDefinitions, so it must match the table's name in the data set.
		/// </summary>
		public const string TableName = "Company";

		public CompanyDR(DataRow row) : base(row) { }
		public CompanyDR(DataSet dataSet) : base(dataSet, TableName) { }
		public CompanyDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
	}
}
