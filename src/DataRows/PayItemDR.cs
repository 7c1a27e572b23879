/*
 * Wraps one PayItem row for reading: its code, access level, pay unit, and default rate, quantity
 * and reference. PayDetailLineDR and PayStandardDR copy these values onto their own rows when a
 * pay item is chosen.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayItem table.
	/// </summary>
	public partial class PayItemDR : VeldazoDR
	{
		public const string TableName = "PayItem";

		public PayItemDR(DataRow row) : base(row) { }
		public PayItemDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayItemDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// AccessLevel and Unit are stored ints cast to their enums. The cast never fails, so an
		/// unnamed number passes through as it is.
		/// </summary>
		public enumPayItemAccessLevel AccessLevel { get { return (enumPayItemAccessLevel)GetInt("AccessLevel"); } }
		public string Code { get { return GetString("Code"); } }
		public enumPayUnit Unit { get { return (enumPayUnit)GetInt("Unit"); } }
		public decimal DefaultRate { get { return GetDecimal("DefaultRate"); } }
		public decimal DefaultQuantity { get { return GetDecimal("DefaultQuantity"); } }
		public string DefaultReference { get { return GetString("DefaultReference"); } }
	}
}
