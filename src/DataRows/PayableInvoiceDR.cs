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

		/// <summary>A new invoice with an empty PayableInvoiceLine table (with the branch and tax codes the lines show).</summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = ConstructDataSet(TableName);
			DataTable lines = dataSet.Tables.Add("PayableInvoiceLine");
			AddColumnsToTable(lines, GetColumnDefinitions("PayableInvoiceLine"));
			PayableInvoiceLineDR.AddNonDBColumnsToTable(lines);
			AddColumnToTable(lines, "BranchCode", typeof(string));
			AddColumnToTable(lines, "TaxCode", typeof(string));
			return dataSet;
		}
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }
	}
}
