using System;
using System.Drawing;
using System.Windows.Forms;


namespace Veldazo
{
	partial class EmailManagerEdit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailManagerEdit));
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource( this.components );
			this.communicationTypeLookup1 = new Veldazo.CommunicationTypeLookup();
			this.generalTextEdit3 = new Veldazo.GeneralTextEdit();
			this.generalTextEdit5 = new Veldazo.GeneralTextEdit();
			this.generalTextEdit6 = new Veldazo.GeneralTextEdit();
			this.generalTextEdit7 = new Veldazo.GeneralTextEdit();
			this.generalTextEdit9 = new Veldazo.GeneralTextEdit();
			this.generalTextEdit11 = new Veldazo.GeneralTextEdit();
			this.button_Test = new Button();
			this.integerEdit1 = new Veldazo.IntegerEdit();
			this.generalTextEdit12 = new Veldazo.GeneralTextEdit();
			this.integerEdit3 = new Veldazo.IntegerEdit();
			this.integerEdit2 = new Veldazo.IntegerEdit();
			this.passwordEdit1 = new Veldazo.PasswordEdit();
			this.passwordEdit2 = new Veldazo.PasswordEdit();
			this.passwordEdit3 = new Veldazo.PasswordEdit();
			this.switchEdit_SMTPEnableSSL = new Veldazo.SwitchEdit();
			this.label12 = new System.Windows.Forms.Label();
			( ( System.ComponentModel.ISupportInitialize )( this.bindingSource1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ( ( System.Drawing.Image )( resources.GetObject( "button_Cancel.Image" ) ) );
			this.button_Cancel.Location = new System.Drawing.Point( 551, 312 );
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ( ( System.Drawing.Image )( resources.GetObject( "button_Accept.Image" ) ) );
			this.button_Accept.Location = new System.Drawing.Point( 451, 312 );
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point( 15, 158 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 200, 19 );
			this.label11.TabIndex = 7;
			this.label11.Text = "SMTP Password";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point( 15, 119 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 200, 19 );
			this.label10.TabIndex = 5;
			this.label10.Text = "SMTP Username";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point( 15, 236 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 200, 18 );
			this.label3.TabIndex = 11;
			this.label3.Text = "Default Email Sender Name";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point( 15, 197 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 200, 19 );
			this.label4.TabIndex = 9;
			this.label4.Text = "Default Email Address";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 12, 48 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 200, 19 );
			this.label2.TabIndex = 2;
			this.label2.Text = "SMTP Port (eg 25)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 12, 9 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 200, 19 );
			this.label1.TabIndex = 0;
			this.label1.Text = "SMTP Host (eg smtp.xtra.co.nz)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point( 300, 165 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 100, 18 );
			this.label9.TabIndex = 21;
			this.label9.Text = "POP3 Password";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point( 300, 126 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 100, 19 );
			this.label8.TabIndex = 19;
			this.label8.Text = "POP3 Username";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point( 300, 48 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 161, 19 );
			this.label7.TabIndex = 15;
			this.label7.Text = "POP3 Host (eg pop3.xtra.co.nz)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point( 300, 87 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 139, 19 );
			this.label6.TabIndex = 17;
			this.label6.Text = "POP3 Port (eg 110)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point( 300, 10 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 306, 18 );
			this.label5.TabIndex = 13;
			this.label5.Text = "Incoming Email Communication Type";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit1
			// 
			this.generalTextEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "POP3Host", true ) );
			this.generalTextEdit1.Location = new System.Drawing.Point( 300, 67 );
			this.generalTextEdit1.Name = "generalTextEdit1";
			this.generalTextEdit1.Size = new System.Drawing.Size( 139, 20 );
			this.generalTextEdit1.TabIndex = 16;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof( Veldazo.EmailManagerDR );
			// 
			// communicationTypeLookup1
			// 
			this.communicationTypeLookup1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "IncomingEmailCommunicationType", true ) );
			this.communicationTypeLookup1.IntValue = 0;
			this.communicationTypeLookup1.Location = new System.Drawing.Point( 300, 28 );
			this.communicationTypeLookup1.Name = "communicationTypeLookup1";
			this.communicationTypeLookup1.ReadOnly = false;
			this.communicationTypeLookup1.Size = new System.Drawing.Size( 306, 20 );
			this.communicationTypeLookup1.TabIndex = 14;
			this.communicationTypeLookup1.Value = 0;
			// 
			// generalTextEdit3
			// 
			this.generalTextEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "SecondaryPOP3UserName", true ) );
			this.generalTextEdit3.Location = new System.Drawing.Point( 467, 145 );
			this.generalTextEdit3.Name = "generalTextEdit3";
			this.generalTextEdit3.Size = new System.Drawing.Size( 139, 20 );
			this.generalTextEdit3.TabIndex = 25;
			// 
			// generalTextEdit5
			// 
			this.generalTextEdit5.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "SecondaryPOP3Host", true ) );
			this.generalTextEdit5.Location = new System.Drawing.Point( 467, 67 );
			this.generalTextEdit5.Name = "generalTextEdit5";
			this.generalTextEdit5.Size = new System.Drawing.Size( 139, 20 );
			this.generalTextEdit5.TabIndex = 23;
			// 
			// generalTextEdit6
			// 
			this.generalTextEdit6.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "POP3UserName", true ) );
			this.generalTextEdit6.Location = new System.Drawing.Point( 300, 145 );
			this.generalTextEdit6.Name = "generalTextEdit6";
			this.generalTextEdit6.Size = new System.Drawing.Size( 139, 20 );
			this.generalTextEdit6.TabIndex = 20;
			// 
			// generalTextEdit7
			// 
			this.generalTextEdit7.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "SMTPUserName", true ) );
			this.generalTextEdit7.Location = new System.Drawing.Point( 15, 138 );
			this.generalTextEdit7.Name = "generalTextEdit7";
			this.generalTextEdit7.Size = new System.Drawing.Size( 200, 20 );
			this.generalTextEdit7.TabIndex = 6;
			// 
			// generalTextEdit9
			// 
			this.generalTextEdit9.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "DefaultEmailAddress", true ) );
			this.generalTextEdit9.Location = new System.Drawing.Point( 15, 216 );
			this.generalTextEdit9.Name = "generalTextEdit9";
			this.generalTextEdit9.Size = new System.Drawing.Size( 200, 20 );
			this.generalTextEdit9.TabIndex = 10;
			// 
			// generalTextEdit11
			// 
			this.generalTextEdit11.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "DefaultEmailSenderName", true ) );
			this.generalTextEdit11.Location = new System.Drawing.Point( 15, 254 );
			this.generalTextEdit11.Name = "generalTextEdit11";
			this.generalTextEdit11.Size = new System.Drawing.Size( 200, 20 );
			this.generalTextEdit11.TabIndex = 12;
			// 
			// button_Test
			// 
			this.button_Test.Location = new System.Drawing.Point( 15, 295 );
			this.button_Test.Name = "button_Test";
			this.button_Test.Size = new System.Drawing.Size( 200, 23 );
			this.button_Test.TabIndex = 27;
			this.button_Test.Text = "Test Email Setup (Have to save first)";
			this.button_Test.UseVisualStyleBackColor = true;
			this.button_Test.Click += new System.EventHandler( this.button_Test_Click );
			// 
			// integerEdit1
			// 
			this.integerEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "SMTPPort", true ) );
			this.integerEdit1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit1.Location = new System.Drawing.Point( 12, 67 );
			this.integerEdit1.Name = "integerEdit1";
			this.integerEdit1.Size = new System.Drawing.Size( 97, 20 );
			this.integerEdit1.TabIndex = 3;
			// 
			// generalTextEdit12
			// 
			this.generalTextEdit12.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "SMTPHost", true ) );
			this.generalTextEdit12.Location = new System.Drawing.Point( 12, 28 );
			this.generalTextEdit12.Name = "generalTextEdit12";
			this.generalTextEdit12.Size = new System.Drawing.Size( 200, 20 );
			this.generalTextEdit12.TabIndex = 1;
			// 
			// integerEdit3
			// 
			this.integerEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "POP3Port", true ) );
			this.integerEdit3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit3.Location = new System.Drawing.Point( 300, 106 );
			this.integerEdit3.Name = "integerEdit3";
			this.integerEdit3.Size = new System.Drawing.Size( 139, 20 );
			this.integerEdit3.TabIndex = 18;
			// 
			// integerEdit2
			// 
			this.integerEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "SecondaryPOP3Port", true ) );
			this.integerEdit2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit2.Location = new System.Drawing.Point( 467, 106 );
			this.integerEdit2.Name = "integerEdit2";
			this.integerEdit2.Size = new System.Drawing.Size( 139, 20 );
			this.integerEdit2.TabIndex = 24;
			// 
			// passwordEdit1
			// 
			this.passwordEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "SMTPPassword", true ) );
			this.passwordEdit1.Location = new System.Drawing.Point( 15, 177 );
			this.passwordEdit1.Name = "passwordEdit1";
			this.passwordEdit1.PasswordChar = '*';
			this.passwordEdit1.Size = new System.Drawing.Size( 200, 20 );
			this.passwordEdit1.TabIndex = 8;
			// 
			// passwordEdit2
			// 
			this.passwordEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "POP3Password", true ) );
			this.passwordEdit2.Location = new System.Drawing.Point( 300, 184 );
			this.passwordEdit2.Name = "passwordEdit2";
			this.passwordEdit2.PasswordChar = '*';
			this.passwordEdit2.Size = new System.Drawing.Size( 139, 20 );
			this.passwordEdit2.TabIndex = 22;
			// 
			// passwordEdit3
			// 
			this.passwordEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "SecondaryPOP3Password", true ) );
			this.passwordEdit3.Location = new System.Drawing.Point( 467, 184 );
			this.passwordEdit3.Name = "passwordEdit3";
			this.passwordEdit3.PasswordChar = '*';
			this.passwordEdit3.Size = new System.Drawing.Size( 139, 20 );
			this.passwordEdit3.TabIndex = 26;
			// 
			// switchEdit_SMTPEnableSSL
			// 
			this.switchEdit_SMTPEnableSSL.AutoSize = true;
			this.switchEdit_SMTPEnableSSL.DataBindings.Add( new System.Windows.Forms.Binding( "Checked", this.bindingSource1, "SMTPEnableSSL", true ) );
			this.switchEdit_SMTPEnableSSL.Location = new System.Drawing.Point( 12, 99 );
			this.switchEdit_SMTPEnableSSL.Name = "switchEdit_SMTPEnableSSL";
			this.switchEdit_SMTPEnableSSL.Size = new System.Drawing.Size( 140, 17 );
			this.switchEdit_SMTPEnableSSL.TabIndex = 4;
			this.switchEdit_SMTPEnableSSL.Text = "SMTP Enable SSL/TLS";
			this.switchEdit_SMTPEnableSSL.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.SystemColors.Info;
			this.label12.Location = new System.Drawing.Point( 158, 51 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 136, 84 );
			this.label12.TabIndex = 103;
			this.label12.Text = "TLS is defined in RFC3207.\r\nWith SSL enabled a STARTTLS\r\nis automatically issued.\r\nD" +
                "efault SMTP Port is 587.\r\n\r\n\r\n";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// EmailManagerEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 653, 359 );
			this.Controls.Add( this.label12 );
			this.Controls.Add( this.switchEdit_SMTPEnableSSL );
			this.Controls.Add( this.passwordEdit3 );
			this.Controls.Add( this.passwordEdit2 );
			this.Controls.Add( this.passwordEdit1 );
			this.Controls.Add( this.integerEdit2 );
			this.Controls.Add( this.integerEdit3 );
			this.Controls.Add( this.generalTextEdit12 );
			this.Controls.Add( this.integerEdit1 );
			this.Controls.Add( this.button_Test );
			this.Controls.Add( this.generalTextEdit11 );
			this.Controls.Add( this.generalTextEdit9 );
			this.Controls.Add( this.generalTextEdit7 );
			this.Controls.Add( this.generalTextEdit6 );
			this.Controls.Add( this.generalTextEdit5 );
			this.Controls.Add( this.generalTextEdit3 );
			this.Controls.Add( this.communicationTypeLookup1 );
			this.Controls.Add( this.generalTextEdit1 );
			this.Controls.Add( this.label9 );
			this.Controls.Add( this.label8 );
			this.Controls.Add( this.label7 );
			this.Controls.Add( this.label6 );
			this.Controls.Add( this.label5 );
			this.Controls.Add( this.label11 );
			this.Controls.Add( this.label10 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Name = "EmailManagerEdit";
			this.Text = "Email Manager";
			this.Load += new System.EventHandler( this.EmailManagerEdit_Load );
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.label2, 0 );
			this.Controls.SetChildIndex( this.label4, 0 );
			this.Controls.SetChildIndex( this.label3, 0 );
			this.Controls.SetChildIndex( this.label10, 0 );
			this.Controls.SetChildIndex( this.label11, 0 );
			this.Controls.SetChildIndex( this.label5, 0 );
			this.Controls.SetChildIndex( this.label6, 0 );
			this.Controls.SetChildIndex( this.label7, 0 );
			this.Controls.SetChildIndex( this.label8, 0 );
			this.Controls.SetChildIndex( this.label9, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit1, 0 );
			this.Controls.SetChildIndex( this.communicationTypeLookup1, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit3, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit5, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit6, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit7, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit9, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit11, 0 );
			this.Controls.SetChildIndex( this.button_Test, 0 );
			this.Controls.SetChildIndex( this.integerEdit1, 0 );
			this.Controls.SetChildIndex( this.generalTextEdit12, 0 );
			this.Controls.SetChildIndex( this.integerEdit3, 0 );
			this.Controls.SetChildIndex( this.integerEdit2, 0 );
			this.Controls.SetChildIndex( this.passwordEdit1, 0 );
			this.Controls.SetChildIndex( this.passwordEdit2, 0 );
			this.Controls.SetChildIndex( this.passwordEdit3, 0 );
			this.Controls.SetChildIndex( this.switchEdit_SMTPEnableSSL, 0 );
			this.Controls.SetChildIndex( this.label12, 0 );
			( ( System.ComponentModel.ISupportInitialize )( this.bindingSource1 ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private Label label11;
		private Label label10;
		private Label label3;
		private Label label4;
		private Label label2;
		private Label label1;
		private Label label9;
		private Label label8;
		private Label label7;
		private Label label6;
		private Label label5;
		private GeneralTextEdit generalTextEdit1;
		private CommunicationTypeLookup communicationTypeLookup1;
		private GeneralTextEdit generalTextEdit3;
		private GeneralTextEdit generalTextEdit5;
		private GeneralTextEdit generalTextEdit6;
		private GeneralTextEdit generalTextEdit7;
		private GeneralTextEdit generalTextEdit9;
		private GeneralTextEdit generalTextEdit11;
		private Button button_Test;
		private IntegerEdit integerEdit1;
		private GeneralTextEdit generalTextEdit12;
		private IntegerEdit integerEdit3;
		private IntegerEdit integerEdit2;
		private BindingSource bindingSource1;
		private PasswordEdit passwordEdit1;
		private PasswordEdit passwordEdit2;
		private PasswordEdit passwordEdit3;
		private SwitchEdit switchEdit_SMTPEnableSSL;
		private Label label12;
	}
}
