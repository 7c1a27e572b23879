namespace Veldazo
{
	public partial class EntityDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
	}
}
