using System;

namespace Veldazo
{
	/// <summary>
	/// A date box that holds month ends: any date typed or given becomes the last day of its month
	/// (3/24 or Mar 2024 gives 31-Mar-2024).
	/// </summary>
	public class DateMonthEndEdit : DateEdit
	{
		protected override DateTime Adjust(DateTime date)
		{
			return HelperDate.GetMonthEndDate(date);
		}
	}
}
