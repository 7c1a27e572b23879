/*
 * Shows a period list above From and To date boxes. Picking a period writes both boxes, and
 * DateRange reads them back, so typed-over dates win. An empty To becomes an open end, and a set
 * To becomes the last second of its day.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A period picker (All Dates, Today, This Month, Last Month, This Year, Last Year) above From and
	/// To date boxes; picking a period fills the dates, and the dates can then be typed over.
	/// </summary>
	public class DateRangeEdit : UserControl
	{
		/// <summary>
		/// BaseCombo shows each name split into words, so This_Month is listed as This Month.
		/// All_Dates has no case below, so both dates stay MinValue.
		/// </summary>
		private enum enumPeriod
		{
			All_Dates,
			Today,
			This_Month,
			Last_Month,
			This_Year,
			Last_Year
		}

		private BaseCombo comboPeriod = new BaseCombo();
		private DateEdit dateEditBegin = new DateEdit();
		private DateEdit dateEditEnd = new DateEdit();

		public DateRangeEdit()
		{
			Size = new Size(145, 60);
			comboPeriod.SetBounds(0, 0, 145, 20);
			comboPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			AddDate("From", dateEditBegin, 20);
			AddDate("To", dateEditEnd, 40);
			Controls.Add(comboPeriod);
			// The handler is attached only after filling, so setting the default selection does
			// not run ShowPeriod.
			comboPeriod.InitialiseComboUsingEnum(typeof(enumPeriod), enumPeriod.All_Dates);
			comboPeriod.SelectedValueChanged += delegate { ShowPeriod(); };
		}

		private void AddDate(string caption, DateEdit dateEdit, int top)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(0, top + 3, 40, 17);
			dateEdit.SetBounds(40, top, 105, 20);
			dateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(label);
			Controls.Add(dateEdit);
		}

		private void ShowPeriod()
		{
			// Nothing is selected when SelectedIndex is -1, and then the boxes are left as they
			// are.
			if (!(comboPeriod.SelectedValue is enumPeriod))
				return;
			DateTime today = DateTime.Today;
			DateTime begin = DateTime.MinValue;
			DateTime end = DateTime.MinValue;
			switch ((enumPeriod)comboPeriod.SelectedValue)
			{
				case enumPeriod.Today:
					begin = end = today;
					break;
				case enumPeriod.This_Month:
					begin = HelperDate.GetMonthBeginDate(today);
					end = HelperDate.GetMonthEndDate(today);
					break;
				case enumPeriod.Last_Month:
					// This works across the year. For example, 15-Jan-2024 gives 1-Dec-2023, and
					// that month's end is the To date.
					begin = HelperDate.GetMonthBeginDate(today).AddMonths(-1);
					end = HelperDate.GetMonthEndDate(begin);
					break;
				case enumPeriod.This_Year:
					begin = new DateTime(today.Year, 1, 1);
					end = new DateTime(today.Year, 12, 31);
					break;
				case enumPeriod.Last_Year:
					begin = new DateTime(today.Year - 1, 1, 1);
					end = new DateTime(today.Year - 1, 12, 31);
					break;
			}
			// A DateEdit given MinValue holds DBNull and shows empty text.
			dateEditBegin.DateTimeValue = begin;
			dateEditEnd.DateTimeValue = end;
		}

		/// <summary>The dates shown: an empty From is open (MinValue), an empty To is open (MaxValue).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateRange DateRange
		{
			get
			{
				// For example, a To of 31-Mar-2024 gives 31-Mar-2024 23:59:59.
				DateTime end = dateEditEnd.DateTimeValue;
				return new DateRange(dateEditBegin.DateTimeValue,
					end == DateTime.MinValue ? DateTime.MaxValue : end.Date.AddDays(1).AddSeconds(-1));
			}
		}
	}
}
