namespace Veldazo
{
	public partial class CollateralTypeDR
	{
		public bool Active { get { return GetBool("Active"); } set { SetValue("Active", value); } }
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public bool Register { get { return GetBool("Register"); } set { SetValue("Register", value); } }
		public enumCollateralType Type { get { return (enumCollateralType)GetInt("Type"); } set { SetValue("Type", value); } }
	}
}
