/*
 * Edits one sales quote held in the public DataSet, whose SalesQuote, SalesQuoteLine and
 * SalesQuoteFileAttachment tables the caller fills before showing the form. It also turns the
 * quote into sales orders, purchase orders, receivable contracts, copies and sent quotes. Show
 * applies SecurityCrud permissions. Load binds the tables and takes an edit lock, which Dispose
 * releases while this user still holds it. Stock-strip Leave handlers feed
 * stockAndNationalStockLineHelper the branch, account, stock and quantity that makeSalesQuoteLine
 * reads. Most actions first call SaveSalesQuoteAndResetDataBindings, which swaps DataSet for the
 * service's saved copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Editor form for one quote. Every handler works through the DataSet field, so both binding
	/// sources, the lines grid and the attachments grid must be re-pointed at the current DataSet's
	/// tables whenever that field is replaced.
	/// </summary>
	public class SalesQuoteEdit : BaseEditForm
	{
		/// <summary>
		/// Holds the branch, receivable account, stock or national stock, and quantity picked in
		/// the stock-entry strip, plus the prices and supplier details worked out from them. The
		/// Leave handlers and nationalStockCompleteCallBack keep it current, and makeSalesQuoteLine
		/// and button_AddStock_Click read it back, so it must be fed before a line is made.
		/// </summary>
		private StockAndNationalStockLineHelper stockAndNationalStockLineHelper = new StockAndNationalStockLineHelper();

		/// <summary>
		/// Receives the pricing reference from the price lookup in stockLookUp_Stock_Leave, and is
		/// cleared there for misc stock.
		/// </summary>
		private string pricingReference = "";

		/// <summary>
		/// Must be set by the caller before Show and Load run, because both read its tables at
		/// once. Saves and the selling-price reset replace this reference with a new DataSet
		/// returned by the receivable service.
		/// </summary>
		public DataSet DataSet;

		/// <summary>
		/// One-shot request to move focus into the stock lookup. Load sets it for quotes that
		/// already exist, and groupBox_PrimaryDetails_Enter clears it after using it once.
		/// </summary>
		public bool StartInAddStock;

		public SalesQuoteEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set in SalesQuoteEdit_Load. Dispose also uses it, so a form disposed before Load ran
		/// fails inside Dispose's try and reaches its catch.
		/// </summary>
		private CommonService cService;

		/// <summary>
		/// Set in SalesQuoteEdit_Load. It takes the edit lock there and releases it in Dispose.
		/// </summary>
		private ReceivableService rService;

		/// <summary>
		/// Set in SalesQuoteEdit_Load. Used for stock lookups in the leave handler, the
		/// margin-by-discount routine and the purchase-order checks.
		/// </summary>
		private StockService sService;

		/// <summary>
		/// Pushes pending edits, saves through the receivable service and rebinds everything to the
		/// returned DataSet. Callers that need a stored Oid (send, preview, copy, contracts,
		/// purchase orders) call this first.
		/// </summary>
		private void SaveSalesQuoteAndResetDataBindings()
		{
			// EndEdit on both sources commits values still sitting in bound controls or the
			// current grid row into the DataRows, so the service receives what the user sees.
			bindingSource1.EndEdit();
			bindingSource2.EndEdit();
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			// The service hands back a DataSet that replaces the field. Every binding below must
			// then be moved to its tables, or the controls would keep editing the old, unsaved
			// copy.
			this.DataSet = receivableService.SetSalesQuoteDataSet(DataSet);
			// Marks every row unchanged, so HandleCancel's change check finds nothing pending and
			// rows deleted before the save disappear from Rows. Later loops over Rows rely on
			// this.
			this.DataSet.AcceptChanges();
			bindingSource1.DataSource = DataSet.Tables["SalesQuote"];
			bindingSource2.DataSource = DataSet.Tables["SalesQuoteLine"];
			dataGridViewBase_Lines.DataSource = bindingSource2;
			// Rebinding drops the grid's sort, so it is sorted on colSort again. That keeps lines
			// in SortOrder and gives the add code a SortedColumn to read.
			dataGridViewBase_Lines.Sort(colSort, System.ComponentModel.ListSortDirection.Ascending);
			this.dataGridViewBase_FileAttachments.DataSource = DataSet.Tables["SalesQuoteFileAttachment"];
		}

		/// <summary>
		/// Runs once when the form loads. It fetches the services, fills the enum combos,
		/// configures and binds the grids, sets the title, selects the last line and takes the edit
		/// lock.
		/// </summary>
		private void SalesQuoteEdit_Load(object sender, EventArgs e)
		{
			this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			this.rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			this.sService = ClientApplicationManager.Instance.Factory.GetStockService();

			// Each combo is filled from its enum, and the second argument is the value it starts
			// on before binding supplies the row's own value.
			baseCombo_PresentationOption.InitialiseComboUsingEnum(typeof(enumSalesQuotePresentationOption), enumSalesQuotePresentationOption.PricesOnly);
			baseCombo_Type.InitialiseComboUsingEnum(typeof(enumSalesQuoteType), enumSalesQuoteType.Quote);
			baseCombo_Probability.InitialiseComboUsingEnum(typeof(enumSalesQuoteProbability), enumSalesQuoteProbability.Zero);
			baseCombo_Status.InitialiseComboUsingEnum(typeof(enumSalesQuoteStatus), enumSalesQuoteStatus.Quote);
			baseCombo_Option.InitialiseComboUsingEnum(typeof(enumSalesQuoteLineType), enumSalesQuoteLineType.Normal);
			baseCombo_PointsMethod.InitialiseComboUsingEnum(typeof(enumReceivablePointsCalculationMethod), enumReceivablePointsCalculationMethod.SalesMarginAboveCostPrice);
			baseCombo_LossReason.InitialiseComboUsingEnum(typeof(enumSalesQuoteLossReason), enumSalesQuoteLossReason.None);

			// Links the stock lookup to the account lookup so the stock lookup can work with the
			// chosen receivable account.
			stockLookUp_Stock.ReceivableAccountLookup = receivableAccountLookUp_ReceivableAccount;

			// Grid setup runs before the DataSource is assigned, so defaults and column options
			// are in place when rows first appear.
			SetupDataGridViews();
			
			this.dataGridViewBase_Lines.AllowUserToResizeColumns = true;

			// Enter on the form presses Add, so the stock strip can be worked from the keyboard:
			// stock, quantity, Enter.
			this.AcceptButton = this.button_AddStock;

			bindingSource1.DataSource = DataSet.Tables["SalesQuote"];
			bindingSource2.DataSource = DataSet.Tables["SalesQuoteLine"];
			dataGridViewBase_Lines.DataSource = bindingSource2;
			dataGridViewBase_Lines.Sort(colSort, System.ComponentModel.ListSortDirection.Ascending);
			this.dataGridViewBase_FileAttachments.DataSource = DataSet.Tables["SalesQuoteFileAttachment"];

			// Status cannot be picked by hand. Other code, such as the copy routine, sets it.
			this.baseCombo_Status.ReadOnly = true;

			// An Oid of zero or less marks a quote not yet stored, so the title shows NEW instead
			// of the quote code.
			SalesQuoteDR row = new SalesQuoteDR(DataSet);
			if (row.Oid <= 0)
			{
				this.Text = this.Text + " - NEW";
			}
			else
			{
				this.Text = this.Text + " " + row.Code;
				SetStatusPanelOid(row.Oid.ToString());
			}

			// For a quote with lines, moves the header source to its last item and selects the
			// first cell of the last grid row. The grid is already sorted on SortOrder, so this is
			// the last line in that order.
			if (row.Oid != -1 && DataSet.Tables["SalesQuoteLine"].Rows.Count > 0)
			{
				bindingSource1.MoveLast();
				dataGridViewBase_Lines[0, dataGridViewBase_Lines.RowCount - 1].Selected = true;
			}
			// The transport contact lookup is tied to the account lookup so its choices follow the
			// quote's receivable account.
			contactPointLookUp_TransportContactPoint.AssociatedReceivableAccountLookUp = receivableAccountLookUp_ReceivableAccount;

			// Shows the overall margin of the loaded lines, then fills the exclusive and inclusive
			// totals.
			this.percentEdit_Margin.Value = SalesQuoteLineDR.GetMarginFromLinesTable(DataSet.Tables["SalesQuoteLine"]);
			SetTotals();

			if (row.Oid > 0)
			{
				StartInAddStock = true;
			}

			// Takes the edit lock for this quote's Oid. Dispose later checks whether this user
			// still holds it before unlocking.
			rService.LockSalesQuote(row.Oid);

		}

		/// <summary>
		/// Releases designer components, then unlocks the quote if a fresh query shows the lock
		/// still belongs to this user. Any exception in the query, the unlock or base.Dispose is
		/// caught and not reported.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			try
			{
				SalesQuoteDR row = new SalesQuoteDR(DataSet);
				// Counts SalesQuote rows with this Oid whose EditLockByuser is the current user. A
				// result above zero means the lock taken in Load is still this user's to release.
				string sqlVersionDateTime = "SELECT COUNT(Oid) FROM SalesQuote ";
				sqlVersionDateTime += " WHERE Oid = " + row.Oid;
				sqlVersionDateTime += " AND EditLockByuser = " + ClientApplicationManager.Instance.UserOid;

				DataTable dataTable = cService.GetDataTableFromSql(sqlVersionDateTime);
				if (HelperObject.ObjectToInt(dataTable.Rows[0][0]) > 0)
				{
					rService.UnlockSalesQuote(row.Oid);
				}
				// base.Dispose sits inside the same try, after the lock check, so it runs only
				// when the query and unlock complete without throwing.
				base.Dispose(disposing);
			}
			catch
			{
			}

		}

		/// <summary>
		/// Hides the base Show so permissions are checked first. These checks apply only when the
		/// DataSet carries a SecurityCrud table, and its first row decides them.
		/// </summary>
		public new void Show()
		{
			DataTable securityCrudDataTable = null;
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				securityCrudDataTable = this.DataSet.Tables["SecurityCrud"];

				SecurityCrudDR securityCrudDR = new SecurityCrudDR(securityCrudDataTable.Rows[0]);
				// No read right stops the form from opening: the exception carries ReadErrorText
				// and base.Show is not reached.
				if (!securityCrudDR.Read)
				{
					throw new Exception(securityCrudDR.ReadErrorText);
				}

				// Without update rights the form still opens, but read-only, with UpdateErrorText
				// in the status strip.
				if (!securityCrudDR.Update)
				{
					SetFormReadOnly();
					StatusStripText = securityCrudDR.UpdateErrorText;
				}

                SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet);
                // Contract-type quotes also need the contract department role named by the
                // receivable manager settings. Lacking it makes the form read-only with the
                // returned message.
                if (salesQuoteDR.Type == enumSalesQuoteType.Contract)
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

                    List<int> securityRoleOids = new List<int>();
                    securityRoleOids.Add(receivableManagerDR.SalesQuoteContractDepartmentSecurityRole);
                    string outErrorMessage = "";
                    if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(securityRoleOids, out outErrorMessage))
                    {
                        SetFormReadOnly();
                        StatusStripText = outErrorMessage;

                    }
                }

			}
			// Reached whenever no exception was thrown above, read-only or not.
			base.Show();
		}

		#region Set up Data Grid Views
		/// <summary>
		/// Applies shared grid defaults, makes the lines grid editable cell by cell, fills the
		/// Option column from the line-type enum and adds right-click items with shortcut keys for
		/// lines and attachments.
		/// </summary>
		private void SetupDataGridViews()
		{
			BaseForm.SetDefaultsForADataGridView(this.dataGridViewBase_Lines);
			dataGridViewBase_Lines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			dataGridViewBase_Lines.SelectionMode = DataGridViewSelectionMode.CellSelect;
			// An empty KeysToSendWhenEnterPressed keeps Enter from being turned into other keys in
			// the lines grid, leaving Enter to the form's AcceptButton.
			dataGridViewBase_Lines.KeysToSendWhenEnterPressed = "";

			BaseForm.SetDefaultsForADataGridView(this.dataGridViewBase_FileAttachments);

			// Don't set read only until BaseForm.SetDefaultsForADataGridView
			this.dataGridViewBase_Lines.ReadOnly = false;

			// The Option column's choices come from a table built from the line-type enum. Its
			// ValueMember column is matched against each line's LineType, and its DisplayMember
			// column is shown.
			colOption.DataSource = HelperDataSet.MakeDataTableFromEnum(typeof(enumSalesQuoteLineType));
			colOption.ValueMember = "ValueMember";
			colOption.DisplayMember = "DisplayMember";

			colOption.ReadOnly = false;

			// Takes the lines grid's shared context menu and appends line actions. F8 adds, F12
			// edits and Shift+F9 deletes.
			ContextMenuStrip contextMenuStrip_dataGridViewBase_Lines = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_Lines);

			// Add Line and the New button both run HandleAddSalesQuoteLine, which opens the full
			// line dialog instead of using the stock strip.
			contextMenuStrip_dataGridViewBase_Lines.Items.Add(new ToolStripMenuItem("Add Line", Image.Add, new EventHandler(HandleAddEventSalesQuoteLine), Keys.F8));
			contextMenuStrip_dataGridViewBase_Lines.Items.Add(new ToolStripMenuItem("Edit Line", Image.Edit, new EventHandler(HandleEditEventSalesQuoteLine), Keys.F12));
			contextMenuStrip_dataGridViewBase_Lines.Items.Add(new ToolStripMenuItem("Delete Line", Image.Clear, new EventHandler(HandleDeleteEventSalesQuoteLine), Keys.F9 | Keys.Shift));

			// The same variable is reused for the attachments grid's menu, which gets the matching
			// attachment actions and shortcut keys.
			contextMenuStrip_dataGridViewBase_Lines = DataGridViewBase.GetContextMenuStripForADataGridView(this.dataGridViewBase_FileAttachments);
			contextMenuStrip_dataGridViewBase_Lines.Items.Add(new ToolStripMenuItem("Add File Attachment", Image.Add, new EventHandler(HandleAddEventFileAttachment), Keys.F8));
			contextMenuStrip_dataGridViewBase_Lines.Items.Add(new ToolStripMenuItem("Edit File Attachment", Image.Edit, new EventHandler(HandleEditEventFileAttachment), Keys.F12));
			contextMenuStrip_dataGridViewBase_Lines.Items.Add(new ToolStripMenuItem("Delete File Attachment", Image.Clear, new EventHandler(HandleDeleteEventFileAttachment), Keys.F9 | Keys.Shift));
		}

		#endregion;


		/// <summary>
		/// Accept path: renumbers lines, saves, then hands the saved DataSet to AcceptHandler. It
		/// returns false on any failure, so the failure message goes to the status strip instead of
		/// the form closing.
		/// </summary>
		public override bool HandleAccept()
		{
			bindingSource1.EndEdit();
			// Renumbering before the save stores the 10, 20, 30 sort orders in the database rather
			// than the in-between values given to inserted lines.
			this.SetSortOrderOnExistingQuote();
			try
			{
				this.SaveSalesQuoteAndResetDataBindings();
				// AcceptHandler receives the DataSet returned by the save, not the one the form
				// was opened with.
				if (AcceptHandler != null)
					AcceptHandler(this.DataSet);
				return true;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			return false;

		}

		/// <summary>
		/// Close path. With no pending changes it returns true without calling CancelHandler. With
		/// changes it asks Yes/No/Cancel: Yes returns whatever HandleAccept returns, Cancel returns
		/// false, and No calls CancelHandler and returns true.
		/// </summary>
		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();
			// EndEdit first, so a header value still being typed counts as a change in the details
			// listed in the prompt.
			string changeDetails = HelperDataSet.GetMemberChangedDetails(DataSet);
			if (!string.IsNullOrEmpty(changeDetails))
			{
				string message = changeDetails + "\r\n\r\nSave Changes?";

				// Yes is the default button, so pressing Enter in the prompt saves.
				DialogResult result = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					if (this.HandleAccept())
					{
						return true;
					}
					return false;
				}
				else if (result == System.Windows.Forms.DialogResult.Cancel)
				{
					return false;
				}
				else if (result == System.Windows.Forms.DialogResult.No)
				{
					if (CancelHandler != null)
						CancelHandler(DataSet);
					return true;
				}
			}

			return true;
		}


		/// <summary>
		/// Index of the grid's current row, or -1 when it has none, for example when the grid is
		/// empty.
		/// </summary>
		private int GetHighlightedRowIndex(DataGridView view)
		{
			DataGridViewRow row = view.CurrentRow;
			if (row == null)
			{
				return -1;
			}
			return row.Index;
		}

		/// <summary>
		/// Current row's underlying DataRow, or null when there is no current row or it is not
		/// bound to a DataRowView.
		/// </summary>
		private DataRow GetHighlightedRow(DataGridView view)
		{
			DataGridViewRow row = view.CurrentRow;
			if (row == null)
			{
				return null;
			}
			DataRowView dataRowView = row.DataBoundItem as DataRowView;
			if (dataRowView == null)
			{
				return null;
			}

			DataRow dataRow = dataRowView.Row;
			if (dataRow == null)
			{
				return null;
			}

			return dataRow;
		}

		#region Sales Quote Lines

		/// <summary>
		/// Menu and button event adapters that only forward to the line handlers below.
		/// </summary>
		private void HandleAddEventSalesQuoteLine(object sender, EventArgs e)
		{
			this.HandleAddSalesQuoteLine();
		}

		private void HandleEditEventSalesQuoteLine(object sender, EventArgs e)
		{
			this.HandleEditSalesQuoteLine();
		}

		private void HandleDeleteEventSalesQuoteLine(object sender, EventArgs e)
		{
			this.HandleDeleteSalesQuoteLine();
		}

		/// <summary>
		/// Renumbers every line in the table's default view to 10, 20, 30 and so on, in the view's
		/// current order. For example, SortOrder values 10, 11 and 20 become 10, 20 and 30, which
		/// leaves a gap of 10 for the next inserted line.
		/// </summary>
		private void SetSortOrderOnExistingQuote()
		{
			List<DataRow> dataRowList = new List<DataRow>();
			// The rows are copied out first because, while the view is sorted on SortOrder,
			// changing SortOrder during enumeration would move rows inside the view being walked.
			// The default view also leaves out deleted rows.
			foreach (DataRowView dataRowView in this.DataSet.Tables["SalesQuoteLine"].DefaultView)
			{
				dataRowList.Add(dataRowView.Row);
			}

			int sortOrder = 1;
			foreach (DataRow dataRow in dataRowList)
			{
				dataRow["SortOrder"] = sortOrder * 10;
				sortOrder++;
			}
		}

		/// <summary>
		/// Called by the line dialog on accept. Re-sorts, scrolls to the line, renumbers and
		/// refreshes totals, and does nothing once this form is disposed.
		/// </summary>
		private void AcceptCallbackSalesQuoteLine(object objRow)
		{
			if (this.IsDisposed)
				return;

			DataRow row = objRow as DataRow;
			SalesQuoteLineDR quote = new SalesQuoteLineDR(row);

			// Sorting comes before renumbering so the accepted line's new SortOrder places it
			// before the 10-step sequence is rebuilt.
			this.dataGridViewBase_Lines.Sort(colSort, System.ComponentModel.ListSortDirection.Ascending);
			dataGridViewBase_Lines.SetRowVisibleInDataGridView(row);
			this.SetSortOrderOnExistingQuote();
			this.SetTotals();
		}

		/// <summary>
		/// Called when the add dialog is cancelled. It removes the placeholder row outright instead
		/// of calling Delete, so no Deleted row is left for the save.
		/// </summary>
		private void CancelAddCallbackSalesQuoteLine(object objRow)
		{
			if (this.IsDisposed)
				return;

			DataTable quoteLineTable = this.DataSet.Tables["SalesQuoteLine"];
			quoteLineTable.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// Adds a Normal line through the line dialog. It needs a receivable account and branch,
		/// inserts a row just after the highlighted one, sets its tax from the account and opens
		/// the dialog modally with add-specific callbacks.
		/// </summary>
		private void HandleAddSalesQuoteLine()
		{
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
			try
			{
				#region validation
				// Each failed check focuses the missing field and throws. The catch below turns
				// the throw into a status-strip message.
				if (receivableAccountLookUp_ReceivableAccount.IntValue == 0)
				{
					this.receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be entered");
				}

				if (branchLookUp_Branch.IntValue == 0)
				{
					this.branchLookUp_Branch.Focus();
					throw new Exception("Branch must be entered");
				}
				#endregion

				DataTable quoteLineTable = this.DataSet.Tables["SalesQuoteLine"];
				DataRow selectedRow = null;
				// Any failure getting the highlighted row is ignored and selectedRow stays null,
				// which sends the new line to the top.
				try
				{
					selectedRow = dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				}
				catch { }

				// The new line takes the highlighted row's value in the grid's sorted column plus
				// one. With the grid sorted on colSort and the highlighted line at 20, the new
				// line gets 21 and sits just after it until the next renumbering.
				int sortOrder = 0;
				if (selectedRow != null && dataGridViewBase_Lines.SortedColumn != null)
				{
					sortOrder = HelperObject.ObjectToInt(selectedRow[dataGridViewBase_Lines.SortedColumn.DataPropertyName]);
					int index = dataGridViewBase_Lines.CurrentRow.Index;
				}
				DataRow lineRow = quoteLineTable.NewRow();
				// With no highlighted row or no sorted column, sortOrder goes from 0 to 1, placing
				// the line before the first renumbered line at 10.
				lineRow["SortOrder"] = ++sortOrder;
				quoteLineTable.Rows.Add(lineRow);

				SalesQuoteLineDR line = new SalesQuoteLineDR(lineRow);

				int receivableAccountOid = receivableAccountLookUp_ReceivableAccount.IntValue;
				// Tax is taken from the first V7Tax row of the receivable account's dataset, so an
				// account without one throws here, after the new row has already been added.
				DataSet receivableAccountDS = aService.GetAccountDataSet(receivableAccountOid);
				TaxDR taxDR = new TaxDR(receivableAccountDS.Tables["V7Tax"].Rows[0]);

				line.SetTax(taxDR);

				line.LineType = enumSalesQuoteLineType.Normal;

				// The dialog edits the row in place inside the shared DataSet. Cancel removes it
				// through CancelAddCallbackSalesQuoteLine, and accept tidies the grid through
				// AcceptCallbackSalesQuoteLine.
				SalesQuoteLineEdit lineEdit = new SalesQuoteLineEdit();
				lineEdit.DataSet = DataSet;
				lineEdit.DataRowPassed = lineRow;
				lineEdit.CancelHandler = new Callback(CancelAddCallbackSalesQuoteLine);
				lineEdit.AcceptHandler = new Callback(AcceptCallbackSalesQuoteLine);
				lineEdit.StartPosition = FormStartPosition.CenterScreen;
				lineEdit.ShowDialog();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Opens the line dialog on the highlighted row. No cancel handler is passed, because there
		/// is no new row to remove.
		/// </summary>
		private void HandleEditSalesQuoteLine()
		{
			try
			{
				DataRow row = DataGridViewBase.GetHighlightedDataRowFromDataGridView(this.dataGridViewBase_Lines);

				SalesQuoteLineEdit lineEdit = new SalesQuoteLineEdit();
				lineEdit.DataSet = DataSet;
				lineEdit.DataRowPassed = row;
				lineEdit.AcceptHandler = new Callback(AcceptCallbackSalesQuoteLine);
				lineEdit.StartPosition = FormStartPosition.CenterScreen;
				lineEdit.ShowDialog();

				// When the dialog asks for the next line, the grid moves down one row and this
				// method calls itself, so each Edit Next stays in the same call chain until the
				// user stops asking.
				if (lineEdit.EditNextRequested)
				{
					dataGridViewBase_Lines.MoveNextRow();
					this.HandleEditSalesQuoteLine();
				}
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Delete marks a stored line as Deleted, so the next save removes it. A newly added line
		/// is dropped from the table straight away.
		/// </summary>
		private void HandleDeleteSalesQuoteLine()
		{
			try
			{
				DataRow row = dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				row.Delete();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		#endregion

		#region Sales Quote File Attachments

		/// <summary>
		/// Event adapters for the attachment menu items and double-click.
		/// </summary>
		private void HandleAddEventFileAttachment(object sender, EventArgs e)
		{
			this.HandleAddFileAttachment();
		}

		private void HandleEditEventFileAttachment(object sender, EventArgs e)
		{
			this.HandleEditFileAttachment();
		}

		private void HandleDeleteEventFileAttachment(object sender, EventArgs e)
		{
			this.HandleDeleteFileAttachment();
		}

		/// <summary>
		/// Called by the attachment editor on accept. It finds the grid row bound to the accepted
		/// DataRow, scrolls to it if it is off screen, and selects it and its first cell.
		/// </summary>
		private void AcceptCallbackFileAttachment(object objRow)
		{
			// The attachment editor is modeless, so its callback can arrive after this form has
			// closed. The guard stops it touching a disposed grid.
			if (this.IsDisposed)
				return;

			DataRow objDataRow = objRow as DataRow;
			DataRowView objRowView;
			// Rows are matched by DataRow reference, not by Oid, so a new unsaved attachment row
			// is found too.
			foreach (DataGridViewRow dataGridViewRow in dataGridViewBase_FileAttachments.Rows)
			{
				objRowView = (DataRowView)dataGridViewRow.DataBoundItem;
				if (objRowView.Row == objDataRow)
				{
					if (!dataGridViewRow.Displayed)
					{
						dataGridViewBase_FileAttachments.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
					}
					dataGridViewRow.Selected = true;
					dataGridViewRow.Cells[0].Selected = true;
					break;
				}
			}
		}


		/// <summary>
		/// Takes back an attachment row added by HandleAddFileAttachment when its editor is
		/// cancelled, by removing it from the table.
		/// </summary>
		private void CancelAddCallbackFileAttachment(object objRow)
		{
			if (this.IsDisposed)
				return;

			DataTable objAddRem = this.DataSet.Tables["SalesQuoteFileAttachment"];
			objAddRem.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// Adds a blank attachment row to the table at once and opens a modeless editor on it.
		/// Cancel removes the row and accept selects it in the grid.
		/// </summary>
		private void HandleAddFileAttachment()
		{
			try
			{
				DataTable addRemTable = this.DataSet.Tables["SalesQuoteFileAttachment"];
				DataRow addRemRow = addRemTable.NewRow();
				addRemTable.Rows.Add(addRemRow);

				SalesQuoteFileAttachmentEdit attachmentEdit = new SalesQuoteFileAttachmentEdit();
				attachmentEdit.DataRow = addRemRow;
				// Sharing this form's MdiParent opens the editor as a sibling MDI child, so it
				// stays open while the quote form is used.
				attachmentEdit.MdiParent = this.MdiParent;

				attachmentEdit.CancelHandler = new Callback(CancelAddCallbackFileAttachment);
				attachmentEdit.AcceptHandler = new Callback(AcceptCallbackFileAttachment);
				attachmentEdit.Show();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Opens the modeless attachment editor on the highlighted attachment. Only an accept
		/// handler is given, because no row was added.
		/// </summary>
		private void HandleEditFileAttachment()
		{
			try
			{
				DataRow dataRow = this.dataGridViewBase_FileAttachments.GetHighlightedDataRowFromDataGridView();

				SalesQuoteFileAttachmentEdit attachmentEdit = new SalesQuoteFileAttachmentEdit();
				attachmentEdit.DataRow = dataRow;
				attachmentEdit.MdiParent = this.MdiParent;
				attachmentEdit.AcceptHandler = new Callback(AcceptCallbackFileAttachment);
				attachmentEdit.Show();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Marks the highlighted attachment Deleted. When no row is highlighted, GetHighlightedRow
		/// returns null and the Delete call throws, which ends up in the status strip.
		/// </summary>
		private void HandleDeleteFileAttachment()
		{
			try
			{
				DataRow dataRow = GetHighlightedRow(dataGridViewBase_FileAttachments);
				dataRow.Delete();
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		#endregion

		/// <summary>
		/// Converts a won quote into a new sales order. It checks the account and lines, records
		/// the win, builds the order, notes its code on the quote, saves the quote, opens the order
		/// editor and closes this form.
		/// </summary>
		private void button_MakeSalesOrder_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			try
			{
				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(this.DataSet.Tables["SalesQuote"].Rows[0]);
				if (salesQuoteDR.ReceivableAccount == 0)
				{
					throw new Exception("The receivable account is not entered");
				}
				// This counts every row, deleted ones included. MakeSalesOrder checks again
				// through the default view, which leaves deleted lines out.
				if (DataSet.Tables["SalesQuoteLine"].Rows.Count == 0)
				{
					throw new Exception("There are no lines on this quote to make into an order");
				}
				// A quote made into an order has no loss reason, and its won date is set to today
				// only when none was entered.
				salesQuoteDR.LossReason = enumSalesQuoteLossReason.None;
				if (salesQuoteDR.WonOrLostDate == System.DateTime.MinValue)
				{
					salesQuoteDR.WonOrLostDate = System.DateTime.Today;
				}

				// MakeSalesOrder may throw, for example when the user declines to go on without
				// won options. In that case the quote keeps the loss reason and date changes above
				// unsaved.
				DataSet salesOrderDS = MakeSalesOrder();

				SalesOrderDR salesOrderDR = new SalesOrderDR(salesOrderDS.Tables["SalesOrder"].Rows[0]);
				// Adds the new order's code and the current time to the quote's internal notes.
				// The order DataSet itself is not saved here; its editor does that.
				salesQuoteDR.InternalNotes = salesQuoteDR.InternalNotes + " Made sales order " + salesOrderDR.Code + " " + DateTime.Now.ToString("dd-MMM-yy hh:mm");

				this.SaveSalesQuoteAndResetDataBindings();

				// The order editor is picked by IsTransportSystemActive. Both get the same DataSet
				// and MDI parent.
				if (!ClientApplicationManager.Instance.IsTransportSystemActive)
				{
					SalesOrderEdit salesOrderEdit = new SalesOrderEdit();
					salesOrderEdit.DataSet = salesOrderDS;
					salesOrderEdit.MaximiseHeight = true;
					salesOrderEdit.MdiParent = this.MdiParent;
					salesOrderEdit.Show();
				}
				else
				{
					TransportSalesOrderEdit salesOrderEdit = new TransportSalesOrderEdit();
					salesOrderEdit.DataSet = salesOrderDS;
					salesOrderEdit.MaximiseHeight = true;
					salesOrderEdit.MdiParent = this.MdiParent;
					salesOrderEdit.Show();
				}
				// ProgramMustClose is set before Close so the base form closes without the
				// unsaved-changes prompt. The quote was saved just above.
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}


		/// <summary>
		/// Builds an unsaved sales-order DataSet from the quote. Normal lines are always copied,
		/// and an option line is copied only when its option is marked won.
		/// </summary>
		public DataSet MakeSalesOrder()
		{
			// The default view skips deleted lines, so a quote whose only lines are deleted fails
			// here.
			if (DataSet.Tables["SalesQuoteLine"].DefaultView.Count == 0)
			{
				throw new Exception("No Sales Quote Lines available to make Sales Order with");
			}

			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();

			SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);

			#region validate
			// With no option won but option lines present, the user is asked whether to continue.
			// Answering Yes leaves every option line out. Answering No ticks Option A, focuses it
			// and throws so the user can choose.
			if (salesQuoteDR.WonOptionA == false &&
				salesQuoteDR.WonOptionB == false &&
				salesQuoteDR.WonOptionC == false)
			{
				bool hasOptions = false;
				foreach (DataRowView dataRowView in DataSet.Tables["SalesQuoteLine"].DefaultView)
				{
					SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRowView.Row);
					if (salesQuoteLineDR.LineType != enumSalesQuoteLineType.Normal)
					{
						hasOptions = true;
					}
				}
				if (hasOptions)
				{
					string question = "Continue to make Sales Order with NO Won Options?";

					DialogResult result = MessageBox.Show(question, "WARNING : There are Won Options A/B/C on this Quote", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

					if (result == System.Windows.Forms.DialogResult.No)
					{
						this.switchEdit_OptionA.Checked = true;
						this.switchEdit_OptionA.Focus();

						throw new Exception("Please select the Option(s) that were won before creating a Sales Order");
					}
				}
			}
			#endregion;

			// A fresh order gets a new code from the service and takes branch, notes, client
			// references and points settings from the quote. Delivery and invoice dates start at
			// DateTime.MinValue, meaning not yet.
			DataSet primaryDataSet = SalesOrderDR.ConstructDataSet();
			SalesOrderDR salesOrderDR = new SalesOrderDR(primaryDataSet);
			salesOrderDR.Code = rService.SalesOrderGetNewCode();
			salesOrderDR.Branch = salesQuoteDR.Branch;
			salesOrderDR.ClientNotes = salesQuoteDR.ClientNotes;
			salesOrderDR.ClientOrderNo = salesQuoteDR.ClientReferenceNo;
			salesOrderDR.ClientOrderReference = salesQuoteDR.Attention;
			salesOrderDR.DeliveryAddress = 0;
			salesOrderDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
			salesOrderDR.EnteredDateTime = DateTime.Now;
			salesOrderDR.FirstDeliveredDate = DateTime.MinValue;
			salesOrderDR.FirstInvoicedDate = DateTime.MinValue;
			salesOrderDR.InternalNotes = salesQuoteDR.InternalNotes;
			salesOrderDR.InternalNotes += " - from sales quote " + salesQuoteDR.Code;
			salesOrderDR.PointsCalculationMethod = salesQuoteDR.PointsCalculationMethod;
			salesOrderDR.OverridePointsValue = salesQuoteDR.OverridePointsValue;
			// The receivable account's own record supplies the invoice create time and packing
			// slip format, which the quote does not carry.
			DataSet receivableAccountDS = rService.GetReceivableAccountDataSet(false, salesQuoteDR.ReceivableAccount, false, false);
			ReceivableAccountDR receivableAccountDR = new ReceivableAccountDR(receivableAccountDS);

			salesOrderDR.InvoiceCreateTime = receivableAccountDR.InvoiceCreateTime;
			salesOrderDR.LastDeliveredDate = DateTime.MinValue;
			salesOrderDR.LastInvoicedDate = DateTime.MinValue;
			salesOrderDR.OverrideBillToReceivableAccount = 0;
			salesOrderDR.OverrideBillToName = "";
			salesOrderDR.OverrideBillToAddress = "";
			salesOrderDR.ReceivableAccount = salesQuoteDR.ReceivableAccount;
			salesOrderDR.PackingSlipFormat = receivableAccountDR.PackingSlipFormat;
			salesOrderDR.RequiredDate = DateTime.MinValue;
			salesOrderDR.TakenBy = "";
			salesOrderDR.Status = enumSalesOrderStatus.Open;
			// Links the order back to this quote's Oid.
			salesOrderDR.SalesQuote = salesQuoteDR.Oid;

			TaxDR taxDR = null;

			// Walks the default view, so lines are taken in its current order and deleted lines
			// are skipped.
			foreach (DataRowView dataRowView in DataSet.Tables["SalesQuoteLine"].DefaultView)
			{
				SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRowView.Row);
				// Example: with only WonOptionB set, Normal and OptionB lines are copied and
				// OptionA and OptionC lines are skipped by the continue.
				if (salesQuoteLineDR.LineType != enumSalesQuoteLineType.Normal)
				{
					if (!((salesQuoteDR.WonOptionA && salesQuoteLineDR.LineType == enumSalesQuoteLineType.OptionA)
						|| (salesQuoteDR.WonOptionB && salesQuoteLineDR.LineType == enumSalesQuoteLineType.OptionB)
						|| (salesQuoteDR.WonOptionC && salesQuoteLineDR.LineType == enumSalesQuoteLineType.OptionC)))

						continue;
				}
				// The order line row is added to its table before its fields are set.
				SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(primaryDataSet.Tables["SalesOrderLine"].NewRow());
				primaryDataSet.Tables["SalesOrderLine"].Rows.Add(salesOrderLineDR.Row);

				salesOrderLineDR.SortOrder = salesQuoteLineDR.SortOrder;
				salesOrderLineDR.ClientNotes = salesQuoteLineDR.ClientNotes;
				// SetStock runs before price, discount and pricing reference are assigned. Where
				// SetStock also sets those fields, the quote's values assigned afterwards are the
				// ones kept.
				DataSet stockDS = sService.GetStockDataSet(false, salesQuoteLineDR.Stock, false, false, false, false, false, false, false, false);
				StockDR stockDR = new StockDR(stockDS);
				salesOrderLineDR.SetStock(stockDS, receivableAccountDR.Oid, null, false);

				salesOrderLineDR.InternalNotes = salesQuoteLineDR.InternalNotes;
				salesOrderLineDR.SalesQuoteSupplierContractRef = salesQuoteLineDR.SupplierContractRef;
				// The supplier account is copied only when the quote line has one, so zero is
				// never written over whatever SetStock set.
				if (salesQuoteLineDR.SupplierPayableAccount != 0)
				{
					salesOrderLineDR.SalesQuoteSupplierPayableAccount = salesQuoteLineDR.SupplierPayableAccount;
				}
				// The whole quoted quantity starts as not yet supplied, with nothing delivered or
				// supplied.
				salesOrderLineDR.Quantity = salesQuoteLineDR.Quantity;
				salesOrderLineDR.DeliveredToday = 0;
				salesOrderLineDR.NotYetSuppliedQuantity = salesQuoteLineDR.Quantity;
				salesOrderLineDR.SuppliedQuantity = 0;
				salesOrderLineDR.Price = salesQuoteLineDR.Price;
				salesOrderLineDR.DiscountPercent = salesQuoteLineDR.DiscountPercent;
				salesOrderLineDR.PricingReference = salesQuoteLineDR.PricingReference;
				salesOrderLineDR.ReferencePrice = salesQuoteLineDR.ReferencePrice;
				salesOrderLineDR.SomeInvoiced = false;

				// The tax record is refetched only when the tax Oid changes from the previous
				// line. Taxes 5, 5, 7, 5 cause three fetches.
				if (taxDR == null || salesQuoteLineDR.Tax != taxDR.Oid)
				{
					DataSet taxDS = cService.GetTaxDataSet(false, salesQuoteLineDR.Tax);
					taxDR = new TaxDR(taxDS);
				}

				salesOrderLineDR.SetTax(taxDR);
				salesOrderLineDR.CostPriceMarginReport = salesQuoteLineDR.CostPriceMarginReport;
				salesOrderLineDR.SupplierOverridePrice = salesQuoteLineDR.SupplierOverridePrice;
				salesOrderLineDR.SupplierOverrideDiscountPercent = salesQuoteLineDR.SupplierOverrideDiscountPercent;
				salesOrderLineDR.SupplierRebate = salesQuoteLineDR.SupplierRebate;
				// Margin is worked out last, after price, discount, tax and cost have all been
				// set.
				salesOrderLineDR.SetMargin();
			}

			return primaryDataSet;
		}

		/// <summary>
		/// Builds an unsaved purchase-order DataSet for one supplier from the quote lines whose
		/// SupplierPayableAccount matches payableAccountOid. Every line gets the same tax, the
		/// supplier's default tax.
		/// </summary>
		public DataSet MakePurchaseOrder(int payableAccountOid)
		{
			AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
			PayableService pService = ClientApplicationManager.Instance.Factory.GetPayableService();
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();

			// The caller must have saved the quote first. The order links to the quote's Oid, and
			// each line links to its quote line's Oid.
			SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet);

			DataSet primaryDataSet = pService.GetNewPurchaseOrderDataSet();
			PurchaseOrderDR purchaseOrderDR = new PurchaseOrderDR(primaryDataSet);
			purchaseOrderDR.Branch = salesQuoteDR.Branch;
			purchaseOrderDR.InternalNotes = "From Sales Quote " + salesQuoteDR.Code;
			purchaseOrderDR.OrderDate = DateTime.Today;
			purchaseOrderDR.PayableAccount = payableAccountOid;
			purchaseOrderDR.ReceivableAccount = salesQuoteDR.ReceivableAccount;
			purchaseOrderDR.SalesOrder = 0;
			purchaseOrderDR.SalesQuote = salesQuoteDR.Oid;
			DataTable purchaseOrderLineDT = primaryDataSet.Tables["PurchaseOrderLine"];

			// The supplier's default tax comes from the first row of its accountType table and is
			// fetched once for all lines.
			DataSet accountDS = aService.GetAccountDataSet(payableAccountOid);
			DataTable accountTable = accountDS.Tables["accountType"];

			AccountTypeDR accountTypeDR = new AccountTypeDR(accountTable.Rows[0]);

			DataSet pmTaxDS = cService.GetTaxDataSet(false, accountTypeDR.DefaultTax);
			TaxDR pmTaxDR = new TaxDR(pmTaxDS);

			// This walks Rows rather than the view. When button_MakePurchaseOrder_Click calls it,
			// the save just before has already dropped deleted rows through AcceptChanges.
			foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
			{
				SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRow);

				if (salesQuoteLineDR.SupplierPayableAccount == payableAccountOid)
				{
					DataRow purchaseOrderLineRow = purchaseOrderLineDT.NewRow();
					purchaseOrderLineDT.Rows.Add(purchaseOrderLineRow);
					PurchaseOrderLineDR purchaseOrderLine = new PurchaseOrderLineDR(purchaseOrderLineRow);
					purchaseOrderLine.SortOrder = salesQuoteLineDR.SortOrder;

					// The purchase price is the line's supplier override price and discount. The
					// sale price and discount are kept alongside as receivable fields, with the
					// receivable margin set to 0.
					purchaseOrderLine.Price = salesQuoteLineDR.SupplierOverridePrice;
					purchaseOrderLine.DiscountPercent = salesQuoteLineDR.SupplierOverrideDiscountPercent;

					purchaseOrderLine.Quantity = salesQuoteLineDR.Quantity;

					purchaseOrderLine.SupplierContractRef = salesQuoteLineDR.SupplierContractRef;
					purchaseOrderLine.SupplierNotes = salesQuoteLineDR.ClientNotes;
					DataSet stockDS = sService.GetStockDataSet(false, salesQuoteLineDR.Stock, false, false, false, false, false, false, false, false);

					purchaseOrderLine.SetStock(stockDS, 0);
					purchaseOrderLine.SetTax(pmTaxDR);

					purchaseOrderLine.SalesQuoteLine = salesQuoteLineDR.Oid;
					purchaseOrderLine.ReceivableDiscountPercent = salesQuoteLineDR.DiscountPercent;
					purchaseOrderLine.ReceivableMargin = 0;
					purchaseOrderLine.ReceivablePrice = salesQuoteLineDR.Price;
				}
			}
			return primaryDataSet;

		}

		/// <summary>
		/// Refreshes each line's cost price for the chosen branch from the stock service, skipping
		/// deleted rows, then returns to the primary tab.
		/// </summary>
		private void button_ResetCostPrice_Click(object sender, EventArgs e)
		{
			try
			{
				foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
				{
					if (dataRow.RowState == DataRowState.Deleted) continue;
					SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRow);
					// The cost price changes, but Margin on the line is not recalculated in this
					// loop.
					salesQuoteLineDR.CostPriceMarginReport = ClientApplicationManager.Instance.Factory.GetStockService().StockGetCostPriceMarginReport(salesQuoteLineDR.Stock, this.branchLookUp_Branch.IntValue);
				}
				this.tabControl1.SelectedTab = this.tabPage_PrimaryDetails;
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}

		}

		/// <summary>
		/// Saves, then sends the stored quote by email to LastManualEmailAddress and records the
		/// send time.
		/// </summary>
		private void button_SendManualEmail_Click(object sender, EventArgs e)
		{
			try
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

				// Saving first makes the service send the stored version, including the address
				// just typed.
				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);
				if (string.IsNullOrEmpty(salesQuoteDR.LastManualEmailAddress))
				{
					throw new Exception("Manual Email Address not entered");
				}
				receivableService.SalesQuoteSendQuote(salesQuoteDR.Oid, salesQuoteDR.LastManualEmailAddress, enumCommunicationTransportMethod.Email);
				// TransportDateTime is set on the local row after the save, so it stays a pending
				// change until the quote is saved again.
				salesQuoteDR.TransportDateTime = DateTime.Now;
				dateTimeReadOnly_TransportDateTime.Value = salesQuoteDR.TransportDateTime;
				MessageBox.Show("Quote " + salesQuoteDR.Code + " has been sent");

			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}

		}

		/// <summary>
		/// Same as the email send but by fax, to LastManualFaxNumber.
		/// </summary>
		private void button_SendManualFax_Click(object sender, EventArgs e)
		{
			try
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);
				if (string.IsNullOrEmpty(salesQuoteDR.LastManualFaxNumber))
				{
					throw new Exception("Manual Fax Number not entered");
				}
				receivableService.SalesQuoteSendQuote(salesQuoteDR.Oid, salesQuoteDR.LastManualFaxNumber, enumCommunicationTransportMethod.Fax);
				salesQuoteDR.TransportDateTime = DateTime.Now;
				dateTimeReadOnly_TransportDateTime.Value = salesQuoteDR.TransportDateTime;
				MessageBox.Show("Quote " + salesQuoteDR.Code + " has been sent");
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Set after either contract button succeeds. It then blocks both buttons for the rest of
		/// this form's life, so contracts are not made twice from one editing session.
		/// </summary>
		private bool contractCreated;

		/// <summary>
		/// Makes one receivable contract per non-misc stock line, priced for the quote's account
		/// until its expiry date. It needs the contract maintenance role, a saved quote, an expiry
		/// date and an account.
		/// </summary>
		private void button_MakeReceivableContract_Items_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
			try
			{
				if (contractCreated)
				{
					throw new Exception("You have already created contracts based on this quote.  Please review the Receivable account.");
				}

				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				// Checks the user has the contract maintenance role; the exception thrown on
				// failure ends in the status strip.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ContractMaintenanceSecurityRole);

				bindingSource1.EndEdit();
				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);
				// DateTime.MinValue is how an unset expiry date reads, and contracts require a
				// real one.
				if (salesQuoteDR.ExpiryDate == System.DateTime.MinValue)
				{
					throw new Exception("An expiry date must be entered to make this quote into a contract");
				}
				if (salesQuoteDR.ReceivableAccount == 0)
				{
					throw new Exception("A Receivable Account must be entered to make this quote into a contract");
				}
				// The contract code is the branch's Code followed by the quote code. For example,
				// branch code BR and quote code Q1001 give BRQ1001. With no branch, the quote code
				// is used alone.
				string branchPrefix = "";
				if (salesQuoteDR.Branch != 0)
				{
					branchPrefix = HelperObject.ObjectToString(ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("Select Code From Branch where Oid =" + salesQuoteDR.Branch).Tables[0].Rows[0][0]);
				}
				string contractCode = branchPrefix + salesQuoteDR.Code;
				// This walks Rows after the save just above, so no deleted rows remain.
				foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
				{
					SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRow);

					DataSet stockDS = stockService.GetStockDataSet(false, salesQuoteLineDR.Stock, false, false, false, false, false, false, false, false);
					StockDR stockDR = new StockDR(stockDS);
					// Misc stock lines make no contract.
					if (!stockDR.IsMiscStock)
					{

						// Each contract goes in its own one-table DataSet, built with the database
						// and extra columns the contract row type expects.
						DataSet contractDS = new DataSet(); ;
						DataTable recContractDT = new DataTable("ReceivableContract");
						contractDS.Tables.Add(recContractDT);
						VeldazoDR.AddColumnsToTable(recContractDT, ReceivableContractDR.DBColumnDefinitions);
						ReceivableContractDR.AddNonDBColumnsToTable(recContractDT);
						ReceivableContractDR contractDR = new ReceivableContractDR(recContractDT.NewRow());
						contractDR.ContractRef = contractCode;
						contractDR.DiscountPercent = salesQuoteLineDR.DiscountPercent;
						contractDR.ExpiryDate = salesQuoteDR.ExpiryDate;
						// A quoted quantity of 1 sets no minimum (0). Any other quantity becomes
						// the minimum, so 12 gives 12.
						contractDR.MinimumInvoiceQuantity = salesQuoteLineDR.Quantity == 1 ? 0 : salesQuoteLineDR.Quantity;
						contractDR.PresentAsNettPrice = false;
						// A line without a discount fixes the contract price. A discounted line
						// carries only its discount, with price 0.
						if (salesQuoteLineDR.DiscountPercent == 0)
						{
							contractDR.Price = salesQuoteLineDR.Price;
						}
						else
						{
							contractDR.Price = 0;
						}
						contractDR.ReceivableAccount = salesQuoteDR.ReceivableAccount;
						contractDR.Stock = salesQuoteLineDR.Stock;
						recContractDT.Rows.Add(contractDR.Row);
						// Each contract is sent in its own call. If one throws, contracts sent
						// earlier in the loop are not undone here and contractCreated stays false.
						receivableService.SetReceivableContractDataSet(contractDS);

					}
				}
				this.StatusStripText = "Receivable Contracts created";
				contractCreated = true;

			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Asks the service to reprice all lines from the receivable account's discount contracts,
		/// then shows the returned lines' margin and totals.
		/// </summary>
		private void button_ResetSellingPrice_Click(object sender, EventArgs e)
		{
			try
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

				// The returned DataSet replaces the field, and margin and totals are read from its
				// line table.
				DataSet = receivableService.SalesQuoteResetSellingPriceAndDiscount(DataSet);
				this.percentEdit_Margin.Value = SalesQuoteLineDR.GetMarginFromLinesTable(DataSet.Tables["SalesQuoteLine"]);
				SetTotals();
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Saves, then sends the stored quote by post, which needs no address, and records the send
		/// time.
		/// </summary>
		private void button_SendQuote_Click(object sender, EventArgs e)
		{
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			try
			{
				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR quote = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);
				rService.SalesQuoteSendQuote(quote.Oid, null, enumCommunicationTransportMethod.Post);
				quote.TransportDateTime = DateTime.Now;
				dateTimeReadOnly_TransportDateTime.Value = quote.TransportDateTime;
				MessageBox.Show("Quote " + quote.Code + " has been sent");
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Saves so the report, which loads the quote by Oid, shows current data, then previews it.
		/// </summary>
		private void button_PreviewQuote_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			try
			{
				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR quote = new SalesQuoteDR(DataSet);

				Veldazo.Report.SalesQuoteReport sqRpt = new SalesQuoteReport();
				sqRpt.Init(quote.Oid, false, "");
				sqRpt.ShowPreview();
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Saves, then builds a new unsaved quote from this one and opens it in a new editor,
		/// closing this form.
		/// </summary>
		private void button_CopyQuote_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			try
			{
				SaveSalesQuoteAndResetDataBindings();

				// The header is copied column by column, and Oid 0 makes the copy a new record
				// when it is saved.
				DataSet dataSetCopy = SalesQuoteDR.ConstructDataSet();

				SalesQuoteDR quoteCopy = new SalesQuoteDR(dataSetCopy);

				VeldazoDR.CopyFromOneRowToAnotherRow(this.DataSet.Tables["SalesQuote"].Rows[0], quoteCopy.Row);
				quoteCopy.Row["Oid"] = 0;
				quoteCopy.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
				quoteCopy.EnteredDateTime = System.DateTime.Now;
				// The copy restarts as a plain quote with a new code. It has no won or lost date,
				// receivable account, attention or transport contact, so it can be offered to
				// another customer.
				quoteCopy.Status = enumSalesQuoteStatus.Quote;
				quoteCopy.WonOrLostDate = System.DateTime.MinValue;
				quoteCopy.Code = ClientApplicationManager.Instance.Factory.GetReceivableService().SalesQuoteGetNewCode();
				quoteCopy.ReceivableAccount = 0;
				quoteCopy.Attention = "";
				// The source code is placed in front of any notes. Source Q100 with notes abc
				// gives Copied From Quote Q100, a line break, then abc.
				string note = "Copied From Quote " + HelperObject.ObjectToString(this.DataSet.Tables["SalesQuote"].Rows[0]["Code"]);
				if (!string.IsNullOrEmpty(quoteCopy.InternalNotes))
				{
					note += "\r\n" + quoteCopy.InternalNotes;
				}
				quoteCopy.InternalNotes = note;
				quoteCopy.TransportContactPoint = 0;
				DataTable quoteLineTable = dataSetCopy.Tables["SalesQuoteLine"];
				DataTable sourceTable = DataSet.Tables["SalesQuoteLine"];

				// Lines are copied from the saved table, which holds no deleted rows, and each
				// copy gets Oid 0 so it is stored as new.
				foreach (DataRow sourceRow in sourceTable.Rows)
				{
					DataRow quoteLineRowCopy = quoteLineTable.NewRow();
					quoteLineTable.Rows.Add(quoteLineRowCopy);
					VeldazoDR.CopyFromOneRowToAnotherRow(sourceRow, quoteLineRowCopy);
					quoteLineRowCopy["Oid"] = 0;
				}

				// The copy opens in a modeless editor under the same MDI parent. ProgramMustClose
				// then lets this form close without the unsaved-changes prompt.
				SalesQuoteEdit salesQuoteEdit = new SalesQuoteEdit();
				salesQuoteEdit.MdiParent = this.MdiParent;
				salesQuoteEdit.DataSet = dataSetCopy;
				salesQuoteEdit.Show();
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}

		}

		/// <summary>
		/// Adds a line from the stock strip. It validates input, builds the line with
		/// makeSalesQuoteLine, warns on low margin, renumbers, clears the strip and, for some
		/// stock-control types, opens the line dialog straight away.
		/// </summary>
		private void button_AddStock_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Focusing the button first makes the quantity, account and branch Leave handlers
				// run, so the helper is up to date before its values are read.
				button_AddStock.Focus();

				decimal quantity = (decimal)quantityEdit_Quantity.Value;
				// The limits are exclusive: 1,000,000 passes, 1,000,000.1 is refused, and negative
				// quantities down to -1,000,000 are allowed.
				if (quantity > 1000000.0m || quantity < -1000000.0m)
				{
					quantityEdit_Quantity.Focus();
					throw new Exception("Quantity must not be more than one million units");
				}


				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet);

				bindingSource1.EndEdit();

				int stockOid = this.stockLookUp_Stock.IntValue;
				int branchOid = this.branchLookUp_Branch.IntValue;
				int receivableAccountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;

				if (this.branchLookUp_Branch.IntValue == 0)
				{
					this.branchLookUp_Branch.Focus();
					throw new System.Exception("Branch code not entered");
				}

				if (this.stockLookUp_Stock.IntValue == 0)
				{
					this.stockLookUp_Stock.Focus();
					throw new System.Exception("Stock record is not entered");
				}

				// Zero is refused, but negative quantities within the range pass.
				if (this.quantityEdit_Quantity.DecimalValue == 0)
				{
					this.quantityEdit_Quantity.Focus();
					throw new System.Exception("Quantity required must be entered");
				}

				if (this.receivableAccountLookUp_ReceivableAccount.IntValue == 0)
				{
					this.receivableAccountLookUp_ReceivableAccount.Focus();
					throw new System.Exception("Receivable Account must be entered");
				}

				// The line is added to the table here. Any exception after this point leaves it in
				// place.
				SalesQuoteLineDR newQuoteLine = makeSalesQuoteLine();

				// A threshold of 0 turns the check off. With a threshold of 15 and a line margin
				// of 12, a warning is shown, but the line stays on the quote.
				if (stockAndNationalStockLineHelper.LowMarginThreshold != 0)
				{
					decimal margin = HelperMath.Margin(newQuoteLine.DiscountedPrice, newQuoteLine.CostPriceMarginReport);
					if (margin < stockAndNationalStockLineHelper.LowMarginThreshold)
					{
						MessageBox.Show("Discounted Price " + newQuoteLine.DiscountedPrice.ToString("n2") + " Selling Below Normal Margin Limit " + stockAndNationalStockLineHelper.LowMarginThreshold.ToString("n2"), "WARNING");
					}
				}
				// The new line took the highlighted line's sort order plus one, and renumbering
				// turns that into the 10-step sequence.
				this.SetSortOrderOnExistingQuote();
				ResetUIForNextStockItem();
				dataGridViewBase_Lines.SetRowVisibleInDataGridView(newQuoteLine.Row);
				this.percentEdit_Margin.Value = SalesQuoteLineDR.GetMarginFromLinesTable(DataSet.Tables["SalesQuoteLine"]);
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

				// StockControl is read straight from the Stock table for the new line's stock.
				DataSet dataSet = cService.GetDataSetFromSql("Select StockControl FROM Stock where Oid =" + newQuoteLine.Stock);

				if (HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0][0]) == (Int32)enumStockControl.More_Than_One)
				{
					// For More_Than_One stock, the dialog opens when the line has no cost or its
					// pricing reference starts with neither RC[ nor CP[.
					if (newQuoteLine.CostPriceMarginReport == 0 || (!newQuoteLine.PricingReference.StartsWith("RC[") && !newQuoteLine.PricingReference.StartsWith("CP[")))
					{
						SalesQuoteLineEdit lineEdit = new SalesQuoteLineEdit();
						lineEdit.DataSet = DataSet;
						// The dialog edits whichever row is highlighted after the new line was
						// brought into view above.
						lineEdit.DataRowPassed = dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
						lineEdit.AcceptHandler = new Callback(LineHandleEditCompleteCallback);
						lineEdit.StartPosition = FormStartPosition.CenterScreen;
						lineEdit.ShowDialog();
					}
				}
				this.SetTotals();
			}
			catch (Exception exception)
			{
				DisplayException(exception);
			}
		}

		/// <summary>
		/// Accept callback for the dialog opened from the stock strip. It refreshes margin and
		/// totals and returns focus to the stock lookup for the next item.
		/// </summary>
		public void LineHandleEditCompleteCallback(object row)
		{
			this.percentEdit_Margin.Value = SalesQuoteLineDR.GetMarginFromLinesTable(DataSet.Tables["SalesQuoteLine"]);
			SetTotals();
			this.stockLookUp_Stock.Focus();
		}


		/// <summary>
		/// Removes the given row from the DataSet's ContactPoint table. Nothing happens once the
		/// form is disposed.
		/// </summary>
		private void CancelAddCallback(object objRow)
		{
			if (this.IsDisposed)
				return;

			DataTable objAddRem = this.DataSet.Tables["ContactPoint"];
			objAddRem.Rows.Remove(objRow as DataRow);
		}

		/// <summary>
		/// Clears the stock strip for the next entry, resets Option to Normal and locks the unit
		/// description field again.
		/// </summary>
		private void ResetUIForNextStockItem()
		{
			quantityEdit_Quantity.Value = 0;
			priceEdit_Price.Value = 0;
			rateEdit_Discount.Value = 0;
			stockLookUp_Stock.IntValue = 0;
			nameEdit_LineClientNotes.Text = "";
			stockLookUp_Stock.Focus();
			baseCombo_Option.SelectedValue = enumSalesQuoteLineType.Normal;

			upperCaseEdit_UnitDescription.ReadOnly = true;
			upperCaseEdit_UnitDescription.Text = "";
			upperCaseEdit_UnitDescription.TabStop = false;
		}

		// Note : This should trigger quantity leave (below) to update receivable account price
		private void stockLookUp_Stock_Leave(object sender, EventArgs e)
		{
			// Nothing runs while the lookup's InHandleBrowse is set, so prices are looked up only
			// after the lookup has left its browse step.
			if (!stockLookUp_Stock.InHandleBrowse)
			{
				try
				{
					int stockOid = this.stockLookUp_Stock.IntValue;
					int branchOid = this.branchLookUp_Branch.IntValue;
					int receivableAccountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;

					// Without both an account and a branch, the strip is left as it is.
					if (receivableAccountOid != 0 && branchOid != 0 && !stockLookUp_Stock.InHandleBrowse)
					{
						// A cleared stock lookup also clears notes, price, quantity and discount.
						if (stockOid == 0)
						{
							this.nameEdit_LineClientNotes.Text = "";
							this.priceEdit_Price.Value = 0;
							this.quantityEdit_Quantity.Value = 0;
							this.rateEdit_Discount.Value = 0;
						}
						else
						{
							CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

							// Loads the stock with the subsets chosen by these flags. The same
							// DataSet then feeds the helper and the unit description.
							DataSet stockDataSet = sService.GetStockDataSet(false, stockOid, true, true, true, false, false, false, true, true);

							StockDR stockDR = new StockDR(stockDataSet);

							// Branch, stock and account are set on the helper before the two
							// price-detail calls, which use them.
							stockAndNationalStockLineHelper.SetBranch(branchLookUp_Branch.IntValue);
							stockAndNationalStockLineHelper.SetStock(stockDataSet, 0);
							stockAndNationalStockLineHelper.SetReceivableAccount(receivableAccountLookUp_ReceivableAccount.IntValue);

							stockAndNationalStockLineHelper.SetPayablePriceDetails();
							stockAndNationalStockLineHelper.SetReceivablePriceDetails();

							this.upperCaseEdit_UnitDescription.Text = stockDR.UnitDescription;

							// Misc stock takes its description from the notes field and may change
							// its unit description, so focus goes to notes and the unit field
							// becomes editable.
							if (stockDR.IsMiscStock)
							{
								pricingReference = "";
								this.nameEdit_LineClientNotes.Focus();
								upperCaseEdit_UnitDescription.ReadOnly = false;
								upperCaseEdit_UnitDescription.TabStop = true;
							}
							else
							{
								this.nameEdit_LineClientNotes.Text = "";

								upperCaseEdit_UnitDescription.ReadOnly = true;
								upperCaseEdit_UnitDescription.TabStop = false;

								decimal price = 0;
								decimal discountPercent = 0;
								string pricingReferenceDescription = "";
								ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
								// Looks up the account's price, discount and pricing reference for
								// this stock, today, for a quantity of 1. Quantity Leave later
								// refreshes price and discount from the helper for the real
								// quantity.
								rService.ReceivableAccountFindDiscountRateAndPrice(receivableAccountOid,
									System.DateTime.Today,
									stockOid,
									(decimal)1,
									out price,
									out discountPercent,
									out pricingReference,
									out pricingReferenceDescription
								);

								this.priceEdit_Price.Value = price;
								this.rateEdit_Discount.Value = discountPercent;
								this.quantityEdit_Quantity.Focus();
							}

							// Any selling note on the stock is shown as soon as it is chosen.
							if (!string.IsNullOrEmpty(stockDR.SellingNote))
							{
								MessageBox.Show(stockDR.SellingNote, "Selling Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}

				}
				catch (Exception exception)
				{
					StatusStripText = exception.Message;
				}
			}
		}

		/// <summary>
		/// When a row is entered, the editable columns open only while the quote's status is Quote.
		/// For any other status, they are locked.
		/// </summary>
		private void dataGridViewBase_Lines_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);

				if (salesQuoteDR.Status != enumSalesQuoteStatus.Quote)
				{
					colOption.ReadOnly = true;
					colQuantity.ReadOnly = true;
					colPrice.ReadOnly = true;
					colDiscountPercent.ReadOnly = true;
					colAdditionalClientNotes.ReadOnly = true;
					colInternalNotes.ReadOnly = true;
					colCostPrice.ReadOnly = true;
					colSort.ReadOnly = true;
				}
				else
				{
					colOption.ReadOnly = false;
					colQuantity.ReadOnly = false;
					colPrice.ReadOnly = false;
					colDiscountPercent.ReadOnly = false;
					colAdditionalClientNotes.ReadOnly = false;
					colInternalNotes.ReadOnly = false;
					colCostPrice.ReadOnly = false;
					colSort.ReadOnly = false;
				}
				// Computed and descriptive columns stay read-only whatever the status.
				colItem.ReadOnly = true;
				ColMargin.ReadOnly = true;
				colNettPrice.ReadOnly = true;
				colPriceRef.ReadOnly = true;
				colTotal.ReadOnly = true;
				colTotalInc.ReadOnly = true;


			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}

		}

		/// <summary>
		/// Rounds edited grid values to the precision shown, recalculates the row's margin and
		/// refreshes totals.
		/// </summary>
		private void dataGridViewBase_Lines_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A row index of -1 is the header row, which is left alone.
				if (e.RowIndex > -1)
				{
					DataGridViewRow objCurrentRow = this.dataGridViewBase_Lines.Rows[e.RowIndex];
					DataRowView objRowView = objCurrentRow.DataBoundItem as DataRowView;
					DataRow theRow = objRowView.Row;
					SalesQuoteLineDR thisSalesQuoteLine = new SalesQuoteLineDR(theRow);

					// Quantity rounds to 1 place, discount to 2 and price to 3, matching the N1,
					// N2 and N3 column formats. A price of 12.34567 becomes 12.346.
					thisSalesQuoteLine.Quantity = Decimal.Round(thisSalesQuoteLine.Quantity, 1);
					thisSalesQuoteLine.DiscountPercent = Decimal.Round(thisSalesQuoteLine.DiscountPercent, 2);
					thisSalesQuoteLine.Price = Decimal.Round(thisSalesQuoteLine.Price, 3);

					// Margin comes from the discounted price against the cost price.
					decimal margin = HelperMath.Margin(thisSalesQuoteLine.DiscountedPrice, thisSalesQuoteLine.CostPriceMarginReport);
					thisSalesQuoteLine.Margin = margin;

					this.SetTotals();
				}


			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}

		}

		/// <summary>
		/// Saves without closing and puts focus back in the stock lookup.
		/// </summary>
		private void button_SaveAndContinue_Click(object sender, EventArgs e)
		{
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			try
			{
				SaveSalesQuoteAndResetDataBindings();
				stockLookUp_Stock.Focus();
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Reprices every non-deleted line so that each line's margin on cost is newMargin, keeping
		/// each line's discount. The reference becomes SM followed by the margin text.
		/// </summary>
		public void SetPriceGivenMargin(decimal newMargin)
		{
			foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
			{
				if (dataRow.RowState != DataRowState.Deleted)
				{
					SalesQuoteLineDR row = new SalesQuoteLineDR(dataRow);
					row.PricingReference = "SM" + newMargin.ToString();
					row.Price = HelperMath.SalePriceGivenCostMarginAndDiscount(row.CostPriceMarginReport, newMargin, row.DiscountPercent);
				}
			}

			this.percentEdit_Margin.Value = SalesQuoteLineDR.GetMarginFromLinesTable(DataSet.Tables["SalesQuoteLine"]);

		}

		/// <summary>
		/// Sets newMargin on every non-deleted line. Misc stock and stock without a selling price
		/// are repriced like SetPriceGivenMargin (reference SM). Other stock keeps its selling
		/// price and gets the discount that gives the margin (reference SMD).
		/// </summary>
		public void SetDiscountGivenMargin(decimal newMargin)
		{
			foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
			{
				if (dataRow.RowState != DataRowState.Deleted)
				{
					SalesQuoteLineDR row = new SalesQuoteLineDR(dataRow);
					DataSet stockDataSet = sService.GetStockDataSet(false, row.Stock, false, false, false, false, false, false, false, false);
					StockDR stockDR = new StockDR(stockDataSet);

					// A zero selling price leaves no price to take a discount from, so these lines
					// fall back to changing the price.
					if (stockDR.IsMiscStock || stockDR.SellingPrice == 0)
					{
						row.PricingReference = "SM" + newMargin.ToString();
						row.Price = HelperMath.SalePriceGivenCostMarginAndDiscount(row.CostPriceMarginReport, newMargin, row.DiscountPercent);
					}
					else
					{
						row.PricingReference = "SMD" + newMargin.ToString();
						row.Price = stockDR.SellingPrice;
						row.DiscountPercent = HelperMath.DiscountGivenCostMarginAndSalePrice(row.CostPriceMarginReport, newMargin, row.Price);
					}
					// The line margin is stored again after price or discount change.
					row.SetMargin();

				}
			}

			// A second pass warns once, at the first negative discount found. That happens when
			// the margin asked for needs a price above the stock's selling price.
			foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
			{
				if (dataRow.RowState != DataRowState.Deleted)
				{
					SalesQuoteLineDR row = new SalesQuoteLineDR(dataRow);

					if (row.DiscountPercent < 0.0m)
					{
						MessageBox.Show("A Margin of " + newMargin.ToString() + "% has created negative discounts on one or more lines", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}

				}
			}
			this.percentEdit_Margin.Value = SalesQuoteLineDR.GetMarginFromLinesTable(DataSet.Tables["SalesQuoteLine"]);

		}

		/// <summary>
		/// Checks the required margin is below 100 and that no non-deleted line has a zero cost,
		/// then applies SetPriceGivenMargin. The margin box is cleared afterwards.
		/// </summary>
		private void button_SetMarginAdjustSellingPrice_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.percentEdit_RequiredMargin.DecimalValue >= 100)
				{
					throw new Exception("Margin must be less than 100");
				}
				// All lines are checked before any is changed, so one line with a zero cost leaves
				// the whole quote untouched.
				foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
				{
					if (dataRow.RowState != DataRowState.Deleted)
					{
						SalesQuoteLineDR row = new SalesQuoteLineDR(dataRow);
						if (row.CostPriceMarginReport == 0)
						{
							throw new Exception("Some costs are set to zero, cannot calculate selling price");
						}
					}
				}
				SetPriceGivenMargin(this.percentEdit_RequiredMargin.DecimalValue);
				SetTotals();
				this.percentEdit_RequiredMargin.Value = 0;

				this.tabControl1.SelectedTab = this.tabPage_PrimaryDetails;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}

		/// <summary>
		/// Same checks as the selling-price button, then applies SetDiscountGivenMargin.
		/// </summary>
		private void button_SetMarginAdjustDiscount_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.percentEdit_RequiredMargin.DecimalValue >= 100)
				{
					throw new Exception("Margin must be less than 100");
				}
				foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
				{
					if (dataRow.RowState != DataRowState.Deleted)
					{
						SalesQuoteLineDR row = new SalesQuoteLineDR(dataRow);
						if (row.CostPriceMarginReport == 0)
						{
							throw new Exception("Some costs are set to zero, cannot calculate selling price");
						}
					}
				}
				SetDiscountGivenMargin(this.percentEdit_RequiredMargin.DecimalValue);
				SetTotals();
				this.percentEdit_RequiredMargin.Value = 0;

				this.tabControl1.SelectedTab = this.tabPage_PrimaryDetails;
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Sums exclusive and inclusive tax amounts over non-deleted lines into the two total
		/// boxes.
		/// </summary>
		private void SetTotals()
		{
			decimal exc = 0;
			decimal inc = 0;
			foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
			{
				if (dataRow.RowState != DataRowState.Deleted)
				{
					// Each line is rounded before adding, so totals match the sum of the rounded
					// line figures. Three lines of 0.333 give 0.99 rather than the 1.00 from
					// rounding 0.999.
					exc += HelperMath.RoundMoney(HelperObject.ObjectToDecimal(dataRow["ExcludingTaxAmount"]), "N2");
					inc += HelperMath.RoundMoney(HelperObject.ObjectToDecimal(dataRow["IncludingTaxAmount"]), "N2");
				}
			}
			this.moneyEdit_TotalExc.DecimalValue = HelperMath.RoundMoney(exc, "N2");
			this.moneyEdit_TotalIncluding.DecimalValue = HelperMath.RoundMoney(inc, "N2");
		}

		/// <summary>
		/// On the first entry into the header group after Load asked for it, focus jumps to the
		/// stock lookup and the flag is cleared.
		/// </summary>
		private void groupBox_PrimaryDetails_Enter(object sender, EventArgs e)
		{
			if (StartInAddStock)
			{
				StartInAddStock = false;
				groupBox1.Focus();
				stockLookUp_Stock.Focus();
			}
		}

		/// <summary>
		/// Passes a changed quantity to the helper and copies the account price and discount it
		/// returns into the strip, overwriting any price typed there.
		/// </summary>
		private void quantityEdit_Quantity_Leave(object sender, EventArgs e)
		{
			decimal quantity = quantityEdit_Quantity.DecimalValue;
			// Same exclusive limits as button_AddStock_Click. Focus goes back to the quantity box
			// and the message is shown without throwing.
			if (quantity > 1000000.0m || quantity < -1000000.0m)
			{
				quantityEdit_Quantity.Focus();
				StatusStripText = "Quantity must not be more than one million units";
				return;
			}
			try
			{
				int stockOid = this.stockLookUp_Stock.IntValue;
				int branchOid = this.branchLookUp_Branch.IntValue;
				int receivableAccountOid = this.receivableAccountLookUp_ReceivableAccount.IntValue;

				if (receivableAccountOid > 0 && branchOid > 0 && stockOid > 0)
				{
					// SetQuantity is called only when the quantity changes, so leaving the box
					// without an edit does not redo the price work.
					if (stockAndNationalStockLineHelper.Quantity != quantity)
					{
						stockAndNationalStockLineHelper.SetQuantity(quantity);
					}

					priceEdit_Price.DecimalValue = stockAndNationalStockLineHelper.ReceivableAccountPrice;
					rateEdit_Discount.DecimalValue = stockAndNationalStockLineHelper.ReceivableAccountDiscountPercent;

				}
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Validates the header, makes a new line after the highlighted one and fills it from the
		/// strip and the helper. The line is added to the table before it is returned.
		/// </summary>
		private SalesQuoteLineDR makeSalesQuoteLine()
		{
			DataTable quoteLineTable = DataSet.Tables["SalesQuoteLine"];

			if (branchLookUp_Branch.IntValue == 0)
			{
				branchLookUp_Branch.Focus();
				throw new Exception("Branch must be entered");
			}
			if (receivableAccountLookUp_ReceivableAccount.IntValue == 0)
			{
				receivableAccountLookUp_ReceivableAccount.Focus();
				throw new Exception("Receivable Account must be entered");

			}

			// A null StockDS means neither the stock Leave handler nor the national stock callback
			// has loaded a stock into the helper.
			if (stockAndNationalStockLineHelper.StockDS == null)
			{
				stockLookUp_Stock.Focus();
				throw new Exception("Stock Code must be entered");
			}
			// The position rule is the same as in HandleAddSalesQuoteLine: the highlighted line's
			// sorted-column value plus one, or 1 when there is nothing to go by.
			DataRow selectedRow = null;
			try
			{
				selectedRow = dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
			}
			catch { }
			int sortOrder = 0;
			if (selectedRow != null && dataGridViewBase_Lines.SortedColumn != null)
			{
				sortOrder = HelperObject.ObjectToInt(selectedRow[dataGridViewBase_Lines.SortedColumn.DataPropertyName]);
				int index = dataGridViewBase_Lines.CurrentRow.Index;
			}
			DataRow newLineRow = quoteLineTable.NewRow();
			newLineRow["SortOrder"] = ++sortOrder;
			quoteLineTable.Rows.Add(newLineRow);

			SalesQuoteLineDR newLine = new SalesQuoteLineDR(newLineRow);

			int receivableAccountOid = receivableAccountLookUp_ReceivableAccount.IntValue;

			AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
			// Tax comes from the first V7Tax row of the receivable account's dataset.
			DataSet receivableAccountDS = aService.GetAccountDataSet(receivableAccountOid);
			TaxDR taxDR = new TaxDR(receivableAccountDS.Tables["V7Tax"].Rows[0]);

			newLine.SetTax(taxDR);

			// Option is taken from the strip's combo, so the line can be Normal or one of the
			// option types.
			newLine.LineType = (enumSalesQuoteLineType)this.baseCombo_Option.SelectedValue;

			// Stock is taken from the helper rather than the lookup control, so the line matches
			// the prices the helper worked out.
			newLine.Stock = stockAndNationalStockLineHelper.StockOid;
			newLine.Quantity = quantityEdit_Quantity.DecimalValue;
			newLine.ClientNotes = nameEdit_LineClientNotes.Text;
			newLine.Price = priceEdit_Price.DecimalValue;
			newLine.DiscountPercent = rateEdit_Discount.DecimalValue;
			// The pricing reference and reference price come from the helper's account pricing,
			// even when the user typed over the price box.
			newLine.PricingReference = stockAndNationalStockLineHelper.ReceivableAccountPriceReference;
			newLine.ReferencePrice = stockAndNationalStockLineHelper.ReceivableAccountDiscountedPrice;

			newLine.SetStock(stockAndNationalStockLineHelper.StockDS, stockAndNationalStockLineHelper.ReceivableAccountDR, stockAndNationalStockLineHelper.NationalStockDR, false);

			// Supplier account, contract reference, supplier price and discount, and the margin
			// cost all come from the helper's payable-side pricing.
			newLine.SupplierContractRef = stockAndNationalStockLineHelper.PayableAccountSupplierContractRef;
			newLine.SupplierOverrideDiscountPercent = stockAndNationalStockLineHelper.PayableAccountDiscountPercent;
			newLine.SupplierOverridePrice = stockAndNationalStockLineHelper.PayableAccountCostPriceContractRef;
			newLine.SupplierPayableAccount = stockAndNationalStockLineHelper.PayableAccountOid;
			newLine.CostPriceMarginReport = stockAndNationalStockLineHelper.PayableAccountCostPriceMarginReport;
			// A misc stock line keeps a unit description typed in the strip only when it is not
			// empty and differs from the stock's own.
			if (stockAndNationalStockLineHelper.StockDR != null && stockAndNationalStockLineHelper.StockDR.IsMiscStock && !string.IsNullOrEmpty(upperCaseEdit_UnitDescription.Text))
			{
				if (stockAndNationalStockLineHelper.StockDR.UnitDescription != upperCaseEdit_UnitDescription.Text)
				{
					newLine.OverrideUnitDescription= upperCaseEdit_UnitDescription.Text;
				}
			}
			// Margin is set last, once price, discount and cost are all on the line.
			newLine.SetMargin();

			dataGridViewBase_Lines.SetRowVisibleInDataGridView(newLineRow);
			return newLine;
		}

		/// <summary>
		/// Callback from the national stock browse. It checks the item, account and branch, feeds
		/// the helper with quantity 1, then fills the strip from the helper's results.
		/// </summary>
		private void nationalStockCompleteCallBack(object obj)
		{
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			try
			{
				// A non-NationalStockDR result, or no result, is treated as nothing chosen.
				NationalStockDR nationalStockDR = obj as NationalStockDR;
				if (nationalStockDR == null)
				{
					throw new Exception("National stock item must be entered");
				}
				if (receivableAccountLookUp_ReceivableAccount.IntValue == 0)
				{
					this.receivableAccountLookUp_ReceivableAccount.Focus();
					throw new Exception("Receivable Account must be entered");
				}
				if (branchLookUp_Branch.IntValue == 0)
				{
					this.branchLookUp_Branch.Focus();
					throw new Exception("Branch must be entered");
				}
				// Quantity 1 is set before the national stock, so the price details below are
				// worked out for a single unit.
				stockAndNationalStockLineHelper.SetBranch(branchLookUp_Branch.IntValue);
				stockAndNationalStockLineHelper.SetQuantity(1);
				stockAndNationalStockLineHelper.SetNationalStock(nationalStockDR, 0);
				stockAndNationalStockLineHelper.SetReceivableAccount(receivableAccountLookUp_ReceivableAccount.IntValue);
				stockAndNationalStockLineHelper.SetPayablePriceDetails();
				stockAndNationalStockLineHelper.SetReceivablePriceDetails();

				nameEdit_LineClientNotes.Text = stockAndNationalStockLineHelper.NationalStockDescriptionForClientDocuments;
				// The stock lookup shows whatever stock Oid the helper holds after loading the
				// national item.
				stockLookUp_Stock.IntValue = stockAndNationalStockLineHelper.StockOid;
				priceEdit_Price.Value = stockAndNationalStockLineHelper.ReceivableAccountPrice;
				rateEdit_Discount.Value = stockAndNationalStockLineHelper.ReceivableAccountDiscountPercent;
				upperCaseEdit_UnitDescription.Text = stockAndNationalStockLineHelper.UnitDescription;
				quantityEdit_Quantity.Focus();
				if (!string.IsNullOrEmpty(stockAndNationalStockLineHelper.StockDR.SellingNote))
				{
					MessageBox.Show(stockAndNationalStockLineHelper.StockDR.SellingNote, "Selling Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Opens the national stock browse as a modeless MDI child in lookup mode. The choice
		/// arrives later through nationalStockCompleteCallBack.
		/// </summary>
		private void button_NationalStock_Click(object sender, EventArgs e)
		{
			try
			{
				// LoginNationalStock runs first; if it throws, the browse is not opened and the
				// message goes to the status strip.
				ClientApplicationManager.Instance.LoginNationalStock();
				NationalStockBrowse nationalStockBrowse = new NationalStockBrowse();
				nationalStockBrowse.InLookup = true;
				nationalStockBrowse.MdiParent = this.MdiParent;
				nationalStockBrowse.AcceptHandler = new Callback(this.nationalStockCompleteCallBack);
				nationalStockBrowse.MaximiseWidth = true;
				nationalStockBrowse.MaximiseHeight = true;
				nationalStockBrowse.Show();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Makes one purchase order per supplier on the quote and opens each in its own editor,
		/// then closes this form.
		/// </summary>
		private void button_MakePurchaseOrder_Click(object sender, EventArgs e)
		{
			try
			{ 
				DataTable quoteLineDT = this.DataSet.Tables["SalesQuoteLine"];
				foreach (DataRow row in quoteLineDT.Rows)
				{
					if (row.RowState == DataRowState.Deleted) continue;
					SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(row);
					// A line without a supplier takes its stock's preferred payable account. That
					// change is saved with the quote below.
					if (salesQuoteLineDR.SupplierPayableAccount == 0)
					{
						DataSet stockDataSet = sService.GetStockDataSet(false, salesQuoteLineDR.Stock, false, false, false, false, false, false, false, false);
						StockDR stockDR = new StockDR(stockDataSet);
						salesQuoteLineDR.SupplierPayableAccount = stockDR.PreferredPayableAccount;

					}
					// Any line still without a supplier, or with no supplier price, stops the
					// whole action before anything is saved.
					if (salesQuoteLineDR.SupplierPayableAccount == 0)
					{
						throw new Exception("Cannot make purchase order(s) as some lines do not have a supplier account entered");
					}
					if (salesQuoteLineDR.SupplierOverridePrice == 0)
					{
						throw new Exception("Cannot make purchase order(s) as some lines do not have a supplier price entered");
					}
				}

				// Suppliers are collected once each, in first-seen order. Lines for accounts 7, 9,
				// 7 give the list 7, 9 and so two orders.
				List<int> payableAccountOids = new List<int>();
				foreach (DataRow row in quoteLineDT.Rows)
				{
					if (row.RowState == DataRowState.Deleted) continue;
					SalesQuoteLineDR sqlRow = new SalesQuoteLineDR(row);
					int payableAccountOid = sqlRow.SupplierPayableAccount;

					if (payableAccountOid != 0 && !payableAccountOids.Contains(payableAccountOid))
					{
						payableAccountOids.Add(payableAccountOid);
					}
				}
				// Every remaining line has a supplier by now, so this list is empty only when the
				// quote has no lines that are not deleted.
				if (payableAccountOids.Count == 0)
				{
					throw new Exception("Cannot make purchase order(s) as no lines have a specified payable account");
				}

				// The quote is saved first, so MakePurchaseOrder sees stored Oids and no deleted
				// rows.
				SaveSalesQuoteAndResetDataBindings();

				// All orders are built before any editor opens, so a failure building one opens
				// none of them.
				List<DataSet> purchaseOrderDataSets = new List<DataSet>(payableAccountOids.Count);
				foreach (int payableAccountOid in payableAccountOids)
				{
					DataSet purchaseOrderDs = this.MakePurchaseOrder(payableAccountOid);

					purchaseOrderDataSets.Add(purchaseOrderDs);
				}

				foreach (DataSet purchaseOrderDs in purchaseOrderDataSets)
				{
					PurchaseOrderEdit purchaseOrderEdit = new PurchaseOrderEdit();
					purchaseOrderEdit.DataSet = purchaseOrderDs;
					purchaseOrderEdit.MaximiseHeight = true;
					purchaseOrderEdit.MdiParent = this.MdiParent;
					purchaseOrderEdit.Show();
				}

				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		/// <summary>
		/// Appends every non-deleted quote line to an existing sales order chosen in
		/// salesOrderLookUp1, then opens that order in its editor and closes this form.
		/// </summary>
		private void button_CopyToSalesOrder_Click(object sender, EventArgs e)
		{

			try
			{
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();

				if (this.salesOrderLookUp1.IntValue == 0)
				{
					this.salesOrderLookUp1.Focus();
					throw new Exception("A Sales Order must be Entered");
				}
				DataSet primaryDataSet = rService.GetSalesOrderDataSet(true, this.salesOrderLookUp1.IntValue);

				SalesOrderDR salesOrderDR = new SalesOrderDR(primaryDataSet);

				// A non-zero LockedByStaff stops the copy outright.
				if (salesOrderDR.LockedByStaff != 0)
				{
					this.salesOrderLookUp1.Focus();
					throw new Exception("Sales Order is Locked");
				}

				// Finds edit locks on the chosen order. Each row gives the order code, the lock
				// time and the staff code of the locking user.
				string sql = @"SELECT SO.Code As SalesOrderCode,
							SO.EditLockDateTime,
							STF.Code As StaffCode
							FROM SalesOrder SO 
							INNER JOIN [User] USR ON SO.EditLockByUser = USR.Oid --XYZ 11May09 USER, Not Staff, so extra join
							INNER JOIN Staff STF ON USR.Staff = STF.Oid						
							WHERE 
							SO.EditLockDateTime IS NOT NULL
							AND SO.Oid = " + salesOrderDR.Oid;

				DataSet staffSO = cService.GetDataSetFromSql(sql);

				// Any lock found stops the copy, and every lock is listed in the message.
				if (staffSO != null && staffSO.Tables.Count != 0 && staffSO.Tables[0].Rows.Count != 0)
				{
					StringBuilder sb = new StringBuilder();
					foreach (DataRow staffSORow in staffSO.Tables[0].Rows)
					{
						sb.Append("\r\n" + HelperObject.ObjectToString(staffSORow["StaffCode"]) + " started editing " + HelperObject.ObjectToString(staffSORow["SalesOrderCode"]) + " " + HelperObject.ObjectToDateTime(staffSORow["EditLockDateTime"]));
					}
					if (sb.Length > 0)
					{
						throw new Exception("Ask Staff to SAVE their Sales Order, then Copy again" + sb.ToString());
					}
				}


				DataSet receivableAccountDS = aService.GetAccountDataSet(salesOrderDR.ReceivableAccount);
				AccountDR receivableAccountDR = new AccountDR(receivableAccountDS);

				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);
				DataSet quoteAccountDS = aService.GetAccountDataSet(salesQuoteDR.ReceivableAccount);
				AccountDR accQuoteDR = new AccountDR(quoteAccountDS);

				// When the quote and order have different accounts, the user must confirm. No is
				// the default button, so pressing Enter cancels the copy.
				if (salesQuoteDR.ReceivableAccount > 0)
				{
					if (salesQuoteDR.ReceivableAccount != salesOrderDR.ReceivableAccount)
					{
						string question = "Continue to copy lines to Sales Order?";

						DialogResult result = MessageBox.Show(question, "WARNING : The Quote Receivable Account is " + accQuoteDR.Code + "\r\n The Sales Order Receivable Account is " + receivableAccountDR.Code, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

						if (result == System.Windows.Forms.DialogResult.No)
						{
							this.salesOrderLookUp1.Focus();
							throw new Exception("Please select a different Sales Order, then Copy again");
						}
					}
				}
				// The order is linked to this quote only when it is not linked to one already.
				if (salesOrderDR.SalesQuote == 0)
				{
					salesOrderDR.SalesQuote = salesQuoteDR.Oid;
				}

				int MaxLineSortOrder = 0;

				foreach (DataRow dataRow in primaryDataSet.Tables["SalesOrderLine"].Rows)
				{
					int SortOrder = HelperObject.ObjectToInt(dataRow["SortOrder"]);
					if (SortOrder > MaxLineSortOrder)
						MaxLineSortOrder = SortOrder;
				}
				MaxLineSortOrder = MaxLineSortOrder + 10;

				TaxDR taxDR = null;

				// Unlike MakeSalesOrder, every line not deleted is copied here, option lines
				// included, whatever the won options are.
				foreach (DataRow dataRow in DataSet.Tables["SalesQuoteLine"].Rows)
				{
					// Deleted quote lines are skipped, since their fields cannot be read.
					if (dataRow.RowState == DataRowState.Deleted) continue;
					SalesOrderLineDR salesOrderLineDR = new SalesOrderLineDR(primaryDataSet.Tables["SalesOrderLine"].NewRow());
					SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRow);

					primaryDataSet.Tables["SalesOrderLine"].Rows.Add(salesOrderLineDR.Row);
					salesOrderLineDR.SalesOrder = salesOrderDR.Oid;
					salesOrderLineDR.SortOrder = salesQuoteLineDR.SortOrder + MaxLineSortOrder;
					salesOrderLineDR.ClientNotes = salesQuoteLineDR.ClientNotes;

					DataSet stockDS = sService.GetStockDataSet(false, salesQuoteLineDR.Stock, false, false, false, false, false, false, false, false);

					StockDR stockDR = new StockDR(stockDS);
					// Stock is set for the order's receivable account, not the quote's.
					salesOrderLineDR.SetStock(stockDS, salesOrderDR.ReceivableAccount, null, false);

					salesOrderLineDR.InternalNotes = salesQuoteLineDR.InternalNotes;
					salesOrderLineDR.SalesQuoteSupplierContractRef = salesQuoteLineDR.SupplierContractRef;
					if (salesQuoteLineDR.SupplierPayableAccount != 0)
					{
						salesOrderLineDR.SalesQuoteSupplierPayableAccount = salesQuoteLineDR.SupplierPayableAccount;
					}
					salesOrderLineDR.Quantity = salesQuoteLineDR.Quantity;

					salesOrderLineDR.NotYetSuppliedQuantity = salesQuoteLineDR.Quantity;

					salesOrderLineDR.DeliveredToday = 0;
					salesOrderLineDR.SuppliedQuantity = 0;
					salesOrderLineDR.Price = salesQuoteLineDR.Price;
					salesOrderLineDR.DiscountPercent = salesQuoteLineDR.DiscountPercent;
					salesOrderLineDR.PricingReference = salesQuoteLineDR.PricingReference;
					salesOrderLineDR.ReferencePrice = salesQuoteLineDR.ReferencePrice;

					// Tax is cached between lines exactly as in MakeSalesOrder.
					if (taxDR == null || salesQuoteLineDR.Tax != taxDR.Oid)
					{
						DataSet taxDS = cService.GetTaxDataSet(false, salesQuoteLineDR.Tax);
						taxDR = new TaxDR(taxDS);
					}

					salesOrderLineDR.SetTax(taxDR);
					salesOrderLineDR.CostPriceMarginReport = salesQuoteLineDR.CostPriceMarginReport;
					salesOrderLineDR.SupplierOverridePrice = salesQuoteLineDR.SupplierOverridePrice;
					salesOrderLineDR.SupplierOverrideDiscountPercent = salesQuoteLineDR.SupplierOverrideDiscountPercent;
					salesOrderLineDR.SomeInvoiced = false;
					salesOrderLineDR.SetMargin();
				}
				// The loaded order with its new lines is handed to the editor unsaved. Saving is
				// left to that editor.
				if (!ClientApplicationManager.Instance.IsTransportSystemActive)
				{
					SalesOrderEdit salesOrderEdit = new SalesOrderEdit();
					salesOrderEdit.DataSet = primaryDataSet;
					salesOrderEdit.MaximiseHeight = true;
					salesOrderEdit.MdiParent = this.MdiParent;
					salesOrderEdit.Show();
				}
				else
				{
					TransportSalesOrderEdit salesOrderEdit = new TransportSalesOrderEdit();
					salesOrderEdit.DataSet = primaryDataSet;
					salesOrderEdit.MaximiseHeight = true;
					salesOrderEdit.MdiParent = this.MdiParent;
					salesOrderEdit.Show();
				}
				this.FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				this.Close();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}

		}

		/// <summary>
		/// Same as Preview but passes an extra true to the report's Init.
		/// </summary>
		private void button_PreviewQuoteNoDiscount_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			try
			{
				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR quote = new SalesQuoteDR(DataSet);

				Veldazo.Report.SalesQuoteReport sqRpt = new SalesQuoteReport();
				sqRpt.Init(quote.Oid, false, "", true);
				sqRpt.ShowPreview();
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Makes group-level receivable contracts: one discount per stock or discount group, taken
		/// from how far each line's price sits below the stock selling price.
		/// </summary>
		private void button_MakeReceivableContract_Groups_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

			try
			{
				if (contractCreated)
				{
					throw new Exception("You have already created contracts based on this quote.  Please review the Receivable account.");
				}


				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ContractMaintenanceSecurityRole);

				bindingSource1.EndEdit();

				SaveSalesQuoteAndResetDataBindings();
				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet.Tables["SalesQuote"].Rows[0]);
				if (salesQuoteDR.ExpiryDate == System.DateTime.MinValue)
				{
					throw new Exception("An expiry date must be entered to make this quote into a contract");
				}
				if (salesQuoteDR.ReceivableAccount == 0)
				{
					throw new Exception("A Receivable Account must be entered to make this quote into a contract");
				}
				string branchPrefix = "";
				if (salesQuoteDR.Branch != 0)
				{
					branchPrefix = HelperObject.ObjectToString(ClientApplicationManager.Instance.Factory.GetCommonService().GetDataSetFromSql("Select Code From Branch where Oid =" + salesQuoteDR.Branch).Tables[0].Rows[0][0]);
				}
				string contractCode = branchPrefix + salesQuoteDR.Code;

				// A scratch table collects one candidate contract per group before anything is
				// saved.
				DataTable dataTable = new DataTable("ReceivableContract");
				VeldazoDR.AddColumnsToTable(dataTable, ReceivableContractDR.DBColumnDefinitions);
				ReceivableContractDR.AddNonDBColumnsToTable(dataTable);

				foreach (DataRow dataRow in this.DataSet.Tables["SalesQuoteLine"].Rows)
				{
					SalesQuoteLineDR salesQuoteLineDR = new SalesQuoteLineDR(dataRow);

					DataSet stockDS = stockService.GetStockDataSet(false, salesQuoteLineDR.Stock, false, false, false, false, false, false, false, false);
					StockDR stockDR = new StockDR(stockDS);

					if (!stockDR.IsMiscStock)
					{
						// Discount is the percentage the discounted price sits below the selling
						// price, to 2 places. Selling price 50 and price 40 give 20.00, while
						// price 55 gives -10.00.
						decimal sp = stockDR.SellingPrice;
						decimal fp = salesQuoteLineDR.DiscountedPrice;
						decimal discount = 0;
						// With no selling price, the discount stays 0 and CheckPresentOrAddToTable
						// skips the line.
						if (sp != 0)
						{
							discount = decimal.Round((1m - (fp / sp)) * 100m, 2);
						}
						CheckPresentOrAddToTable(dataTable, stockDR, salesQuoteDR.ReceivableAccount, contractCode, (discount), salesQuoteDR.ExpiryDate);
					}
				}
				// Each collected contract is copied into its own one-table DataSet and sent by
				// itself, as in the items version.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					ReceivableContractDR contractDR = new ReceivableContractDR(dataRow);
					DataSet contractDS = new DataSet(); ;
					DataTable recContractDT = new DataTable("ReceivableContract");
					contractDS.Tables.Add(recContractDT);
					VeldazoDR.AddColumnsToTable(recContractDT, ReceivableContractDR.DBColumnDefinitions);
					ReceivableContractDR.AddNonDBColumnsToTable(recContractDT);
					ReceivableContractDR newContractDR = new ReceivableContractDR(recContractDT.NewRow());
					VeldazoDR.CopyFromOneRowToAnotherRow(contractDR.Row, newContractDR.Row);
					recContractDT.Rows.Add(newContractDR.Row);
					receivableService.SetReceivableContractDataSet(contractDS);

				}
				this.StatusStripText = "Receivable Contracts created";
				contractCreated = true;
			}
			catch (Exception exception)
			{
				this.StatusStripText = exception.Message;
			}

		}

		/// <summary>
		/// Adds a group contract candidate to contractDT unless the discount is zero or a contract
		/// for the same group pair is already in the table.
		/// </summary>
		private void CheckPresentOrAddToTable(DataTable contractDT, StockDR stockDR, int receivableAccountOid, string contractRef, decimal discountPercent, DateTime expiryDate)
		{
			#region return if no discount
			if (discountPercent == 0)
				return;

			#endregion

			DataRow newRow = contractDT.NewRow();
			ReceivableContractDR contractDR = new ReceivableContractDR(newRow);
			contractDR.ContractRef = contractRef;
			contractDR.ExpiryDate = expiryDate;
			contractDR.PresentAsNettPrice = false;
			contractDR.ReceivableAccount = receivableAccountOid;
			contractDR.DiscountPercent = discountPercent;

			// The group is chosen in this order: secondary discount group, secondary stock group,
			// override discount group, then the stock's own group. Only one of DiscountGroup or
			// StockGroup is set.
			if (stockDR.SecondaryDiscountGroup != 0)
			{
				contractDR.DiscountGroup = stockDR.SecondaryDiscountGroup;
			}
			else if (stockDR.SecondaryStockGroup != 0)
			{
				contractDR.StockGroup = stockDR.SecondaryStockGroup;
			}
			else if (stockDR.OverrideDiscountGroup != 0)
			{
				contractDR.DiscountGroup = stockDR.OverrideDiscountGroup;
			}
			else
			{
				contractDR.StockGroup = stockDR.StockGroup;
			}
			// The first line for a group wins. Two lines in the same stock group with discounts 20
			// and 15 give one contract at 20.
			foreach (DataRow dataRow in contractDT.Rows)
			{
				ReceivableContractDR diffContractDR = new ReceivableContractDR(dataRow);
				if (contractDR.DiscountGroup == diffContractDR.DiscountGroup && contractDR.StockGroup == diffContractDR.StockGroup)
				{
					return;
				}
			}
			// The new row stays detached until this point, so a duplicate is simply dropped.
			contractDT.Rows.Add(contractDR.Row);
		}

		/// <summary>
		/// Adds the typed email address as an active email contact point on the main entity of the
		/// quote's receivable account, then saves the entity.
		/// </summary>
		private void button_AddEmailToContacts_Click(object sender, EventArgs e)
		{
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

			try
			{
				string emailAddress = this.generalTextEdit_LastManualEmailAddress.Text;
				string newEmailContactName = nameEdit_NewEmailContactName.Text;

				// Both the address and the contact name must be entered, and focus goes to
				// whichever is missing.
				if (string.IsNullOrEmpty(emailAddress))
				{
					generalTextEdit_LastManualEmailAddress.Focus();
					throw new Exception("Email address must be entered before adding as a contact");
				}
				if (string.IsNullOrEmpty(newEmailContactName))
				{
					nameEdit_NewEmailContactName.Focus();
					throw new Exception("Email name must be entered before adding as a contact");
				}

				SalesQuoteDR salesQuoteDR = new SalesQuoteDR(DataSet);

				if (salesQuoteDR.ReceivableAccount == 0)
				{
					throw new Exception("No Receivable Account is set for this quote");
				}
				DataSet accountDS = receivableService.GetReceivableAccountDataSet(false, salesQuoteDR.ReceivableAccount, false, false);
				DataTable rcTable = accountDS.Tables["Account"];
				AccountDR accountDR = new AccountDR(rcTable);

				// An account without a main entity has nowhere to hold the contact.
				if (accountDR.MainEntity == 0)
				{
					throw new Exception("No Entity set up for this receivable account");
				}

				DataSet entityDS = commonService.GetEntityDataSet(false, accountDR.MainEntity, true, false, false, false, false, false, false, false);
				EntityDR entityDR = new EntityDR(entityDS);

				// The contact row is added to the entity DataSet's ContactPoint table and saved
				// with the whole entity.
				DataTable contactTable = entityDS.Tables["ContactPoint"];
				DataRow contactRow = contactTable.NewRow();
				contactTable.Rows.Add(contactRow);
				ContactPointDR contactPointDR = new ContactPointDR(contactRow);
				contactPointDR.EnteredDate = System.DateTime.Today;

				contactPointDR.Description = newEmailContactName;
				contactPointDR.DeliveryAddress = emailAddress;
				contactPointDR.Type = enumContactPointType.Email;
				contactPointDR.Entity = entityDR.Oid;
				contactPointDR.Active = true;
				commonService.SetEntityDataSet(entityDS);
				this.StatusStripText = "Email added to Contact list for " + entityDR.Description;
			}
			catch (Exception exception)
			{
				StatusStripText = exception.Message;
			}
		}

		/// <summary>
		/// Sends a changed receivable account to the helper and recalculates its receivable
		/// pricing, so lines added next use the new account.
		/// </summary>
		private void receivableAccountLookUp_ReceivableAccount_Leave(object sender, EventArgs e)
		{
			if (!receivableAccountLookUp_ReceivableAccount.InHandleBrowse)
			{
				try
				{
					int receivableAccountOid = receivableAccountLookUp_ReceivableAccount.IntValue;

					stockAndNationalStockLineHelper.SetReceivableAccount(receivableAccountOid);
					stockAndNationalStockLineHelper.SetReceivablePriceDetails();
				}
				catch (Exception exception)
				{
					StatusStripText = exception.Message;
				}
			}
		}

		/// <summary>
		/// Sends a changed branch to the helper and recalculates its payable pricing, so supplier
		/// details follow the branch.
		/// </summary>
		private void branchLookUp_Branch_Leave(object sender, EventArgs e)
		{
			if (!branchLookUp_Branch.InHandleBrowse)
			{
				try
				{
					int branchOid = branchLookUp_Branch.IntValue;
					stockAndNationalStockLineHelper.SetBranch(branchOid);
					stockAndNationalStockLineHelper.SetPayablePriceDetails();
				}
				catch (Exception exception)
				{
					StatusStripText = exception.Message;
				}
			}
		}

		/// <summary>
		/// Handling the grid's data errors puts the message in the status strip instead of the
		/// default error dialog. Cancel tells the grid to cancel the operation that failed.
		/// </summary>
		private void dataGridViewBase_Lines_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			this.StatusStripText = e.Exception.Message;
			e.Cancel = true;
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Bound at design time to the quote row type. Load and every save point it at the
		/// SalesQuote table, and the header controls bind to its columns by name.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_PrimaryDetails;
		private System.Windows.Forms.TabPage tabPage_AdditionalDetails;
		private System.Windows.Forms.GroupBox groupBox_PrimaryDetails;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private NameEdit nameEdit_Attention;
		/// <summary>
		/// Public, unlike the other controls. Load also hands it to the stock and transport contact
		/// lookups.
		/// </summary>
		public ReceivableAccountLookUp receivableAccountLookUp_ReceivableAccount;
		private BranchLookUp branchLookUp_Branch;
		private StaffLookup staffLookup_EnteredByStaff;
		private Button button_CopyQuote;
		private BaseCombo baseCombo_PointsMethod;
		private BaseCombo baseCombo_Status;
		private BaseCombo baseCombo_PresentationOption;
		private ContactPointLookUp contactPointLookUp_TransportContactPoint;
		private DateEdit dateEdit_FollowUpDate;
		private DateEdit dateEdit_ExpiryDate;
		private DateEdit dateEdit_ProjectDate;
		private DateEdit dateEdit_EnteredDatetime;
		private BaseCombo baseCombo_Type;
		private Button button_PreviewQuote;
		private DateTimeReadOnly dateTimeReadOnly_TransportDateTime;
		private System.Windows.Forms.Label label15;
		private Button button_SendQuote;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private PriceEdit priceEdit_Price;
		private RateEdit rateEdit_Discount;
		private QuantityEdit quantityEdit_Quantity;
		private NameEdit nameEdit_LineClientNotes;
		private StockLookUp stockLookUp_Stock;
		private BaseCombo baseCombo_Option;
		private Button button_AddStock;
		private Button button_NewLine;
		/// <summary>
		/// Lines grid, sorted on colSort. The add code reads its SortedColumn to place new lines.
		/// </summary>
		private DataGridViewBase dataGridViewBase_Lines;
		private MoneyEdit moneyEdit_TotalIncluding;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private MemoEdit memoEdit_InternalNotes;
		private MemoEdit memoEdit_ClientNotes;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label33;
		private Button button_MakeSalesOrder;
		private DateEdit dateEdit_WonOrLostDate;
		private BaseCombo baseCombo_LossReason;
		private Button button_ResetCostPrice;
		private NameEdit nameEdit_LastManualFaxNumber;
		private GeneralTextEdit generalTextEdit_LastManualEmailAddress;
		private DataGridViewBase dataGridViewBase_FileAttachments;
		private Button button_SendManualEmail;
		private NameEdit nameEdit_OverrideOptionCDescription;
		private NameEdit nameEdit_OverrideOptionBDescription;
		private NameEdit nameEdit_OverrideOptionADescription;
		private Button button_MakeReceivableContract_Items;
		private Button button_SendManualFax;
		private System.Windows.Forms.GroupBox groupBox_PricingAdjustmentUpdates;
		private Button button_ResetSellingPrice;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private Button button_SetMarginAdjustSellingPrice;
		private Button button_SaveAndContinue;
		/// <summary>
		/// Read-only display of the overall line margin, refreshed after each pricing change.
		/// </summary>
		private PercentEdit percentEdit_Margin;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPathAndFilename;
		/// <summary>
		/// Margin typed for the two Set Margin buttons. It must be below 100 and is cleared after
		/// use.
		/// </summary>
		private PercentEdit percentEdit_RequiredMargin;
		private MoneyEdit moneyEdit_TotalExc;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label22;
		/// <summary>
		/// Bound at design time to the line row type. Load and saves point it at SalesQuoteLine,
		/// and it feeds the lines grid.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource2;
		/// <summary>
		/// Client reference box, bound to ClientReferenceNo in the designer code.
		/// </summary>
		private UpperCaseEdit upperCaseEdit1;
		private Button button_NationalStock;
		private System.Windows.Forms.Label label37;
		private BaseCombo baseCombo_Probability;
		private System.Windows.Forms.Label label43;
		private RateEdit rateEdit_OverridePointsValue;
		private Button button_SetMarginAdustDiscount;
		private Button button_MakePurchaseOrder;
		private SwitchEdit switchEdit_OptionA;
		private SwitchEdit switchEdit_OptionC;
		private SwitchEdit switchEdit_OptionB;
		/// <summary>
		/// Combo column bound to LineType. Its choices come from SetupDataGridViews.
		/// </summary>
		private System.Windows.Forms.DataGridViewComboBoxColumn colOption;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStockCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn colDiscountPercent;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNettPrice;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPriceRef;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTotalInc;
		private System.Windows.Forms.DataGridViewTextBoxColumn colAdditionalClientNotes;
		private System.Windows.Forms.DataGridViewTextBoxColumn colInternalNotes;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCostPrice;
		/// <summary>
		/// Bound to SortOrder. It is the sort column for the lines grid in Load, saves and the line
		/// callbacks.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn colSort;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColMargin;
		private Button button_CopyToSalesOrder;
		private SalesOrderLookUp salesOrderLookUp1;
		private System.Windows.Forms.Label label39;
		private Button button_PreviewQuoteNoDiscount;
		private Button button_MakeReceivableContract_Groups;
		private Button button_AddEmailToContacts;
		private NameEdit nameEdit_NewEmailContactName;
		private System.Windows.Forms.Label label40;
		/// <summary>
		/// Unit description box in the stock strip. It is editable only for misc stock, and
		/// makeSalesQuoteLine reads it.
		/// </summary>
		private UpperCaseEdit upperCaseEdit_UnitDescription;

		/// <summary>
		/// Designer layout. Header controls bind to bindingSource1 columns by name, and grid
		/// columns map to SalesQuoteLine columns through DataPropertyName. The event wiring here
		/// connects the Leave, Click, RowEnter, CellValueChanged, DataError and Enter handlers
		/// above, so a renamed data column or handler needs its string or delegate here changed as
		/// well.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesQuoteEdit));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_PrimaryDetails = new System.Windows.Forms.TabPage();
			this.dataGridViewBase_Lines = new DataGridViewBase();
			this.colOption = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colStockCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDiscountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNettPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPriceRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTotalInc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAdditionalClientNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colInternalNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_NationalStock = new Button();
			this.button_AddStock = new Button();
			this.button_NewLine = new Button();
			this.priceEdit_Price = new PriceEdit();
			this.rateEdit_Discount = new RateEdit();
			this.quantityEdit_Quantity = new QuantityEdit();
			this.nameEdit_LineClientNotes = new NameEdit();
			this.stockLookUp_Stock = new StockLookUp();
			this.baseCombo_Option = new BaseCombo();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox_PrimaryDetails = new System.Windows.Forms.GroupBox();
			this.button_PreviewQuoteNoDiscount = new Button();
			this.rateEdit_OverridePointsValue = new RateEdit();
			this.label43 = new System.Windows.Forms.Label();
			this.baseCombo_Probability = new BaseCombo();
			this.label37 = new System.Windows.Forms.Label();
			this.upperCaseEdit1 = new UpperCaseEdit();
			this.button_PreviewQuote = new Button();
			this.dateTimeReadOnly_TransportDateTime = new DateTimeReadOnly();
			this.label15 = new System.Windows.Forms.Label();
			this.button_SendQuote = new Button();
			this.button_CopyQuote = new Button();
			this.baseCombo_PointsMethod = new BaseCombo();
			this.baseCombo_Status = new BaseCombo();
			this.baseCombo_PresentationOption = new BaseCombo();
			this.contactPointLookUp_TransportContactPoint = new ContactPointLookUp();
			this.dateEdit_FollowUpDate = new DateEdit();
			this.dateEdit_ExpiryDate = new DateEdit();
			this.dateEdit_ProjectDate = new DateEdit();
			this.dateEdit_EnteredDatetime = new DateEdit();
			this.baseCombo_Type = new BaseCombo();
			this.nameEdit_Attention = new NameEdit();
			this.receivableAccountLookUp_ReceivableAccount = new ReceivableAccountLookUp();
			this.branchLookUp_Branch = new BranchLookUp();
			this.staffLookup_EnteredByStaff = new StaffLookup();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage_AdditionalDetails = new System.Windows.Forms.TabPage();
			this.nameEdit_NewEmailContactName = new NameEdit();
			this.label40 = new System.Windows.Forms.Label();
			this.button_AddEmailToContacts = new Button();
			this.button_MakeReceivableContract_Groups = new Button();
			this.label39 = new System.Windows.Forms.Label();
			this.button_CopyToSalesOrder = new Button();
			this.salesOrderLookUp1 = new SalesOrderLookUp();
			this.switchEdit_OptionC = new SwitchEdit();
			this.switchEdit_OptionB = new SwitchEdit();
			this.switchEdit_OptionA = new SwitchEdit();
			this.button_MakePurchaseOrder = new Button();
			this.groupBox_PricingAdjustmentUpdates = new System.Windows.Forms.GroupBox();
			this.button_SetMarginAdustDiscount = new Button();
			this.percentEdit_RequiredMargin = new PercentEdit();
			this.percentEdit_Margin = new PercentEdit();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.button_SetMarginAdjustSellingPrice = new Button();
			this.button_ResetSellingPrice = new Button();
			this.button_SendManualFax = new Button();
			this.button_SendManualEmail = new Button();
			this.nameEdit_OverrideOptionCDescription = new NameEdit();
			this.nameEdit_OverrideOptionBDescription = new NameEdit();
			this.nameEdit_OverrideOptionADescription = new NameEdit();
			this.button_MakeReceivableContract_Items = new Button();
			this.nameEdit_LastManualFaxNumber = new NameEdit();
			this.generalTextEdit_LastManualEmailAddress = new GeneralTextEdit();
			this.dataGridViewBase_FileAttachments = new DataGridViewBase();
			this.colPathAndFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_ResetCostPrice = new Button();
			this.button_MakeSalesOrder = new Button();
			this.dateEdit_WonOrLostDate = new DateEdit();
			this.baseCombo_LossReason = new BaseCombo();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.memoEdit_InternalNotes = new MemoEdit();
			this.memoEdit_ClientNotes = new MemoEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.moneyEdit_TotalExc = new MoneyEdit();
			this.label38 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.moneyEdit_TotalIncluding = new MoneyEdit();
			this.button_SaveAndContinue = new Button();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.upperCaseEdit_UnitDescription = new UpperCaseEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage_PrimaryDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox_PrimaryDetails.SuspendLayout();
			this.tabPage_AdditionalDetails.SuspendLayout();
			this.groupBox_PricingAdjustmentUpdates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_FileAttachments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(680, 522);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(580, 522);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(SalesQuoteDR);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl1.Controls.Add(this.tabPage_PrimaryDetails);
			this.tabControl1.Controls.Add(this.tabPage_AdditionalDetails);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(792, 520);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage_PrimaryDetails
			// 
			this.tabPage_PrimaryDetails.Controls.Add(this.dataGridViewBase_Lines);
			this.tabPage_PrimaryDetails.Controls.Add(this.groupBox1);
			this.tabPage_PrimaryDetails.Controls.Add(this.groupBox_PrimaryDetails);
			this.tabPage_PrimaryDetails.Location = new System.Drawing.Point(4, 25);
			this.tabPage_PrimaryDetails.Name = "tabPage_PrimaryDetails";
			this.tabPage_PrimaryDetails.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_PrimaryDetails.Size = new System.Drawing.Size(784, 491);
			this.tabPage_PrimaryDetails.TabIndex = 0;
			this.tabPage_PrimaryDetails.Text = "Primary Details";
			this.tabPage_PrimaryDetails.UseVisualStyleBackColor = true;
			// 
			// dataGridViewBase_Lines
			// 
			this.dataGridViewBase_Lines.AllowUserToAddRows = false;
			this.dataGridViewBase_Lines.AllowUserToDeleteRows = false;
			this.dataGridViewBase_Lines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase_Lines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_Lines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colOption,
			this.colStockCode,
			this.colItem,
			this.colQuantity,
			this.colPrice,
			this.colDiscountPercent,
			this.colNettPrice,
			this.colPriceRef,
			this.colTotal,
			this.colTotalInc,
			this.colAdditionalClientNotes,
			this.colInternalNotes,
			this.colCostPrice,
			this.colSort,
			this.ColMargin});
			this.dataGridViewBase_Lines.Location = new System.Drawing.Point(3, 259);
			this.dataGridViewBase_Lines.Name = "dataGridViewBase_Lines";
			this.dataGridViewBase_Lines.RowHeadersVisible = false;
			this.dataGridViewBase_Lines.Size = new System.Drawing.Size(781, 226);
			this.dataGridViewBase_Lines.TabIndex = 2;
			this.dataGridViewBase_Lines.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase_Lines_CellValueChanged);
			this.dataGridViewBase_Lines.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewBase_Lines_DataError);
			this.dataGridViewBase_Lines.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBase_Lines_RowEnter);
			this.dataGridViewBase_Lines.DoubleClick += new System.EventHandler(this.HandleEditEventSalesQuoteLine);
			// 
			// colOption
			// 
			this.colOption.DataPropertyName = "LineType";
			this.colOption.HeaderText = "Option";
			this.colOption.MaxDropDownItems = 4;
			this.colOption.MinimumWidth = 44;
			this.colOption.Name = "colOption";
			this.colOption.Width = 44;
			// 
			// colStockCode
			// 
			this.colStockCode.DataPropertyName = "StockCode";
			this.colStockCode.FillWeight = 30F;
			this.colStockCode.HeaderText = "Stock Code";
			this.colStockCode.MinimumWidth = 80;
			this.colStockCode.Name = "colStockCode";
			this.colStockCode.Width = 80;
			// 
			// colItem
			// 
			this.colItem.DataPropertyName = "StockCodeDescriptionAndClientNotes";
			this.colItem.FillWeight = 320F;
			this.colItem.HeaderText = "Item description and client notes";
			this.colItem.MinimumWidth = 270;
			this.colItem.Name = "colItem";
			this.colItem.Width = 270;
			// 
			// colQuantity
			// 
			this.colQuantity.DataPropertyName = "Quantity";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "N1";
			this.colQuantity.DefaultCellStyle = dataGridViewCellStyle1;
			this.colQuantity.FillWeight = 30F;
			this.colQuantity.HeaderText = "Quantity";
			this.colQuantity.MinimumWidth = 50;
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.Width = 50;
			// 
			// colPrice
			// 
			this.colPrice.DataPropertyName = "Price";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "N3";
			this.colPrice.DefaultCellStyle = dataGridViewCellStyle2;
			this.colPrice.FillWeight = 30F;
			this.colPrice.HeaderText = "Price";
			this.colPrice.MinimumWidth = 55;
			this.colPrice.Name = "colPrice";
			this.colPrice.Width = 55;
			// 
			// colDiscountPercent
			// 
			this.colDiscountPercent.DataPropertyName = "DiscountPercent";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "N2";
			this.colDiscountPercent.DefaultCellStyle = dataGridViewCellStyle3;
			this.colDiscountPercent.FillWeight = 30F;
			this.colDiscountPercent.HeaderText = "D%";
			this.colDiscountPercent.MinimumWidth = 45;
			this.colDiscountPercent.Name = "colDiscountPercent";
			this.colDiscountPercent.Width = 45;
			// 
			// colNettPrice
			// 
			this.colNettPrice.DataPropertyName = "DiscountedPrice";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "N2";
			this.colNettPrice.DefaultCellStyle = dataGridViewCellStyle4;
			this.colNettPrice.FillWeight = 30F;
			this.colNettPrice.HeaderText = "Nett Price";
			this.colNettPrice.MinimumWidth = 55;
			this.colNettPrice.Name = "colNettPrice";
			this.colNettPrice.Width = 55;
			// 
			// colPriceRef
			// 
			this.colPriceRef.DataPropertyName = "PricingReference";
			this.colPriceRef.FillWeight = 30F;
			this.colPriceRef.HeaderText = "Price Ref";
			this.colPriceRef.MinimumWidth = 65;
			this.colPriceRef.Name = "colPriceRef";
			this.colPriceRef.Width = 65;
			// 
			// colTotal
			// 
			this.colTotal.DataPropertyName = "ExcludingTaxAmount";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N2";
			this.colTotal.DefaultCellStyle = dataGridViewCellStyle5;
			this.colTotal.FillWeight = 30F;
			this.colTotal.HeaderText = "Total (exc)";
			this.colTotal.MinimumWidth = 80;
			this.colTotal.Name = "colTotal";
			this.colTotal.Width = 80;
			// 
			// colTotalInc
			// 
			this.colTotalInc.DataPropertyName = "IncludingTaxAmount";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "n2";
			this.colTotalInc.DefaultCellStyle = dataGridViewCellStyle6;
			this.colTotalInc.FillWeight = 30F;
			this.colTotalInc.HeaderText = "Total (inc)";
			this.colTotalInc.MinimumWidth = 80;
			this.colTotalInc.Name = "colTotalInc";
			this.colTotalInc.Width = 80;
			// 
			// colAdditionalClientNotes
			// 
			this.colAdditionalClientNotes.DataPropertyName = "ClientNotes";
			this.colAdditionalClientNotes.FillWeight = 150F;
			this.colAdditionalClientNotes.HeaderText = "Additional Client Notes";
			this.colAdditionalClientNotes.MinimumWidth = 100;
			this.colAdditionalClientNotes.Name = "colAdditionalClientNotes";
			this.colAdditionalClientNotes.Width = 150;
			// 
			// colInternalNotes
			// 
			this.colInternalNotes.DataPropertyName = "InternalNotes";
			this.colInternalNotes.FillWeight = 30F;
			this.colInternalNotes.HeaderText = "Internal Notes";
			this.colInternalNotes.MinimumWidth = 60;
			this.colInternalNotes.Name = "colInternalNotes";
			this.colInternalNotes.Width = 90;
			// 
			// colCostPrice
			// 
			this.colCostPrice.DataPropertyName = "CostPriceMarginReport";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "N2";
			this.colCostPrice.DefaultCellStyle = dataGridViewCellStyle7;
			this.colCostPrice.FillWeight = 30F;
			this.colCostPrice.HeaderText = "Cost Price";
			this.colCostPrice.MinimumWidth = 55;
			this.colCostPrice.Name = "colCostPrice";
			this.colCostPrice.Width = 55;
			// 
			// colSort
			// 
			this.colSort.DataPropertyName = "SortOrder";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "N0";
			this.colSort.DefaultCellStyle = dataGridViewCellStyle8;
			this.colSort.FillWeight = 30F;
			this.colSort.HeaderText = "Sort";
			this.colSort.MinimumWidth = 40;
			this.colSort.Name = "colSort";
			this.colSort.Width = 40;
			// 
			// ColMargin
			// 
			this.ColMargin.DataPropertyName = "Margin";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "N2";
			this.ColMargin.DefaultCellStyle = dataGridViewCellStyle9;
			this.ColMargin.FillWeight = 30F;
			this.ColMargin.HeaderText = "Margin";
			this.ColMargin.MinimumWidth = 55;
			this.ColMargin.Name = "ColMargin";
			this.ColMargin.Width = 55;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.upperCaseEdit_UnitDescription);
			this.groupBox1.Controls.Add(this.button_NationalStock);
			this.groupBox1.Controls.Add(this.button_AddStock);
			this.groupBox1.Controls.Add(this.button_NewLine);
			this.groupBox1.Controls.Add(this.priceEdit_Price);
			this.groupBox1.Controls.Add(this.rateEdit_Discount);
			this.groupBox1.Controls.Add(this.quantityEdit_Quantity);
			this.groupBox1.Controls.Add(this.nameEdit_LineClientNotes);
			this.groupBox1.Controls.Add(this.stockLookUp_Stock);
			this.groupBox1.Controls.Add(this.baseCombo_Option);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Location = new System.Drawing.Point(3, 199);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(778, 58);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Add Stock Items";
			// 
			// button_NationalStock
			// 
			this.button_NationalStock.Location = new System.Drawing.Point(418, 11);
			this.button_NationalStock.Name = "button_NationalStock";
			this.button_NationalStock.Size = new System.Drawing.Size(40, 21);
			this.button_NationalStock.TabIndex = 5;
			this.button_NationalStock.TabStop = false;
			this.button_NationalStock.Text = "&NPF";
			this.button_NationalStock.UseVisualStyleBackColor = true;
			this.button_NationalStock.Click += new System.EventHandler(this.button_NationalStock_Click);
			// 
			// button_AddStock
			// 
			this.button_AddStock.Location = new System.Drawing.Point(678, 33);
			this.button_AddStock.Name = "button_AddStock";
			this.button_AddStock.Size = new System.Drawing.Size(94, 21);
			this.button_AddStock.TabIndex = 15;
			this.button_AddStock.Text = "&Add";
			this.button_AddStock.UseVisualStyleBackColor = true;
			this.button_AddStock.Click += new System.EventHandler(this.button_AddStock_Click);
			// 
			// button_NewLine
			// 
			this.button_NewLine.Location = new System.Drawing.Point(617, 33);
			this.button_NewLine.Name = "button_NewLine";
			this.button_NewLine.Size = new System.Drawing.Size(56, 21);
			this.button_NewLine.TabIndex = 13;
			this.button_NewLine.TabStop = false;
			this.button_NewLine.Text = "N&ew";
			this.button_NewLine.UseVisualStyleBackColor = true;
			this.button_NewLine.Click += new System.EventHandler(this.HandleAddEventSalesQuoteLine);
			// 
			// priceEdit_Price
			// 
			this.priceEdit_Price.Location = new System.Drawing.Point(511, 33);
			this.priceEdit_Price.Name = "priceEdit_Price";
			this.priceEdit_Price.Size = new System.Drawing.Size(100, 20);
			this.priceEdit_Price.TabIndex = 11;
			// 
			// rateEdit_Discount
			// 
			this.rateEdit_Discount.Location = new System.Drawing.Point(678, 12);
			this.rateEdit_Discount.Name = "rateEdit_Discount";
			this.rateEdit_Discount.Size = new System.Drawing.Size(94, 20);
			this.rateEdit_Discount.TabIndex = 14;
			// 
			// quantityEdit_Quantity
			// 
			this.quantityEdit_Quantity.Location = new System.Drawing.Point(511, 12);
			this.quantityEdit_Quantity.Name = "quantityEdit_Quantity";
			this.quantityEdit_Quantity.Size = new System.Drawing.Size(100, 20);
			this.quantityEdit_Quantity.TabIndex = 10;
			this.quantityEdit_Quantity.Leave += new System.EventHandler(this.quantityEdit_Quantity_Leave);
			// 
			// nameEdit_LineClientNotes
			// 
			this.nameEdit_LineClientNotes.Location = new System.Drawing.Point(159, 33);
			this.nameEdit_LineClientNotes.MaxLength = 250;
			this.nameEdit_LineClientNotes.Name = "nameEdit_LineClientNotes";
			this.nameEdit_LineClientNotes.Size = new System.Drawing.Size(258, 20);
			this.nameEdit_LineClientNotes.TabIndex = 6;
			this.nameEdit_LineClientNotes.TabStop = false;
			// 
			// stockLookUp_Stock
			// 
			this.stockLookUp_Stock.IntValue = 0;
			this.stockLookUp_Stock.Location = new System.Drawing.Point(159, 12);
			this.stockLookUp_Stock.Name = "stockLookUp_Stock";
			this.stockLookUp_Stock.ReadOnly = false;
			this.stockLookUp_Stock.Size = new System.Drawing.Size(258, 20);
			this.stockLookUp_Stock.TabIndex = 4;
			this.stockLookUp_Stock.Value = 0;
			this.stockLookUp_Stock.Leave += new System.EventHandler(this.stockLookUp_Stock_Leave);
			// 
			// baseCombo_Option
			// 
			this.baseCombo_Option.DataSource = null;
			this.baseCombo_Option.DisplayMember = "";
			this.baseCombo_Option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Option.Location = new System.Drawing.Point(3, 33);
			this.baseCombo_Option.Name = "baseCombo_Option";
			this.baseCombo_Option.ReadOnly = false;
			this.baseCombo_Option.Size = new System.Drawing.Size(115, 21);
			this.baseCombo_Option.TabIndex = 1;
			this.baseCombo_Option.TabStop = false;
			this.baseCombo_Option.ValueMember = "";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(617, 12);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(56, 20);
			this.label21.TabIndex = 12;
			this.label21.Text = "Discount";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(452, 33);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 20);
			this.label20.TabIndex = 9;
			this.label20.Text = "Price";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(452, 12);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(53, 20);
			this.label19.TabIndex = 8;
			this.label19.Text = "Quantity";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(116, 33);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(39, 20);
			this.label18.TabIndex = 3;
			this.label18.Text = "Notes";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(116, 12);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(39, 20);
			this.label17.TabIndex = 2;
			this.label17.Text = "Stock";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(6, 12);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(112, 20);
			this.label16.TabIndex = 0;
			this.label16.Text = "Option";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox_PrimaryDetails
			// 
			this.groupBox_PrimaryDetails.Controls.Add(this.button_PreviewQuoteNoDiscount);
			this.groupBox_PrimaryDetails.Controls.Add(this.rateEdit_OverridePointsValue);
			this.groupBox_PrimaryDetails.Controls.Add(this.label43);
			this.groupBox_PrimaryDetails.Controls.Add(this.baseCombo_Probability);
			this.groupBox_PrimaryDetails.Controls.Add(this.label37);
			this.groupBox_PrimaryDetails.Controls.Add(this.upperCaseEdit1);
			this.groupBox_PrimaryDetails.Controls.Add(this.button_PreviewQuote);
			this.groupBox_PrimaryDetails.Controls.Add(this.dateTimeReadOnly_TransportDateTime);
			this.groupBox_PrimaryDetails.Controls.Add(this.label15);
			this.groupBox_PrimaryDetails.Controls.Add(this.button_SendQuote);
			this.groupBox_PrimaryDetails.Controls.Add(this.button_CopyQuote);
			this.groupBox_PrimaryDetails.Controls.Add(this.baseCombo_PointsMethod);
			this.groupBox_PrimaryDetails.Controls.Add(this.baseCombo_Status);
			this.groupBox_PrimaryDetails.Controls.Add(this.baseCombo_PresentationOption);
			this.groupBox_PrimaryDetails.Controls.Add(this.contactPointLookUp_TransportContactPoint);
			this.groupBox_PrimaryDetails.Controls.Add(this.dateEdit_FollowUpDate);
			this.groupBox_PrimaryDetails.Controls.Add(this.dateEdit_ExpiryDate);
			this.groupBox_PrimaryDetails.Controls.Add(this.dateEdit_ProjectDate);
			this.groupBox_PrimaryDetails.Controls.Add(this.dateEdit_EnteredDatetime);
			this.groupBox_PrimaryDetails.Controls.Add(this.baseCombo_Type);
			this.groupBox_PrimaryDetails.Controls.Add(this.nameEdit_Attention);
			this.groupBox_PrimaryDetails.Controls.Add(this.receivableAccountLookUp_ReceivableAccount);
			this.groupBox_PrimaryDetails.Controls.Add(this.branchLookUp_Branch);
			this.groupBox_PrimaryDetails.Controls.Add(this.staffLookup_EnteredByStaff);
			this.groupBox_PrimaryDetails.Controls.Add(this.label14);
			this.groupBox_PrimaryDetails.Controls.Add(this.label13);
			this.groupBox_PrimaryDetails.Controls.Add(this.label12);
			this.groupBox_PrimaryDetails.Controls.Add(this.label11);
			this.groupBox_PrimaryDetails.Controls.Add(this.label10);
			this.groupBox_PrimaryDetails.Controls.Add(this.label9);
			this.groupBox_PrimaryDetails.Controls.Add(this.label8);
			this.groupBox_PrimaryDetails.Controls.Add(this.label7);
			this.groupBox_PrimaryDetails.Controls.Add(this.label6);
			this.groupBox_PrimaryDetails.Controls.Add(this.label5);
			this.groupBox_PrimaryDetails.Controls.Add(this.label4);
			this.groupBox_PrimaryDetails.Controls.Add(this.label3);
			this.groupBox_PrimaryDetails.Controls.Add(this.label2);
			this.groupBox_PrimaryDetails.Controls.Add(this.label1);
			this.groupBox_PrimaryDetails.Location = new System.Drawing.Point(3, -3);
			this.groupBox_PrimaryDetails.Name = "groupBox_PrimaryDetails";
			this.groupBox_PrimaryDetails.Size = new System.Drawing.Size(778, 200);
			this.groupBox_PrimaryDetails.TabIndex = 0;
			this.groupBox_PrimaryDetails.TabStop = false;
			this.groupBox_PrimaryDetails.Enter += new System.EventHandler(this.groupBox_PrimaryDetails_Enter);
			// 
			// button_PreviewQuoteNoDiscount
			// 
			this.button_PreviewQuoteNoDiscount.Location = new System.Drawing.Point(665, 176);
			this.button_PreviewQuoteNoDiscount.Name = "button_PreviewQuoteNoDiscount";
			this.button_PreviewQuoteNoDiscount.Size = new System.Drawing.Size(103, 20);
			this.button_PreviewQuoteNoDiscount.TabIndex = 35;
			this.button_PreviewQuoteNoDiscount.TabStop = false;
			this.button_PreviewQuoteNoDiscount.Text = "Preview No Disc.";
			this.button_PreviewQuoteNoDiscount.UseVisualStyleBackColor = true;
			this.button_PreviewQuoteNoDiscount.Click += new System.EventHandler(this.button_PreviewQuoteNoDiscount_Click);
			// 
			// rateEdit_OverridePointsValue
			// 
			this.rateEdit_OverridePointsValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverridePointsValue", true));
			this.rateEdit_OverridePointsValue.Location = new System.Drawing.Point(562, 111);
			this.rateEdit_OverridePointsValue.Name = "rateEdit_OverridePointsValue";
			this.rateEdit_OverridePointsValue.Size = new System.Drawing.Size(104, 20);
			this.rateEdit_OverridePointsValue.TabIndex = 25;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(562, 91);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(158, 20);
			this.label43.TabIndex = 34;
			this.label43.Text = "Special Points Rate";
			this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_Probability
			// 
			this.baseCombo_Probability.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Probability", true));
			this.baseCombo_Probability.DataSource = null;
			this.baseCombo_Probability.DisplayMember = "";
			this.baseCombo_Probability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Probability.Location = new System.Drawing.Point(449, 29);
			this.baseCombo_Probability.Name = "baseCombo_Probability";
			this.baseCombo_Probability.ReadOnly = false;
			this.baseCombo_Probability.Size = new System.Drawing.Size(100, 21);
			this.baseCombo_Probability.TabIndex = 11;
			this.baseCombo_Probability.ValueMember = "";
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(449, 9);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(100, 20);
			this.label37.TabIndex = 11;
			this.label37.Text = "Probability";
			this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ClientReferenceNo", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(5, 154);
			this.upperCaseEdit1.MaxLength = 70;
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(139, 20);
			this.upperCaseEdit1.TabIndex = 7;
			// 
			// button_PreviewQuote
			// 
			this.button_PreviewQuote.Location = new System.Drawing.Point(600, 176);
			this.button_PreviewQuote.Name = "button_PreviewQuote";
			this.button_PreviewQuote.Size = new System.Drawing.Size(59, 20);
			this.button_PreviewQuote.TabIndex = 32;
			this.button_PreviewQuote.TabStop = false;
			this.button_PreviewQuote.Text = "Preview";
			this.button_PreviewQuote.UseVisualStyleBackColor = true;
			this.button_PreviewQuote.Click += new System.EventHandler(this.button_PreviewQuote_Click);
			// 
			// dateTimeReadOnly_TransportDateTime
			// 
			this.dateTimeReadOnly_TransportDateTime.BackColor = System.Drawing.Color.DimGray;
			this.dateTimeReadOnly_TransportDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransportDateTime", true));
			this.dateTimeReadOnly_TransportDateTime.ForeColor = System.Drawing.Color.Magenta;
			this.dateTimeReadOnly_TransportDateTime.Location = new System.Drawing.Point(385, 176);
			this.dateTimeReadOnly_TransportDateTime.Name = "dateTimeReadOnly_TransportDateTime";
			this.dateTimeReadOnly_TransportDateTime.ReadOnly = true;
			this.dateTimeReadOnly_TransportDateTime.Size = new System.Drawing.Size(164, 20);
			this.dateTimeReadOnly_TransportDateTime.TabIndex = 31;
			this.dateTimeReadOnly_TransportDateTime.TabStop = false;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(343, 176);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(37, 23);
			this.label15.TabIndex = 30;
			this.label15.Text = "Sent";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button_SendQuote
			// 
			this.button_SendQuote.Location = new System.Drawing.Point(240, 176);
			this.button_SendQuote.Name = "button_SendQuote";
			this.button_SendQuote.Size = new System.Drawing.Size(100, 20);
			this.button_SendQuote.TabIndex = 29;
			this.button_SendQuote.TabStop = false;
			this.button_SendQuote.Text = "Send";
			this.button_SendQuote.UseVisualStyleBackColor = true;
			this.button_SendQuote.Click += new System.EventHandler(this.button_SendQuote_Click);
			// 
			// button_CopyQuote
			// 
			this.button_CopyQuote.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.button_CopyQuote.Location = new System.Drawing.Point(562, 131);
			this.button_CopyQuote.Name = "button_CopyQuote";
			this.button_CopyQuote.Size = new System.Drawing.Size(175, 23);
			this.button_CopyQuote.TabIndex = 26;
			this.button_CopyQuote.TabStop = false;
			this.button_CopyQuote.Text = "Save, Copy Quote, Open New";
			this.button_CopyQuote.UseVisualStyleBackColor = false;
			this.button_CopyQuote.Click += new System.EventHandler(this.button_CopyQuote_Click);
			// 
			// baseCombo_PointsMethod
			// 
			this.baseCombo_PointsMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PointsCalculationMethod", true));
			this.baseCombo_PointsMethod.DataSource = null;
			this.baseCombo_PointsMethod.DisplayMember = "";
			this.baseCombo_PointsMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PointsMethod.Location = new System.Drawing.Point(562, 70);
			this.baseCombo_PointsMethod.Name = "baseCombo_PointsMethod";
			this.baseCombo_PointsMethod.ReadOnly = false;
			this.baseCombo_PointsMethod.Size = new System.Drawing.Size(210, 21);
			this.baseCombo_PointsMethod.TabIndex = 24;
			this.baseCombo_PointsMethod.ValueMember = "";
			// 
			// baseCombo_Status
			// 
			this.baseCombo_Status.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Status", true));
			this.baseCombo_Status.DataSource = null;
			this.baseCombo_Status.DisplayMember = "";
			this.baseCombo_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Status.Location = new System.Drawing.Point(675, 29);
			this.baseCombo_Status.Name = "baseCombo_Status";
			this.baseCombo_Status.ReadOnly = false;
			this.baseCombo_Status.Size = new System.Drawing.Size(97, 21);
			this.baseCombo_Status.TabIndex = 23;
			this.baseCombo_Status.TabStop = false;
			this.baseCombo_Status.ValueMember = "";
			// 
			// baseCombo_PresentationOption
			// 
			this.baseCombo_PresentationOption.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "PresentationOption", true));
			this.baseCombo_PresentationOption.DataSource = null;
			this.baseCombo_PresentationOption.DisplayMember = "";
			this.baseCombo_PresentationOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PresentationOption.Location = new System.Drawing.Point(562, 29);
			this.baseCombo_PresentationOption.Name = "baseCombo_PresentationOption";
			this.baseCombo_PresentationOption.ReadOnly = false;
			this.baseCombo_PresentationOption.Size = new System.Drawing.Size(104, 21);
			this.baseCombo_PresentationOption.TabIndex = 21;
			this.baseCombo_PresentationOption.TabStop = false;
			this.baseCombo_PresentationOption.ValueMember = "";
			// 
			// contactPointLookUp_TransportContactPoint
			// 
			this.contactPointLookUp_TransportContactPoint.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "TransportContactPoint", true));
			this.contactPointLookUp_TransportContactPoint.IntValue = 0;
			this.contactPointLookUp_TransportContactPoint.Location = new System.Drawing.Point(343, 155);
			this.contactPointLookUp_TransportContactPoint.Name = "contactPointLookUp_TransportContactPoint";
			this.contactPointLookUp_TransportContactPoint.ReadOnly = false;
			this.contactPointLookUp_TransportContactPoint.Size = new System.Drawing.Size(425, 20);
			this.contactPointLookUp_TransportContactPoint.TabIndex = 28;
			this.contactPointLookUp_TransportContactPoint.TabStop = false;
			this.contactPointLookUp_TransportContactPoint.Value = 0;
			// 
			// dateEdit_FollowUpDate
			// 
			this.dateEdit_FollowUpDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FollowUpDate", true));
			this.dateEdit_FollowUpDate.Location = new System.Drawing.Point(449, 110);
			this.dateEdit_FollowUpDate.Name = "dateEdit_FollowUpDate";
			this.dateEdit_FollowUpDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_FollowUpDate.TabIndex = 19;
			this.dateEdit_FollowUpDate.TabStop = false;
			// 
			// dateEdit_ExpiryDate
			// 
			this.dateEdit_ExpiryDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ExpiryDate", true));
			this.dateEdit_ExpiryDate.Location = new System.Drawing.Point(343, 110);
			this.dateEdit_ExpiryDate.Name = "dateEdit_ExpiryDate";
			this.dateEdit_ExpiryDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_ExpiryDate.TabIndex = 15;
			this.dateEdit_ExpiryDate.TabStop = false;
			// 
			// dateEdit_ProjectDate
			// 
			this.dateEdit_ProjectDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ProjectDate", true));
			this.dateEdit_ProjectDate.Location = new System.Drawing.Point(449, 70);
			this.dateEdit_ProjectDate.Name = "dateEdit_ProjectDate";
			this.dateEdit_ProjectDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_ProjectDate.TabIndex = 17;
			this.dateEdit_ProjectDate.TabStop = false;
			// 
			// dateEdit_EnteredDatetime
			// 
			this.dateEdit_EnteredDatetime.BackColor = System.Drawing.Color.DimGray;
			this.dateEdit_EnteredDatetime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredDateTime", true));
			this.dateEdit_EnteredDatetime.ForeColor = System.Drawing.Color.Magenta;
			this.dateEdit_EnteredDatetime.Location = new System.Drawing.Point(343, 70);
			this.dateEdit_EnteredDatetime.Name = "dateEdit_EnteredDatetime";
			this.dateEdit_EnteredDatetime.ReadOnly = true;
			this.dateEdit_EnteredDatetime.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_EnteredDatetime.TabIndex = 13;
			this.dateEdit_EnteredDatetime.TabStop = false;
			// 
			// baseCombo_Type
			// 
			this.baseCombo_Type.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Type", true));
			this.baseCombo_Type.DataSource = null;
			this.baseCombo_Type.DisplayMember = "";
			this.baseCombo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Type.Location = new System.Drawing.Point(343, 29);
			this.baseCombo_Type.Name = "baseCombo_Type";
			this.baseCombo_Type.ReadOnly = false;
			this.baseCombo_Type.Size = new System.Drawing.Size(100, 21);
			this.baseCombo_Type.TabIndex = 10;
			this.baseCombo_Type.ValueMember = "";
			// 
			// nameEdit_Attention
			// 
			this.nameEdit_Attention.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Attention", true));
			this.nameEdit_Attention.Location = new System.Drawing.Point(146, 154);
			this.nameEdit_Attention.MaxLength = 70;
			this.nameEdit_Attention.Name = "nameEdit_Attention";
			this.nameEdit_Attention.Size = new System.Drawing.Size(180, 20);
			this.nameEdit_Attention.TabIndex = 9;
			// 
			// receivableAccountLookUp_ReceivableAccount
			// 
			this.receivableAccountLookUp_ReceivableAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableAccount", true));
			this.receivableAccountLookUp_ReceivableAccount.IntValue = 0;
			this.receivableAccountLookUp_ReceivableAccount.Location = new System.Drawing.Point(5, 109);
			this.receivableAccountLookUp_ReceivableAccount.Name = "receivableAccountLookUp_ReceivableAccount";
			this.receivableAccountLookUp_ReceivableAccount.ReadOnly = false;
			this.receivableAccountLookUp_ReceivableAccount.Size = new System.Drawing.Size(321, 20);
			this.receivableAccountLookUp_ReceivableAccount.TabIndex = 5;
			this.receivableAccountLookUp_ReceivableAccount.Value = 0;
			this.receivableAccountLookUp_ReceivableAccount.Leave += new System.EventHandler(this.receivableAccountLookUp_ReceivableAccount_Leave);
			// 
			// branchLookUp_Branch
			// 
			this.branchLookUp_Branch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
			this.branchLookUp_Branch.IntValue = 0;
			this.branchLookUp_Branch.Location = new System.Drawing.Point(5, 69);
			this.branchLookUp_Branch.Name = "branchLookUp_Branch";
			this.branchLookUp_Branch.ReadOnly = false;
			this.branchLookUp_Branch.Size = new System.Drawing.Size(319, 20);
			this.branchLookUp_Branch.TabIndex = 3;
			this.branchLookUp_Branch.TabStop = false;
			this.branchLookUp_Branch.Value = 0;
			this.branchLookUp_Branch.Leave += new System.EventHandler(this.branchLookUp_Branch_Leave);
			// 
			// staffLookup_EnteredByStaff
			// 
			this.staffLookup_EnteredByStaff.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredByStaff", true));
			this.staffLookup_EnteredByStaff.IntValue = 0;
			this.staffLookup_EnteredByStaff.Location = new System.Drawing.Point(5, 29);
			this.staffLookup_EnteredByStaff.Name = "staffLookup_EnteredByStaff";
			this.staffLookup_EnteredByStaff.ReadOnly = false;
			this.staffLookup_EnteredByStaff.Size = new System.Drawing.Size(319, 20);
			this.staffLookup_EnteredByStaff.TabIndex = 1;
			this.staffLookup_EnteredByStaff.TabStop = false;
			this.staffLookup_EnteredByStaff.Value = 0;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(562, 50);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(210, 20);
			this.label14.TabIndex = 24;
			this.label14.Text = "Points Method";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(675, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(97, 20);
			this.label13.TabIndex = 22;
			this.label13.Text = "Status";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(562, 9);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(104, 20);
			this.label12.TabIndex = 20;
			this.label12.Text = "Presentation Option";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(343, 135);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(206, 20);
			this.label11.TabIndex = 27;
			this.label11.Text = "Send Quote To";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(449, 90);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 20);
			this.label10.TabIndex = 18;
			this.label10.Text = "Follow Up Date";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(343, 90);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 20);
			this.label9.TabIndex = 14;
			this.label9.Text = "Expiry Date";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(449, 50);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 20);
			this.label8.TabIndex = 16;
			this.label8.Text = "Project Date";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(343, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "Entered Date";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(343, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 20);
			this.label6.TabIndex = 10;
			this.label6.Text = "Quote Type";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(146, 134);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(180, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Attention";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(5, 134);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(139, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Client Reference No";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(5, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(319, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Receivable Account";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(321, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Branch";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(319, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = " Entered by/Responsible For Quote";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage_AdditionalDetails
			// 
			this.tabPage_AdditionalDetails.Controls.Add(this.nameEdit_NewEmailContactName);
			this.tabPage_AdditionalDetails.Controls.Add(this.label40);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_AddEmailToContacts);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_MakeReceivableContract_Groups);
			this.tabPage_AdditionalDetails.Controls.Add(this.label39);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_CopyToSalesOrder);
			this.tabPage_AdditionalDetails.Controls.Add(this.salesOrderLookUp1);
			this.tabPage_AdditionalDetails.Controls.Add(this.switchEdit_OptionC);
			this.tabPage_AdditionalDetails.Controls.Add(this.switchEdit_OptionB);
			this.tabPage_AdditionalDetails.Controls.Add(this.switchEdit_OptionA);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_MakePurchaseOrder);
			this.tabPage_AdditionalDetails.Controls.Add(this.groupBox_PricingAdjustmentUpdates);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_SendManualFax);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_SendManualEmail);
			this.tabPage_AdditionalDetails.Controls.Add(this.nameEdit_OverrideOptionCDescription);
			this.tabPage_AdditionalDetails.Controls.Add(this.nameEdit_OverrideOptionBDescription);
			this.tabPage_AdditionalDetails.Controls.Add(this.nameEdit_OverrideOptionADescription);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_MakeReceivableContract_Items);
			this.tabPage_AdditionalDetails.Controls.Add(this.nameEdit_LastManualFaxNumber);
			this.tabPage_AdditionalDetails.Controls.Add(this.generalTextEdit_LastManualEmailAddress);
			this.tabPage_AdditionalDetails.Controls.Add(this.dataGridViewBase_FileAttachments);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_ResetCostPrice);
			this.tabPage_AdditionalDetails.Controls.Add(this.button_MakeSalesOrder);
			this.tabPage_AdditionalDetails.Controls.Add(this.dateEdit_WonOrLostDate);
			this.tabPage_AdditionalDetails.Controls.Add(this.baseCombo_LossReason);
			this.tabPage_AdditionalDetails.Controls.Add(this.label33);
			this.tabPage_AdditionalDetails.Controls.Add(this.label32);
			this.tabPage_AdditionalDetails.Controls.Add(this.label31);
			this.tabPage_AdditionalDetails.Controls.Add(this.label30);
			this.tabPage_AdditionalDetails.Controls.Add(this.label29);
			this.tabPage_AdditionalDetails.Controls.Add(this.memoEdit_InternalNotes);
			this.tabPage_AdditionalDetails.Controls.Add(this.memoEdit_ClientNotes);
			this.tabPage_AdditionalDetails.Controls.Add(this.label28);
			this.tabPage_AdditionalDetails.Controls.Add(this.label27);
			this.tabPage_AdditionalDetails.Controls.Add(this.label26);
			this.tabPage_AdditionalDetails.Controls.Add(this.label25);
			this.tabPage_AdditionalDetails.Controls.Add(this.label24);
			this.tabPage_AdditionalDetails.Controls.Add(this.label23);
			this.tabPage_AdditionalDetails.Location = new System.Drawing.Point(4, 25);
			this.tabPage_AdditionalDetails.Name = "tabPage_AdditionalDetails";
			this.tabPage_AdditionalDetails.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_AdditionalDetails.Size = new System.Drawing.Size(784, 491);
			this.tabPage_AdditionalDetails.TabIndex = 1;
			this.tabPage_AdditionalDetails.Text = "Addtional Details";
			this.tabPage_AdditionalDetails.UseVisualStyleBackColor = true;
			// 
			// nameEdit_NewEmailContactName
			// 
			this.nameEdit_NewEmailContactName.Location = new System.Drawing.Point(578, 104);
			this.nameEdit_NewEmailContactName.Name = "nameEdit_NewEmailContactName";
			this.nameEdit_NewEmailContactName.Size = new System.Drawing.Size(188, 20);
			this.nameEdit_NewEmailContactName.TabIndex = 17;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(578, 84);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(188, 20);
			this.label40.TabIndex = 35;
			this.label40.Text = "Email Contact Name";
			this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_AddEmailToContacts
			// 
			this.button_AddEmailToContacts.Location = new System.Drawing.Point(578, 124);
			this.button_AddEmailToContacts.Name = "button_AddEmailToContacts";
			this.button_AddEmailToContacts.Size = new System.Drawing.Size(188, 23);
			this.button_AddEmailToContacts.TabIndex = 18;
			this.button_AddEmailToContacts.Text = "Add Email Contact to Entity";
			this.button_AddEmailToContacts.UseVisualStyleBackColor = true;
			this.button_AddEmailToContacts.Click += new System.EventHandler(this.button_AddEmailToContacts_Click);
			// 
			// button_MakeReceivableContract_Groups
			// 
			this.button_MakeReceivableContract_Groups.Location = new System.Drawing.Point(578, 212);
			this.button_MakeReceivableContract_Groups.Name = "button_MakeReceivableContract_Groups";
			this.button_MakeReceivableContract_Groups.Size = new System.Drawing.Size(188, 23);
			this.button_MakeReceivableContract_Groups.TabIndex = 22;
			this.button_MakeReceivableContract_Groups.Text = "Make Receivable Contract (Groups)";
			this.button_MakeReceivableContract_Groups.UseVisualStyleBackColor = true;
			this.button_MakeReceivableContract_Groups.Click += new System.EventHandler(this.button_MakeReceivableContract_Groups_Click);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(11, 181);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(134, 20);
			this.label39.TabIndex = 34;
			this.label39.Text = "Sales Order";
			this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_CopyToSalesOrder
			// 
			this.button_CopyToSalesOrder.Location = new System.Drawing.Point(211, 202);
			this.button_CopyToSalesOrder.Name = "button_CopyToSalesOrder";
			this.button_CopyToSalesOrder.Size = new System.Drawing.Size(164, 23);
			this.button_CopyToSalesOrder.TabIndex = 33;
			this.button_CopyToSalesOrder.Text = "Copy All Lines To  Sales Order";
			this.button_CopyToSalesOrder.UseVisualStyleBackColor = true;
			this.button_CopyToSalesOrder.Click += new System.EventHandler(this.button_CopyToSalesOrder_Click);
			// 
			// salesOrderLookUp1
			// 
			this.salesOrderLookUp1.IntValue = 0;
			this.salesOrderLookUp1.Location = new System.Drawing.Point(11, 203);
			this.salesOrderLookUp1.Name = "salesOrderLookUp1";
			this.salesOrderLookUp1.ReadOnly = false;
			this.salesOrderLookUp1.Size = new System.Drawing.Size(194, 20);
			this.salesOrderLookUp1.TabIndex = 32;
			this.salesOrderLookUp1.Value = 0;
			// 
			// switchEdit_OptionC
			// 
			this.switchEdit_OptionC.AutoSize = true;
			this.switchEdit_OptionC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "WonOptionC", true));
			this.switchEdit_OptionC.Location = new System.Drawing.Point(226, 134);
			this.switchEdit_OptionC.Name = "switchEdit_OptionC";
			this.switchEdit_OptionC.Size = new System.Drawing.Size(36, 17);
			this.switchEdit_OptionC.TabIndex = 31;
			this.switchEdit_OptionC.Text = " C";
			this.switchEdit_OptionC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.switchEdit_OptionC.UseVisualStyleBackColor = true;
			// 
			// switchEdit_OptionB
			// 
			this.switchEdit_OptionB.AutoSize = true;
			this.switchEdit_OptionB.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "WonOptionB", true));
			this.switchEdit_OptionB.Location = new System.Drawing.Point(187, 134);
			this.switchEdit_OptionB.Name = "switchEdit_OptionB";
			this.switchEdit_OptionB.Size = new System.Drawing.Size(33, 17);
			this.switchEdit_OptionB.TabIndex = 30;
			this.switchEdit_OptionB.Text = "B";
			this.switchEdit_OptionB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.switchEdit_OptionB.UseVisualStyleBackColor = true;
			// 
			// switchEdit_OptionA
			// 
			this.switchEdit_OptionA.AutoSize = true;
			this.switchEdit_OptionA.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "WonOptionA", true));
			this.switchEdit_OptionA.Location = new System.Drawing.Point(145, 134);
			this.switchEdit_OptionA.Name = "switchEdit_OptionA";
			this.switchEdit_OptionA.Size = new System.Drawing.Size(36, 17);
			this.switchEdit_OptionA.TabIndex = 29;
			this.switchEdit_OptionA.Text = " A";
			this.switchEdit_OptionA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.switchEdit_OptionA.UseVisualStyleBackColor = true;
			// 
			// button_MakePurchaseOrder
			// 
			this.button_MakePurchaseOrder.Location = new System.Drawing.Point(393, 355);
			this.button_MakePurchaseOrder.Name = "button_MakePurchaseOrder";
			this.button_MakePurchaseOrder.Size = new System.Drawing.Size(373, 23);
			this.button_MakePurchaseOrder.TabIndex = 27;
			this.button_MakePurchaseOrder.Text = "Make Purchase Order(s)";
			this.button_MakePurchaseOrder.UseVisualStyleBackColor = true;
			this.button_MakePurchaseOrder.Click += new System.EventHandler(this.button_MakePurchaseOrder_Click);
			// 
			// groupBox_PricingAdjustmentUpdates
			// 
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.button_SetMarginAdustDiscount);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.percentEdit_RequiredMargin);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.percentEdit_Margin);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.label36);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.label35);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.label34);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.button_SetMarginAdjustSellingPrice);
			this.groupBox_PricingAdjustmentUpdates.Controls.Add(this.button_ResetSellingPrice);
			this.groupBox_PricingAdjustmentUpdates.Location = new System.Drawing.Point(3, 386);
			this.groupBox_PricingAdjustmentUpdates.Name = "groupBox_PricingAdjustmentUpdates";
			this.groupBox_PricingAdjustmentUpdates.Size = new System.Drawing.Size(773, 100);
			this.groupBox_PricingAdjustmentUpdates.TabIndex = 28;
			this.groupBox_PricingAdjustmentUpdates.TabStop = false;
			this.groupBox_PricingAdjustmentUpdates.Text = "Pricing Adjustment/Updates";
			// 
			// button_SetMarginAdustDiscount
			// 
			this.button_SetMarginAdustDiscount.Location = new System.Drawing.Point(137, 71);
			this.button_SetMarginAdustDiscount.Name = "button_SetMarginAdustDiscount";
			this.button_SetMarginAdustDiscount.Size = new System.Drawing.Size(233, 23);
			this.button_SetMarginAdustDiscount.TabIndex = 4;
			this.button_SetMarginAdustDiscount.Text = "Set Margin (Stock Price, Adjust Discount)";
			this.button_SetMarginAdustDiscount.UseVisualStyleBackColor = true;
			this.button_SetMarginAdustDiscount.Click += new System.EventHandler(this.button_SetMarginAdjustDiscount_Click);
			// 
			// percentEdit_RequiredMargin
			// 
			this.percentEdit_RequiredMargin.BackColor = System.Drawing.Color.DimGray;
			this.percentEdit_RequiredMargin.ForeColor = System.Drawing.Color.Magenta;
			this.percentEdit_RequiredMargin.Location = new System.Drawing.Point(8, 64);
			this.percentEdit_RequiredMargin.Name = "percentEdit_RequiredMargin";
			this.percentEdit_RequiredMargin.Size = new System.Drawing.Size(110, 20);
			this.percentEdit_RequiredMargin.TabIndex = 2;
			this.percentEdit_RequiredMargin.TabStop = false;
			// 
			// percentEdit_Margin
			// 
			this.percentEdit_Margin.BackColor = System.Drawing.Color.DimGray;
			this.percentEdit_Margin.ForeColor = System.Drawing.Color.Magenta;
			this.percentEdit_Margin.Location = new System.Drawing.Point(443, 20);
			this.percentEdit_Margin.Name = "percentEdit_Margin";
			this.percentEdit_Margin.ReadOnly = true;
			this.percentEdit_Margin.Size = new System.Drawing.Size(100, 20);
			this.percentEdit_Margin.TabIndex = 6;
			this.percentEdit_Margin.TabStop = false;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(405, 42);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(358, 43);
			this.label36.TabIndex = 7;
			this.label36.Text = resources.GetString("label36.Text");
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(396, 17);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(45, 23);
			this.label35.TabIndex = 5;
			this.label35.Text = "Margin";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(8, 42);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(125, 20);
			this.label34.TabIndex = 1;
			this.label34.Text = "Required Margin";
			this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_SetMarginAdjustSellingPrice
			// 
			this.button_SetMarginAdjustSellingPrice.Location = new System.Drawing.Point(137, 46);
			this.button_SetMarginAdjustSellingPrice.Name = "button_SetMarginAdjustSellingPrice";
			this.button_SetMarginAdjustSellingPrice.Size = new System.Drawing.Size(233, 23);
			this.button_SetMarginAdjustSellingPrice.TabIndex = 3;
			this.button_SetMarginAdjustSellingPrice.Text = "Set Margin (Adjust Selling  Price)";
			this.button_SetMarginAdjustSellingPrice.UseVisualStyleBackColor = true;
			this.button_SetMarginAdjustSellingPrice.Click += new System.EventHandler(this.button_SetMarginAdjustSellingPrice_Click);
			// 
			// button_ResetSellingPrice
			// 
			this.button_ResetSellingPrice.Location = new System.Drawing.Point(8, 17);
			this.button_ResetSellingPrice.Name = "button_ResetSellingPrice";
			this.button_ResetSellingPrice.Size = new System.Drawing.Size(364, 23);
			this.button_ResetSellingPrice.TabIndex = 0;
			this.button_ResetSellingPrice.Text = "Reset Selling Price (Using Receivable Account Discount Contracts)";
			this.button_ResetSellingPrice.UseVisualStyleBackColor = true;
			this.button_ResetSellingPrice.Click += new System.EventHandler(this.button_ResetSellingPrice_Click);
			// 
			// button_SendManualFax
			// 
			this.button_SendManualFax.Location = new System.Drawing.Point(578, 169);
			this.button_SendManualFax.Name = "button_SendManualFax";
			this.button_SendManualFax.Size = new System.Drawing.Size(188, 23);
			this.button_SendManualFax.TabIndex = 20;
			this.button_SendManualFax.Text = "Send Fax";
			this.button_SendManualFax.UseVisualStyleBackColor = true;
			this.button_SendManualFax.Click += new System.EventHandler(this.button_SendManualFax_Click);
			// 
			// button_SendManualEmail
			// 
			this.button_SendManualEmail.Location = new System.Drawing.Point(393, 124);
			this.button_SendManualEmail.Name = "button_SendManualEmail";
			this.button_SendManualEmail.Size = new System.Drawing.Size(180, 23);
			this.button_SendManualEmail.TabIndex = 16;
			this.button_SendManualEmail.Text = "Send Email";
			this.button_SendManualEmail.UseVisualStyleBackColor = true;
			this.button_SendManualEmail.Click += new System.EventHandler(this.button_SendManualEmail_Click);
			// 
			// nameEdit_OverrideOptionCDescription
			// 
			this.nameEdit_OverrideOptionCDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideOptionCDescription", true));
			this.nameEdit_OverrideOptionCDescription.Location = new System.Drawing.Point(393, 335);
			this.nameEdit_OverrideOptionCDescription.Name = "nameEdit_OverrideOptionCDescription";
			this.nameEdit_OverrideOptionCDescription.Size = new System.Drawing.Size(373, 20);
			this.nameEdit_OverrideOptionCDescription.TabIndex = 26;
			// 
			// nameEdit_OverrideOptionBDescription
			// 
			this.nameEdit_OverrideOptionBDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideOptionBDescription", true));
			this.nameEdit_OverrideOptionBDescription.Location = new System.Drawing.Point(393, 295);
			this.nameEdit_OverrideOptionBDescription.Name = "nameEdit_OverrideOptionBDescription";
			this.nameEdit_OverrideOptionBDescription.Size = new System.Drawing.Size(373, 20);
			this.nameEdit_OverrideOptionBDescription.TabIndex = 24;
			// 
			// nameEdit_OverrideOptionADescription
			// 
			this.nameEdit_OverrideOptionADescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideOptionADescription", true));
			this.nameEdit_OverrideOptionADescription.Location = new System.Drawing.Point(393, 255);
			this.nameEdit_OverrideOptionADescription.Name = "nameEdit_OverrideOptionADescription";
			this.nameEdit_OverrideOptionADescription.Size = new System.Drawing.Size(373, 20);
			this.nameEdit_OverrideOptionADescription.TabIndex = 23;
			// 
			// button_MakeReceivableContract_Items
			// 
			this.button_MakeReceivableContract_Items.Location = new System.Drawing.Point(393, 212);
			this.button_MakeReceivableContract_Items.Name = "button_MakeReceivableContract_Items";
			this.button_MakeReceivableContract_Items.Size = new System.Drawing.Size(180, 23);
			this.button_MakeReceivableContract_Items.TabIndex = 21;
			this.button_MakeReceivableContract_Items.Text = "Make Receivable Contract (Items)";
			this.button_MakeReceivableContract_Items.UseVisualStyleBackColor = true;
			this.button_MakeReceivableContract_Items.Click += new System.EventHandler(this.button_MakeReceivableContract_Items_Click);
			// 
			// nameEdit_LastManualFaxNumber
			// 
			this.nameEdit_LastManualFaxNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LastManualFaxNumber", true));
			this.nameEdit_LastManualFaxNumber.Location = new System.Drawing.Point(393, 171);
			this.nameEdit_LastManualFaxNumber.Name = "nameEdit_LastManualFaxNumber";
			this.nameEdit_LastManualFaxNumber.Size = new System.Drawing.Size(180, 20);
			this.nameEdit_LastManualFaxNumber.TabIndex = 19;
			// 
			// generalTextEdit_LastManualEmailAddress
			// 
			this.generalTextEdit_LastManualEmailAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "LastManualEmailAddress", true));
			this.generalTextEdit_LastManualEmailAddress.Location = new System.Drawing.Point(393, 104);
			this.generalTextEdit_LastManualEmailAddress.Name = "generalTextEdit_LastManualEmailAddress";
			this.generalTextEdit_LastManualEmailAddress.Size = new System.Drawing.Size(180, 20);
			this.generalTextEdit_LastManualEmailAddress.TabIndex = 15;
			// 
			// dataGridViewBase_FileAttachments
			// 
			this.dataGridViewBase_FileAttachments.AllowUserToAddRows = false;
			this.dataGridViewBase_FileAttachments.AllowUserToDeleteRows = false;
			this.dataGridViewBase_FileAttachments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_FileAttachments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colPathAndFilename});
			this.dataGridViewBase_FileAttachments.Location = new System.Drawing.Point(11, 280);
			this.dataGridViewBase_FileAttachments.Name = "dataGridViewBase_FileAttachments";
			this.dataGridViewBase_FileAttachments.ReadOnly = true;
			this.dataGridViewBase_FileAttachments.Size = new System.Drawing.Size(364, 97);
			this.dataGridViewBase_FileAttachments.TabIndex = 11;
			this.dataGridViewBase_FileAttachments.DoubleClick += new System.EventHandler(this.HandleEditEventFileAttachment);
			// 
			// colPathAndFilename
			// 
			this.colPathAndFilename.DataPropertyName = "PathAndFilename";
			this.colPathAndFilename.FillWeight = 400F;
			this.colPathAndFilename.HeaderText = "Path & Filename";
			this.colPathAndFilename.Name = "colPathAndFilename";
			this.colPathAndFilename.ReadOnly = true;
			// 
			// button_ResetCostPrice
			// 
			this.button_ResetCostPrice.Location = new System.Drawing.Point(11, 231);
			this.button_ResetCostPrice.Name = "button_ResetCostPrice";
			this.button_ResetCostPrice.Size = new System.Drawing.Size(364, 23);
			this.button_ResetCostPrice.TabIndex = 9;
			this.button_ResetCostPrice.Text = "Reset Cost Price (Using Current Cost Prices)";
			this.button_ResetCostPrice.UseVisualStyleBackColor = true;
			this.button_ResetCostPrice.Click += new System.EventHandler(this.button_ResetCostPrice_Click);
			// 
			// button_MakeSalesOrder
			// 
			this.button_MakeSalesOrder.Location = new System.Drawing.Point(9, 157);
			this.button_MakeSalesOrder.Name = "button_MakeSalesOrder";
			this.button_MakeSalesOrder.Size = new System.Drawing.Size(364, 23);
			this.button_MakeSalesOrder.TabIndex = 8;
			this.button_MakeSalesOrder.Text = "Make Sales Order";
			this.button_MakeSalesOrder.UseVisualStyleBackColor = true;
			this.button_MakeSalesOrder.Click += new System.EventHandler(this.button_MakeSalesOrder_Click);
			// 
			// dateEdit_WonOrLostDate
			// 
			this.dateEdit_WonOrLostDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "WonOrLostDate", true));
			this.dateEdit_WonOrLostDate.Location = new System.Drawing.Point(274, 131);
			this.dateEdit_WonOrLostDate.Name = "dateEdit_WonOrLostDate";
			this.dateEdit_WonOrLostDate.Size = new System.Drawing.Size(99, 20);
			this.dateEdit_WonOrLostDate.TabIndex = 7;
			// 
			// baseCombo_LossReason
			// 
			this.baseCombo_LossReason.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "LossReason", true));
			this.baseCombo_LossReason.DataSource = null;
			this.baseCombo_LossReason.DisplayMember = "";
			this.baseCombo_LossReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_LossReason.Location = new System.Drawing.Point(11, 130);
			this.baseCombo_LossReason.Name = "baseCombo_LossReason";
			this.baseCombo_LossReason.ReadOnly = false;
			this.baseCombo_LossReason.Size = new System.Drawing.Size(129, 21);
			this.baseCombo_LossReason.TabIndex = 3;
			this.baseCombo_LossReason.ValueMember = "";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(393, 315);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(374, 20);
			this.label33.TabIndex = 25;
			this.label33.Text = "Override Option C Description";
			this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(393, 275);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(374, 20);
			this.label32.TabIndex = 23;
			this.label32.Text = "Override Option B Description";
			this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(393, 235);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(374, 20);
			this.label31.TabIndex = 21;
			this.label31.Text = "Override Option A Description";
			this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(393, 151);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(180, 20);
			this.label30.TabIndex = 17;
			this.label30.Text = "Manual Fax Number";
			this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(393, 84);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(180, 20);
			this.label29.TabIndex = 14;
			this.label29.Text = "Manual Email Address";
			this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// memoEdit_InternalNotes
			// 
			this.memoEdit_InternalNotes.AcceptsReturn = true;
			this.memoEdit_InternalNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "InternalNotes", true));
			this.memoEdit_InternalNotes.Location = new System.Drawing.Point(393, 26);
			this.memoEdit_InternalNotes.Multiline = true;
			this.memoEdit_InternalNotes.Name = "memoEdit_InternalNotes";
			this.memoEdit_InternalNotes.Size = new System.Drawing.Size(373, 58);
			this.memoEdit_InternalNotes.TabIndex = 13;
			// 
			// memoEdit_ClientNotes
			// 
			this.memoEdit_ClientNotes.AcceptsReturn = true;
			this.memoEdit_ClientNotes.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.memoEdit_ClientNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ClientNotes", true));
			this.memoEdit_ClientNotes.Location = new System.Drawing.Point(11, 26);
			this.memoEdit_ClientNotes.Multiline = true;
			this.memoEdit_ClientNotes.Name = "memoEdit_ClientNotes";
			this.memoEdit_ClientNotes.Size = new System.Drawing.Size(364, 58);
			this.memoEdit_ClientNotes.TabIndex = 1;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(11, 257);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(364, 20);
			this.label28.TabIndex = 10;
			this.label28.Text = "File Attachments (Send with Email)";
			this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(277, 110);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(93, 20);
			this.label27.TabIndex = 6;
			this.label27.Text = "Lost/Won Date";
			this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(147, 110);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(115, 20);
			this.label26.TabIndex = 4;
			this.label26.Text = "Won Options";
			this.label26.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(11, 110);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(134, 20);
			this.label25.TabIndex = 2;
			this.label25.Text = "Loss Reason";
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(393, 3);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(365, 20);
			this.label24.TabIndex = 12;
			this.label24.Text = "Internal Notes (does not appear on any documents)";
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(11, 3);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(364, 20);
			this.label23.TabIndex = 0;
			this.label23.Text = "Client Notes (will appear on quotes)";
			this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// moneyEdit_TotalExc
			// 
			this.moneyEdit_TotalExc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.moneyEdit_TotalExc.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_TotalExc.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_TotalExc.Location = new System.Drawing.Point(297, 524);
			this.moneyEdit_TotalExc.Name = "moneyEdit_TotalExc";
			this.moneyEdit_TotalExc.ReadOnly = true;
			this.moneyEdit_TotalExc.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit_TotalExc.TabIndex = 113;
			this.moneyEdit_TotalExc.TabStop = false;
			// 
			// label38
			// 
			this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label38.Location = new System.Drawing.Point(397, 524);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(73, 20);
			this.label38.TabIndex = 112;
			this.label38.Text = "Total (inc)";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label22.Location = new System.Drawing.Point(224, 524);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(73, 20);
			this.label22.TabIndex = 111;
			this.label22.Text = "Total (exc)";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// moneyEdit_TotalIncluding
			// 
			this.moneyEdit_TotalIncluding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.moneyEdit_TotalIncluding.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_TotalIncluding.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_TotalIncluding.Location = new System.Drawing.Point(470, 524);
			this.moneyEdit_TotalIncluding.Name = "moneyEdit_TotalIncluding";
			this.moneyEdit_TotalIncluding.ReadOnly = true;
			this.moneyEdit_TotalIncluding.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit_TotalIncluding.TabIndex = 107;
			this.moneyEdit_TotalIncluding.TabStop = false;
			// 
			// button_SaveAndContinue
			// 
			this.button_SaveAndContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_SaveAndContinue.Location = new System.Drawing.Point(4, 524);
			this.button_SaveAndContinue.Name = "button_SaveAndContinue";
			this.button_SaveAndContinue.Size = new System.Drawing.Size(178, 20);
			this.button_SaveAndContinue.TabIndex = 104;
			this.button_SaveAndContinue.Text = "Save && Continue";
			this.button_SaveAndContinue.UseVisualStyleBackColor = true;
			this.button_SaveAndContinue.Click += new System.EventHandler(this.button_SaveAndContinue_Click);
			// 
			// bindingSource2
			// 
			this.bindingSource2.DataSource = typeof(SalesQuoteLineDR);
			// 
			// upperCaseEdit_UnitDescription
			// 
			this.upperCaseEdit_UnitDescription.BackColor = System.Drawing.Color.DimGray;
			this.upperCaseEdit_UnitDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_UnitDescription.ForeColor = System.Drawing.Color.Magenta;
			this.upperCaseEdit_UnitDescription.Location = new System.Drawing.Point(418, 33);
			this.upperCaseEdit_UnitDescription.Name = "upperCaseEdit_UnitDescription";
			this.upperCaseEdit_UnitDescription.ReadOnly = true;
			this.upperCaseEdit_UnitDescription.Size = new System.Drawing.Size(56, 20);
			this.upperCaseEdit_UnitDescription.TabIndex = 7;
			this.upperCaseEdit_UnitDescription.TabStop = false;
			// 
			// SalesQuoteEdit
			// 
			this.AcceptButton = this.button_AddStock;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.label38);
			this.Controls.Add(this.moneyEdit_TotalIncluding);
			this.Controls.Add(this.moneyEdit_TotalExc);
			this.Controls.Add(this.button_SaveAndContinue);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.tabControl1);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "SalesQuoteEdit";
			this.Text = "Sales Quote Edit";
			this.Load += new System.EventHandler(this.SalesQuoteEdit_Load);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label22, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_SaveAndContinue, 0);
			this.Controls.SetChildIndex(this.moneyEdit_TotalExc, 0);
			this.Controls.SetChildIndex(this.moneyEdit_TotalIncluding, 0);
			this.Controls.SetChildIndex(this.label38, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage_PrimaryDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Lines)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox_PrimaryDetails.ResumeLayout(false);
			this.groupBox_PrimaryDetails.PerformLayout();
			this.tabPage_AdditionalDetails.ResumeLayout(false);
			this.tabPage_AdditionalDetails.PerformLayout();
			this.groupBox_PricingAdjustmentUpdates.ResumeLayout(false);
			this.groupBox_PricingAdjustmentUpdates.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_FileAttachments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
