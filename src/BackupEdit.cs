/*
 * Runs a database backup from a small form. Outside design mode, the constructor asks the
 * application manager to check the user against the back-office administrator and database
 * maintenance roles. The Load handler fills the path box and the last-backup time from the
 * database manager record. HandleAccept passes the edited path to the common service's backup call
 * and reports progress or the error.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace Veldazo
{
    using System;

    public class BackupEdit : BaseEditForm
    {


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private PathFilenameEdit pathFilenameEdit1;
        private DateTimeReadOnly dateTimeReadOnly1;
        private GeneralTextEdit generalTextEdit1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.dateTimeReadOnly1 = new Veldazo.DateTimeReadOnly();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(390, 155);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(290, 155);
            this.button_Accept.Text = "Backup (F10)";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(468, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "Progress";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "Last Backup Date && Time";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Path && Filename";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 30);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(468, 20);
            this.pathFilenameEdit1.TabIndex = 1;
            this.pathFilenameEdit1.Value = "";
            // 
            // dateTimeReadOnly1
            // 
            this.dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly1.Location = new System.Drawing.Point(12, 71);
            this.dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            this.dateTimeReadOnly1.ReadOnly = true;
            this.dateTimeReadOnly1.Size = new System.Drawing.Size(139, 20);
            this.dateTimeReadOnly1.TabIndex = 3;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.BackColor = System.Drawing.Color.DimGray;
            this.generalTextEdit1.ForeColor = System.Drawing.Color.Magenta;
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 112);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.ReadOnly = true;
            this.generalTextEdit1.Size = new System.Drawing.Size(468, 20);
            this.generalTextEdit1.TabIndex = 5;
            // 
            // BackupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 202);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.dateTimeReadOnly1);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "BackupEdit";
            this.Text = "Backup Database";
            this.Load += new System.EventHandler(this.BackupEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public BackupEdit()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DatabaseManagerDR DatabaseManagerDR = CommonService.GetDatabaseManagerDR();
                List<int> l = new List<int>();
                l.Add(DatabaseManagerDR.BackOfficeAdministratorSecurityRole);
                l.Add(DatabaseManagerDR.DatabaseMaintenanceSecurityRole);
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(l);
            }
        }

        private void BackupEdit_Load(object sender, System.EventArgs e)
        {
            CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DatabaseManagerDR DatabaseManagerDR = CommonService.GetDatabaseManagerDR();
            // The record is fetched again here rather than kept from the constructor, so the path
            // box starts with the stored backup path and the read-only box with the last backup
            // time.
            pathFilenameEdit1.Text = DatabaseManagerDR.BackUpPathAndFilename;
            dateTimeReadOnly1.Value = DatabaseManagerDR.LastBackupDatetime;
        }
        public override bool HandleAccept()
        {
            try
            {
            generalTextEdit1.Text = "P R O C E S S I N G " ;
            // Refresh repaints the box at once, because the backup call below runs synchronously
            // inside this handler and would otherwise hold back the redraw until it returns.
            generalTextEdit1.Refresh();
            CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            CommonService.RunDatabaseBackup( pathFilenameEdit1.Text);
            generalTextEdit1.Text = "Finished Backup " ;
            }
            catch (System.Exception e)
            {
                this.StatusStripText = e.Message;
            }
            // Every path returns false, after a finished backup as well as after a failure shown
            // in the status strip.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
