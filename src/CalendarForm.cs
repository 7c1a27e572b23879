/*
 * Shows a three-by-three grid of months with the current staff member's follow-up dates bolded,
 * from 1 January of the current year onward. On load, one SQL query returns each follow-up this
 * staff member can see with a description. Two dictionaries keyed by follow-up date hold the
 * joined descriptions and a follow-up oid. F12 opens the follow-up browse for the selected date
 * when that date has follow-ups. F8 opens a new follow-up for the selected date, and its accept
 * callback adds the result to the same dictionaries and bolding. Accept and cancel both return
 * true unconditionally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class CalendarForm : BaseEditForm 
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        /// <summary>
        /// Holds the description text for each date; several follow-ups on one date are joined line
        /// by line with HelperString.AddLine.
        /// </summary>
        private Dictionary<DateTime, string> FastFollowUp = new Dictionary<DateTime,string>();
        /// <summary>
        /// Holds the oid of the first follow-up added for each date only; later follow-ups on the
        /// same date are not recorded here.
        /// </summary>
        private Dictionary<DateTime, int> FastFollowUpRow = new Dictionary<DateTime, int>();
      
        public CalendarForm()
		{
			InitializeComponent();
        }

        private void CalendarForm_Load(object sender, EventArgs e)
        {
               MoveCancelAndAcceptButton();
          

            // The description is the override text if set; otherwise the sales quote code with its
            // receivable account code and entity; otherwise the account code and entity. The
            // ISNULL wrappers stop a missing part from turning the whole string null.
            String SQL = " SELECT fu.OID" +
	                           ",fu.FollowUpDate,"+
	                           "Coalesce(OverrideDescription, " +
					                    " (select ISNULL(sq.Code,'')+ ISNull(', '+a.Code+'-','')+ISNULL(E.Description,'') from SalesQuote sq inner join Account a" +
					                    " on sq.ReceivableAccount = a.oid" +
					                    " inner join Entity E on a.MainEntity = E.oid where sq.Oid = SalesQuote)," +
					                    "(select ISNull(a.Code+'-','')+ISNULL(E.Description,'') from Account a"+
                                        " inner join Entity E on a.MainEntity = E.oid where a.oid = Account)) as Description" +
					          "   FROM FollowUp fu left join Staff s1 on fu.OverrideFollowUpStaff = s1.OID " +
                              " left join Staff s2 on fu.EnteredByStaff = s2.OID " +
                              " left join Account a1 on fu.account = a1.oid "+
                              " left join SalesQuote sq on fu.SalesQuote = sq.oid ";

            int staffoid = ClientApplicationManager.Instance.StaffOid;

            // A follow-up is shown if this staff member is the account's overdue credit staff,
            // entered the quote, entered the follow-up, or is its override staff, or if the
            // follow-up has no override staff at all.
            SQL += String.Format(  " WHERE Fu.OID is not null " +
			                       " and	(a1.OverdueCreditStaff =  {0}" +
						           "	or sq.EnteredByStaff = {0}"+
						           "	or fu.OverrideFollowUpStaff is null" +
						           "	or fu.OverrideFollowUpStaff = {0}" +
						           "	or fu.EnteredByStaff  = {0} )",staffoid);

            // Only follow-ups dated on or after 1 January of the current year are loaded.
            SQL += " AND Fu.FollowUpDate >= " + HelperDate.SqlSafe(new DateTime(DateTime.Today.Year, 1, 1));

            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet ds = commonService.GetDataSetFromSql(SQL);
            DateTime dt;
            String content;

            // Rows are processed only if the first column of the first row, the OID, is positive.
            if (ds!=null  && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0 && HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0])>0)
            {
              foreach (DataRow row in ds.Tables[0].Rows)
              {
                  dt = HelperObject.ObjectToDateTime(row["FollowUpDate"]);
                  monthCalendar1.AddBoldedDate(dt);
                  // The first row for a date creates both dictionary entries; later rows for that
                  // date only extend the description.
                  if ( !FastFollowUp.ContainsKey(dt))
                  {
                      FastFollowUp.Add(dt, HelperObject.ObjectToString(row["Description"]));
                      FastFollowUpRow.Add(dt, HelperObject.ObjectToInt(row["Oid"]));
                  }
                  else
                  {
                      content = FastFollowUp[dt];
                      FastFollowUp[dt] = HelperString.AddLine(content, HelperObject.ObjectToString(row["Description"]));

                  }

              }

            }

           
            // The dates added one by one above are drawn only after this call.
            monthCalendar1.UpdateBoldedDates();
        }
          

		public override bool HandleCancel()
		{
			return true;
		}

		public override bool HandleAccept()
		{
			return true;
		}

        private void monthCalendar1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F12)
                {
                    // The dictionary is checked with the date part of the selection, so F12 does
                    // nothing on a date with no loaded follow-ups.
                    if (FastFollowUp.ContainsKey(monthCalendar1.SelectionStart.Date))
                    {
                        FollowUpBrowse fb = new FollowUpBrowse();
                        fb.dateEdit1.DateTimeValue = monthCalendar1.SelectionStart.Date;
                        fb.Show();
                    }
                }

                if (e.KeyCode == Keys.F8)
                {
                    // Builds a one-row FollowUp table from the DR column definitions, prefilled
                    // with the staff member, the entry time and the selected date, so the edit
                    // window starts from a new record.
                    DataTable dataTable = new DataTable("FollowUp");
                    VeldazoDR.AddColumnsToTable(dataTable, FollowUpDR.DBColumnDefinitions);
                    DataRow row = dataTable.NewRow();
                    FollowUpDR dr = new FollowUpDR(row);

                    dr.EnteredByStaff = ClientApplicationManager.Instance.StaffOid;
                    dr.EnteredDateTime = DateTime.Now;
                    dr.FollowUpDate = monthCalendar1.SelectionStart.Date;


                    dataTable.Rows.Add(row);

                    FollowUpEdit fe = new FollowUpEdit();
                    fe.MdiParent = this.MdiParent;
                    fe.DataSet = new DataSet();
                    fe.DataSet.Tables.Add(dataTable);
                    fe.AcceptHandler = new Callback(this.AddCompleteCallback);
                    fe.Show();
                }
            }
             catch (Exception error)
             {
                 BaseForm.DisplayException(error);
             }
        }

        /// <summary>
        /// Runs when the new follow-up is accepted. A disposed form, or a result that is not a
        /// DataSet, is ignored; otherwise the first row of the first table is taken as the saved
        /// follow-up.
        /// </summary>
        private void AddCompleteCallback(object callBackObject)
        {
            try
            {
                if (this.IsDisposed) return;

                DataSet returnds = callBackObject as DataSet;

                if (returnds == null) return;

                FollowUpDR dr = new FollowUpDR(returnds.Tables[0].Rows[0]);

                DateTime dt = HelperObject.ObjectToDateTime(dr.FollowUpDate);
                monthCalendar1.AddBoldedDate(dt);
                if (!FastFollowUp.ContainsKey(dt))
                {
                    // Only OverrideDescription is available here, so a follow-up added this way
                    // shows its override text, not the account or quote text that the load query
                    // builds.
                    FastFollowUp.Add(dt, HelperObject.ObjectToString(dr.OverrideDescription));
                    FastFollowUpRow.Add(dt, HelperObject.ObjectToInt(dr.Oid));
                }
                else
                {
                    string content = FastFollowUp[dt];
                    FastFollowUp[dt] = HelperString.AddLine(content, HelperObject.ObjectToString(dr.OverrideDescription));

                }

                monthCalendar1.UpdateBoldedDates();
            }
            catch (Exception error)
            {
                StatusStripText = error.Message;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the accept button, makes Monday the first day of the week, and wires the Load and
        /// KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(523, 454);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(423, 454);
            this.button_Accept.Text = "Save (F10) Invisible";
            this.button_Accept.Visible = false;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar1.CalendarDimensions = new System.Drawing.Size(3, 3);
            this.monthCalendar1.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 103;
            this.monthCalendar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthCalendar1_KeyDown);
            // 
            // CalendarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 488);
            this.Controls.Add(this.monthCalendar1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "CalendarForm";
            this.Text = "Calendar Form";
            this.Load += new System.EventHandler(this.CalendarForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.monthCalendar1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
