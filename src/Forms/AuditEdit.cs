/*
 * Shows an audit summary from a DataSet assigned before the form loads. The first Audit row fills
 * the label with creation and last-change details, and an AuditLine table, if present, fills the
 * read-only grid. Accept is hidden, leaving only the cancel button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Shows an audit record: who created and last changed the record and when, and its change lines.</summary>
	public class AuditEdit : BaseEditForm
	{
		public DataSet DataSet;
		private System.Windows.Forms.Label label_Audit;
		private DataGridViewBase dataGridViewBase_Lines;

		public AuditEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label_Audit = new System.Windows.Forms.Label();
			this.dataGridViewBase_Lines = new DataGridViewBase();
			this.dataGridViewBase_Lines.AutoGenerateColumns = true;
			this.label_Audit.Location = new Point(12, 9);
			this.label_Audit.Size = new Size(760, 60);
			this.dataGridViewBase_Lines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridViewBase_Lines.Location = new Point(12, 75);
			this.dataGridViewBase_Lines.Size = new Size(768, 340);
			this.dataGridViewBase_Lines.ReadOnly = true;
			this.dataGridViewBase_Lines.TabIndex = 0;
			this.Controls.Add(this.label_Audit);
			this.Controls.Add(this.dataGridViewBase_Lines);
			this.Text = "Audit";
			this.Load += new EventHandler(this.AuditEdit_Load);
		}

		private void AuditEdit_Load(object sender, EventArgs e)
		{
			// The DataSet needs at least one Audit row. Any further rows are ignored.
			DataRow audit = DataSet.Tables["Audit"].Rows[0];
			label_Audit.Text = "Created " + HelperObject.ObjectToDateTime(audit["CreatedDateTime"]) + " by " + HelperObject.ObjectToString(audit["CreatedBy"])
				+ "\r\nLast changed " + HelperObject.ObjectToDateTime(audit["ChangedDateTime"]) + " by " + HelperObject.ObjectToString(audit["ChangedBy"]);
			dataGridViewBase_Lines.SetDefaultsForADataGridView();
			if (DataSet.Tables.Contains("AuditLine"))
				dataGridViewBase_Lines.DataSource = DataSet.Tables["AuditLine"];
			button_Accept.Visible = false;
			MoveCancelAndAcceptButton();
		}
	}
}
