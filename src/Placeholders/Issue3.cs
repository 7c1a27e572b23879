using System;

namespace Veldazo
{
	// Placeholder for issue 4 (national price file): there is no national price file database in this build.
	public partial class ClientApplicationManager
	{
		public void LoginNationalStock()
		{
			if (NationalStockFactory == null)
				throw new Exception("The national price file database is not available");
		}
	}
}
