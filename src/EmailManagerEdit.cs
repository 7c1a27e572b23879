/*
 * Edits the EmailManager settings row. Show fetches the dataset from the common service and
 * applies its SecurityCrud rights, Load binds the designer's controls to the EmailManager table,
 * and HandleAccept sends the whole dataset back and keeps the returned copy.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;


namespace Veldazo
{
	/// <summary>
	/// Summary description for EmailManagerEdit.
	/// </summary>
    public partial class EmailManagerEdit : BaseEditForm
	{
		/// <summary>
		/// Set by Show and replaced after each save. It stays null until Show runs, and Load and
		/// every handler read it.
		/// </summary>
		private DataSet DataSet;

		public EmailManagerEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			if ( !this.DesignMode )
			{
				ClientApplicationManager.Instance.CheckUserIsAdmin();
			}
		}

		private void EmailManagerEdit_Load(object sender, EventArgs e)
		{
			// Replaces the designer's EmailManagerDR type with the live table. This needs Show to
			// have set DataSet first, because Load fires when the form is first shown.
			this.bindingSource1.DataSource = this.DataSet.Tables["EmailManager"];
		}

		public new void Show()
		{
			// Get the dataset from the service.
			DataSet = ClientApplicationManager.Instance.Factory.GetCommonService().GetEmailManagerDataSet();
			DataTable dataTable = null;
			// Without a SecurityCrud table no rights are checked; otherwise only its first row is
			// read.
			if ( DataSet.Tables.Contains("SecurityCrud") )
			{
				dataTable = DataSet.Tables["SecurityCrud"];
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);
				if ( securityCrudDR.Read == false )
				{
					// A missing read right throws before base.Show, so the form never opens.
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				if ( securityCrudDR.Update == false )
				{
					this.SetFormReadOnly();
					StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		public override bool HandleAccept()
		{
			// Commits the value still being typed into the row, so the save includes it.
			bindingSource1.EndEdit();
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet = commonService.SetEmailManagerDataSet(DataSet);
				if ( this.AcceptHandler != null )
					AcceptHandler(DataSet);
				return true;
			}
			catch ( Exception exc )
			{
				// On failure the message goes to the status strip, DataSet keeps its unsaved copy,
				// and false is returned.
				StatusStripText = exc.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// A null or empty change summary means nothing is unsaved, so the method falls through
			// to true.
			string details = HelperDataSet.GetMemberChangedDetails(DataSet);
			if ( string.IsNullOrEmpty(details) == false )
			{
				string text = details + "\r\n\r\nSave Changes?";
				DialogResult dialogResult = MessageBox.Show(text, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if ( dialogResult == DialogResult.Yes )
				{
					// Yes leaves the form only if the save succeeds.
					if ( this.HandleAccept() )
						return true;
					return false;
				}
				if ( dialogResult == DialogResult.Cancel )
				{
					return false; // exit
				}
				if ( dialogResult == DialogResult.No )
				{
					if ( this.CancelHandler != null )
						CancelHandler(DataSet);
					return true; // exit
				}
			}
			return true;
		}

		private void button_Test_Click(object sender, EventArgs e)
		{
			try
			{
				this.bindingSource1.EndEdit();
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				// Send an email to ourselves
				this.StatusStripText = "Sending email to ourselves";
				this.StatusStripText = "Sending email to ourselves - about to send email via email helper";

				// Sender and recipient are both the default address and name from the first row of
				// the first table.
				EmailManagerDR emailManagerDR = new EmailManagerDR(DataSet.Tables[0].Rows[0]);
				CommonService.SendEmail(emailManagerDR.DefaultEmailAddress, emailManagerDR.DefaultEmailSenderName, emailManagerDR.DefaultEmailAddress, emailManagerDR.DefaultEmailSenderName,
					"Test Email Subject", "Test Email Body Text", null, null, null);
				this.StatusStripText = "Sending email to ourselves - should have sent email, please check";
			}
			catch ( Exception ex )
			{
				BaseForm.DisplayException(ex);
				BaseForm.LogException(ex);
			}
		}
	}
}
