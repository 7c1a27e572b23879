using System;
using System.Data;

namespace Veldazo
{
	public partial class PurchaseOrderDR
	{
		public int Branch { get { return GetInt("Branch"); } set { SetValue("Branch", value); } }
		public string InternalNotes { get { return GetString("InternalNotes"); } set { SetValue("InternalNotes", value); } }
		public DateTime OrderDate { get { return GetDateTime("OrderDate"); } set { SetValue("OrderDate", value); } }
		public int PayableAccount { get { return GetInt("PayableAccount"); } set { SetValue("PayableAccount", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public int SalesOrder { get { return GetInt("SalesOrder"); } set { SetValue("SalesOrder", value); } }
		public int SalesQuote { get { return GetInt("SalesQuote"); } set { SetValue("SalesQuote", value); } }
	}
}
