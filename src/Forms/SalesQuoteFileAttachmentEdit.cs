/*
 * Edits the PathAndFilename column of a quote attachment row. Load copies the column into the path
 * edit, Accept requires a file that exists and writes the path back, and both Accept and Cancel
 * pass the row to their handler. DataRow must be set before the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Picks the file of a quote's attachment (sent with the quote's email). Accept and Cancel call back with the row.</summary>
	public class SalesQuoteFileAttachmentEdit : BaseEditForm
	{
		public DataRow DataRow;
		private PathFilenameEdit pathFilenameEdit1;
		private System.Windows.Forms.Label label1;

		public SalesQuoteFileAttachmentEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.pathFilenameEdit1 = new PathFilenameEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label1.Location = new Point(12, 15);
			this.label1.Size = new Size(80, 20);
			this.label1.Text = "File";
			this.pathFilenameEdit1.Location = new Point(100, 12);
			this.pathFilenameEdit1.Size = new Size(460, 20);
			this.pathFilenameEdit1.CheckFileExists = true;
			this.pathFilenameEdit1.TabIndex = 0;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pathFilenameEdit1);
			this.ClientSize = new Size(580, 110);
			this.Text = "Quote File Attachment";
			this.Load += new EventHandler(this.SalesQuoteFileAttachmentEdit_Load);
		}

		private void SalesQuoteFileAttachmentEdit_Load(object sender, EventArgs e)
		{
			pathFilenameEdit1.Text = HelperObject.ObjectToString(DataRow["PathAndFilename"]);
			MoveCancelAndAcceptButton();
		}

		public override bool HandleAccept()
		{
			// The path is checked on disk again at accept, whatever CheckFileExists does on the
			// edit; File.Exists is false for an empty, malformed or unreachable path.
			if (string.IsNullOrEmpty(pathFilenameEdit1.Text) || !System.IO.File.Exists(pathFilenameEdit1.Text))
			{
				StatusStripText = "An existing file must be entered";
				return false;
			}
			DataRow["PathAndFilename"] = pathFilenameEdit1.Text;
			if (AcceptHandler != null)
				AcceptHandler(DataRow);
			return true;
		}

		public override bool HandleCancel()
		{
			// Cancel makes no change, so the handler gets the row as loaded.
			if (CancelHandler != null)
				CancelHandler(DataRow);
			return true;
		}
	}
}
