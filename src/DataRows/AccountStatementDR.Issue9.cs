using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountStatementDR
	{
		public int Account { get { return GetInt("Account"); } }
		public decimal ClosingBalance { get { return GetDecimal("ClosingBalance"); } }
		public DateTime ClosingDate { get { return GetDateTime("ClosingDate"); } }
	}
}
