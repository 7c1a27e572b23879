namespace Veldazo
{
	public class SalesOrderLookUp : LookUp
	{
		public SalesOrderLookUp() : base("SalesOrder", "Code", "ClientOrderNo")
		{
		}
	}
}
