/*
 * Makes a new service object on each Get call, constructing it with this factory so it can reach
 * the one DataAccess given at construction. Program.Start builds the factory from the database it
 * opens.
 */
namespace Veldazo
{
	/// <summary>
	/// Makes the services of the program, each working on the factory's database.
	/// </summary>
	public class ServiceFactory
	{
		/// <summary>
		/// Set once by the constructor, then read by every service the factory makes.
		/// </summary>
		public readonly DataAccess DataAccess;

		public ServiceFactory(DataAccess dataAccess)
		{
			DataAccess = dataAccess;
		}

		/// <summary>
		/// Each call builds a new service, so two calls return two separate objects.
		/// </summary>
		public CommonService GetCommonService() { return new CommonService(this); }
		public TransportService GetTransportService() { return new TransportService(this); }
		public GeneralLedgerService GetGeneralLedgerService() { return new GeneralLedgerService(this); }
		public StockService GetStockService() { return new StockService(this); }
		public ReceivableService GetReceivableService() { return new ReceivableService(this); }
		public PayableService GetPayableService() { return new PayableService(this); }
		public AccountService GetAccountService() { return new AccountService(this); }
		public CashBookService GetCashBookService() { return new CashBookService(this); }
		public PayrollService GetPayrollService() { return new PayrollService(this); }
	}
}
