/*
 * Wraps a fill-docked text box and a small browse button docked to the right in one control, so
 * the path lives only in the inner text box. Text and Value both read and write that box, and each
 * edit raises this control's TextChanged and then ValueChanged. Browse picks an open or save
 * dialog from CheckFileExists, seeds it from the current path and writes the chosen file back
 * through Value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A file path box with a browse button; binds through Value (the path). Browse opens a file to
	/// read when CheckFileExists is set, otherwise it names a file to write.
	/// </summary>
	public class PathFilenameEdit : UserControl
	{
		public event EventHandler ValueChanged;
		private TextBox textBox = new TextBox();
		private System.Windows.Forms.Button buttonBrowse = new System.Windows.Forms.Button();

		public bool CheckFileExists { get; set; }
		public string FileFilter { get; set; }
		public string InitialDirectory { get; set; }

		public PathFilenameEdit()
		{
			LiveBinding.Attach(this);
			buttonBrowse.Text = "...";
			buttonBrowse.Width = 28;
			buttonBrowse.Font = new Font(Font.FontFamily, 7f);
			buttonBrowse.Dock = DockStyle.Right;
			buttonBrowse.TabStop = false;
			buttonBrowse.Click += delegate { Browse(); };
			textBox.Dock = DockStyle.Fill;
			textBox.TextChanged += delegate
			{
				OnTextChanged(EventArgs.Empty);
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			};
			Controls.Add(textBox);
			Controls.Add(buttonBrowse);
			// Sizing the control to the inner box's height keeps the fill-docked text box from
			// stretching taller.
			Height = textBox.Height;
		}

		public bool ReadOnly
		{
			get { return textBox.ReadOnly; }
			set
			{
				textBox.ReadOnly = value;
				// A read-only path also disables the button, so the dialog cannot change a value
				// that cannot be typed over.
				buttonBrowse.Enabled = !value;
			}
		}

		public override string Text
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		public string Value
		{
			get { return textBox.Text; }
			set { textBox.Text = HelperObject.ObjectToString(value); }
		}

		/// <summary>
		/// Declared with new, not override, so only calls made through a PathFilenameEdit reference
		/// move the caret into the text box.
		/// </summary>
		public new bool Focus()
		{
			return textBox.Focus();
		}

		private void Browse()
		{
			FileDialog dialog = CheckFileExists ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
			using (dialog)
			{
				dialog.CheckFileExists = CheckFileExists;
				// A save dialog here only names a file, so picking an existing one asks no
				// overwrite question.
				if (dialog is SaveFileDialog)
					((SaveFileDialog)dialog).OverwritePrompt = false;
				if (!string.IsNullOrEmpty(FileFilter))
					dialog.Filter = FileFilter;
				string path = textBox.Text.Trim();
				// With no InitialDirectory and a typed path, the dialog opens in that path's
				// folder: "C:\data\out.csv" gives folder "C:\data" and file name "out.csv".
				// Otherwise InitialDirectory is used, or "" when it is null.
				dialog.InitialDirectory = string.IsNullOrEmpty(InitialDirectory) && path.Length > 0 ? Path.GetDirectoryName(path) : InitialDirectory ?? "";
				dialog.FileName = path.Length > 0 ? Path.GetFileName(path) : "";
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Value = dialog.FileName;
			}
			// Focus returns to the text box whether the dialog was accepted or cancelled.
			textBox.Focus();
		}
	}
}
