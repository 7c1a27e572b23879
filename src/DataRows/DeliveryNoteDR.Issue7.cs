using System;
using System.Data;

namespace Veldazo
{
	public partial class DeliveryNoteDR
	{
		/// <summary>The delivery note totals, filled from its lines.</summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "ExcludingTaxAmount", typeof(decimal));
			AddColumnToTable(table, "TotalTaxAmount", typeof(decimal));
			AddColumnToTable(table, "IncludingTaxAmount", typeof(decimal));
		}

		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public int PayableInvoice { get { return GetInt("PayableInvoice"); } set { SetValue("PayableInvoice", value); } }
		public int PurchaseOrder { get { return GetInt("PurchaseOrder"); } set { SetValue("PurchaseOrder", value); } }
		public string PurchaseOrderCode { get { return GetString("PurchaseOrderCode"); } }
		public string SupplierDeliveryNote { get { return GetString("SupplierDeliveryNote"); } set { SetValue("SupplierDeliveryNote", value); } }
	}
}
