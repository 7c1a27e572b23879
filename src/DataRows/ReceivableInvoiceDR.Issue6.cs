using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableInvoiceDR
	{
		public int AccountTransaction { get { return GetInt("AccountTransaction"); } set { SetValue("AccountTransaction", value); } }
	}
}
