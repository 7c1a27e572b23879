using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableInvoiceDR
	{
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "PayableAccountDescription", typeof(string));
		}

		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public DateTime InvoiceDate { get { return GetDateTime("InvoiceDate"); } set { SetValue("InvoiceDate", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public string PurchaseOrderDetails { get { return GetString("PurchaseOrderDetails"); } set { SetValue("PurchaseOrderDetails", value); } }
		public decimal RoundingAmount { get { return GetDecimal("RoundingAmount"); } set { SetValue("RoundingAmount", value); } }
		public string SupplierInvoiceNo { get { return GetString("SupplierInvoiceNo"); } set { SetValue("SupplierInvoiceNo", value); } }
	}
}
