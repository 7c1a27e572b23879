/*
 * Lookup of Department rows by Code, shown with Description.
 */
namespace Veldazo
{
	public class DepartmentLookUp : LookUp
	{
		public DepartmentLookUp() : base("Department", "Code")
		{
		}
	}
}
