using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The stock module's services: stock items, branches, adjustments, lists and the national price file.
	/// </summary>
	public partial class StockService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public StockService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}
	}
}
