using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderDR
	{
		public enumPurchaseOrderDeliveryType PurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)GetInt("PurchaseOrderDeliveryType"); } set { SetValue("PurchaseOrderDeliveryType", value); } }
		public string ReceivableClientOrderedBy { get { return GetString("ReceivableClientOrderedBy"); } set { SetValue("ReceivableClientOrderedBy", value); } }
		public decimal TotalExcludingTaxAmount { get { return GetDecimal("TotalExcludingTaxAmount"); } set { SetValue("TotalExcludingTaxAmount", value); } }
		public int TransportContactPoint { get { return GetInt("TransportContactPoint"); } set { SetValue("TransportContactPoint", value); } }
	}
}
