namespace Veldazo
{
	public partial class StockGroupDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
