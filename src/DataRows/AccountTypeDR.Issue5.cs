namespace Veldazo
{
	public partial class AccountTypeDR
	{
		public int DefaultTax { get { return GetInt("DefaultTax"); } set { SetValue("DefaultTax", value); } }
	}
}
