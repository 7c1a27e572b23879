namespace Veldazo
{
	public partial class PayItemDR
	{
		public enumPayItemAccessLevel AccessLevel { get { return (enumPayItemAccessLevel)GetInt("AccessLevel"); } }
		public string Code { get { return GetString("Code"); } }
		public enumPayUnit Unit { get { return (enumPayUnit)GetInt("Unit"); } }
		public decimal DefaultRate { get { return GetDecimal("DefaultRate"); } }
		public decimal DefaultQuantity { get { return GetDecimal("DefaultQuantity"); } }
		public string DefaultReference { get { return GetString("DefaultReference"); } }
	}
}
