using System.Data;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>The order's lines still to supply or delivered today and not yet packed, with their stock, to pick from the shelves.</summary>
	public class SalesOrderPickListReport : XtraReport
	{
		public void Init(int salesOrderOid)
		{
			DataTable table = ClientApplicationManager.Instance.Factory.DataAccess.GetDataTable(
				"SELECT SO.Code AS SalesOrder, S.Code AS StockCode, S.Description AS StockDescription, SOL.ClientNotes AS Notes, SOL.Quantity AS Ordered, SOL.NotYetSuppliedQuantity + ISNULL(SOL.DeliveredToday, 0) AS ToPick " +
				"FROM SalesOrderLine SOL INNER JOIN SalesOrder SO ON SO.Oid = SOL.SalesOrder LEFT OUTER JOIN Stock S ON S.Oid = SOL.Stock " +
				"WHERE SO.Oid = @Oid AND SOL.NotYetSuppliedQuantity + ISNULL(SOL.DeliveredToday, 0) <> 0 ORDER BY SOL.SortOrder", "@Oid", salesOrderOid);
			TableReportLayout.Build(this, "Pick List", table, "SalesOrder", "StockCode", "StockDescription", "Notes", "Ordered", "ToPick");
		}
	}
}
