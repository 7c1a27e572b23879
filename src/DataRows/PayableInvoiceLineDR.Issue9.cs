using System.Data;

namespace Veldazo
{
	public partial class PayableInvoiceLineDR
	{
		public int PayableInvoice { get { return GetInt("PayableInvoice"); } set { SetValue("PayableInvoice", value); } }
	}
}
