namespace Veldazo
{
	/// <summary>
	/// Makes the services of the program, each working on the factory's database.
	/// </summary>
	public class ServiceFactory
	{
		public readonly DataAccess DataAccess;

		public ServiceFactory(DataAccess dataAccess)
		{
			DataAccess = dataAccess;
		}

		public CommonService GetCommonService() { return new CommonService(this); }
		public TransportService GetTransportService() { return new TransportService(this); }
		public GeneralLedgerService GetGeneralLedgerService() { return new GeneralLedgerService(this); }
	}
}
