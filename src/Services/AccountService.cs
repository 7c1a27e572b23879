using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The account ledger's services shared by receivables and payables: transactions, allocations, statements, points.
	/// </summary>
	public partial class AccountService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public AccountService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}
	}
}
