/*
 * Wraps one PayableInvoice row as typed properties, each reading or writing a single named column
 * through the base class's GetInt, GetString, GetDecimal, GetDateTime and SetValue helpers.
 * ConstructDataSet builds an invoice data set that also holds an empty PayableInvoiceLine table.
 * That table gets the database's line columns, the line class's computed columns and two code
 * columns, so it is ready for PayableInvoiceLineDR rows. AddNonDBColumnsToTable gives an invoice
 * table a column that is not among the database ones.
 */
using System.Data;

using System;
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
			// The invoice table comes from the base helper first; the line table is then added by
			// name beside it.
			DataSet dataSet = ConstructDataSet(TableName);
			DataTable lines = dataSet.Tables.Add("PayableInvoiceLine");
			AddColumnsToTable(lines, GetColumnDefinitions("PayableInvoiceLine"));
			// Adds DiscountedPrice and ExcludingTaxAmount, which PayableInvoiceLineDR.SetAmounts
			// writes on every price, discount, quantity or tax change.
			PayableInvoiceLineDR.AddNonDBColumnsToTable(lines);
			// PayableInvoiceLineDR.SetBranch and SetTax write into these two columns, so lines
			// built in this data set have somewhere to hold the codes.
			AddColumnToTable(lines, "BranchCode", typeof(string));
			AddColumnToTable(lines, "TaxCode", typeof(string));
			return dataSet;
		}
		public static DataTable DBColumnDefinitions { get { return GetColumnDefinitions(TableName); } }

		/// <summary>
		/// PayableAccountDescription is a text column added beside the database columns of the
		/// given table.
		/// </summary>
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
