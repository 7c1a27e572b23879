using System;

namespace Veldazo
{
	public partial class CashBookStatementTransactionDR
	{
		public int CashBookStatement { get { return GetInt("CashBookStatement"); } }
		public DateTime PresentedDate { get { return GetDateTime("PresentedDate"); } }
	}
}
