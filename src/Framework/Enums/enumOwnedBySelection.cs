namespace Veldazo
{
	public enum enumOwnedBySelection
	{
		AdminOnly,
		Any,
		Receptionist,
	}
}
