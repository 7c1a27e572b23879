using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Base of every form: the status strip, the Accept/Cancel protocol and the close rule.
	/// Closing by the window's X runs HandleCancel unless the program asked to close.
	/// </summary>
	public class BaseForm : Form
	{
		public enum enumFormCloseRequestedBy
		{
			User,
			ProgramMustClose
		}

		public enumFormCloseRequestedBy FormCloseRequestBy = enumFormCloseRequestedBy.User;
		/// <summary>When set, the form opens as tall (or as wide) as the main window's work area.</summary>
		public bool MaximiseHeight;
		public bool MaximiseWidth;
		public Callback AcceptHandler;
		public Callback CancelHandler;

		protected System.Windows.Forms.Button button_Accept;
		protected System.Windows.Forms.Button button_Cancel;
		private readonly System.Collections.Generic.List<Control> baseButtons = new System.Collections.Generic.List<Control>();
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabelText;
		private ToolStripStatusLabel statusLabelOid;

		public BaseForm()
		{
			statusStrip = new StatusStrip();
			statusLabelText = new ToolStripStatusLabel();
			statusLabelOid = new ToolStripStatusLabel();
			statusLabelText.Spring = true;
			statusLabelText.TextAlign = ContentAlignment.MiddleLeft;
			statusStrip.Items.AddRange(new ToolStripItem[] { statusLabelText, statusLabelOid });
			Controls.Add(statusStrip);
			ClientSize = new Size(792, 473);
			button_Accept = NewButton("Accept (F10)", 590);
			button_Accept.Click += delegate { AcceptAndClose(); };
			button_Cancel = NewButton("Cancel (Esc)", 690);
			button_Cancel.Click += delegate { CancelAndClose(); };
			KeyPreview = true;
			StartPosition = FormStartPosition.WindowsDefaultLocation;
		}

		/// <summary>
		/// A button of the form's bottom row. Designer code places it for the form's design size; it
		/// is anchored to the bottom right when the form loads.
		/// </summary>
		protected System.Windows.Forms.Button NewButton(string text, int left)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Text = text;
			button.Bounds = new Rectangle(left, 425, 97, 22);
			Controls.Add(button);
			baseButtons.Add(button);
			return button;
		}

		/// <summary>The message shown in the status strip.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string StatusStripText
		{
			get { return statusLabelText.Text; }
			set { statusLabelText.Text = value; }
		}

		/// <summary>
		/// Puts Cancel in the bottom right corner, on the status strip's row, and Accept to its left,
		/// in front of the form's other controls.
		/// </summary>
		public void MoveCancelAndAcceptButton()
		{
			int top = ClientSize.Height - button_Cancel.Height - 1;
			button_Cancel.Location = new Point(ClientSize.Width - button_Cancel.Width - 16, top);
			button_Accept.Location = new Point(button_Cancel.Left - button_Accept.Width - 6, top);
			button_Accept.Anchor = button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button_Cancel.BringToFront();
			button_Accept.BringToFront();
		}

		/// <summary>An error a handler raises while a key moves the focus is shown, as Windows Forms does; Mono would end the program.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			try
			{
				return base.ProcessDialogKey(keyData);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return true;
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F10 && button_Accept.Visible && button_Accept.Enabled)
			{
				e.Handled = true;
				AcceptAndClose();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				CancelAndClose();
			}
			base.OnKeyDown(e);
		}

		public virtual bool HandleAccept()
		{
			return true;
		}

		public virtual bool HandleCancel()
		{
			if (CancelHandler != null)
				CancelHandler(null);
			return true;
		}

		/// <summary>
		/// Lists the unsaved changes and asks whether to save them: the answer, or None when there are no
		/// changes. A Cancel handler saves on Yes and stays open on Cancel.
		/// </summary>
		protected DialogResult AskToSaveChanges(string details)
		{
			if (string.IsNullOrEmpty(details))
				return DialogResult.None;
			return MessageBox.Show(details + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
		}

		/// <summary>Runs HandleAccept and closes the form when it succeeds.</summary>
		protected void AcceptAndClose()
		{
			if (HandleAccept())
			{
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				Close();
			}
		}

		/// <summary>Closes the form when HandleCancel allows it.</summary>
		protected void CancelAndClose()
		{
			if (HandleCancel())
			{
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				Close();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			foreach (Control control in baseButtons)
			{
				if (control.Anchor == (AnchorStyles.Top | AnchorStyles.Left))
					control.Anchor = control.Left >= ClientSize.Width / 2 ? AnchorStyles.Bottom | AnchorStyles.Right : AnchorStyles.Bottom | AnchorStyles.Left;
			}
			base.OnLoad(e);
			// A designer that made the form smaller without placing the buttons: the bottom row moves into view.
			int dy = ClientSize.Height - statusStrip.Height - 4 - button_Cancel.Bottom;
			if (button_Cancel.Bottom > ClientSize.Height)
			{
				int dx = Math.Min(0, ClientSize.Width - 16 - button_Cancel.Right);
				foreach (Control control in baseButtons)
					control.Location = new Point(control.Left + dx, control.Top + dy);
			}
			if (MaximiseHeight && Parent != null)
			{
				Top = 0;
				Height = Parent.ClientSize.Height;
			}
			if (MaximiseWidth && Parent != null)
			{
				Left = 0;
				Width = Parent.ClientSize.Width;
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (FormCloseRequestBy != enumFormCloseRequestedBy.ProgramMustClose && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = !HandleCancel();
			}
			base.OnFormClosing(e);
		}

		/// <summary>Shows the error's message in the status strip of the newest open form.</summary>
		public static void DisplayException(Exception ex)
		{
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			{
				BaseForm form = Application.OpenForms[i] as BaseForm;
				if (form != null && !form.IsDisposed)
				{
					form.StatusStripText = ex.Message;
					return;
				}
			}
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>Shows a progress message in the status strip at once.</summary>
		public void DisplayProgress(string message)
		{
			StatusStripText = message;
			statusStrip.Refresh();
		}

		public void SetStatusPanelOid(string oid)
		{
			statusLabelOid.Text = "Oid: " + oid;
		}

		/// <summary>
		/// Appends the error, with its inner errors, to the error log named in the DatabaseManager
		/// settings, and shows its message.
		/// </summary>
		public static void LogException(Exception ex)
		{
			try
			{
				string path = ClientApplicationManager.Instance.DatabaseManagerDR.ErrorLogPathAndFilename;
				if (!string.IsNullOrEmpty(path))
					HelperIO.WriteToTextFile(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ClientApplicationManager.Instance.UserDescription + "\r\n" + ex + "\r\n\r\n", true);
			}
			finally
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static void SetDefaultsForADataGridView(DataGridViewBase grid)
		{
			grid.SetDefaultsForADataGridView();
		}

		/// <summary>Makes every input control of the form read-only; Cancel stays usable.</summary>
		public virtual void SetFormReadOnly()
		{
			SetReadOnly(Controls);
		}

		private void SetReadOnly(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control is TextBoxBase)
					((TextBoxBase)control).ReadOnly = true;
				else if (control is DataGridView)
					((DataGridView)control).ReadOnly = true;
				else if (control is ComboBox || control is CheckBox || control is DateTimePicker || control is LookUp)
					control.Enabled = false;
				else
					SetReadOnly(control.Controls);
			}
		}
	}
}
