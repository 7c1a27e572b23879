/*
 * Wraps one ReceivableAccount row as typed properties over its settings: invoice contact point and
 * timing, packing slip format and time, the account billed in its place, whether it is a cash sale
 * account, and which sales order details are required. Each property reads or writes exactly one
 * column through the base helpers; there is no logic between them. The three enum settings are
 * stored as integers and cast on read.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableAccount table.
	/// </summary>
	public partial class ReceivableAccountDR : VeldazoDR
	{
		public const string TableName = "ReceivableAccount";

		public ReceivableAccountDR(DataRow row) : base(row) { }
		public ReceivableAccountDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableAccountDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int InvoiceContactPoint { get { return GetInt("InvoiceContactPoint"); } set { SetValue("InvoiceContactPoint", value); } }
		/// <summary>
		/// The integer is cast to the enum without a range check; a value matching no member comes
		/// back unnamed rather than failing.
		/// </summary>
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }

		/// <summary>
		/// Oid of another receivable account, read and written as a plain integer.
		/// </summary>
		public int BillToReceivableAccount { get { return GetInt("BillToReceivableAccount"); } set { SetValue("BillToReceivableAccount", value); } }
		public bool CashSaleAccount { get { return GetBool("CashSaleAccount"); } set { SetValue("CashSaleAccount", value); } }
		public bool HasUniqueClientOrderNo { get { return GetBool("HasUniqueClientOrderNo"); } set { SetValue("HasUniqueClientOrderNo", value); } }
		public enumReceivableAccountPackingSlipTime PackingSlipTime { get { return (enumReceivableAccountPackingSlipTime)GetInt("PackingSlipTime"); } set { SetValue("PackingSlipTime", value); } }
		/// <summary>
		/// Three independent required-field flags read through GetBool.
		/// </summary>
		public bool SalesOrderOrderedByRequired { get { return GetBool("SalesOrderOrderedByRequired"); } set { SetValue("SalesOrderOrderedByRequired", value); } }
		public bool SalesOrderReferenceRequired { get { return GetBool("SalesOrderReferenceRequired"); } set { SetValue("SalesOrderReferenceRequired", value); } }
		public bool SalesOrderTakenByRequired { get { return GetBool("SalesOrderTakenByRequired"); } set { SetValue("SalesOrderTakenByRequired", value); } }
	}
}
