/*
 * Shows follow-up records in a read-only grid and lets the user add, edit, delete or pick one.
 * Rows are limited to those linked to the logged-on staff member, and optionally to follow-up
 * dates up to the chosen date. Load and Search add a WHERE clause to GetBaseSelectSql, bind the
 * first returned table to the grid and keep it in the DataTable field. Add and Edit open a
 * non-modal FollowUpEdit window. Its accept callback re-queries the saved record by Oid and copies
 * the display columns into the matching grid row, so the grid updates without a full reload.
 * Delete calls the service and then removes the row from that same DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class FollowUpBrowse : BaseBrowseForm
    {
        private IContainer components;
        private DataGridViewBase dataGridViewBase1;
        private Label label1;
        public DateEdit dateEdit1;
        /// <summary>
        /// Table bound to the grid by the last load that returned data; EditCompleteCallback and
        /// HandleDelete work on its rows, so a load must have set it before either runs.
        /// </summary>
        private DataTable DataTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFollowUpDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnteredByStaff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnteredDatetime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOverrideFollowUpStaff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInstigator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FollowUpBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.colFollowUpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnteredByStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnteredDatetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOverrideFollowUpStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInstigator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(322, 422);
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(432, 422);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(652, 422);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(542, 422);
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFollowUpDate,
            this.colEnteredByStaff,
            this.colEnteredDatetime,
            this.colDescription,
            this.colOverrideFollowUpStaff,
            this.colInstigator});
            this.dataGridViewBase1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 1);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(764, 379);
            this.dataGridViewBase1.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 392);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Follow Up Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateEdit1.Location = new System.Drawing.Point(15, 415);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 105;
            // 
            // colFollowUpDate
            // 
            this.colFollowUpDate.DataPropertyName = "FollowUpDate";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            dataGridViewCellStyle1.NullValue = null;
            this.colFollowUpDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colFollowUpDate.FillWeight = 90F;
            this.colFollowUpDate.HeaderText = "Follow Up Date";
            this.colFollowUpDate.Name = "colFollowUpDate";
            this.colFollowUpDate.ReadOnly = true;
            // 
            // colEnteredByStaff
            // 
            this.colEnteredByStaff.DataPropertyName = "EnteredByStaffString";
            this.colEnteredByStaff.FillWeight = 90F;
            this.colEnteredByStaff.HeaderText = "Entered By";
            this.colEnteredByStaff.Name = "colEnteredByStaff";
            this.colEnteredByStaff.ReadOnly = true;
            // 
            // colEnteredDatetime
            // 
            this.colEnteredDatetime.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle2.Format = "dd-MMM-yy HH:mm";
            dataGridViewCellStyle2.NullValue = null;
            this.colEnteredDatetime.DefaultCellStyle = dataGridViewCellStyle2;
            this.colEnteredDatetime.FillWeight = 130F;
            this.colEnteredDatetime.HeaderText = "Entered Date";
            this.colEnteredDatetime.Name = "colEnteredDatetime";
            this.colEnteredDatetime.ReadOnly = true;
            this.colEnteredDatetime.Width = 110;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.FillWeight = 500F;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colOverrideFollowUpStaff
            // 
            this.colOverrideFollowUpStaff.DataPropertyName = "OverrideFollowUpStaffString";
            this.colOverrideFollowUpStaff.FillWeight = 90F;
            this.colOverrideFollowUpStaff.HeaderText = "Follow Up Staff";
            this.colOverrideFollowUpStaff.Name = "colOverrideFollowUpStaff";
            this.colOverrideFollowUpStaff.ReadOnly = true;
            // 
            // colInstigator
            // 
            this.colInstigator.DataPropertyName = "Instigator";
            this.colInstigator.FillWeight = 90F;
            this.colInstigator.HeaderText = "Instigator";
            this.colInstigator.Name = "colInstigator";
            this.colInstigator.ReadOnly = true;
            // 
            // FollowUpBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 469);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewBase1);
            this.Name = "FollowUpBrowse";
            this.Text = "Follow Up Browse";
            this.Load += new System.EventHandler(this.FollowUpBrowse_Load);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public FollowUpBrowse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the SELECT with no WHERE or ORDER BY, so callers can append either the
        /// staff/date filter or a single-Oid filter; those clauses rely on the aliases fu, a1, sq,
        /// s1 and s2 defined here.
        /// </summary>
        private string GetBaseSelectSql()
        {
            // Description takes OverrideDescription if present, else the linked quote code with
            // its receivable account code and entity name, else the linked account code and entity
            // name; for quote Q1, account A7 and entity E1 it gives "Q1, A7-E1", and a null
            // account code drops ", A7-" because concatenating null yields null. Instigator uses
            // the same quote-then-account order, ignores OverrideDescription, and falls back to
            // the override staff description.
            string sqlSelect = @"SELECT 
					  fu.OID
					  ,fu.FollowUpDate
					  ,s1.Description as OverrideFollowUpStaffString
					  ,s2.Description as EnteredByStaffString
					  ,fu.EnteredDateTime
				      ,fu.OverrideDescription
					  ,fu.OverrideFollowUpStaff,
					
					  Coalesce(OverrideDescription, 
							 (select ISNULL(sq.Code,'')+ ISNull(', '+a.Code+'-','')+ISNULL(E.Description,'') from SalesQuote sq inner join Account a
								on sq.ReceivableAccount = a.oid
								inner join Entity E on a.MainEntity = E.oid where sq.Oid = SalesQuote),
							(select ISNull(a.Code+'-','')+ISNULL(E.Description,'') from Account a
							 inner join Entity E on a.MainEntity = E.oid where a.oid = Account)) as Description,
						Coalesce( 
							 (select ISNULL(sq.Code,'')+ ISNull(', '+a.Code+'-','')+ISNULL(E.Description,'') from SalesQuote sq inner join Account a
								on sq.ReceivableAccount = a.oid
								inner join Entity E on a.MainEntity = E.oid where sq.Oid = SalesQuote),
							(select ISNull(a.Code+'-','')+ISNULL(E.Description,'') from Account a
							 inner join Entity E on a.MainEntity = E.oid where a.oid = Account),
							(Select s.Description from Staff s where s.Oid = OverrideFollowUpStaff)
							) as Instigator
				 FROM FollowUp fu left join Staff s1 on fu.OverrideFollowUpStaff = s1.OID
				 left join Staff s2 on fu.EnteredByStaff = s2.OID 
				 left join Account a1 on fu.account = a1.oid
				 left join SalesQuote sq on fu.SalesQuote = sq.oid ";

            return sqlSelect;
        }

        private void loadDataSetAndAssignToGrid()
        {
            int staffOid = ClientApplicationManager.Instance.StaffOid;
            // Keeps rows tied to the current staff member as the account's overdue credit staff,
            // the quote's entering staff, the override staff or the entering staff, plus every row
            // with no override staff.
            string sqlWhere = string.Format(@" WHERE Fu.OID is not null 
				and	(a1.OverdueCreditStaff =  {0}
						or sq.EnteredByStaff = {0}
						or fu.OverrideFollowUpStaff is null
						or fu.OverrideFollowUpStaff = {0}
						or fu.EnteredByStaff  = {0} )", staffOid);
            // DateTime.MinValue means no date is chosen, so no upper date limit is added;
            // HandleClear relies on this to show every date.
            if (dateEdit1.DateTimeValue != DateTime.MinValue)
                sqlWhere += " AND Fu.FollowUpDate <= " + HelperDate.SqlSafe(dateEdit1.DateTimeValue);
            string sqlStatement = GetBaseSelectSql();
            sqlStatement += sqlWhere;
            sqlStatement += " ORDER BY Fu.FollowUpDate ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = service.GetDataSetFromSql(sqlStatement);
            // When the service returns null the grid is unbound, but the DataTable field keeps the
            // previous table.
            if (dataSet != null)
            {
                DataTable = dataSet.Tables[0];
                dataGridViewBase1.DataSource = DataTable;
            }
            else
            {
                dataGridViewBase1.DataSource = null;
            }
        }

        /// <summary>
        /// In lookup mode, passes the highlighted row wrapped in FollowUpDR to AcceptHandler and
        /// returns true, including when no handler is set; an exception is shown in the status
        /// strip and false is returned. Otherwise it opens the editor for the current row and
        /// returns false.
        /// </summary>
        public override bool HandleAccept()
        {
            if (InLookup)
            {
                try
                {
                    if (AcceptHandler != null)
                    {
                        DataRow dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewBase1);
                        FollowUpDR followUpDR = new FollowUpDR(dataRow);
                        AcceptHandler(followUpDR);
                    }
                    return true;
                }
                catch (Exception err)
                {
                    StatusStripText = err.Message;
                    return false;
                }
            }
            else
            {
                HandleEdit();
                return false;
            }
        }

        public override void HandleClear()
        {
            // Resets the date to MinValue, the no-filter value, then reloads the grid.
            dateEdit1.DateTimeValue = DateTime.MinValue;
            HandleSearch();
        }

        public override void HandleSearch()
        {
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }

        /// <summary>
        /// Re-runs the base select for one Oid and copies its computed text columns and edited
        /// fields into browseRow, which the grid shows in place. If the query returns zero rows or
        /// more than one, the row is left unchanged but is still selected below.
        /// </summary>
        private void UpdateRowFromSelectQuery(int oid, DataRow browseRow)
        {
            // Overwrite query specific fields.
            string sqlSelect = GetBaseSelectSql();
            sqlSelect = sqlSelect + " WHERE Fu.Oid=" + oid + " ";
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet dataSet = service.GetDataSetFromSql(sqlSelect);
            if (dataSet != null && dataSet.Tables[0].Rows.Count == 1)
            {
                DataRow selectRow = dataSet.Tables[0].Rows[0];
                FollowUpDR browseDR = new FollowUpDR(browseRow);
                FollowUpDR selectDR = new FollowUpDR(selectRow);
                browseDR.Row["Description"] = selectDR.Row["Description"];
                browseDR.EnteredDateTime = selectDR.EnteredDateTime;
                browseDR.Row["OverrideFollowUpStaffString"] = selectDR.Row["OverrideFollowUpStaffString"];
                browseDR.Row["EnteredByStaffString"] = selectDR.Row["EnteredByStaffString"];
                browseDR.Row["Instigator"] = selectDR.Row["Instigator"];
                browseDR.FollowUpDate = selectDR.FollowUpDate;
                browseDR.OverrideFollowUpStaff = selectDR.OverrideFollowUpStaff;
            }
            // Finds the grid row bound to browseRow by reference, scrolls to it if it is hidden,
            // and selects it and its first cell so the saved record is highlighted.
            foreach (DataGridViewRow dr in dataGridViewBase1.Rows)
            {
                DataRowView drv = dr.DataBoundItem as DataRowView;
                DataView dv = drv.DataView;
                if (drv.Row == browseRow)
                {
                    if (!dr.Displayed)
                    {
                        dataGridViewBase1.FirstDisplayedScrollingRowIndex = dr.Index;
                    }
                    dr.Selected = true;
                    dr.Cells[0].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Accept callback of the add window. The IsDisposed check covers the browse window being
        /// closed while the non-modal editor was still open.
        /// </summary>
        private void AddCompleteCallback(Object callBackObject)
        {
            try
            {
                if (this.IsDisposed)
                    return;
                DataSet dataSet = callBackObject as DataSet;
                if (dataSet == null)
                    return;
                DataTable dataTable = dataGridViewBase1.DataSource as DataTable;
                if (dataTable == null)
                {
                    dataTable = new DataTable();
                    dataGridViewBase1.DataSource = dataTable;
                }
                // The row is added first and gets only the new Oid from the returned dataset;
                // UpdateRowFromSelectQuery fills the rest from the database.
                DataRow newBrowseRow = dataTable.NewRow();
                dataTable.Rows.Add(newBrowseRow);
                FollowUpDR followUpDR = new FollowUpDR(dataSet.Tables[0].Rows[0]);
                newBrowseRow["Oid"] = followUpDR.Oid;
                UpdateRowFromSelectQuery(followUpDR.Oid, newBrowseRow);
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        /// <summary>
        /// Prepares a new record with defaults: the current staff member as both entering and
        /// follow-up staff, entered now, and follow-up seven days from today at midnight (for
        /// example, on the 10th it is due on the 17th). The result arrives through
        /// AddCompleteCallback.
        /// </summary>
        public override void HandleAdd()
        {
            try
            {
                DataSet dataSet = FollowUpDR.ConstructDataSet();
                FollowUpDR followUpDR = new FollowUpDR(dataSet);
                followUpDR.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                followUpDR.EnteredDateTime = DateTime.Now;
                followUpDR.FollowUpDate = DateTime.Today.AddDays(7);
                followUpDR.OverrideFollowUpStaff = ClientApplicationManager.Instance.StaffOid;
                FollowUpEdit followUpEdit = new FollowUpEdit();
                followUpEdit.MdiParent = MdiParent;
                followUpEdit.DataSet = dataSet;
                followUpEdit.AcceptHandler = new Callback(AddCompleteCallback);
                followUpEdit.Show();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        /// <summary>
        /// Returns null when there is no current row or it is not bound to a DataRowView; callers
        /// turn null into an error message.
        /// </summary>
        private FollowUpDR GetFromCurrentRow()
        {
            DataGridViewRow dataGridViewRow = dataGridViewBase1.CurrentRow;
            if (dataGridViewRow == null)
            {
                return null;
            }
            DataRowView dataRowView = dataGridViewRow.DataBoundItem as DataRowView;
            if (dataRowView == null)
            {
                return null;
            }
            DataRow dataRow = dataRowView.Row;
            if (dataRow == null) return null;
            return new FollowUpDR(dataRow);
        }

        /// <summary>
        /// Accept callback of the edit window. It finds the edited record in DataTable by the Oid
        /// in the first returned row, which must be stored as an int for the cast, and refreshes
        /// only the first match; if there is no match, nothing changes.
        /// </summary>
        private void EditCompleteCallback(Object callbackObject)
        {
            if (this.IsDisposed)
                return;
            try
            {
                DataSet dataSet = callbackObject as DataSet;
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    int idOid = (int)dataSet.Tables[0].Rows[0]["Oid"];
                    foreach (DataRow dataRow in DataTable.Rows)
                    {
                        FollowUpDR followUpDR = new FollowUpDR(dataRow);
                        if (followUpDR.Oid == idOid)
                        {
                            UpdateRowFromSelectQuery(idOid, dataRow);
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        public override void HandleEdit()
        {
            try
            {
                FollowUpDR followUpDR = GetFromCurrentRow();
                if (followUpDR == null)
                    throw new Exception("Highlighted record not found to edit");
                int oid = followUpDR.Oid;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The editor gets a dataset fetched by Oid from the service, not the browse row,
                // which holds only the browse query's columns.
                DataSet dataSet = service.GetFollowUpDataSet(oid);
                FollowUpEdit followUpEdit = new FollowUpEdit();
                followUpEdit.MdiParent = MdiParent;
                followUpEdit.DataSet = dataSet;
                followUpEdit.AcceptHandler = new Callback(EditCompleteCallback);
                followUpEdit.Show();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        public override void HandleDelete()
        {
            try
            {
                FollowUpDR followUpDR = GetFromCurrentRow();
                if (followUpDR == null)
                    throw new Exception("Highlighted record not found to delete");
                int oid = followUpDR.Oid;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                service.DeleteFollowUp(oid);
                // The row is removed only after DeleteFollowUp returns; if the call throws, the
                // row stays and the message goes to the status strip.
                DataTable.Rows.Remove(followUpDR.Row);
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }

        /// <summary>
        /// Defaults the date filter to now, so the first load shows follow-ups due up to the
        /// current moment. Grid defaults are applied before the data is bound.
        /// </summary>
        private void FollowUpBrowse_Load(object sender, EventArgs e)
        {
            if (dateEdit1.DateTimeValue == DateTime.MinValue)
            {
                dateEdit1.DateTimeValue = DateTime.Now;
            }
            SetDefaultControlDetails(dataGridViewBase1);
            loadDataSetAndAssignToGrid();
            dataGridViewBase1.Focus();
        }
    }
}
