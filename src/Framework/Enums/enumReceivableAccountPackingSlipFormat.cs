/*
 * Undefined is one, so the default zero is DeferTo_IndividualPackingSlipSetting.
 */
namespace Veldazo
{
	public enum enumReceivableAccountPackingSlipFormat
	{
		DeferTo_IndividualPackingSlipSetting,
		Undefined,
	}
}
