namespace Veldazo
{
	public partial class StockListDR
	{
		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
