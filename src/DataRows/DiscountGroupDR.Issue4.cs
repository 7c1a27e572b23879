namespace Veldazo
{
	public partial class DiscountGroupDR
	{
		public string Code { get { return GetString("Code"); } set { SetValue("Code", value); } }
		public string Description { get { return GetString("Description"); } set { SetValue("Description", value); } }
		public decimal NpfHighDiscountPercent { get { return GetDecimal("NpfHighDiscountPercent"); } set { SetValue("NpfHighDiscountPercent", value); } }
		public decimal NpfLowDiscountPercent { get { return GetDecimal("NpfLowDiscountPercent"); } set { SetValue("NpfLowDiscountPercent", value); } }
		public bool NpfMaintained { get { return GetBool("NpfMaintained"); } set { SetValue("NpfMaintained", value); } }
		public decimal NpfMeanDiscountPercent { get { return GetDecimal("NpfMeanDiscountPercent"); } set { SetValue("NpfMeanDiscountPercent", value); } }
		public decimal NpfModeDiscountPercent { get { return GetDecimal("NpfModeDiscountPercent"); } set { SetValue("NpfModeDiscountPercent", value); } }
	}
}
