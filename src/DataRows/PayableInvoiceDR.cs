using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A row of the PayableInvoice table.
	/// </summary>
	public partial class PayableInvoiceDR : VeldazoDR
	{
		public const string TableName = "PayableInvoice";

		public PayableInvoiceDR(DataRow row) : base(row) { }
		public PayableInvoiceDR(DataSet dataSet) : base(dataSet, TableName) { }
		public PayableInvoiceDR(DataTable table) : base(table) { }

		public static DataSet ConstructDataSet() { return ConstructDataSet(TableName); }
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
