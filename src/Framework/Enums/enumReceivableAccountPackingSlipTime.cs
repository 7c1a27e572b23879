/*
 * Three implicit values; AskToPrintPackingSlip is the default zero.
 */
namespace Veldazo
{
	public enum enumReceivableAccountPackingSlipTime
	{
		AskToPrintPackingSlip,
		Interval_30,
		MustNotPrintPackingSlip,
	}
}
