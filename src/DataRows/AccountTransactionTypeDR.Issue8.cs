using System;
using System.Data;

namespace Veldazo
{
	public partial class AccountTransactionTypeDR
	{
		public int Tax { get { return GetInt("Tax"); } set { SetValue("Tax", value); } }
	}
}
