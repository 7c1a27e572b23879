using System;
using System.Text;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A list of progress messages: each new line is shown at once and scrolled into view.
	/// </summary>
	public class BaseListBox : ListBox
	{
		public BaseListBox()
		{
			HorizontalScrollbar = true;
		}

		/// <summary>Adds the message as the last line and repaints, so it shows during long work.</summary>
		public void DisplayProgressInListBox(string message)
		{
			Items.Add(message ?? "");
			TopIndex = Math.Max(0, Items.Count - 1);
			Refresh();
		}

		public void ClearContents()
		{
			Items.Clear();
		}

		/// <summary>All the lines, one a line, e.g. to write to a log file.</summary>
		public string GetContents()
		{
			StringBuilder contents = new StringBuilder();
			foreach (object item in Items)
				contents.AppendLine(Convert.ToString(item));
			return contents.ToString();
		}
	}
}
