/*
 * Wraps one ReceivableRecurringInvoice row with writable reference, account and frequency columns,
 * plus the same constructors and table helpers as the other row wrappers.
 */
using System.Data;

using System;

namespace Veldazo
{
	/// <summary>
	/// A row of the ReceivableRecurringInvoice table.
	/// </summary>
	public partial class ReceivableRecurringInvoiceDR : VeldazoDR
	{
		public const string TableName = "ReceivableRecurringInvoice";

		public ReceivableRecurringInvoiceDR(DataRow row) : base(row) { }
		public ReceivableRecurringInvoiceDR(DataSet dataSet) : base(dataSet, TableName) { }
		public ReceivableRecurringInvoiceDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		/// <summary>
		/// Frequency is stored as an integer and cast to the enum on read without checking it is a
		/// defined member; the setter passes the enum value to SetValue.
		/// </summary>
		public enumFrequency Frequency { get { return (enumFrequency)GetInt("Frequency"); } set { SetValue("Frequency", value); } }
	}
}
