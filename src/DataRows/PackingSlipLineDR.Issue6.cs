using System;
using System.Data;

namespace Veldazo
{
	public partial class PackingSlipLineDR
	{
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public int SalesOrderLine { get { return GetInt("SalesOrderLine"); } set { SetValue("SalesOrderLine", value); } }
	}
}
