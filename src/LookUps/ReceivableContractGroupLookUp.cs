/*
 * Lookup of the ReceivableContractGroup table with its Code column.
 */
namespace Veldazo
{
	public class ReceivableContractGroupLookUp : LookUp
	{
		public ReceivableContractGroupLookUp() : base("ReceivableContractGroup", "Code")
		{
		}
	}
}
