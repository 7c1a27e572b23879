using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A date box above a time box. DateTimeValue is DateTime.MinValue when the date is empty; an empty
	/// time means midnight.
	/// </summary>
	public class DateAndTimeEdit : UserControl
	{
		private DateEdit dateEdit = new DateEdit();
		private TimeEdit timeEdit = new TimeEdit();

		public DateAndTimeEdit()
		{
			timeEdit.Dock = DockStyle.Top;
			dateEdit.Dock = DockStyle.Top;
			Controls.Add(timeEdit);
			Controls.Add(dateEdit);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime DateTimeValue
		{
			get
			{
				DateTime date = dateEdit.DateTimeValue;
				return date == DateTime.MinValue ? date : date.Date + timeEdit.DateTimeValue.TimeOfDay;
			}
			set
			{
				dateEdit.DateTimeValue = value;
				timeEdit.DateTimeValue = value;
			}
		}
	}
}
