using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The general ledger's services: its settings, accounts and month totals.
	/// </summary>
	public partial class GeneralLedgerService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public GeneralLedgerService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}

		public GeneralLedgerManagerDR GetGeneralLedgerManagerDR()
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "GeneralLedgerManager", "SELECT * FROM GeneralLedgerManager");
			return new GeneralLedgerManagerDR(dataSet);
		}
	}
}
