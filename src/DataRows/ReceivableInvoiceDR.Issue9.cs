using System.Data;

namespace Veldazo
{
	public partial class ReceivableInvoiceDR
	{
		public int BillToReceivableAccount { get { return GetInt("BillToReceivableAccount"); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } }
	}
}
