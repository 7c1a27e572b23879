using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountTypeGroupDR
	{
		public int DefaultCashBookBankAccount { get { return GetInt("DefaultCashBookBankAccount"); } set { SetValue("DefaultCashBookBankAccount", value); } }
	}
}
