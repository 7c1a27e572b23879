namespace Veldazo
{
	public partial class PayStandardDR
	{
		public int BankAccount { get { return GetInt("BankAccount"); } set { SetValue("BankAccount", value); } }
		public decimal Quantity { get { return GetDecimal("Quantity"); } set { SetValue("Quantity", value); } }
		public decimal Rate { get { return GetDecimal("Rate"); } set { SetValue("Rate", value); } }
		public string Reference { get { return GetString("Reference"); } set { SetValue("Reference", value); } }
		public decimal SecondaryRate { get { return GetDecimal("SecondaryRate"); } set { SetValue("SecondaryRate", value); } }

		public void SetPayItem(PayItemDR payItemDR)
		{
			SetValue("PayItem", payItemDR.Oid);
			Rate = payItemDR.DefaultRate;
			Quantity = payItemDR.DefaultQuantity;
			Reference = payItemDR.DefaultReference;
		}
	}
}
