using System;

namespace Veldazo
{
	public partial class ReceivableRecurringInvoiceDR
	{
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		public int ReceivableAccount { get { return GetInt("ReceivableAccount"); } set { SetValue("ReceivableAccount", value); } }
		public enumFrequency Frequency { get { return (enumFrequency)GetInt("Frequency"); } set { SetValue("Frequency", value); } }
	}
}
