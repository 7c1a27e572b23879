/*
 * Reads one sales order with its customer, truck and lines in a single query and lays them out as
 * a table titled with who took the job.
 */
using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>The job card of a transport order: the order, its customer, truck and the lines to do.</summary>
	public class SalesOrderJobCardReport : XtraReport
	{
		public void Init(int salesOrderOid, string takenBy)
		{
			// Left joins keep the order when it has no customer, truck or lines; with no lines it
			// gives one row with empty stock and quantity.
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT SO.Code AS SalesOrder, E.Description AS CustomerName, T.Code AS Truck, T.MakeModelDescription AS TruckDescription, S.Code AS StockCode, " +
				"S.Description AS StockDescription, SOL.Quantity, SOL.ClientNotes AS Notes FROM SalesOrder SO LEFT OUTER JOIN Account A ON A.Oid = SO.ReceivableAccount " +
				"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity LEFT OUTER JOIN Truck T ON T.Oid = SO.Truck LEFT OUTER JOIN SalesOrderLine SOL ON SOL.SalesOrder = SO.Oid " +
				"LEFT OUTER JOIN Stock S ON S.Oid = SOL.Stock WHERE SO.Oid = @Oid ORDER BY SOL.SortOrder", "@Oid", salesOrderOid);
			TableReportLayout.Build(this, "Job Card  Taken by: " + takenBy, table, "SalesOrder", "CustomerName", "Truck", "TruckDescription", "StockCode", "StockDescription", "Quantity", "Notes");
		}
	}
}
