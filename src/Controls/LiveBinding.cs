using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Makes the data bindings of an edit control work at once both ways, as they do on .NET, where
	/// Mono leaves them behind: a value typed, picked or set by code goes into the bound column
	/// straight away (Mono's BindingSource.EndEdit does not read the controls), a column changed by code
	/// shows in the control straight away (Mono does not push row changes to the controls), and a null
	/// column shows as the default of a value-typed property (false for Checked) rather than failing.
	/// A column is only written when the control holds a different value, so showing a row does not
	/// change it.
	/// </summary>
	public static class LiveBinding
	{
		private static bool reading;

		public static void Attach(Control control)
		{
			control.DataBindings.CollectionChanged += delegate(object sender, CollectionChangeEventArgs e)
			{
				Binding binding = e.Element as Binding;
				if (e.Action == CollectionChangeAction.Add && binding != null)
					Hook(control, binding);
			};
		}

		private static void Hook(Control control, Binding binding)
		{
			binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
			binding.Format += delegate(object sender, ConvertEventArgs e)
			{
				if ((e.Value == null || e.Value == DBNull.Value) && e.DesiredType != null && e.DesiredType.IsValueType)
					e.Value = Activator.CreateInstance(e.DesiredType);
			};
			EventDescriptor changed = TypeDescriptor.GetEvents(control).Find(binding.PropertyName + "Changed", false);
			if (changed != null)
				changed.AddEventHandler(control, new EventHandler(delegate { Write(control, binding); }));
			IBindingList list = binding.DataSource as IBindingList;
			if (list == null)
				return;
			DataTable table = null;
			DataColumnChangeEventHandler columnChanged = delegate(object sender, DataColumnChangeEventArgs e)
			{
				if (!reading && !control.ContainsFocus && e.Column.ColumnName == binding.BindingMemberInfo.BindingField)
					Read(binding, e.Row);
			};
			ListChangedEventHandler listChanged = delegate
			{
				DataTable now = TableOf(binding.DataSource);
				if (now == table)
					return;
				if (table != null)
					table.ColumnChanged -= columnChanged;
				table = now;
				if (table != null)
					table.ColumnChanged += columnChanged;
			};
			list.ListChanged += listChanged;
			listChanged(list, null);
		}

		private static DataTable TableOf(object source)
		{
			BindingSource bindingSource = source as BindingSource;
			DataView view = (bindingSource != null ? bindingSource.List : source) as DataView;
			return view != null ? view.Table : null;
		}

		/// <summary>Shows the column again when the changed row is the one the control shows.</summary>
		private static void Read(Binding binding, DataRow row)
		{
			BindingManagerBase manager = binding.BindingManagerBase;
			DataRowView current = !binding.IsBinding || manager == null || manager.Position < 0 ? null : manager.Current as DataRowView;
			if (current == null || current.Row != row)
				return;
			reading = true;
			try
			{
				binding.ReadValue();
			}
			finally
			{
				reading = false;
			}
		}

		/// <summary>Writes the control's value into the column when they differ.</summary>
		private static void Write(Control control, Binding binding)
		{
			BindingManagerBase manager = binding.BindingManagerBase;
			if (reading || !binding.IsBinding || manager == null || manager.Position < 0)
				return;
			PropertyDescriptor column = manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
			PropertyDescriptor property = TypeDescriptor.GetProperties(control).Find(binding.PropertyName, false);
			if (column != null && property != null && !Same(property.GetValue(control), column.GetValue(manager.Current)))
				binding.WriteValue();
		}

		/// <summary>Equal values, where null, DBNull, "" and false are all blank and an enum is its number.</summary>
		private static bool Same(object shown, object stored)
		{
			bool shownBlank = IsBlank(shown);
			bool storedBlank = IsBlank(stored);
			if (shownBlank || storedBlank)
				return shownBlank && storedBlank;
			if (shown is Enum)
				shown = Convert.ToInt64(shown);
			if (stored is Enum)
				stored = Convert.ToInt64(stored);
			try
			{
				return Equals(Convert.ChangeType(shown, stored.GetType()), stored);
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static bool IsBlank(object value)
		{
			return value == null || value == DBNull.Value || "".Equals(value) || false.Equals(value);
		}
	}
}
