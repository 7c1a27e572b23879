namespace Veldazo
{
	public partial class EntityDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
	}
}
