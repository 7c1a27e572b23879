using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The receivables' services: customer accounts, quotes, sales orders, packing slips and invoices.
	/// </summary>
	public partial class ReceivableService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public ReceivableService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}
	}
}
