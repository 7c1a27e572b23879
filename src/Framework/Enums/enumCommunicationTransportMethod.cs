namespace Veldazo
{
	public enum enumCommunicationTransportMethod
	{
		Email,
		Fax,
		None,
		NotApplicable,
		Offline,
		Post,
		Print,
	}
}
