using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountDR
	{
		public int Currency { get { return GetInt("Currency"); } }
	}
}
