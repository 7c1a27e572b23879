using System;
using System.Data;

namespace Veldazo
{
	public partial class DatabaseManagerDR
	{
		public DateTime EndOfDayLastRunTime { get { return GetDateTime("EndOfDayLastRunTime"); } set { SetValue("EndOfDayLastRunTime", value); } }
	}
}
