using System;
using System.Data;

namespace Veldazo
{
	public partial class StockDR
	{
		public bool IsFreightItem { get { return GetBool("IsFreightItem"); } set { SetValue("IsFreightItem", value); } }
	}
}
