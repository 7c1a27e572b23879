using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableStockDR
	{
		public string SupplierPackSizeOptions { get { return GetString("SupplierPackSizeOptions"); } }
	}
}
