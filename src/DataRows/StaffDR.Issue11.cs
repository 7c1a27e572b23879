namespace Veldazo
{
	public partial class StaffDR
	{
		public decimal PayStandardRate { get { return GetDecimal("PayStandardRate"); } set { SetValue("PayStandardRate", value); } }
		public decimal PayStandardUnitsPerDay { get { return GetDecimal("PayStandardUnitsPerDay"); } set { SetValue("PayStandardUnitsPerDay", value); } }
	}
}
