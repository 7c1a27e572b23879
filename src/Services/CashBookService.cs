using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The cash book's services: bank accounts, receipts, payments and statement transactions.
	/// </summary>
	public partial class CashBookService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public CashBookService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}
	}
}
