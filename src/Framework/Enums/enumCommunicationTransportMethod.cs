/*
 * Values step by hundreds; None is an alias equal to NotApplicable, zero.
 */
namespace Veldazo
{
	public enum enumCommunicationTransportMethod
	{
		NotApplicable = 0,
		None = NotApplicable,
		Print = 100,
		Offline = 200,
		Email = 300,
		Fax = 400,
		Post = 500,
	}
}
