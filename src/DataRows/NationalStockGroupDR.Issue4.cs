namespace Veldazo
{
	public partial class NationalStockGroupDR
	{
		public string Code { get { return GetString("Code"); } }
		public string Description { get { return GetString("Description"); } }
	}
}
