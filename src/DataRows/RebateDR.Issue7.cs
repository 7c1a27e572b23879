using System;
using System.Data;

namespace Veldazo
{
	public partial class RebateDR
	{
		public decimal RebatePercent { get { return GetDecimal("RebatePercent"); } }
	}
}
