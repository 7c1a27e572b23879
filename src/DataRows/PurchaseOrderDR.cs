/*
 * Wraps one PurchaseOrder row as typed properties over its columns: branch, dates, payable and
 * receivable accounts, the sales order and quote it may come from, notes, delivery and status
 * enums, transport details and staff. Each property reads or writes a single column through the
 * base helpers, and no member depends on another. Code, PurchaseOrderNo and Truck are get-only
 * here.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the PurchaseOrder table.
	/// </summary>
	public partial class PurchaseOrderDR : VeldazoDR
	{
		public const string TableName = "PurchaseOrder";

		public PurchaseOrderDR(DataRow row) : base(row) { }
		public PurchaseOrderDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PurchaseOrderDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// Oid columns such as Branch, PayableAccount and ReceivableAccount are read as integers
		/// through GetInt.
		/// </summary>
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public DateTime OrderDate { get { return GetDateTime("OrderDate"); } set { SetValue("OrderDate", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public int SalesOrder { get { return GetInt("SalesOrder"); } set { SetValue("SalesOrder", value); } }
		public int SalesQuote { get { return GetInt("SalesQuote"); } set { SetValue("SalesQuote", value); } }

		/// <summary>
		/// The getter casts the stored integer to the enum without a range check; an unlisted value
		/// comes back as an unnamed enum value.
		/// </summary>
		public enumPurchaseOrderDeliveryType PurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)GetInt("PurchaseOrderDeliveryType"); } set { SetValue("PurchaseOrderDeliveryType", value); } }
		public string ReceivableClientOrderedBy { get { return GetString("ReceivableClientOrderedBy"); } set { SetValue("ReceivableClientOrderedBy", value); } }
		/// <summary>
		/// A stored total; this class does not add it up from the lines, so whoever changes the
		/// lines must set it.
		/// </summary>
		public decimal TotalExcludingTaxAmount { get { return GetDecimal("TotalExcludingTaxAmount"); } set { SetValue("TotalExcludingTaxAmount", value); } }
		public int TransportContactPoint { get { return GetInt("TransportContactPoint"); } set { SetValue("TransportContactPoint", value); } }

		/// <summary>
		/// Code and PurchaseOrderNo can only be read through this class.
		/// </summary>
		public string Code { get { return GetString("Code"); } }
		public string PurchaseOrderNo { get { return GetString("PurchaseOrderNo"); } }
		/// <summary>
		/// Status is read with the same unchecked integer-to-enum cast as the delivery type.
		/// </summary>
		public enumPurchaseOrderStatus PurchaseOrderStatus { get { return (enumPurchaseOrderStatus)GetInt("PurchaseOrderStatus"); } set { SetValue("PurchaseOrderStatus", value); } }
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public int Truck { get { return GetInt("Truck"); } }

		/// <summary>
		/// Staff oid, settable like the other links.
		/// </summary>
		public int Staff { get { return GetInt("Staff"); } set { SetValue("Staff", value); } }
	}
}
