using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The single row of the GeneralLedgerManager settings table.
	/// </summary>
	public partial class GeneralLedgerManagerDR : VeldazoDR
	{
		public GeneralLedgerManagerDR(DataSet dataSet) : base(dataSet, "GeneralLedgerManager") { }

		public DateTime FinancialEndOfYearDate { get { return GetDateTime("FinancialEndOfYearDate"); } }
	}
}
