using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableInvoiceDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public DateTime InvoiceDeliveredDateTime { get { return GetDateTime("InvoiceDeliveredDateTime"); } set { SetValue("InvoiceDeliveredDateTime", value); } }
	}
}
