using System;
using System.Data;

namespace Veldazo
{
	public partial class StockBranchDR
	{
		public decimal Last3MonthSales { get { return GetDecimal("Last3MonthSales"); } set { SetValue("Last3MonthSales", value); } }
		public decimal OnOrderQuantity { get { return GetDecimal("OnOrderQuantity"); } set { SetValue("OnOrderQuantity", value); } }
		public decimal PendingOrderQuantity { get { return GetDecimal("PendingOrderQuantity"); } set { SetValue("PendingOrderQuantity", value); } }
		public decimal ShouldOrderQuantity { get { return GetDecimal("ShouldOrderQuantity"); } set { SetValue("ShouldOrderQuantity", value); } }
		public int Stock { get { return GetInt("Stock"); } set { SetValue("Stock", value); } }
	}
}
