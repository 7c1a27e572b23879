using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderDR
	{
		public int Staff { get { return GetInt("Staff"); } set { SetValue("Staff", value); } }
	}
}
