using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountDR
	{
		public bool AccountStopped { get { return GetBool("AccountStopped"); } set { SetValue("AccountStopped", value); } }
		public decimal Balance { get { return GetDecimal("Balance"); } set { SetValue("Balance", value); } }
		public decimal CreditLimit { get { return GetDecimal("CreditLimit"); } set { SetValue("CreditLimit", value); } }
	}
}
