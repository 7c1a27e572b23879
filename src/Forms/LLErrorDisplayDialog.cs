/*
 * Read-only grid of an error data set's LLErrorLine rows, with each row showing its Oid as the
 * line number and its Message.
 */
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Lists the errors of an LLErrorDR data set, one line each.
	/// </summary>
	public class LLErrorDisplayDialog : BaseForm
	{
		private DataGridViewBase dataGridViewBase1;
		private DataGridViewTextBoxColumn Line;
		private DataGridViewTextBoxColumn ErrorText;

		public LLErrorDisplayDialog()
		{
			InitializeComponent();
			button_Accept.Visible = false;
			button_Cancel.Text = "Close (Esc)";
		}

		private void InitializeComponent()
		{
			this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
			this.Line = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ErrorText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SuspendLayout();
			// 
			// dataGridViewBase1
			// 
			this.dataGridViewBase1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Line, this.ErrorText });
			this.dataGridViewBase1.Location = new System.Drawing.Point(12, 12);
			this.dataGridViewBase1.Name = "dataGridViewBase1";
			this.dataGridViewBase1.Size = new System.Drawing.Size(768, 400);
			this.dataGridViewBase1.TabIndex = 1;
			// 
			// Line
			// 
			this.Line.DataPropertyName = "Oid";
			this.Line.HeaderText = "No";
			this.Line.Name = "Line";
			// 
			// ErrorText
			// 
			this.ErrorText.DataPropertyName = "Message";
			this.ErrorText.HeaderText = "Error";
			this.ErrorText.Name = "ErrorText";
			this.ErrorText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// LLErrorDisplayDialog
			// 
			this.Controls.Add(this.dataGridViewBase1);
			this.Name = "LLErrorDisplayDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Errors";
			this.ResumeLayout(false);
		}

		/// <summary>Shows the LLErrorLine table of the LLErrorDR data set.</summary>
		public void Init(DataSet errorDataSet)
		{
			// Call this after construction; the title counts the rows, so three error lines give
			// "Errors: 3".
			dataGridViewBase1.DataSource = errorDataSet.Tables[LLErrorLineDR.TableName];
			Text = "Errors: " + errorDataSet.Tables[LLErrorLineDR.TableName].Rows.Count;
		}
	}
}
