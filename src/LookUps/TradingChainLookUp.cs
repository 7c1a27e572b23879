/*
 * Lookup of the TradingChain table with its Code column.
 */
namespace Veldazo
{
	public class TradingChainLookUp : LookUp
	{
		public TradingChainLookUp() : base("TradingChain", "Code")
		{
		}
	}
}
