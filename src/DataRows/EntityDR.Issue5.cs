namespace Veldazo
{
	public partial class EntityDR
	{
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
	}
}
