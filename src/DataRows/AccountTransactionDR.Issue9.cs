using System.Data;

namespace Veldazo
{
	public partial class AccountTransactionDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
