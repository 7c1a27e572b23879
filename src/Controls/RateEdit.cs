namespace Veldazo
{
	/// <summary>
	/// A rate box, such as a discount percentage, shown with two to four decimals.
	/// </summary>
	public class RateEdit : DecimalEdit
	{
		protected override string DisplayFormat
		{
			get { return "#,##0.00##"; }
		}
	}
}
