using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The payroll's services: staff pay standards, pay items and pay details.
	/// </summary>
	public partial class PayrollService
	{
		private readonly ServiceFactory factory;
		private readonly DataAccess dataAccess;

		public PayrollService(ServiceFactory factory)
		{
			this.factory = factory;
			dataAccess = factory.DataAccess;
		}
	}
}
