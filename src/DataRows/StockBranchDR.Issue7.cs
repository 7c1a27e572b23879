using System;
using System.Data;

namespace Veldazo
{
	public partial class StockBranchDR
	{
		public decimal OnHand { get { return GetDecimal("OnHand"); } }
	}
}
