using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableManagerDR
	{
		public DateTime MonthEndingDate { get { return GetDateTime("MonthEndingDate"); } set { SetValue("MonthEndingDate", value); } }
	}
}
