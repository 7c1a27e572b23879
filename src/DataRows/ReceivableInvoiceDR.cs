/*
 * Wraps one ReceivableInvoice row and reads its account links as integers through the base-class
 * accessors; of these links, only AccountTransaction can also be written back.
 */
using System.Data;

using System;
namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableInvoice table.
	/// </summary>
	public partial class ReceivableInvoiceDR : VeldazoDR
	{
		public const string TableName = "ReceivableInvoice";

		public ReceivableInvoiceDR(DataRow row) : base(row) { }
		public ReceivableInvoiceDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableInvoiceDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public int AccountTransaction { get { return GetInt("AccountTransaction"); } set { SetValue("AccountTransaction", value); } }

		/// <summary>
		/// These two account links have no setter, so they can be read but not changed through this
		/// wrapper.
		/// </summary>
		public int BillToReceivableAccount { get { return GetInt("BillToReceivableAccount"); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } }
	}
}
