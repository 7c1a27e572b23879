/*
 * Wraps one PackingSlip row: its number, printed flag, receivable invoice, staff member, dispatch
 * time, notes and taker. The first four can be written and the rest are read-only. A static helper
 * adds columns to a given table from this table's column definitions.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PackingSlip table.
	/// </summary>
	public partial class PackingSlipDR : VeldazoDR
	{
		public const string TableName = "PackingSlip";

		public PackingSlipDR(DataRow row) : base(row) { }
		public PackingSlipDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PackingSlipDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int PackingSlipNo { get { return GetInt("PackingSlipNo"); } set { SetValue("PackingSlipNo", value); } }
		/// <summary>
		/// Printed is a plain flag, and nothing here sets it when the slip is output.
		/// </summary>
		public bool Printed { get { return GetBool("Printed"); } set { SetValue("Printed", value); } }
		public int ReceivableInvoice { get { return GetInt("ReceivableInvoice"); } set { SetValue("ReceivableInvoice", value); } }
		public int Staff { get { return GetInt("Staff"); } set { SetValue("Staff", value); } }

		/// <summary>Adds the packing slip's columns that a new PackingSlip table lacks.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// DBColumnDefinitions is a property, so each call here fetches the definitions again
			// through GetColumnDefinitions(TableName) before passing them on.
			AddColumnsToTable(table, DBColumnDefinitions);
		}

		public DateTime DispatchedDateTime { get { return GetDateTime("DispatchedDateTime"); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } }
		public string PackingSlipNotes { get { return GetString("PackingSlipNotes"); } }
		public string TakenBy { get { return GetString("TakenBy"); } }
	}
}
