using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderDR
	{
		public string Code { get { return GetString("Code"); } }
		public string PurchaseOrderNo { get { return GetString("PurchaseOrderNo"); } }
		public enumPurchaseOrderStatus PurchaseOrderStatus { get { return (enumPurchaseOrderStatus)GetInt("PurchaseOrderStatus"); } set { SetValue("PurchaseOrderStatus", value); } }
		public DateTime TransportDateTime { get { return GetDateTime("TransportDateTime"); } set { SetValue("TransportDateTime", value); } }
		public int Truck { get { return GetInt("Truck"); } }
	}
}
