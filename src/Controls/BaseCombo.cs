using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A drop-down list. Filled from an enum, its SelectedValue is the enum value (so both
	/// (enumX)SelectedValue and (int)SelectedValue work) and it takes an enum value or a number;
	/// bound through SelectedValue it reads and writes an int column, and a null column selects nothing.
	/// </summary>
	public class BaseCombo : ComboBox
	{
		private Type enumType;
		private bool filling;
		private object pendingValue;

		public BaseCombo()
		{
			LiveBinding.Attach(this);
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>A read-only combo cannot be dropped down or changed.</summary>
		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new object SelectedValue
		{
			get { return base.SelectedValue; }
			set
			{
				if (value == null || value == DBNull.Value)
					SelectedIndex = -1;
				else
				{
					if (enumType != null)
						value = Enum.ToObject(enumType, Convert.ToInt64(value));
					base.SelectedValue = value;
					if (!Equals(base.SelectedValue, value))
						SelectedIndex = -1;
				}
			}
		}

		/// <summary>
		/// Lists the values of the enum, each shown by its name split into words, and selects the bound
		/// column's value, or the default when there is none.
		/// </summary>
		public void InitialiseComboUsingEnum(Type type, object defaultValue)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Display", typeof(string));
			table.Columns.Add("Value", typeof(object));
			List<object> values = new List<object>();
			List<string> names = new List<string>();
			foreach (string name in Enum.GetNames(type))
			{
				object value = Enum.Parse(type, name);
				int index = values.IndexOf(value);
				if (index < 0)
				{
					values.Add(value);
					names.Add(name);
				}
				else if (names[index].StartsWith("_") && !name.StartsWith("_"))
					names[index] = name;
			}
			for (int i = 0; i < values.Count; i++)
				table.Rows.Add(Words(names[i]), values[i]);
			filling = true;
			enumType = null;
			DataSource = null;
			DisplayMember = "Display";
			ValueMember = "Value";
			DataSource = table;
			enumType = type;
			Binding binding = DataBindings["SelectedValue"];
			bool bound = binding != null && binding.IsBinding;
			if (bound)
			{
				SelectedIndex = -1;
				binding.ReadValue();
			}
			filling = false;
			if (!bound || SelectedIndex < 0)
				SelectedValue = defaultValue;
			if (BindingContext == null)
				pendingValue = defaultValue;
		}

		/// <summary>A combo filled before it had a form gets its items only now, so its default is set again.</summary>
		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			if (pendingValue != null && BindingContext != null)
			{
				SelectedValue = pendingValue;
				pendingValue = null;
			}
		}

		/// <summary>Filling the list is no change of value, so it does not reach a bound column.</summary>
		protected override void OnSelectedValueChanged(EventArgs e)
		{
			if (!filling)
				base.OnSelectedValueChanged(e);
		}

		/// <summary>"High_FrequencyCharger" gives "High Frequency Charger", "Within20Ton" gives "Within 20 Ton".</summary>
		private static string Words(string name)
		{
			name = Regex.Replace(name.Replace('_', ' '), "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Za-z])(?=[0-9])", " ");
			return Regex.Replace(name, " +", " ").Trim();
		}

		/// <summary>Takes the item of that value out of the list.</summary>
		public void RemoveItem(int value)
		{
			DataTable table = DataSource as DataTable;
			if (table == null)
				return;
			object selected = SelectedValue;
			foreach (DataRow row in table.Select())
			{
				if (Convert.ToInt32(row["Value"]) == value)
					table.Rows.Remove(row);
			}
			if (selected != null && Convert.ToInt32(selected) != value)
				SelectedValue = selected;
		}
	}
}
