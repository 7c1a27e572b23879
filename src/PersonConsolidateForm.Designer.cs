using System.Windows.Forms;
using System.ComponentModel;

namespace Veldazo
{
    partial class PersonConsolidateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.personLookup_Delete = new Veldazo.PersonLookup();
            this.personLookup_Consolidate = new Veldazo.PersonLookup();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point( 12, 60 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 468, 20 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to this Person";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 12, 20 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 468, 20 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Person to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // personLookup_Delete
            // 
            this.personLookup_Delete.IntValue = 0;
            this.personLookup_Delete.Location = new System.Drawing.Point( 12, 40 );
            this.personLookup_Delete.Name = "personLookup_Delete";
            this.personLookup_Delete.ReadOnly = false;
            this.personLookup_Delete.Size = new System.Drawing.Size( 468, 20 );
            this.personLookup_Delete.TabIndex = 1;
            this.personLookup_Delete.Value = 0;
            // 
            // personLookup_Consolidate
            // 
            this.personLookup_Consolidate.IntValue = 0;
            this.personLookup_Consolidate.Location = new System.Drawing.Point( 12, 80 );
            this.personLookup_Consolidate.Name = "personLookup_Consolidate";
            this.personLookup_Consolidate.ReadOnly = false;
            this.personLookup_Consolidate.Size = new System.Drawing.Size( 468, 20 );
            this.personLookup_Consolidate.TabIndex = 3;
            this.personLookup_Consolidate.Value = 0;
            // 
            // PersonConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 492, 173 );
            this.Controls.Add( this.personLookup_Consolidate );
            this.Controls.Add( this.personLookup_Delete );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Name = "PersonConsolidateForm";
            this.Text = " Consolidate Person";
            this.Controls.SetChildIndex( this.button_Accept, 0 );
            this.Controls.SetChildIndex( this.button_Cancel, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.personLookup_Delete, 0 );
            this.Controls.SetChildIndex( this.personLookup_Consolidate, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private Label label2;
        private Label label1;
        private PersonLookup personLookup_Delete;
        private PersonLookup personLookup_Consolidate;
    }
}
