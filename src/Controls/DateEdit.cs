using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A date box that can be empty; binds through Value (a DateTime, or DBNull when empty).
	/// DateTimeValue is DateTime.MinValue when empty. Dates are typed day first (31/3/24, 31-Mar-2024,
	/// 310324, 3/24 for a month) and shown as 31-Mar-2024; text that is not a date keeps the focus.
	/// The base of the other date and time boxes.
	/// </summary>
	public class DateEdit : TextBox
	{
		private static readonly string[] dateFormats = { "d/M/yy", "d/M/yyyy", "d-M-yy", "d-M-yyyy", "d.M.yy", "d.M.yyyy",
			"d-MMM-yy", "d-MMM-yyyy", "d MMM yy", "d MMM yyyy", "ddMMyy", "ddMMyyyy", "yyyy-MM-dd", "d/M", "d-MMM", "d MMM",
			"M/yy", "M/yyyy", "MMM yy", "MMM yyyy", "MMM-yy", "MMM-yyyy" };
		public event EventHandler ValueChanged;
		private object value = DBNull.Value;
		private bool typed;
		private bool showing;

		protected virtual string[] Formats
		{
			get { return dateFormats; }
		}

		protected virtual string DisplayFormat
		{
			get { return "dd-MMM-yyyy"; }
		}

		public DateEdit()
		{
			LiveBinding.Attach(this);
		}

		/// <summary>The value that typed text stands for, given the value held before.</summary>
		protected virtual DateTime FromText(DateTime parsed, object held)
		{
			return parsed.Date;
		}

		/// <summary>Turns any date this box takes into the date it holds.</summary>
		protected virtual DateTime Adjust(DateTime date)
		{
			return date;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime DateTimeValue
		{
			get { return HelperObject.ObjectToDateTime(Value); }
			set { Value = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get
			{
				object date;
				if (typed && TryParse(Text, out date))
					return date;
				return value;
			}
			set
			{
				DateTime date = HelperObject.ObjectToDateTime(value);
				this.value = date == DateTime.MinValue ? (object)DBNull.Value : Adjust(date);
				typed = false;
				ShowValue();
				OnValueChanged();
			}
		}

		private void ShowValue()
		{
			showing = true;
			Text = value == DBNull.Value ? "" : ((DateTime)value).ToString(DisplayFormat);
			showing = false;
		}

		private bool TryParse(string text, out object date)
		{
			DateTime parsed;
			text = text.Trim();
			date = DBNull.Value;
			if (text.Length == 0)
				return true;
			if (!DateTime.TryParseExact(text, Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed)
				&& !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
				return false;
			date = Adjust(FromText(parsed, value));
			return true;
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

		/// <summary>Takes in the typed date before the Leave handlers read it.</summary>
		protected override void OnLeave(EventArgs e)
		{
			object date;
			if (typed && TryParse(Text, out date))
			{
				value = date;
				typed = false;
				ShowValue();
			}
			base.OnLeave(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			object date;
			if (typed && !TryParse(Text, out date))
			{
				e.Cancel = true;
				SelectAll();
			}
			base.OnValidating(e);
		}
	}
}
