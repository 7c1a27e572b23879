/*
 * Shows one account's communications and follow-ups in two grids and lets the user act on them:
 * add memos, add, edit and delete follow ups, and preview, print or edit a communication. It also
 * edits overdue notes and a next action date, which are bound to a binding source the host
 * supplies. The host must call Initialise before the control is shown, because it sets the account
 * oid that the first load reads. The grids are loaded once, the first time the control becomes
 * visible, by running SQL through CommonService. Follow-up and communication edits open separate
 * forms and report back through callbacks that update or reload the grids' DataTables. Most
 * handlers catch exceptions and show the message on the hosting BaseForm's status strip.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for AccountCommunicationUserControl.
	/// </summary>
	public class AccountCommunicationUserControl : System.Windows.Forms.UserControl
	{
		#region variable declarations


		/// <summary>
		/// Account whose rows are queried and stamped on new follow ups and memos, and passed to
		/// the summary report. It stays zero until Initialise sets it.
		/// </summary>
		private int AccountOid;

		private bool IsReceivableAccount;
		private bool IsPayableAccount;

		private bool ShowOverdueLetter;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region User Control Style Code

		/// <summary>
		/// Builds only the child controls. Data, bindings, context menu items and security come
		/// later, from Initialise and the first VisibleChanged.
		/// </summary>
		public AccountCommunicationUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		//Initialization
		#region Constructor Initialisation methods

		public void Initialise(System.Windows.Forms.BindingSource bindingSource, int accountOid, bool isReceivableAccount, bool isPayableAccount, bool showOverdueLetter)
		{
			// Initialise must run before the control first becomes visible, since
			// LoadCommunicationDetails filters both queries by AccountOid.
			this.AccountOid = accountOid;
			
			this.IsReceivableAccount = isReceivableAccount;
			this.IsPayableAccount = isPayableAccount;

			this.ShowOverdueLetter = showOverdueLetter;

			// Grid defaults are applied here, before the follow-up grid's context menu is fetched
			// and extended, and applied again on first display in VisibleChanged.
			this.dataGridViewBase_Communications.SetDefaultsForADataGridView();
			this.dataGridViewBase_FollowUps.SetDefaultsForADataGridView();

			// Hiding the group box also hides its children: the notes box, the next date and the
			// "Create Memo using Overdue Notes" button.
			if (! showOverdueLetter)
			{
				this.groupBox_OverdueManagement.Visible = false;
			}

			//Instantiate ContextMenuStrip for FollowUp DataGridViewBase with 3 menu items:Add, Edit & Delete Line.
			ContextMenuStrip contextMenuStrip_addFollowUpContextMenuStrip = dataGridViewBase_FollowUps.GetContextMenuStripForADataGridView();

			// Shortcuts are F8 to add, F12 to edit and Shift+F9 to delete. The edit handler is
			// also wired to the follow-up grid's DoubleClick.
			contextMenuStrip_addFollowUpContextMenuStrip.Items.Add(new ToolStripMenuItem("Add Follow Up", Image.Add, new System.EventHandler(this.HandleAddEventFollowUpLine), Keys.F8));
			contextMenuStrip_addFollowUpContextMenuStrip.Items.Add(new ToolStripMenuItem("Edit Follow Up", Image.Edit, new System.EventHandler(this.HandleEditEventFollowUpLine), Keys.F12));
			contextMenuStrip_addFollowUpContextMenuStrip.Items.Add(new ToolStripMenuItem("Delete Follow Up", Image.Clear, new System.EventHandler(this.HandleDeleteEventFollowUpLine), (Keys.Shift|Keys.F9)));


			#region Bind Generic Fields

			// These bindings write edits back into the binding source's current item, in its
			// OverdueNotes and OverdueNextActionDate columns. This control does not save those
			// values itself.
			this.generalTextEdit_OverdueNotes.DataBindings.Add(new Binding("Text",bindingSource,"OverdueNotes",true));

			this.dateEdit_OverdueNextDate.DataBindings.Add(new Binding("Value",bindingSource,"OverdueNextActionDate",true));


			#endregion

				
			#region Reveal Page based on Security

			//If the overdue management is read only, then do not allow changes...
			ReceivableService receivableService =ClientApplicationManager.Instance.Factory.GetReceivableService();

			// The receivable manager record names the security role that is allowed to edit
			// overdue management.
			ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

			// Users without that role get read-only notes and date. The memo button in the same
			// group box stays enabled.
			if (! ClientApplicationManager.Instance.DoesUserContainSecurityRole(receivableManagerDR.OverdueManagementSecurityRole))
			{
				this.generalTextEdit_OverdueNotes.ReadOnly = true;
				this.dateEdit_OverdueNextDate.ReadOnly = true;
			}


			#endregion
		}

		/// <summary>
		/// VisibleChanged fires on every show and hide. The loaded flag limits the database load to
		/// one per instance, and the DesignMode check keeps the designer from running queries.
		/// </summary>
		private void AccountCommunicationUserControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible && !loaded && !this.DesignMode)
			{
				loaded = true;

				this.dataGridViewBase_Communications.SetDefaultsForADataGridView();
				this.dataGridViewBase_FollowUps.SetDefaultsForADataGridView();
				
				LoadCommunicationDetails();
			}
		}

		#endregion

		/// <summary>
		/// Set before the load runs, so a load that throws is not retried on later visibility
		/// changes.
		/// </summary>
		private bool loaded;
		/// <summary>
		/// Replaces each grid's DataSource with a fresh DataTable from two queries. Later handlers
		/// cast DataSource back to DataTable and add rows to it or copy values into it.
		/// CommunicationEditCompleteCallback also calls this to refresh.
		/// </summary>
		private void LoadCommunicationDetails()
		{

			#region Communications

			CommonService commonService =ClientApplicationManager.Instance.Factory.GetCommonService();

			DataSet resultsDataSet;
			DataTable resultsDataTable;

			string commandText;

			// Staff is joined twice under different aliases so each row carries both an entering
			// and an owning staff description. The outer joins keep communications that have no
			// staff set. The alias names match the grid columns' DataPropertyName values.
			commandText = "SELECT Communication.*, ";
			commandText += " EnteredByStaff.Description as EnteredByStaffDescription, ";
			commandText += " OwnedByStaff.Description as OwnedByStaffDescription ";
			commandText += " FROM Communication ";
			commandText += " LEFT OUTER JOIN Staff EnteredByStaff on EnteredByStaff.Oid = Communication.EnteredByStaff ";
			commandText += " LEFT OUTER JOIN Staff OwnedByStaff on OwnedByStaff.Oid = Communication.OwnedByStaff ";
			// AccountOid is an int, so for account 42 the clause ends "Communication.Account=42".
			// Rows are ordered newest entry first.
			commandText += " WHERE Communication.OID is not null and Communication.Account=" + this.AccountOid;
			commandText += " ORDER BY EnteredDateTime DESC"; 


			resultsDataSet = commonService.GetDataSetFromSql(commandText);

			// Only the first table of the returned DataSet is shown.
			resultsDataTable = resultsDataSet.Tables[0];

			this.dataGridViewBase_Communications.DataSource= resultsDataTable;

			#endregion


			#region Follow Ups

			// Follow ups are ordered latest follow-up date first. Their grid columns bind
			// FollowUpDate, OverrideDescription and EnteredDateTime.
			commandText = "SELECT FollowUp.* ";
			commandText += " FROM FollowUp ";
			commandText += " WHERE FollowUp.OID is not null and FollowUp.Account=" + this.AccountOid;
			commandText += " ORDER BY FollowUpDate DESC"; 


			resultsDataSet = commonService.GetDataSetFromSql(commandText);

			resultsDataTable = resultsDataSet.Tables[0];

			this.dataGridViewBase_FollowUps.DataSource= resultsDataTable;

			#endregion
		}

		#region Base Form

		/// <summary>
		/// Write-only. The text is forwarded to the hosting BaseForm and dropped if the control is
		/// not hosted in one.
		/// </summary>
		private string StatusStripText
		{
			set
			{
				BaseForm parentForm = this.FindForm() as BaseForm;

				if (parentForm != null)
				{
					parentForm.StatusStripText = value;
				}
			}
		}

		#endregion

		private void button_CreateNewFolowUp_Click(object sender, System.EventArgs e)
		{
			HandleAddFollowUpLine();
		}

		#region HandleFollowUpEvents

		private void HandleAddEventFollowUpLine(object sender, System.EventArgs e)
		{
			HandleAddFollowUpLine();
		}
		
		private void HandleEditEventFollowUpLine(object sender, System.EventArgs e)
		{
			HandleEditFollowUpLine();
		}
		
		private void HandleDeleteEventFollowUpLine(object sender, System.EventArgs e)
		{
			HandleDeleteFollowUpLine();
		}

		#region ItemLine

		/// <summary>
		/// Called by FollowUpEdit after an edit is accepted. It finds the grid row whose Oid
		/// matches the returned follow up and copies the returned values onto it in place. If no
		/// row matches, the grid is left unchanged.
		/// </summary>
		private void AcceptCallbackFollowUpLine(object objDataSet)
		{
			// The edit form is shown non-modally, so the callback can arrive after this control
			// has been disposed.
			if (this.IsDisposed)
			{//When this method is called back, then this user control may have been disposed
				return;
			}

			try
			{
				DataSet dataSet = objDataSet as DataSet;
				FollowUpDR returnedFollowUpDR= new FollowUpDR(dataSet);

				DataTable dataTable = this.dataGridViewBase_FollowUps.DataSource as DataTable;

				// This is a linear scan that stops at the first row with the matching Oid.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					FollowUpDR followUpDR = new FollowUpDR(dataRow);

					if (followUpDR.Oid == returnedFollowUpDR.Oid)
					{
						VeldazoDR.CopyFromOneRowToAnotherRow(returnedFollowUpDR.Row, followUpDR.Row);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
		/// <summary>
		/// Called by FollowUpEdit when a new follow up is accepted. It appends a row to the grid's
		/// table, fills it from the returned dataset, then scrolls it into view.
		/// </summary>
		private void AcceptAddCallbackFollowUpLine(object objDataSet)
		{
			if (this.IsDisposed)
			{//When this method is called back, then this user control may have been disposed
				return;
			}

			try
			{
				DataSet dataSet = objDataSet as DataSet;
				FollowUpDR returnedFollowUpDR = new FollowUpDR(dataSet);

				DataTable dataTable = this.dataGridViewBase_FollowUps.DataSource as DataTable;

				// NewRow gives a row with the grid table's schema. The row is added to the table
				// first and filled afterwards by CopyFromOneRowToAnotherRow.
				DataRow tempDataRow = dataTable.NewRow();

				dataTable.Rows.Add(tempDataRow);

				VeldazoDR.CopyFromOneRowToAnotherRow(returnedFollowUpDR.Row, tempDataRow);				

				dataGridViewBase_FollowUps.SetRowVisibleInDataGridView(tempDataRow);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}

		}

		/// <summary>
		/// Builds an unsaved follow-up dataset with defaults and opens FollowUpEdit. Nothing
		/// reaches the grid until AcceptAddCallbackFollowUpLine runs.
		/// </summary>
		private void HandleAddFollowUpLine()
		{
			try
			{
				//Create the dataSet
				DataSet dataSet= FollowUpDR.ConstructDataSet();

				FollowUpDR followUpDR = new FollowUpDR(dataSet);

				followUpDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
				followUpDR.EnteredDateTime = System.DateTime.Now;
				// The default follow-up date is one week out. Opened on a Monday, it defaults to
				// the following Monday.
				followUpDR.FollowUpDate= System.DateTime.Today.AddDays(7);
				followUpDR.OverrideFollowUpStaff = ClientApplicationManager.Instance.StaffOid;

				followUpDR.Account = this.AccountOid;

				// If the host is not a BaseForm this is null, the MdiParent access below throws,
				// and the catch finds no form to show the message on.
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				FollowUpEdit followUpEdit = new FollowUpEdit();

				followUpEdit.MdiParent = parentBaseForm.MdiParent;
				followUpEdit.DataSet =	dataSet;

				followUpEdit.AcceptHandler = new Callback(this.AcceptAddCallbackFollowUpLine);

				followUpEdit.Show();
			}
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Reads the highlighted row's Oid and loads a fresh dataset for it from the service. The
		/// edit form works on that dataset, and the grid row changes only when
		/// AcceptCallbackFollowUpLine copies the accepted values back.
		/// </summary>
		private void HandleEditFollowUpLine()
		{
			try
			{
				CommonService commonService  = ClientApplicationManager.Instance.Factory.GetCommonService();

				DataRow selectedFollowUpDataRow= dataGridViewBase_FollowUps.GetHighlightedDataRowFromDataGridView();

				FollowUpDR followUpDR= new FollowUpDR(selectedFollowUpDataRow);
				DataSet dataSet = commonService.GetFollowUpDataSet(followUpDR.Oid);

				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				FollowUpEdit followUpEdit = new FollowUpEdit();

				followUpEdit.MdiParent = parentBaseForm.MdiParent;
				followUpEdit.DataSet =	dataSet;
			
				followUpEdit.AcceptHandler = new Callback(this.AcceptCallbackFollowUpLine);

				followUpEdit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		//	Delete from the database, then delete the line
		private void HandleDeleteFollowUpLine()
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				DataRow selectedFollowUpDataRow= dataGridViewBase_FollowUps.GetHighlightedDataRowFromDataGridView();

				FollowUpDR followUpDR= new FollowUpDR(selectedFollowUpDataRow);

				bool success = commonService.DeleteFollowUp(followUpDR.Oid);

				// The grid row is deleted only when the service reports success. DataRow.Delete
				// marks a loaded row as Deleted, which removes it from the grid's view.
				if (success)
				{
					selectedFollowUpDataRow.Delete();
				}
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Uses the memo text box's current text as the memo description.
		/// </summary>
		private void button_CreateMemo_Click(object sender, System.EventArgs e)
		{
			try
			{
                CreateMemo(this.generalTextEdit_MemoDetails.Text);
            }
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Validates, builds a communication, saves it through CommonService and imports the saved
		/// row into the communications grid. It throws on any failure and leaves reporting to its
		/// callers.
		/// </summary>
		private void CreateMemo(string details)
		{

            CommonService commonService =
                ClientApplicationManager.Instance.Factory.GetCommonService();

            AccountService accountService =
                ClientApplicationManager.Instance.Factory.GetAccountService();

            CommunicationManagerDR communicationManagerDR =
                commonService.GetCommunicationManagerDR();

            // A MemoType of zero means the communication manager has no memo type configured, so
            // the method stops before any data is built.
            if (communicationManagerDR.MemoType == 0)
            {
                throw new Exception("The Communication Manager does not have the " +
                    "memo type set up.  Please Correct");
            }


            // The current staff record is loaded so the new grid row can show the "Entered By"
            // description without reloading.
            DataSet staffDataSet
                = commonService.GetStaffDataSet(
                false,
                ClientApplicationManager.Instance.StaffOid,
                false, false, false);

            StaffDR staffDR = new StaffDR(staffDataSet);



            // The chain runs from account to its main entity to the entity dataset that
            // ConstructDataSet takes.
            DataSet accountDataSet = accountService.GetAccountDataSet(this.AccountOid);

            AccountDR accountDR = new AccountDR(accountDataSet);

            DataSet entityDataSet = commonService.GetEntityDataSet(false, accountDR.MainEntity, false, false, false,
                false, false, false, false, false);

            new EntityDR(entityDataSet);

            int userEntity = ClientApplicationManager.Instance.UserOid;

            // The empty-text check comes after the service lookups. Null or empty details raise an
            // exception whose message the caller shows.
            if (string.IsNullOrEmpty(details))
            {
                throw new Exception("Some details must be entered for the memo");
            }

            //Add the communication
            DataSet communicationDataSet = CommunicationDR.ConstructDataSet(communicationManagerDR, entityDataSet, null, null);

            CommunicationDR communicationDR =
                new CommunicationDR(communicationDataSet.Tables["Communication"]);

            communicationDR.EnteredDateTime = System.DateTime.Now;
            communicationDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
            communicationDR.Description = details;
            communicationDR.Account = this.AccountOid;
            communicationDR.Active = true;
            // This is set on the row directly because the grid binds to the name produced by the
            // SQL join, not to a CommunicationDR property.
            communicationDR.Row["EnteredByStaffDescription"] = staffDR.Description;

            communicationDR.BodyNotes = "";
            communicationDR.TransportMethod = enumCommunicationTransportMethod.None;

            // The service's returned dataset replaces the local one, so the row imported below is
            // the saved version.
            communicationDataSet = commonService.SetCommunicationDataSet(communicationDataSet);

            DataTable dataTable =
                this.dataGridViewBase_Communications.DataSource as DataTable;
            // ImportRow copies values by column name into the grid's table and appends the row at
            // the end. That is why Rows[Count - 1] is the memo just added.
            dataTable.ImportRow(communicationDataSet.Tables["Communication"].Rows[0]);

            DataRow tempDataRow = dataTable.Rows[dataTable.Rows.Count - 1];

            dataGridViewBase_Communications.SetRowVisibleInDataGridView(tempDataRow);
		}

		private void button_CreateLetter_Click(object sender, System.EventArgs e)
		{
			try
			{
				throw new Exception("The method or operation is not implemented.");
			}
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}
		}

		/// <summary>
		/// Takes the first selected row of the communications grid, even when several are selected.
		/// It throws when nothing is selected or when the Oid converts to 0. Print, preview and
		/// edit all rely on it.
		/// </summary>
		private int GetSelectedRowOid()
		{
			System.Collections.ArrayList selectedRows = this.dataGridViewBase_Communications.GetSelectedDataRows();

			if (selectedRows.Count == 0)
			{
				throw new Exception("Select ONE or MORE Transactions and then 'Unallocate transaction(s)'");
			}

			DataRow selectedRow = selectedRows[0] as DataRow;

			int rowOid = HelperObject.ObjectToInt (selectedRow["Oid"]);

			if (rowOid== 0)
			{
				throw new Exception("Row identification not found.  Unknown reason");
			}

			return rowOid;
		}

		private void button_PrintCommunication_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Prints the selected communication through the service. Errors, including an
				// empty selection, go to the status strip.
				int rowOid = GetSelectedRowOid();

				CommonService commonService =
					ClientApplicationManager.Instance.Factory.GetCommonService();

				commonService.PrintCommunication(rowOid);
			}
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}
		}

        private void button_EditCommuincation_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the selected communication and hands it to CommunicationBrowse for
                // editing, under the parent form's MDI parent. On completion,
                // CommunicationEditCompleteCallback reloads the grids.
                int rowOid = GetSelectedRowOid();

                CommonService commonService =
                    ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet dataSet = commonService.GetCommunicationDataSet(false, rowOid);

                CommunicationBrowse.CallEditBasedOnDataSet(dataSet, this.ParentForm.MdiParent, 
                    new Callback(this.CommunicationEditCompleteCallback), null);
            }
            catch (Exception ex)
            {
                BaseForm parentBaseForm = this.FindForm() as BaseForm;

                if (parentBaseForm != null)
                {
                    parentBaseForm.StatusStripText = ex.Message;
                }
            }
        }

        /// <summary>
        /// This callback will reload the list of communications, because the selected had been edited and that
        /// edit could affect the description or notes or other things.
        /// </summary>
        /// <param name="callbackObject"></param>
		private void CommunicationEditCompleteCallback(object callbackObject)
		{
			if (this.IsDisposed)
			{//When this method is called back, then this user control may have been disposed
				return;
			}

			try
			{
                // Reloads both grids, so follow ups are also re-queried, not only communications.
                LoadCommunicationDetails();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_PrintSummary_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The wait cursor is reset in the finally block, so it is restored even if the
				// report fails.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				AccountTransactionSummaryReport transactionSummary = new AccountTransactionSummaryReport();
				transactionSummary.Init(this.AccountOid, true, false, false, false, true, false, "Pro Forma Statement");
				transactionSummary.ShowPreview();
			}
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		private void button_Preview_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Also runs when the communications grid is double-clicked. It previews the first
				// selected communication through the service.
				int rowOid = GetSelectedRowOid();

				CommonService commonService =
					ClientApplicationManager.Instance.Factory.GetCommonService();

				commonService.PreviewCommunication(rowOid);
			}
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}

		}

		private void button_UpdateOverdue_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Creates a memo from the overdue notes text box's current text. It does not save
				// the bound overdue fields.
				CreateMemo(this.generalTextEdit_OverdueNotes.Text);
			}
			catch (Exception ex)
			{
				BaseForm parentBaseForm = this.FindForm() as BaseForm;

				if (parentBaseForm != null)
				{
					parentBaseForm.StatusStripText = ex.Message;
				}
			}
		}

		#region Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true. The finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label52 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox_OverdueManagement = new System.Windows.Forms.GroupBox();
            this.button_UpdateOverdue = new Button();
            this.generalTextEdit_OverdueNotes = new GeneralTextEdit();
            this.dateEdit_OverdueNextDate = new DateEdit();
            this.button_CreateLetter = new Button();
            this.letterMasterLookup1 = new Veldazo.LetterMasterLookup();
            this.label57 = new System.Windows.Forms.Label();
            this.groupBox_FollowUps = new System.Windows.Forms.GroupBox();
            this.dataGridViewBase_FollowUps = new DataGridViewBase();
            this.FollowUpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_CreateNewFolowUp = new Button();
            this.groupBox_Memo = new System.Windows.Forms.GroupBox();
            this.button_CreateMemo = new Button();
            this.generalTextEdit_MemoDetails = new GeneralTextEdit();
            this.button_Preview = new Button();
            this.button_PrintSummary = new Button();
            this.button_EditCommuincation = new Button();
            this.button_PrintCommunication = new Button();
            this.dataGridViewBase_Communications = new DataGridViewBase();
            this.EnteredDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StaffString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OwnedByStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox_OverdueManagement.SuspendLayout();
            this.groupBox_FollowUps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_FollowUps)).BeginInit();
            this.groupBox_Memo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communications)).BeginInit();
            this.SuspendLayout();
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(12, 11);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(364, 20);
            this.label52.TabIndex = 0;
            this.label52.Text = "Overdue Notes";
            this.label52.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(12, 51);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(134, 20);
            this.label49.TabIndex = 2;
            this.label49.Text = "Overdue Next Action Date";
            this.label49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox_OverdueManagement
            // 
            this.groupBox_OverdueManagement.Controls.Add(this.button_UpdateOverdue);
            this.groupBox_OverdueManagement.Controls.Add(this.generalTextEdit_OverdueNotes);
            this.groupBox_OverdueManagement.Controls.Add(this.dateEdit_OverdueNextDate);
            this.groupBox_OverdueManagement.Controls.Add(this.label52);
            this.groupBox_OverdueManagement.Controls.Add(this.label49);
            this.groupBox_OverdueManagement.Controls.Add(this.button_CreateLetter);
            this.groupBox_OverdueManagement.Controls.Add(this.letterMasterLookup1);
            this.groupBox_OverdueManagement.Location = new System.Drawing.Point(3, 3);
            this.groupBox_OverdueManagement.Name = "groupBox_OverdueManagement";
            this.groupBox_OverdueManagement.Size = new System.Drawing.Size(390, 238);
            this.groupBox_OverdueManagement.TabIndex = 0;
            this.groupBox_OverdueManagement.TabStop = false;
            // 
            // button_UpdateOverdue
            // 
            this.button_UpdateOverdue.Location = new System.Drawing.Point(12, 91);
            this.button_UpdateOverdue.Name = "button_UpdateOverdue";
            this.button_UpdateOverdue.Size = new System.Drawing.Size(364, 23);
            this.button_UpdateOverdue.TabIndex = 4;
            this.button_UpdateOverdue.Text = "Create Memo using Overdue Notes";
            this.button_UpdateOverdue.UseVisualStyleBackColor = true;
            this.button_UpdateOverdue.Click += new System.EventHandler(this.button_UpdateOverdue_Click);
            // 
            // generalTextEdit_OverdueNotes
            // 
            this.generalTextEdit_OverdueNotes.Location = new System.Drawing.Point(12, 31);
            this.generalTextEdit_OverdueNotes.MaxLength = 2000;
            this.generalTextEdit_OverdueNotes.Name = "generalTextEdit_OverdueNotes";
            this.generalTextEdit_OverdueNotes.Size = new System.Drawing.Size(364, 20);
            this.generalTextEdit_OverdueNotes.TabIndex = 1;
            // 
            // dateEdit_OverdueNextDate
            // 
            this.dateEdit_OverdueNextDate.Location = new System.Drawing.Point(12, 71);
            this.dateEdit_OverdueNextDate.Name = "dateEdit_OverdueNextDate";
            this.dateEdit_OverdueNextDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_OverdueNextDate.TabIndex = 3;
            // 
            // button_CreateLetter
            // 
            this.button_CreateLetter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_CreateLetter.Location = new System.Drawing.Point(15, 167);
            this.button_CreateLetter.Name = "button_CreateLetter";
            this.button_CreateLetter.Size = new System.Drawing.Size(255, 23);
            this.button_CreateLetter.TabIndex = 6;
            this.button_CreateLetter.Text = "Create Letter (invisible not working)";
            this.button_CreateLetter.UseVisualStyleBackColor = true;
            this.button_CreateLetter.Visible = false;
            this.button_CreateLetter.Click += new System.EventHandler(this.button_CreateLetter_Click);
            // 
            // letterMasterLookup1
            // 
            this.letterMasterLookup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.letterMasterLookup1.IntValue = 0;
            this.letterMasterLookup1.Location = new System.Drawing.Point(15, 147);
            this.letterMasterLookup1.Name = "letterMasterLookup1";
            this.letterMasterLookup1.ReadOnly = false;
            this.letterMasterLookup1.Size = new System.Drawing.Size(255, 20);
            this.letterMasterLookup1.TabIndex = 5;
            this.letterMasterLookup1.Value = 0;
            this.letterMasterLookup1.Visible = false;
            // 
            // label57
            // 
            this.label57.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label57.Location = new System.Drawing.Point(12, 16);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(364, 20);
            this.label57.TabIndex = 0;
            this.label57.Text = "Enter new memo details";
            this.label57.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox_FollowUps
            // 
            this.groupBox_FollowUps.Controls.Add(this.dataGridViewBase_FollowUps);
            this.groupBox_FollowUps.Controls.Add(this.button_CreateNewFolowUp);
            this.groupBox_FollowUps.Location = new System.Drawing.Point(393, 3);
            this.groupBox_FollowUps.Name = "groupBox_FollowUps";
            this.groupBox_FollowUps.Size = new System.Drawing.Size(390, 147);
            this.groupBox_FollowUps.TabIndex = 1;
            this.groupBox_FollowUps.TabStop = false;
            // 
            // dataGridViewBase_FollowUps
            // 
            this.dataGridViewBase_FollowUps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_FollowUps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FollowUpDate,
            this.Column2,
            this.Column4});
            this.dataGridViewBase_FollowUps.Location = new System.Drawing.Point(5, 10);
            this.dataGridViewBase_FollowUps.Name = "dataGridViewBase_FollowUps";
            this.dataGridViewBase_FollowUps.Size = new System.Drawing.Size(379, 103);
            this.dataGridViewBase_FollowUps.TabIndex = 0;
            this.dataGridViewBase_FollowUps.DoubleClick += new System.EventHandler(this.HandleEditEventFollowUpLine);
            // 
            // FollowUpDate
            // 
            this.FollowUpDate.DataPropertyName = "FollowUpDate";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.FollowUpDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.FollowUpDate.HeaderText = "Follow Up";
            this.FollowUpDate.Name = "FollowUpDate";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "OverrideDescription";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.FillWeight = 200F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle3.Format = "dd-MMM-yy hh:mm tt";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column4.HeaderText = "Entered";
            this.Column4.Name = "Column4";
            // 
            // button_CreateNewFolowUp
            // 
            this.button_CreateNewFolowUp.Location = new System.Drawing.Point(6, 118);
            this.button_CreateNewFolowUp.Name = "button_CreateNewFolowUp";
            this.button_CreateNewFolowUp.Size = new System.Drawing.Size(378, 23);
            this.button_CreateNewFolowUp.TabIndex = 18;
            this.button_CreateNewFolowUp.Text = "Create New Follow Up";
            this.button_CreateNewFolowUp.UseVisualStyleBackColor = true;
            this.button_CreateNewFolowUp.Click += new System.EventHandler(this.button_CreateNewFolowUp_Click);
            // 
            // groupBox_Memo
            // 
            this.groupBox_Memo.Controls.Add(this.label57);
            this.groupBox_Memo.Controls.Add(this.button_CreateMemo);
            this.groupBox_Memo.Controls.Add(this.generalTextEdit_MemoDetails);
            this.groupBox_Memo.Location = new System.Drawing.Point(393, 150);
            this.groupBox_Memo.Name = "groupBox_Memo";
            this.groupBox_Memo.Size = new System.Drawing.Size(390, 91);
            this.groupBox_Memo.TabIndex = 2;
            this.groupBox_Memo.TabStop = false;
            // 
            // button_CreateMemo
            // 
            this.button_CreateMemo.Location = new System.Drawing.Point(12, 56);
            this.button_CreateMemo.Name = "button_CreateMemo";
            this.button_CreateMemo.Size = new System.Drawing.Size(364, 23);
            this.button_CreateMemo.TabIndex = 2;
            this.button_CreateMemo.Text = "Create New Memo";
            this.button_CreateMemo.UseVisualStyleBackColor = true;
            this.button_CreateMemo.Click += new System.EventHandler(this.button_CreateMemo_Click);
            // 
            // generalTextEdit_MemoDetails
            // 
            this.generalTextEdit_MemoDetails.Location = new System.Drawing.Point(12, 36);
            this.generalTextEdit_MemoDetails.Name = "generalTextEdit_MemoDetails";
            this.generalTextEdit_MemoDetails.Size = new System.Drawing.Size(364, 20);
            this.generalTextEdit_MemoDetails.TabIndex = 1;
            // 
            // button_Preview
            // 
            this.button_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Preview.Location = new System.Drawing.Point(429, 524);
            this.button_Preview.Name = "button_Preview";
            this.button_Preview.Size = new System.Drawing.Size(86, 23);
            this.button_Preview.TabIndex = 36;
            this.button_Preview.Text = "Preview Comm";
            this.button_Preview.UseVisualStyleBackColor = true;
            this.button_Preview.Click += new System.EventHandler(this.button_Preview_Click);
            // 
            // button_PrintSummary
            // 
            this.button_PrintSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintSummary.Location = new System.Drawing.Point(693, 524);
            this.button_PrintSummary.Name = "button_PrintSummary";
            this.button_PrintSummary.Size = new System.Drawing.Size(86, 23);
            this.button_PrintSummary.TabIndex = 35;
            this.button_PrintSummary.Text = "Print Summary";
            this.button_PrintSummary.UseVisualStyleBackColor = true;
            this.button_PrintSummary.Click += new System.EventHandler(this.button_PrintSummary_Click);
            // 
            // button_EditCommuincation
            // 
            this.button_EditCommuincation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_EditCommuincation.Location = new System.Drawing.Point(601, 524);
            this.button_EditCommuincation.Name = "button_EditCommuincation";
            this.button_EditCommuincation.Size = new System.Drawing.Size(86, 23);
            this.button_EditCommuincation.TabIndex = 34;
            this.button_EditCommuincation.Text = "Edit Comm";
            this.button_EditCommuincation.UseVisualStyleBackColor = true;
            this.button_EditCommuincation.Click += new System.EventHandler(this.button_EditCommuincation_Click);
            // 
            // button_PrintCommunication
            // 
            this.button_PrintCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintCommunication.Location = new System.Drawing.Point(515, 524);
            this.button_PrintCommunication.Name = "button_PrintCommunication";
            this.button_PrintCommunication.Size = new System.Drawing.Size(86, 23);
            this.button_PrintCommunication.TabIndex = 33;
            this.button_PrintCommunication.Text = "Print Comm";
            this.button_PrintCommunication.UseVisualStyleBackColor = true;
            this.button_PrintCommunication.Click += new System.EventHandler(this.button_PrintCommunication_Click);
            // 
            // dataGridViewBase_Communications
            // 
            this.dataGridViewBase_Communications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_Communications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_Communications.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EnteredDateTime,
            this.Description,
            this.StaffString,
            this.OwnedByStaff,
            this.Active});
            this.dataGridViewBase_Communications.Location = new System.Drawing.Point(3, 247);
            this.dataGridViewBase_Communications.Name = "dataGridViewBase_Communications";
            this.dataGridViewBase_Communications.Size = new System.Drawing.Size(783, 274);
            this.dataGridViewBase_Communications.TabIndex = 3;
            this.dataGridViewBase_Communications.DoubleClick += new System.EventHandler(this.button_Preview_Click);
            // 
            // EnteredDateTime
            // 
            this.EnteredDateTime.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle4.Format = " dd-MMM-yy hh:mm tt";
            dataGridViewCellStyle4.NullValue = null;
            this.EnteredDateTime.DefaultCellStyle = dataGridViewCellStyle4;
            this.EnteredDateTime.HeaderText = "Entered";
            this.EnteredDateTime.Name = "EnteredDateTime";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Description.DefaultCellStyle = dataGridViewCellStyle5;
            this.Description.FillWeight = 400F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // StaffString
            // 
            this.StaffString.DataPropertyName = "EnteredByStaffDescription";
            this.StaffString.HeaderText = "Entered By";
            this.StaffString.Name = "StaffString";
            // 
            // OwnedByStaff
            // 
            this.OwnedByStaff.DataPropertyName = "OwnedByStaffDescription";
            this.OwnedByStaff.HeaderText = "Owned By";
            this.OwnedByStaff.Name = "OwnedByStaff";
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.FillWeight = 50F;
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // AccountCommunicationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_Memo);
            this.Controls.Add(this.button_Preview);
            this.Controls.Add(this.button_PrintSummary);
            this.Controls.Add(this.button_EditCommuincation);
            this.Controls.Add(this.button_PrintCommunication);
            this.Controls.Add(this.dataGridViewBase_Communications);
            this.Controls.Add(this.groupBox_FollowUps);
            this.Controls.Add(this.groupBox_OverdueManagement);
            this.Name = "AccountCommunicationUserControl";
            this.Size = new System.Drawing.Size(790, 550);
            this.VisibleChanged += new System.EventHandler(this.AccountCommunicationUserControl_VisibleChanged);
            this.groupBox_OverdueManagement.ResumeLayout(false);
            this.groupBox_OverdueManagement.PerformLayout();
            this.groupBox_FollowUps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_FollowUps)).EndInit();
            this.groupBox_Memo.ResumeLayout(false);
            this.groupBox_Memo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Communications)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.GroupBox groupBox_OverdueManagement;
		private Button button_CreateMemo;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.GroupBox groupBox_FollowUps;
		private Button button_CreateNewFolowUp;
		private DataGridViewBase dataGridViewBase_FollowUps;
		private DataGridViewBase dataGridViewBase_Communications;
		/// <summary>
		/// The designer creates the lookup and the letter button hidden.
		/// </summary>
		private LetterMasterLookup letterMasterLookup1;
		private Button button_CreateLetter;
		private Button button_PrintCommunication;
		private Button button_EditCommuincation;
		private Button button_PrintSummary;
		private DateEdit dateEdit_OverdueNextDate;
		private Button button_Preview;
		private DataGridViewTextBoxColumn FollowUpDate;
		/// <summary>
		/// Column2 binds OverrideDescription and Column4 binds EnteredDateTime in the follow-up
		/// grid.
		/// </summary>
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column4;
		private GeneralTextEdit generalTextEdit_OverdueNotes;
		private GeneralTextEdit generalTextEdit_MemoDetails;
		private Button button_UpdateOverdue;
		private System.Windows.Forms.GroupBox groupBox_Memo;
        private DataGridViewTextBoxColumn EnteredDateTime;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn StaffString;
        private DataGridViewTextBoxColumn OwnedByStaff;
        private DataGridViewCheckBoxColumn Active;
	}
}
