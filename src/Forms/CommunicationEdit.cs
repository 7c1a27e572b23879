/*
 * Edits row 0 of a Communication table through lookups, text fields, a transport combo and a
 * switch, and lists attachment paths read once at load. Accept commits pending edits, saves
 * through the common service and hands the saved row 0 to AcceptHandler. Cancel asks about changes
 * and may save, keep the form open, or call CancelHandler with the unsaved data set.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one communication: its type, staff member, entity, subject, body, transport method and
	/// whether it has been transported; lists its attachments.
	/// </summary>
	public class CommunicationEdit : BaseEditForm
	{
		/// <summary>The Communication table (row 0 is edited) and its CommunicationAttachment rows.</summary>
		public DataSet DataSet;
		private System.ComponentModel.IContainer components;
		private BindingSource bindingSource1;
		private Label label1;
		private CommunicationTypeLookup communicationTypeLookup1;
		private Label label2;
		private StaffLookup staffLookup1;
		private Label label3;
		private EntityLookup entityLookup1;
		private Label label4;
		private GeneralTextEdit generalTextEdit_Description;
		private Label label5;
		private MemoEdit memoEdit_BodyNotes;
		private Label label6;
		private BaseCombo baseCombo_TransportMethod;
		private SwitchEdit switchEdit_Transported;
		private DateTimeReadOnly dateTimeReadOnly_TransportDateTime;
		private Label label7;
		private ListBox listBox_Attachments;

		public CommunicationEdit()
		{
			InitializeComponent();
			baseCombo_TransportMethod.InitialiseComboUsingEnum(typeof(enumCommunicationTransportMethod), enumCommunicationTransportMethod.None);
		}

		/// <summary>
		/// Disposes the components container, which owns bindingSource1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// bindingSource1 starts with CommunicationDR as its type source; Load replaces this with
		/// the Communication table, so the bindings then resolve against that table's columns.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bindingSource1 = new BindingSource(this.components);
			this.label1 = new Label();
			this.communicationTypeLookup1 = new CommunicationTypeLookup();
			this.label2 = new Label();
			this.staffLookup1 = new StaffLookup();
			this.label3 = new Label();
			this.entityLookup1 = new EntityLookup();
			this.label4 = new Label();
			this.generalTextEdit_Description = new GeneralTextEdit();
			this.label5 = new Label();
			this.memoEdit_BodyNotes = new MemoEdit();
			this.label6 = new Label();
			this.baseCombo_TransportMethod = new BaseCombo();
			this.switchEdit_Transported = new SwitchEdit();
			this.dateTimeReadOnly_TransportDateTime = new DateTimeReadOnly();
			this.label7 = new Label();
			this.listBox_Attachments = new ListBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.bindingSource1.DataSource = typeof(Veldazo.CommunicationDR);
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.Text = "Type";
			this.communicationTypeLookup1.Location = new System.Drawing.Point(120, 12);
			this.communicationTypeLookup1.TabIndex = 1;
			this.communicationTypeLookup1.DataBindings.Add(new Binding("Value", this.bindingSource1, "CommunicationType", true));
			this.label2.Location = new System.Drawing.Point(12, 38);
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.Text = "Staff";
			this.staffLookup1.Location = new System.Drawing.Point(120, 38);
			this.staffLookup1.TabIndex = 2;
			this.staffLookup1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Staff", true));
			this.label3.Location = new System.Drawing.Point(12, 64);
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.Text = "Entity";
			this.entityLookup1.Location = new System.Drawing.Point(120, 64);
			this.entityLookup1.TabIndex = 3;
			this.entityLookup1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Entity", true));
			this.label4.Location = new System.Drawing.Point(12, 90);
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.Text = "Subject";
			this.generalTextEdit_Description.Location = new System.Drawing.Point(120, 90);
			this.generalTextEdit_Description.Size = new System.Drawing.Size(660, 20);
			this.generalTextEdit_Description.TabIndex = 4;
			this.generalTextEdit_Description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.generalTextEdit_Description.DataBindings.Add(new Binding("Text", this.bindingSource1, "Description", true));
			this.label5.Location = new System.Drawing.Point(12, 116);
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.Text = "Body";
			this.memoEdit_BodyNotes.Location = new System.Drawing.Point(120, 116);
			this.memoEdit_BodyNotes.Size = new System.Drawing.Size(660, 170);
			this.memoEdit_BodyNotes.TabIndex = 5;
			this.memoEdit_BodyNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.memoEdit_BodyNotes.DataBindings.Add(new Binding("Text", this.bindingSource1, "BodyNotes", true));
			this.label6.Location = new System.Drawing.Point(12, 296);
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.Text = "Transport";
			this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.baseCombo_TransportMethod.Location = new System.Drawing.Point(120, 296);
			this.baseCombo_TransportMethod.Size = new System.Drawing.Size(150, 21);
			this.baseCombo_TransportMethod.TabIndex = 6;
			this.baseCombo_TransportMethod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.baseCombo_TransportMethod.DataBindings.Add(new Binding("SelectedValue", this.bindingSource1, "TransportMethod", true));
			this.switchEdit_Transported.Location = new System.Drawing.Point(290, 296);
			this.switchEdit_Transported.Size = new System.Drawing.Size(110, 20);
			this.switchEdit_Transported.TabIndex = 7;
			this.switchEdit_Transported.Text = "Transported";
			this.switchEdit_Transported.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.switchEdit_Transported.DataBindings.Add(new Binding("Checked", this.bindingSource1, "Transported", true));
			this.dateTimeReadOnly_TransportDateTime.Location = new System.Drawing.Point(410, 296);
			this.dateTimeReadOnly_TransportDateTime.Size = new System.Drawing.Size(150, 20);
			this.dateTimeReadOnly_TransportDateTime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.dateTimeReadOnly_TransportDateTime.DataBindings.Add(new Binding("Value", this.bindingSource1, "TransportDateTime", true));
			this.label7.Location = new System.Drawing.Point(12, 326);
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.Text = "Attachments";
			this.label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.listBox_Attachments.Location = new System.Drawing.Point(120, 326);
			this.listBox_Attachments.Size = new System.Drawing.Size(660, 82);
			this.listBox_Attachments.TabIndex = 8;
			this.listBox_Attachments.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Controls.Add(this.listBox_Attachments);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.dateTimeReadOnly_TransportDateTime);
			this.Controls.Add(this.switchEdit_Transported);
			this.Controls.Add(this.baseCombo_TransportMethod);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.memoEdit_BodyNotes);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.entityLookup1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.staffLookup1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.communicationTypeLookup1);
			this.Controls.Add(this.label1);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Communication";
			this.Load += new EventHandler(this.CommunicationEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void CommunicationEdit_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
			bindingSource1.DataSource = DataSet.Tables["Communication"];
			// An Oid of zero or less is a new, unsaved communication; otherwise the subject goes
			// in the title and the Oid in the status panel.
			CommunicationDR communicationDR = new CommunicationDR(DataSet.Tables["Communication"].Rows[0]);
			if (communicationDR.Oid <= 0)
				Text += " - NEW";
			else
			{
				Text += " - " + HelperObject.ObjectToString(communicationDR.Row["Description"]);
				SetStatusPanelOid(communicationDR.Oid.ToString());
			}
			// Attachments are optional and are copied into the list box as text rather than bound,
			// so rows changed after load do not show.
			if (DataSet.Tables.Contains("CommunicationAttachment"))
				foreach (DataRow row in DataSet.Tables["CommunicationAttachment"].Rows)
					listBox_Attachments.Items.Add(row["PathFilename"]);
		}

		public override bool HandleAccept()
		{
			bindingSource1.EndEdit();
			try
			{
				DataSet dataSet = ClientApplicationManager.Instance.Factory.GetCommonService().SetCommunicationDataSet(DataSet);
				if (AcceptHandler != null)
					AcceptHandler(dataSet.Tables["Communication"].Rows[0]);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			DialogResult answer = AskToSaveChanges(HelperDataSet.GetMemberChangedDetails(DataSet));
			if (answer == DialogResult.Yes)
				return HandleAccept();
			if (answer == DialogResult.Cancel)
				return false;
			if (answer == DialogResult.No && CancelHandler != null)
				CancelHandler(DataSet);
			return true;
		}
	}
}
