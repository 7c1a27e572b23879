using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderLineAllocationDR
	{
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } }
	}
}
