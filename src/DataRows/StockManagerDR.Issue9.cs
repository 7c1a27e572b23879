using System.Data;

namespace Veldazo
{
	public partial class StockManagerDR
	{
		public int StockMarginSummaryReportSecurityRole { get { return GetInt("StockMarginSummaryReportSecurityRole"); } }
	}
}
