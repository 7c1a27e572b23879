using System;
using System.Data;

// Stand-ins for members issue 3 owns, so that the national price file screens build and run
// before issue 3 lands. Delete when issue 3 is merged.
namespace Veldazo
{
	public partial class StockDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string DescriptionLineOne { get { return GetString("DescriptionLineOne"); } set { SetValue("DescriptionLineOne", value); } }
		public string FullDescription { get { return (Brand + " " + DescriptionLineOne + " " + ManufactureMarking).Trim(); } }
		public DateTime InitialAvailabilityDate { get { return GetDateTime("InitialAvailabilityDate"); } set { SetValue("InitialAvailabilityDate", value); } }
		public enumStockLifeCycle LifeCycle { get { return (enumStockLifeCycle)GetInt("LifeCycle"); } set { SetValue("LifeCycle", value); } }
		public enumStockPolicy StockPolicy { get { return (enumStockPolicy)GetInt("StockPolicy"); } set { SetValue("StockPolicy", value); } }
		public enumStockControl StockControl { get { return (enumStockControl)GetInt("StockControl"); } set { SetValue("StockControl", value); } }
		public enumStockPurchaseControl PurchaseControl { get { return (enumStockPurchaseControl)GetInt("PurchaseControl"); } set { SetValue("PurchaseControl", value); } }
		public decimal SellingPrice { get { return GetDecimal("SellingPrice"); } set { SetValue("SellingPrice", value); } }
	}

	public partial class StockManagerDR
	{
		public int MaintenanceSecurityRole { get { return GetInt("MaintenanceSecurityRole"); } }
	}

	public partial class StockService
	{
		public StockManagerDR GetStockManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "StockManager", "SELECT * FROM StockManager");
			return new StockManagerDR(dataSet);
		}

		/// <summary>The Stock table with the item of that Oid, its PayableStock and its StockBarcode rows.</summary>
		public DataSet GetStockDataSet(bool forUpdate, int oid, bool a, bool b, bool c, bool additionalKeywords, bool alternateCodes, bool payableStock, bool d, bool barcodes)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "Stock", "SELECT * FROM Stock WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["Stock"].Rows.Count == 0)
				throw new Exception("Stock item " + oid + " no longer exists");
			dataAccess.FillTable(dataSet, "PayableStock", "SELECT * FROM PayableStock WHERE Stock = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "StockBarcode", "SELECT * FROM StockBarcode WHERE Stock = @Oid", "@Oid", oid);
			dataAccess.FillTable(dataSet, "Rebate", "SELECT * FROM Rebate WHERE Stock = @Oid", "@Oid", oid);
			return dataSet;
		}
	}
}
