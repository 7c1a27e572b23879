using System;
using System.Data;

namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public int DefaultCurrency { get { return GetInt("DefaultCurrency"); } }
	}
}
