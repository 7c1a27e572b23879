using System;
using System.Data;

namespace Veldazo
{
	public partial class PayableAccountDR
	{
		public bool CreateOneInvoicePerDeliveryNote { get { return GetBool("CreateOneInvoicePerDeliveryNote"); } }
		public enumPurchaseOrderDeliveryType DefaultPurchaseOrderDeliveryType { get { return (enumPurchaseOrderDeliveryType)GetInt("DefaultPurchaseOrderDeliveryType"); } }
		public bool InvoiceCostIsTrueCost { get { return GetBool("InvoiceCostIsTrueCost"); } }
		public int NationalSupplier { get { return GetInt("NationalSupplier"); } }
	}
}
