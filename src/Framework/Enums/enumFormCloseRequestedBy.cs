/*
 * Two implicit values: ProgramMustClose is zero, User is one.
 */
namespace Veldazo
{
	public enum enumFormCloseRequestedBy
	{
		ProgramMustClose,
		User,
	}
}
