using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A number box; binds through Value (a decimal, 0 until set, DBNull for a null column). The text
	/// shows the value in the display format; typing replaces it when the box is left, and empty text
	/// means 0.
	/// The base of the money, price, quantity, percent, rate and integer edits.
	/// </summary>
	public class DecimalEdit : TextBox
	{
		public event EventHandler ValueChanged;
		private object value;
		private bool typed;
		private bool showing;

		public DecimalEdit()
		{
			LiveBinding.Attach(this);
			TextAlign = HorizontalAlignment.Right;
			value = ColumnValue(0m);
		}

		protected virtual string DisplayFormat
		{
			get { return "#,##0.####"; }
		}

		/// <summary>The value as stored in a column of this kind.</summary>
		protected virtual object ColumnValue(decimal number)
		{
			return number;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal DecimalValue
		{
			get { return HelperObject.ObjectToDecimal(Value); }
			set { Value = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				decimal number;
				if (typed && TryParse(Text, out number))
					return ColumnValue(number);
				return value;
			}
			set
			{
				this.value = value == null || value == DBNull.Value ? DBNull.Value : ColumnValue(Convert.ToDecimal(value));
				typed = false;
				ShowValue(this.value);
				OnValueChanged();
			}
		}

		private void ShowValue(object number)
		{
			showing = true;
			Text = number == DBNull.Value ? "" : Convert.ToDecimal(number).ToString(DisplayFormat);
			showing = false;
		}

		private static bool TryParse(string text, out decimal number)
		{
			text = text.Replace("%", "").Replace("$", "").Trim();
			if (text.Length == 0)
			{
				number = 0m;
				return true;
			}
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
		}

		private void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!showing)
			{
				typed = true;
				OnValueChanged();
			}
			base.OnTextChanged(e);
		}

		/// <summary>Takes in the typed number before the Leave handlers read it.</summary>
		protected override void OnLeave(EventArgs e)
		{
			decimal number;
			if (typed && TryParse(Text, out number))
			{
				value = ColumnValue(number);
				typed = false;
				ShowValue(value);
			}
			base.OnLeave(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			decimal number;
			if (typed && !TryParse(Text, out number))
			{
				e.Cancel = true;
				SelectAll();
			}
			base.OnValidating(e);
		}
	}
}
