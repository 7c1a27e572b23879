using System;
using System.Data;

namespace Veldazo
{
	public partial class StockManagerDR
	{
		public int FreightInwardsChargeStock { get { return GetInt("FreightInwardsChargeStock"); } set { SetValue("FreightInwardsChargeStock", value); } }
		public int FreightRecoveredStock { get { return GetInt("FreightRecoveredStock"); } set { SetValue("FreightRecoveredStock", value); } }
	}
}
