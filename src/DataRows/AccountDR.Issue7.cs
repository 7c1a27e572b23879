using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountDR
	{
		/// <summary>The account's currency; an account without one trades in the default currency.</summary>
		public int Currency { get { return GetInt("Currency") != 0 ? GetInt("Currency") : ClientApplicationManager.Instance.DatabaseManagerDR.DefaultCurrency; } }
	}
}
