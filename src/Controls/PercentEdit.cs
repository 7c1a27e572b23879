namespace Veldazo
{
	/// <summary>
	/// A percentage box (12.5 is 12.5%), shown with two decimals.
	/// </summary>
	public class PercentEdit : DecimalEdit
	{
		protected override string DisplayFormat
		{
			get { return "#,##0.00"; }
		}
	}
}
