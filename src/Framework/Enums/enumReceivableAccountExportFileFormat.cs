/*
 * A single member, Undefined, taking the default value zero.
 */
namespace Veldazo
{
	public enum enumReceivableAccountExportFileFormat
	{
		Undefined,
	}
}
