using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The payables' services: supplier accounts, purchase orders, delivery notes, supplier invoices and payments.
	/// </summary>
	public partial class PayableService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public PayableService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}
	}
}
