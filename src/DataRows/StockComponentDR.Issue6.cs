using System;
using System.Data;

namespace Veldazo
{
	public partial class StockComponentDR
	{
		public int Component { get { return GetInt("Component"); } set { SetValue("Component", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
	}
}
