using System;
using System.ComponentModel;

namespace Veldazo
{
	/// <summary>
	/// A whole-number box; binds through Value (an int, or DBNull for a null column).
	/// </summary>
	public class IntegerEdit : DecimalEdit
	{
		protected override string DisplayFormat
		{
			get { return "0"; }
		}

		protected override object ColumnValue(decimal number)
		{
			return decimal.ToInt32(Math.Round(number, MidpointRounding.AwayFromZero));
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int IntValue
		{
			get { return HelperObject.ObjectToInt(Value); }
			set { Value = value; }
		}
	}
}
