namespace Veldazo.Report
{
	/// <summary>
	/// What one customer has bought, item by item, with the cost and margin that stay confidential to us.
	/// </summary>
	public class ReceivableStockConfidentialReport : AnalysisReport
	{
		public int ReceivableAccountOid;

		public void Init()
		{
			Where("I.ReceivableAccount = @p", ReceivableAccountOid);
			Layout("Stock Confidential Report", Read(InvoiceLineSelect, "StockCode, InvoiceDate"), "StockCode", false,
				"StockCode", "Description", "InvoiceDate", "InvoiceNo", "Quantity", "Price", "Sales", "Cost", "Margin");
		}
	}
}
