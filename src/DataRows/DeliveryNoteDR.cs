/*
 * Wraps one DeliveryNote row and links it to its branch, payable invoice and purchase order. It
 * can also extend a table with three decimal total columns that are not in the database.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the DeliveryNote table.
	/// </summary>
	public partial class DeliveryNoteDR : VeldazoDR
	{
		public const string TableName = "DeliveryNote";

		public DeliveryNoteDR(DataRow row) : base(row) { }
		public DeliveryNoteDR(DataSet dataSet) : base(dataSet, TableName) { }
		public DeliveryNoteDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>The delivery note totals, filled from its lines.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			// Only the columns are added here and their values come from elsewhere. Each is typed
			// decimal, so money sums stay exact.
			AddColumnToTable(table, "ExcludingTaxAmount", typeof(decimal));
			AddColumnToTable(table, "TotalTaxAmount", typeof(decimal));
			AddColumnToTable(table, "IncludingTaxAmount", typeof(decimal));
		}

		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int PayableInvoice { get { return GetInt("PayableInvoice"); } set { SetValue("PayableInvoice", value); } }
		public int PurchaseOrder { get { return GetInt("PurchaseOrder"); } set { SetValue("PurchaseOrder", value); } }
		/// <summary>
		/// Read-only, unlike PurchaseOrder, so setting the order link does not change this code on
		/// the row.
		/// </summary>
		public string PurchaseOrderCode { get { return GetString("PurchaseOrderCode"); } }
		public string SupplierDeliveryNote { get { return GetString("SupplierDeliveryNote"); } set { SetValue("SupplierDeliveryNote", value); } }
	}
}
