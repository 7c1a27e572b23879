/*
 * A search-and-browse form for communication records. LoadDataSetAndAssignToGrid turns the filter
 * controls into SQL text, runs it through the common service and binds the first result table to
 * the grid. Rows whose computed WarningLevel is 3 are coloured red and labelled "Not Sent". The
 * DataTable field holds the bound results and is shared by the search, add, edit, delete,
 * transport and multi-delete paths. Edit and add open CommunicationEdit with callbacks, and these
 * re-query a single row so the grid stays current without a full search.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	//12.0
	public class CommunicationBrowse : Veldazo.BaseBrowseForm{
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Checked by default. When checked it adds an Active = 1 condition, but it does not count
		/// as a search criterion on its own.
		/// </summary>
		public Veldazo.SwitchEdit switchEdit_Active;
		public Veldazo.UpperCaseEdit upperCaseEdit_Keywords;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Veldazo.DataGridViewBase dataGridView_Communication;
		private Veldazo.CommunicationTypeLookup communicationTypeLookup1;
		public Veldazo.SwitchEdit switchEdit_NotTransported;
		/// <summary>
		/// A value of 0 means the default TOP 2000. Any non-zero value also counts as a search
		/// criterion.
		/// </summary>
		private Veldazo.IntegerEdit integerEdit_TopNumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Veldazo.StaffLookup staffLookup_Staff;
		private System.Windows.Forms.Button button_Transport;
		public Veldazo.SwitchEdit switchEdit_UnActionedIncomingEmails;
		private System.Windows.Forms.Button button_RetrieveIncomingEmails;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Veldazo.DateEdit dateEdit_Start;
		private Veldazo.DateEdit dateEdit_End;
		private System.Windows.Forms.Label label7;
		private Veldazo.IntegerEdit integerEdit_CommunicationID;
		private System.Windows.Forms.Button button_MultiDelete;
		private System.Windows.Forms.Label label8;
		private Veldazo.EntityLookup entityLookup1;
		/// <summary>
		/// The designer leaves this checked and disabled. It adds a "Staff is null" condition
		/// unless a staff member is chosen in staffLookup_Staff.
		/// </summary>
		public Veldazo.SwitchEdit switchEdit_SuppressStaffSpecificCommunications;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label9;
		private StaffLookup staffLookup_OwnedBy;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.DataGridViewTextBoxColumn colWarning;
		private System.Windows.Forms.DataGridViewTextBoxColumn Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn colType;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStaff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOwnedBy;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
		/// <summary>
		/// Filled from enumOwnedBySelection in the constructor, and the search casts SelectedValue
		/// back to that enum.
		/// </summary>
		private Veldazo.BaseCombo baseCombo_OwnedBy;
		/// <summary>
		/// The table bound to the grid. It is set by a search or by AddCompleteCallback, and the
		/// callbacks, transport and delete code read it directly. Clearing the grid's DataSource
		/// does not reset it.
		/// </summary>
		private System.Data.DataTable DataTable;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose, which is the only case where the
			// managed components are released. The base class is disposed in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Veldazo.CommunicationBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView_Communication = new Veldazo.DataGridViewBase();
            this.communicationTypeLookup1 = new Veldazo.CommunicationTypeLookup();
            this.switchEdit_NotTransported = new Veldazo.SwitchEdit();
            this.integerEdit_TopNumber = new Veldazo.IntegerEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.staffLookup_Staff = new Veldazo.StaffLookup();
            this.button_Transport = new System.Windows.Forms.Button();
            this.switchEdit_UnActionedIncomingEmails = new Veldazo.SwitchEdit();
            this.button_RetrieveIncomingEmails = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dateEdit_Start = new Veldazo.DateEdit();
            this.dateEdit_End = new Veldazo.DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.integerEdit_CommunicationID = new Veldazo.IntegerEdit();
            this.button_MultiDelete = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.entityLookup1 = new Veldazo.EntityLookup();
            this.switchEdit_SuppressStaffSpecificCommunications = new Veldazo.SwitchEdit();
            this.button1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.staffLookup_OwnedBy = new Veldazo.StaffLookup();
            this.label10 = new System.Windows.Forms.Label();
            this.baseCombo_OwnedBy = new Veldazo.BaseCombo();
            this.colWarning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwnedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Communication)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.BackColor = System.Drawing.Color.White;
            this.button_Search.ForeColor = System.Drawing.Color.Black;
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(385, 512);
            this.button_Search.UseVisualStyleBackColor = false;
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = System.Drawing.Color.White;
            this.button_Clear.ForeColor = System.Drawing.Color.Black;
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(485, 512);
            this.button_Clear.UseVisualStyleBackColor = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(685, 512);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(585, 512);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_Active.Checked = true;
            this.switchEdit_Active.Location = new System.Drawing.Point(600, 396);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(185, 20);
            this.switchEdit_Active.TabIndex = 19;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit_Keywords
            // 
            this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(13, 373);
            this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
            this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(186, 20);
            this.upperCaseEdit_Keywords.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(13, 353);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Keywords";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(13, 393);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Communication Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridView_Communication
            // 
            this.dataGridView_Communication.AllowUserToAddRows = false;
            this.dataGridView_Communication.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Communication.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Communication.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWarning,
            this.Date,
            this.colType,
            this.Description,
            this.Column1,
            this.Column2,
            this.colStaff,
            this.colOwnedBy,
            this.Active});
            this.dataGridView_Communication.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_Communication.Location = new System.Drawing.Point(0, 1);
            this.dataGridView_Communication.Name = "dataGridView_Communication";
            this.dataGridView_Communication.Size = new System.Drawing.Size(792, 349);
            this.dataGridView_Communication.TabIndex = 0;
            // 
            // communicationTypeLookup1
            // 
            this.communicationTypeLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.communicationTypeLookup1.IntValue = 0;
            this.communicationTypeLookup1.Location = new System.Drawing.Point(13, 413);
            this.communicationTypeLookup1.Name = "communicationTypeLookup1";
            this.communicationTypeLookup1.ReadOnly = false;
            this.communicationTypeLookup1.Size = new System.Drawing.Size(186, 20);
            this.communicationTypeLookup1.TabIndex = 4;
            this.communicationTypeLookup1.Value = 0;
            // 
            // switchEdit_NotTransported
            // 
            this.switchEdit_NotTransported.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_NotTransported.Location = new System.Drawing.Point(600, 356);
            this.switchEdit_NotTransported.Name = "switchEdit_NotTransported";
            this.switchEdit_NotTransported.Size = new System.Drawing.Size(185, 20);
            this.switchEdit_NotTransported.TabIndex = 17;
            this.switchEdit_NotTransported.Text = "Not Transported (Print/Email)";
            this.switchEdit_NotTransported.UseVisualStyleBackColor = true;
            // 
            // integerEdit_TopNumber
            // 
            this.integerEdit_TopNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit_TopNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_TopNumber.Location = new System.Drawing.Point(482, 453);
            this.integerEdit_TopNumber.Name = "integerEdit_TopNumber";
            this.integerEdit_TopNumber.Size = new System.Drawing.Size(100, 20);
            this.integerEdit_TopNumber.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(482, 433);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "Top Number";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(228, 353);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(231, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Staff Communication";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Staff
            // 
            this.staffLookup_Staff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup_Staff.IntValue = 0;
            this.staffLookup_Staff.Location = new System.Drawing.Point(228, 373);
            this.staffLookup_Staff.Name = "staffLookup_Staff";
            this.staffLookup_Staff.ReadOnly = false;
            this.staffLookup_Staff.Size = new System.Drawing.Size(231, 20);
            this.staffLookup_Staff.TabIndex = 7;
            this.staffLookup_Staff.Value = 0;
            // 
            // button_Transport
            // 
            this.button_Transport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Transport.Location = new System.Drawing.Point(183, 511);
            this.button_Transport.Name = "button_Transport";
            this.button_Transport.Size = new System.Drawing.Size(186, 23);
            this.button_Transport.TabIndex = 21;
            this.button_Transport.Text = "Transport (Print / Email) not sent";
            this.button_Transport.UseVisualStyleBackColor = true;
            this.button_Transport.Click += new System.EventHandler(this.button_Transport_Click);
            // 
            // switchEdit_UnActionedIncomingEmails
            // 
            this.switchEdit_UnActionedIncomingEmails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_UnActionedIncomingEmails.Location = new System.Drawing.Point(600, 376);
            this.switchEdit_UnActionedIncomingEmails.Name = "switchEdit_UnActionedIncomingEmails";
            this.switchEdit_UnActionedIncomingEmails.Size = new System.Drawing.Size(185, 20);
            this.switchEdit_UnActionedIncomingEmails.TabIndex = 18;
            this.switchEdit_UnActionedIncomingEmails.Text = "Unactioned Incoming Emails";
            this.switchEdit_UnActionedIncomingEmails.UseVisualStyleBackColor = true;
            // 
            // button_RetrieveIncomingEmails
            // 
            this.button_RetrieveIncomingEmails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_RetrieveIncomingEmails.Location = new System.Drawing.Point(12, 511);
            this.button_RetrieveIncomingEmails.Name = "button_RetrieveIncomingEmails";
            this.button_RetrieveIncomingEmails.Size = new System.Drawing.Size(142, 23);
            this.button_RetrieveIncomingEmails.TabIndex = 20;
            this.button_RetrieveIncomingEmails.Text = "&Retrieve Incoming Emails";
            this.button_RetrieveIncomingEmails.UseVisualStyleBackColor = true;
            this.button_RetrieveIncomingEmails.Click += new System.EventHandler(this.button_RetrieveIncomingEmails_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(482, 353);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Start Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(482, 393);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "End Date";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_Start
            // 
            this.dateEdit_Start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_Start.Location = new System.Drawing.Point(482, 373);
            this.dateEdit_Start.Name = "dateEdit_Start";
            this.dateEdit_Start.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Start.TabIndex = 14;
            // 
            // dateEdit_End
            // 
            this.dateEdit_End.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit_End.Location = new System.Drawing.Point(482, 413);
            this.dateEdit_End.Name = "dateEdit_End";
            this.dateEdit_End.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_End.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.Location = new System.Drawing.Point(606, 436);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 20);
            this.label7.TabIndex = 11;
            this.label7.Text = "Communication ID";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit_CommunicationID
            // 
            this.integerEdit_CommunicationID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit_CommunicationID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit_CommunicationID.Location = new System.Drawing.Point(606, 456);
            this.integerEdit_CommunicationID.Name = "integerEdit_CommunicationID";
            this.integerEdit_CommunicationID.Size = new System.Drawing.Size(105, 20);
            this.integerEdit_CommunicationID.TabIndex = 12;
            // 
            // button_MultiDelete
            // 
            this.button_MultiDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_MultiDelete.Location = new System.Drawing.Point(585, 483);
            this.button_MultiDelete.Name = "button_MultiDelete";
            this.button_MultiDelete.Size = new System.Drawing.Size(200, 23);
            this.button_MultiDelete.TabIndex = 22;
            this.button_MultiDelete.Text = "Delete Highlighted Communications";
            this.button_MultiDelete.UseVisualStyleBackColor = true;
            this.button_MultiDelete.Click += new System.EventHandler(this.button_MultiDelete_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(13, 433);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(186, 20);
            this.label8.TabIndex = 5;
            this.label8.Text = "Entity";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // entityLookup1
            // 
            this.entityLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.entityLookup1.IntValue = 0;
            this.entityLookup1.Location = new System.Drawing.Point(13, 453);
            this.entityLookup1.Name = "entityLookup1";
            this.entityLookup1.ReadOnly = false;
            this.entityLookup1.Size = new System.Drawing.Size(186, 20);
            this.entityLookup1.TabIndex = 6;
            this.entityLookup1.Value = 0;
            // 
            // switchEdit_SuppressStaffSpecificCommunications
            // 
            this.switchEdit_SuppressStaffSpecificCommunications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchEdit_SuppressStaffSpecificCommunications.Checked = true;
            this.switchEdit_SuppressStaffSpecificCommunications.Enabled = false;
            this.switchEdit_SuppressStaffSpecificCommunications.Location = new System.Drawing.Point(600, 416);
            this.switchEdit_SuppressStaffSpecificCommunications.Name = "switchEdit_SuppressStaffSpecificCommunications";
            this.switchEdit_SuppressStaffSpecificCommunications.Size = new System.Drawing.Size(185, 20);
            this.switchEdit_SuppressStaffSpecificCommunications.TabIndex = 19;
            this.switchEdit_SuppressStaffSpecificCommunications.Text = "Suppress Staff Communications";
            this.switchEdit_SuppressStaffSpecificCommunications.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(379, 483);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 23);
            this.button1.TabIndex = 103;
            this.button1.Text = "TEST (Invisible SEE MSR)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(228, 393);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(231, 20);
            this.label9.TabIndex = 104;
            this.label9.Text = "Owned by Staff (includes all \'not owned\' )";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_OwnedBy
            // 
            this.staffLookup_OwnedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.staffLookup_OwnedBy.IntValue = 0;
            this.staffLookup_OwnedBy.Location = new System.Drawing.Point(228, 413);
            this.staffLookup_OwnedBy.Name = "staffLookup_OwnedBy";
            this.staffLookup_OwnedBy.ReadOnly = false;
            this.staffLookup_OwnedBy.Size = new System.Drawing.Size(231, 20);
            this.staffLookup_OwnedBy.TabIndex = 8;
            this.staffLookup_OwnedBy.Value = 0;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(228, 433);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(231, 20);
            this.label10.TabIndex = 105;
            this.label10.Text = "Owned by (Who has responsibility )";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_OwnedBy
            // 
            this.baseCombo_OwnedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseCombo_OwnedBy.DataSource = null;
            this.baseCombo_OwnedBy.DisplayMember = "";
            this.baseCombo_OwnedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_OwnedBy.Location = new System.Drawing.Point(228, 453);
            this.baseCombo_OwnedBy.Name = "baseCombo_OwnedBy";
            this.baseCombo_OwnedBy.ReadOnly = false;
            this.baseCombo_OwnedBy.Size = new System.Drawing.Size(231, 21);
            this.baseCombo_OwnedBy.TabIndex = 106;
            this.baseCombo_OwnedBy.ValueMember = "";
            // 
            // colWarning
            // 
            this.colWarning.DataPropertyName = "WarningMessage";
            this.colWarning.FillWeight = 10F;
            this.colWarning.HeaderText = "Warning";
            this.colWarning.Name = "colWarning";
            this.colWarning.ReadOnly = true;
            this.colWarning.Width = 30;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "EnteredDatetime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy HH:mm";
            dataGridViewCellStyle1.NullValue = null;
            this.Date.DefaultCellStyle = dataGridViewCellStyle1;
            this.Date.FillWeight = 42F;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            // 
            // colType
            // 
            this.colType.DataPropertyName = "CommunicationTypeDescription";
            this.colType.FillWeight = 35F;
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 200F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "EntityDescription";
            this.Column1.HeaderText = "Entity Description";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "AccountCode";
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Account Code";
            this.Column2.Name = "Column2";
            // 
            // colStaff
            // 
            this.colStaff.DataPropertyName = "StaffDescription";
            this.colStaff.FillWeight = 40F;
            this.colStaff.HeaderText = "Entered by Staff";
            this.colStaff.Name = "colStaff";
            this.colStaff.ReadOnly = true;
            // 
            // colOwnedBy
            // 
            this.colOwnedBy.DataPropertyName = "OwnedByStaffDescription";
            this.colOwnedBy.FillWeight = 40F;
            this.colOwnedBy.HeaderText = "Owned By";
            this.colOwnedBy.Name = "colOwnedBy";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.FillWeight = 20F;
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            // 
            // CommunicationBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.baseCombo_OwnedBy);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.staffLookup_OwnedBy);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.switchEdit_SuppressStaffSpecificCommunications);
            this.Controls.Add(this.entityLookup1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button_MultiDelete);
            this.Controls.Add(this.integerEdit_CommunicationID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateEdit_End);
            this.Controls.Add(this.dateEdit_Start);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button_RetrieveIncomingEmails);
            this.Controls.Add(this.switchEdit_UnActionedIncomingEmails);
            this.Controls.Add(this.button_Transport);
            this.Controls.Add(this.staffLookup_Staff);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.integerEdit_TopNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_NotTransported);
            this.Controls.Add(this.communicationTypeLookup1);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.upperCaseEdit_Keywords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView_Communication);
            this.Name = "CommunicationBrowse";
            this.Text = "Communication Browse";
            this.Load += new System.EventHandler(this.CommunicationBrowse_Load);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.dataGridView_Communication, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Keywords, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.communicationTypeLookup1, 0);
            this.Controls.SetChildIndex(this.switchEdit_NotTransported, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.integerEdit_TopNumber, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.staffLookup_Staff, 0);
            this.Controls.SetChildIndex(this.button_Transport, 0);
            this.Controls.SetChildIndex(this.switchEdit_UnActionedIncomingEmails, 0);
            this.Controls.SetChildIndex(this.button_RetrieveIncomingEmails, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.dateEdit_Start, 0);
            this.Controls.SetChildIndex(this.dateEdit_End, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.integerEdit_CommunicationID, 0);
            this.Controls.SetChildIndex(this.button_MultiDelete, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.entityLookup1, 0);
            this.Controls.SetChildIndex(this.switchEdit_SuppressStaffSpecificCommunications, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.staffLookup_OwnedBy, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.baseCombo_OwnedBy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Communication)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


		//12.0
		public CommunicationBrowse()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Selects Any by default. It must run before any search, because the search reads and
            // casts SelectedValue.
            baseCombo_OwnedBy.InitialiseComboUsingEnum(typeof(enumOwnedBySelection), enumOwnedBySelection.Any);
		}

		//12.0
		private string GetBaseSelectSql()	{
			// With CONCAT_NULL_YIELDS_NULL OFF, adding null to a string yields the other operand.
			// The keyword concatenation therefore still matches rows whose LEFT JOINed email
			// address or display name is null.
			string sql = "SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT ";
			int N = integerEdit_TopNumber.IntValue;
			// Example: a Top Number of 0 gives TOP 2000, and 50 gives TOP 50.
			if (N==0)	{
				N = 2000;  // could make this an application setting
			}
			// The column list appended next computes WarningLevel as 3 when the row has no
			// transport time and a TransportMethod above 50, and 0 otherwise. The grid code reads
			// this value to flag rows.
			sql=sql + " TOP " + N + " ";
            //VISUAL BUILDER HELPER - do not delete
			sql+="  C.Oid,\r\nC.Description, \r\nC.EnteredDateTime, \r\nC.Active, \r\nC.TransportDateTime,\r\nC.TransportMethod,\r\nEntity.Description as EntityDescription,\r\n\t\t\t\t\tS.Description as StaffDescription, CT.Description as CommunicationTypeDescription,\r\n\t\t\t\t\tOwnedByStaff.Description as OwnedByStaffDescription,\r\n\t\t\t\t\tAccount.Code as AccountCode,\r\n\t\t\t\t\tWarningLevel = \tCASE WHEN C.TransportDatetime is null and C.TransportMethod > 50 THEN 3 ELSE 0 END\t";
			sql+=" FROM Communication C ";
			// The INNER JOIN drops communications with no matching type. The remaining joins are
			// outer joins, so a missing entity, staff member or account gives nulls instead of
			// dropping the row.
			sql+=" INNER JOIN CommunicationType CT on C.CommunicationType = CT.Oid ";
			sql+=" LEFT OUTER JOIN Entity on Entity.Oid = C.Entity ";
			sql+=" LEFT OUTER JOIN Staff S on C.EnteredByStaff = S.Oid  ";
			sql+=" LEFT OUTER JOIN Staff OwnedByStaff on C.OwnedByStaff  = OwnedByStaff.Oid  ";
			sql+=" LEFT OUTER JOIN Account on Account.oid = C.Account  ";
            // IncomingEmail shares its Oid with the communication. Its sender address row supplies
            // the Address and DisplayName used by the keyword filter. The returned text has no
            // WHERE clause, so every caller appends its own.
            sql += " LEFT OUTER JOIN  IncomingEmail IE on IE.Oid = C.Oid ";
            sql += " LEFT OUTER JOIN IncomingEmailAddress IEA On IE.FromAddress = IEA.Oid ";
			return sql;
		}

		//12.0
		public void LoadDataSetAndAssignToGrid()	{
			// Becomes true only when a narrowing criterion is set. With only the default switches,
			// the grid is cleared rather than filled with the whole table.
			bool doingSearch=false;
			string join="";
            // An always-present base condition, so every later criterion can simply append " AND
            // ...".
            string filter = " WHERE C.OID is not null ";

            if (this.switchEdit_Active.Checked)
            {
                filter += " AND C.Active = 1";
            }

			if (this.switchEdit_NotTransported.Checked)	{
				// Unsent rows are those with no transport time whose method is anything other than
				// NotApplicable.
				filter+=" And ( C.TransportDateTime is null and C.TransportMethod <> " + (int)enumCommunicationTransportMethod.NotApplicable + " ) ";
			 	doingSearch=true;
            }
			if (this.switchEdit_UnActionedIncomingEmails.Checked)	{
                filter += " And C.Oid IN ( SELECT IncomingEmail.Oid FROM IncomingEmail WHERE IncomingEmail.Actioned <> 1 )";
				doingSearch=true;
			}
			// Each space-separated word becomes its own AND LIKE clause, so every word must
			// appear. Example: "SMITH INVOICE" gives two clauses, '%SMITH%' and '%INVOICE%'.
			if (!string.IsNullOrEmpty(this.upperCaseEdit_Keywords.Text.ToString()))	{
                string wordString = upperCaseEdit_Keywords.Text.ToString();
                for (int i = 0; i < HelperString.FieldCount(wordString, ' '); i++)
                {
                    // Each word is passed through HelperString.SqlSafe before being placed inside
                    // the quotes.
                    string word = HelperString.SqlSafe(HelperString.Field(wordString, i, ' '));
                    filter = filter + " AND C.Description + ' ' + IEA.Address + ' ' + IEA.DisplayName LIKE '%" + word + "%' ";
                }
                doingSearch = true;
            }
            // A lookup value of 0 means no type is chosen.
            if (this.communicationTypeLookup1.IntValue > 0)
            {
                filter = filter + " AND C.CommunicationType = " + this.communicationTypeLookup1.IntValue.ToString();
                doingSearch = true;
            }
			if (this.staffLookup_Staff.IntValue > 0)
            {
                filter = filter + " AND C.Staff = " + this.staffLookup_Staff.IntValue.ToString();
				doingSearch=true;
            }
			if (this.staffLookup_OwnedBy.IntValue > 0)	{
                // Rows with no owner are kept alongside the chosen owner, as the label on this
                // control states.
                filter = filter + " AND ( C.OwnedByStaff = " + this.staffLookup_OwnedBy.IntValue.ToString() + " or C.OwnedByStaff is null ) ";
				doingSearch=true;
			}

            enumOwnedBySelection selection = (enumOwnedBySelection)baseCombo_OwnedBy.SelectedValue;
            if (selection != enumOwnedBySelection.Any)
            {
                // AdminOnly matches every OwnedBy value up to the numeric value of Receptionist.
                // Any other non-Any selection must match its own value exactly.
                if (selection == enumOwnedBySelection.AdminOnly)
                {
                    filter += " AND  C.OwnedBy <=  " + (int)enumOwnedBySelection.Receptionist;
                    doingSearch = true;
                }
                else 
                {
                    filter += " AND  C.OwnedBy = " + (int)selection;
                    doingSearch = true;
                }
            }

			if (this.integerEdit_CommunicationID.IntValue!=0)	{
				filter+=" AND C.Oid = " + integerEdit_CommunicationID.IntValue;
				doingSearch=true;
            }
			// DateTime.MinValue stands for an empty date box.
			if (this.dateEdit_Start.DateTimeValue!=DateTime.MinValue)	{
				filter+=" AND C.EnteredDateTime >= " + HelperDate.SqlSafe(dateEdit_Start.DateTimeValue);
				doingSearch=true;
            }
            if (this.dateEdit_End.DateTimeValue != DateTime.MinValue)
            {
                // Add one day, because we are wanting less than the day AFTER end date.
                DateTime endDate = this.dateEdit_End.DateTimeValue.AddDays(1);
                // Example: an end date of the 10th gives "< the 11th at 00:00", which includes the
                // whole of the 10th.
                filter = filter + " AND C.EnteredDateTime < " + HelperDate.SqlSafe(endDate);
                doingSearch = true;
            }
            if (this.integerEdit_TopNumber.IntValue != 0)
            {
                doingSearch = true;
            }
			if (this.entityLookup1.IntValue!=0)	{
				filter+=" AND C.Entity =  " + entityLookup1.IntValue;
				doingSearch=true;
			}
            // Skipped when a specific staff member is chosen, so that staff member's
            // communications can still be listed.
            if(this.switchEdit_SuppressStaffSpecificCommunications.Checked && this.staffLookup_Staff.IntValue <= 0)
            {
                filter += " AND C.Staff is null";    
            }
			if (doingSearch)	{
				//VISUAL BUILDER HELPER - do not delete
				// ObjectNewEnd
				string sql = GetBaseSelectSql();
				sql+=join;
				sql+=filter;
				// Newest first.
				sql+=" ORDER BY C.EnteredDateTime desc ";
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataset = service.GetDataSetFromSql(sql);
                // Stored in the shared field so that the callbacks and buttons work on the same
                // rows the grid shows.
                DataTable = dataset.Tables[0];
                DataRowView drv = null;

                // A client-side column that colWarning binds to through its DataPropertyName. It
                // is filled only for flagged rows.
                DataTable.Columns.Add("WarningMessage", typeof(string));
                // Binding creates the grid rows, which the loop below then walks.
                dataGridView_Communication.DataSource = DataTable;
                // Not Transported cells coloured RED
                DataGridViewCellStyle redCellStyle = new DataGridViewCellStyle(this.dataGridView_Communication.DefaultCellStyle);
                DataGridViewCellStyle orangeCellStyle = new DataGridViewCellStyle(this.dataGridView_Communication.DefaultCellStyle);
                DataGridViewCellStyle orangeRedCellStyle = new DataGridViewCellStyle(this.dataGridView_Communication.DefaultCellStyle);
                redCellStyle.BackColor = Color.Red;
                orangeCellStyle.BackColor = Color.Orange;
                orangeRedCellStyle.BackColor = Color.OrangeRed;
                foreach (DataGridViewRow dgvr in this.dataGridView_Communication.Rows)
                {
                    drv = dgvr.DataBoundItem as DataRowView;
                    // Cell 0 is the Warning column, which comes first in the column order. A level
                    // of 3 colours that cell red and writes "Not Sent".
                    if (HelperObject.ObjectToInt(drv.Row["WarningLevel"]) == 3)
                    {
                        dgvr.Cells[0].Style = redCellStyle;
                        drv.Row["WarningMessage"] = "Not Sent";
                    }
                }

                DisplayProgress("Count: " + this.DataTable.Rows.Count);

                // Focus goes to the grid when there are results, and back to the keywords box
                // otherwise.
                if (DataTable.Rows.Count > 0)
                    this.dataGridView_Communication.Focus();
                else
                    this.upperCaseEdit_Keywords.Focus();
            }
            else
            {
                // No criterion was set, so the grid is emptied. The DataTable field keeps its
                // previous rows.
                this.dataGridView_Communication.DataSource = null;
                upperCaseEdit_Keywords.Focus();
            }

        }

		//12.0
		// called by Ctrl-Enter and double-click at datagridview and anywhere in form while this form is accepting lookups
		public override bool HandleAccept()	{
			// When the form is open as a lookup, the highlighted row is wrapped and passed to
			// AcceptHandler, and the method returns true. Any exception goes to the status strip
			// and the method returns false. Outside lookup mode, the method opens the highlighted
			// record for editing and returns false.
			if (InLookup)	{
				try	{
					if (AcceptHandler!=null)	{	

                        object row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridView_Communication);

                        DataRow lookedUpRow = row as DataRow;

                        CommunicationDR lookedUpReg = new CommunicationDR(lookedUpRow);
						AcceptHandler(lookedUpReg);
					}
				}
				catch (Exception ex)	{
					StatusStripText=ex.Message;
					return false;     
				}
				return true;
			}
			HandleEdit();
			return false;
		}

		//12.0
		public override void HandleClear()	{
			// Resets only the controls listed here. The owned-by, transport and email switches
			// keep their values. If nothing left sets doingSearch, the search that follows clears
			// the grid.
			this.switchEdit_Active.Checked=true;
			this.upperCaseEdit_Keywords.Text = "";
			this.communicationTypeLookup1.IntValue=0;
			this.staffLookup_Staff.IntValue = 0;
			this.dateEdit_Start.DateTimeValue=DateTime.MinValue;
			this.dateEdit_End.DateTimeValue=DateTime.MinValue;
			this.upperCaseEdit_Keywords.Focus();
			this.integerEdit_CommunicationID.IntValue = 0;
            HandleSearch();
		}

		//12.0
		public override void HandleSearch()	{
			LoadDataSetAndAssignToGrid();
		}

		//12.0
		private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)	{
			// Re-runs the base select for one Oid. The row is copied only when exactly one row
			// comes back, so a missing or type-less communication leaves browseRow unchanged.
			string sql = GetBaseSelectSql();
			sql=sql + " WHERE C.Oid=" + oid.ToString();
			CommonService service=ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable dataTable = service.GetDataTableFromSql(sql);
			if (dataTable.Rows.Count==1)	{
				VeldazoDR.CopyFromOneRowToAnotherRow(dataTable.Rows[0],browseRow);
			}

            DataGridViewCellStyle redCellStyle = new DataGridViewCellStyle(this.dataGridView_Communication.DefaultCellStyle);
            DataGridViewCellStyle orangeCellStyle = new DataGridViewCellStyle(this.dataGridView_Communication.DefaultCellStyle);
            DataGridViewCellStyle orangeRedCellStyle = new DataGridViewCellStyle(this.dataGridView_Communication.DefaultCellStyle);
            redCellStyle.BackColor = Color.Red;
            orangeCellStyle.BackColor = Color.Orange;
            orangeRedCellStyle.BackColor = Color.OrangeRed;

            // Finds the grid row bound to browseRow and scrolls it into view. It is then either
            // flagged red, or, when not flagged, selected, and the search stops there.
            foreach (DataGridViewRow dgvr in this.dataGridView_Communication.Rows)
            {
                DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                DataView dv = drv.DataView;

                if (drv.Row == browseRow)
                {
                    if (!dgvr.Displayed) this.dataGridView_Communication.FirstDisplayedScrollingRowIndex = dgvr.Index;
                    if (HelperObject.ObjectToInt(drv.Row["WarningLevel"]) == 3)
                    {
                        dgvr.Cells[0].Style = redCellStyle;
                        drv.Row["WarningMessage"] = "Not Sent";
                    }
                    else
                    {
                        dgvr.Selected = true;
                        dgvr.Cells[0].Selected = true;
                        break;
                    }
                }
            }
		}

		//12.0
		private void AddCompleteCallback(object callBackObject)	{
			try	{
				// The edit form may call back after this browse form has closed.
				if (this.IsDisposed) return;
				DataRow callbackDataRow = callBackObject as DataRow;
				if (callbackDataRow==null) return;
				DataTable dataTable = dataGridView_Communication.DataSource as DataTable;
				// No table is bound yet, for example before any search. Querying the base select
				// for Oid -1 gives a table with the same columns that later refreshes copy into.
				if (dataTable==null)	{
					string sql = GetBaseSelectSql();
					sql = sql + " WHERE C.Oid=-1";
					CommonService service=ClientApplicationManager.Instance.Factory.GetCommonService();
					dataTable = service.GetDataTableFromSql(sql);
					// Added to match the column layout produced by the search path.
					dataTable.Columns.Add("WarningMessage", typeof(string));
					dataGridView_Communication.DataSource = dataTable;
					this.DataTable = dataTable;
				}
				// The row must be in the bound table before UpdateRowFromSelectQuery runs, because
				// that method finds it through the grid rows.
				DataRow dataTableRow = dataTable.NewRow();
				dataTable.Rows.Add(dataTableRow);

				CommunicationDR dr=new CommunicationDR(callbackDataRow);
                // The Oid is set first so the new row is identifiable. The following call then
                // fills in the remaining columns from the database.
                dataTableRow["Oid"]=dr.Oid;
				UpdateRowFromSelectQuery(dr.Oid, dataTableRow);
			}				
			catch (Exception ex)	{
				this.StatusStripText=ex.Message;
			}

		}

		//12.0
		public override void HandleAdd()	{
			try	{
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Builds a new, empty communication dataset from the manager record and the
                // current staff member's dataset. It then opens CommunicationEdit as a child of
                // the same MDI parent, and AddCompleteCallback inserts the saved row.
                CommunicationManagerDR communicationManagerDR = service.GetCommunicationManagerDR();
                DataSet staffDataSet = service.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false,false);
				DataSet dataSet = CommunicationDR.ConstructDataSet(communicationManagerDR, null, null, staffDataSet);
				CommunicationEdit form = new CommunicationEdit();
				form.MdiParent = this.MdiParent;
				form.DataSet = dataSet;
				form.AcceptHandler = new Callback(AddCompleteCallback);
				form.MaximiseHeight=true;
				form.Show();
			}
			catch (Exception ex){
				this.StatusStripText=ex.Message;
			}
		}


		//12.0
		private CommunicationDR GetFromCurrentRow()	{

			// Each step returns null when there is no current row, or when the row is not bound to
			// a DataRowView.
			DataGridViewRow dgvr = this.dataGridView_Communication.CurrentRow;
			if (dgvr==null) return null;

			DataRowView drv = dgvr.DataBoundItem as DataRowView;
			if (drv==null) return null;

			DataRow dr = drv.Row;
			if (dr==null) return null;

			return new CommunicationDR(dr);
		}

		//12.0
		// called by edit handler
		private void EditCompleteCallback(object callbackObject)	{
			if (this.IsDisposed) return;
			try	{
				// Finds the first row in the shared DataTable with the same Oid and refreshes it
				// from the database. The unboxing cast expects Oid to hold an int. Errors,
				// including a DataTable that was never set, end up in the status strip.
				DataRow refreshedRow=callbackObject as DataRow;
				if (refreshedRow!=null)	{
					int oid=(int)refreshedRow["Oid"];
					foreach (DataRow dr in DataTable.Rows)	{
                        CommunicationDR browseRow = new CommunicationDR(dr);
						if (browseRow.Oid==oid)	{
							UpdateRowFromSelectQuery(oid, dr);
							break;
						}
					}
				}
			}				
			catch (Exception ex)	{
				this.StatusStripText=ex.Message;
			}
		}

		//12.0
		// called by edit handler
		private void DeleteCompleteCallback(object callbackObject)	{
			if (this.IsDisposed) return;
			try	{
				DataRow refreshedRow=callbackObject as DataRow;
				if (refreshedRow!=null)	{
					// Removes only the first row with a matching Oid, then stops, so the
					// collection is not changed while it is still being enumerated.
					int oid=(int)refreshedRow["Oid"];
					foreach (DataRow dr in DataTable.Rows)	{
                        CommunicationDR browseRow = new CommunicationDR(dr);
						if (browseRow.Oid==oid)	{
							DataTable.Rows.Remove(dr);
							break;
						}
					}
				}
			}				
			catch (Exception ex)	{
				this.StatusStripText=ex.Message;
			}
		}


		//12.0
		public override void HandleEdit()	{
			try	{
				CommunicationDR commDR=GetFromCurrentRow();

				if (commDR == null) throw new Exception("Highlighted record not found to edit");

				int oid=commDR.Oid;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Loads a fresh dataset for the record instead of reusing the grid row, then hands
				// it to the shared edit opener.
				DataSet dataSet = commonService.GetCommunicationDataSet(false, oid);
                CallEditBasedOnDataSet(dataSet, MdiParent, new Callback(EditCompleteCallback), new Callback(DeleteCompleteCallback));

			}
			catch (Exception ex){
				this.StatusStripText=ex.Message;
			}
		}

		//12.0
		public override void HandleDelete()	{
			try	{
				CommunicationDR commDR=GetFromCurrentRow();

				if (commDR == null) throw new Exception("Highlighted record not found to delete");
                int oid = commDR.Oid;
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The server delete runs before the local removal. If it throws, the grid row
                // stays.
                commonService.DeleteCommunication(oid);
                DataTable.Rows.Remove(commDR.Row);
			}
			catch (Exception ex){
				this.StatusStripText=ex.Message;
			}
		}



		//12.0
		private void CommunicationBrowse_Load(object sender, System.EventArgs e)
		{
			SetDefaultControlDetails(this.dataGridView_Communication);
			// Multi-select lets several rows be highlighted for button_MultiDelete.
			this.dataGridView_Communication.MultiSelect=true;
		}





		//12.0
		private void button_Transport_Click(object sender, System.EventArgs e)
		{
			try	{
				Cursor=Cursors.WaitCursor;
				int count=0;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Walks every row in the current results, not only the highlighted ones. A fresh
				// dataset is loaded for each row. Progress reads, for example, "Processing 3 of 10
				// :: Loading Communication".
				foreach (DataRow dr in DataTable.Rows)	{
                    CommunicationDR commDR = new CommunicationDR(dr);
					count++;
					this.StatusStripText = "Processing " + count + " of " + DataTable.Rows.Count + " :: Loading Communication";
					DataSet ds = commonService.GetCommunicationDataSet(false, commDR.Oid);
					bool changed=false;
					// DateTime.MinValue means the communication has never been transported. Only
					// Email and Print methods are sent.
					if (commDR.TransportDateTime==DateTime.MinValue)	{
						if (commDR.TransportMethod==enumCommunicationTransportMethod.Email || commDR.TransportMethod==enumCommunicationTransportMethod.Print)	{
                            this.StatusStripText = "Processing " + count + " of " + DataTable.Rows.Count + " :: Printing or Emailing Communication";
							commonService.PrintOrEmailCommunication(commDR.Oid);
							// Sets the time on the loaded dataset ds, which the save below writes.
							new CommunicationDR(ds).TransportDateTime=DateTime.Now;
							changed=true;
						}
					}
					// Only rows that were sent are saved back with their new transport time.
					if (changed)	{
						commonService.SetCommunicationDataSet(ds);
					}
				}
				// Switches the filters so the repeated search lists whatever is still unsent.
				this.switchEdit_UnActionedIncomingEmails.Checked=false;
				this.switchEdit_NotTransported.Checked=true;
				HandleSearch();
			}
			catch	(Exception ex)	{
				this.StatusStripText=ex.Message;
			}
			finally {
				// Runs on both success and error, so the wait cursor never stays on.
				Cursor=Cursors.Default;
				this.dataGridView_Communication.Cursor=Cursors.Default;
			}
		}

		//12.0
		private void button_RetrieveIncomingEmails_Click(object sender, System.EventArgs e)
		{
            try
            {
				Cursor=Cursors.WaitCursor;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The service reports its progress through DisplayProgress.
				commonService.RetrieveEmails(new ProgressDelegate(this.DisplayProgress));
				// Switches the filters to show the unactioned incoming emails just retrieved.
				this.switchEdit_UnActionedIncomingEmails.Checked=true;
				this.switchEdit_NotTransported.Checked=false;
				HandleSearch();

			}
			catch	(Exception ex)	{
				this.StatusStripText=ex.Message;
			}
			finally {
				Cursor=Cursors.Default;
				this.dataGridView_Communication.Cursor=Cursors.Default;
			}
		}

		//12.0
		private void button_MultiDelete_Click(object sender, System.EventArgs e)
		{
			try	{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The highlighted rows are collected before the prompt. The prompt defaults to No
				// (Button2).
				ArrayList arrayList = this.dataGridView_Communication.GetSelectedDataRows();

				if (MessageBox.Show("Multi communication delete requested.  Are you sure?","DELETE",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2)==DialogResult.Yes)	{
					// Each row is deleted on the server and then removed from the table. An
					// exception stops the loop, and any rows already deleted stay deleted.
					foreach(DataRow dr in arrayList)	{
						int oid=HelperObject.ObjectToInt(dr["Oid"]);
						commonService.DeleteCommunication(oid);
						DataTable.Rows.Remove(dr);
					}
				}
			}
			catch (Exception ex){
				this.StatusStripText=ex.Message;
			}
		}


        /// <summary>
        /// Static, so other forms can open a communication for editing. It checks the update
        /// security role of the communication's type before creating the form, so if that check
        /// throws, no form opens. The edit callback becomes the form's AcceptHandler.
        /// </summary>
        public static void CallEditBasedOnDataSet(DataSet dataSet, Form mdiParent, Callback editCompletedCallback, Callback deleteCompletedCallback)
        {
            BaseEditForm form = null;
            CommunicationDR commDR = new CommunicationDR(dataSet);

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet communicationTypeDataSet = commonService.GetCommunicationTypeDataSet(commDR.CommunicationType);
            CommunicationTypeDR communicationTypeDR = new CommunicationTypeDR(communicationTypeDataSet);
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(communicationTypeDR.UpdateSecurityRole);

            CommunicationEdit commEdit = new CommunicationEdit();
            commEdit.DataSet = dataSet;
            form = commEdit;
            form.MdiParent = mdiParent;
            form.AcceptHandler = editCompletedCallback;
            form.MaximiseHeight = true;
            form.Show();

        }

        /// <summary>
        /// Bound to a button that the designer hides. It opens CommunicationEdit directly for the
        /// highlighted row's Oid, with EditCompleteCallback as the accept handler. Errors go to the
        /// status strip.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataRow row = this.dataGridView_Communication.GetHighlightedDataRowFromDataGridView();
                DataSet dataSet = commonService.GetCommunicationDataSet(false, HelperObject.ObjectToInt(row["Oid"]));
                CommunicationEdit commEdit = new CommunicationEdit();

                commEdit.DataSet = dataSet;
                commEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
                commEdit.MaximiseHeight = true;
                commEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }
    }

}
