/*
 * Imports standard pay lines for staff from a CSV file. HandleAccept checks the path and the .csv
 * extension and loads the file into a table. CheckTableIsValid then checks the columns and codes,
 * and any collected errors are shown in a dialog before stopping. Otherwise PostTransactions adds
 * one PayStandard row per usable line to that staff member's data set and saves it. The running
 * and alreadyPosted flags are shared by HandleAccept, PostTransactions and HandleCancel: they
 * block a second import while one runs or after a post, and they block cancel while running.
 * Progress and errors go to the list box.
 */
using System.Linq;
namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
using System.IO;
using System.Windows.Forms;

	public class PayImportStandardForm : BaseEditForm
	{
        /// <summary>
        /// True only while HandleAccept is importing; cleared on completion and in its catch block.
        /// </summary>
        private bool running = false;
        /// <summary>
        /// Set by PostTransactions after each saved row and again on completion, and never cleared,
        /// so a second batch needs a new form.
        /// </summary>
        private bool alreadyPosted =false;
		private System.ComponentModel.IContainer components;
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label_Help;
		private PathFilenameEdit pathFilenameEdit1;
		private System.Windows.Forms.Label label3;

		public PayImportStandardForm()
		{
			this.InitializeComponent();
			// The constructor throws for non-administrators, so the form cannot be created for
			// them.
			if (!this.DesignMode)
			{
				if (!ClientApplicationManager.Instance.IsUserAdmin)
					throw new Exception("Only administrators are permitted to import account transactions");
			}
		}

		private void PayStandardImportForm_Load(System.Object sender, System.EventArgs e)
		{
            this.MoveCancelAndAcceptButton();	
            this.label_Help.Text = "The Import file must be a csv file";
			this.label_Help.Text += "\r\nThe following columns must be in the file";
			this.label_Help.Text += "\r\n  'StaffCode' -  The staff code";
			this.label_Help.Text += "\r\n  'PayItemCode' -  The pay item code 'ORD' 'OVT' Etc";
			this.label_Help.Text += "\r\n  'Rate' -  The pay item code 'ORD' 'OVT' Etc";
            this.label_Help.Text += "\r\n  'Quantity' -  The pay item code 'ORD' 'OVT' Etc";
        }

		public override bool HandleAccept()
		{
			try
			{
				if (this.running)
					throw new System.Exception("Already processing transaction");

				if (this.alreadyPosted)
					throw new System.Exception("Already posted.  You must exit before posting a second batch of transactions");

				this.running = true;

				string filePathAndName = this.pathFilenameEdit1.Text;

				//1. check path exists
				if (string.IsNullOrEmpty(filePathAndName))
				{
					this.pathFilenameEdit1.Focus();
					throw new System.Exception("A valid import path and filename must be entered");
				}

				//2. check path
				FileInfo fi = new System.IO.FileInfo(filePathAndName);


				// 3. read filename and check extension
				if (string.IsNullOrEmpty(fi.Extension))
				{
					this.pathFilenameEdit1.Focus();
					throw new System.Exception("Filename with an extension must be entered (.csv)");
				}

				//4. check extension
				if (fi.Extension.ToUpper() != ".CSV")
				{
					// Extension keeps its leading dot and is upper-cased before comparing, so
					// "pay.CsV" passes while "pay.txt" ends here.
					throw new System.Exception("Only Comma separated value files (.csv) are supported");
				}

				DataTable table = HelperImport.LoadTableFromCSV(filePathAndName, "table");
				DataSet ds = this.CheckTableIsValid(table);
				// The error dialog is modal and the throw that follows it skips posting, so a file
				// with any invalid code posts nothing.
				if (LLErrorDR.DataSetContainsErrors(ds))
				{
					LLErrorDisplayDialog LLErrorDisplayDialog = new LLErrorDisplayDialog();
					LLErrorDisplayDialog.Init(ds);
					LLErrorDisplayDialog.ShowDialog();
					throw new System.Exception("Errors found.  Processing aborted");
				}


				// Each row is saved on its own. If posting throws partway, rows already saved stay
				// saved, and alreadyPosted, set as each row is saved, stops a second post.
				this.PostTransactions(table);
                this.baseListBox1.DisplayProgressInListBox("POSTING COMPLETE");
                this.running = false;
                this.alreadyPosted = true;


			}
			catch (System.Exception e)
			{
                this.StatusStripText = e.Message;
                this.baseListBox1.DisplayProgressInListBox(e.Message);
                this.running = false;
            }
			// Every path returns false, whether the import succeeded or failed.
			return false;
		}

		/// <summary>
		/// For each row, a blank staff code skips the row, and a blank pay item code skips it after
		/// the staff lookup. An unknown staff code or pay item code throws, which stops the rows
		/// after it.
		/// </summary>
		private void PostTransactions(DataTable table)
		{
			CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();

			string staffCode;
			string payItemCode;
			decimal rate;
			decimal quantity;

			foreach (DataRow r in table.Rows)
			{
				staffCode = HelperObject.ObjectToString(r["StaffCode"]);
				payItemCode = HelperObject.ObjectToString(r["PayItemCode"]);
				rate = HelperObject.ObjectToDecimal(r["Rate"]);
                // Rate is rounded to two places with the decimal default of rounding halves to
                // even, so 25.125 becomes 25.12 and 25.135 becomes 25.14; quantity is not rounded.
                rate = decimal.Round(rate,2);
                quantity = HelperObject.ObjectToDecimal(r["Quantity"]);

				if (staffCode.Length > 0)
				{
					string sql = "SELECT * from Staff where Code = '" + HelperString.SqlSafe(staffCode) + "'";
					DataTable table1 = CommonService.GetDataTableFromSql(sql);
					if (table1.Rows.Count == 0)
						throw new System.Exception("Staff Code [] invalid");

					if (payItemCode.Length > 0)
					{
						sql = "SELECT * from PayItem where Code = '" + HelperString.SqlSafe(payItemCode) + "'";
						DataTable payItemTable = CommonService.GetDataTableFromSql(sql);
						if (payItemTable.Rows.Count == 0)
							throw new System.Exception("Pay Item Code [] invalid");

						PayItemDR payItemDR = new PayItemDR(payItemTable.Rows[0]);
						StaffDR staffDR = new StaffDR(table1.Rows[0]);

						// The staff member's full data set is reloaded by Oid, and staffDR is
						// rebuilt over it, so staff field changes below land in the data set that
						// gets saved.
						DataSet dataSet = CommonService.GetStaffDataSet(false, staffDR.Oid, true, false, false);
						staffDR = new StaffDR(dataSet);

						DataTable payStandardTable = dataSet.Tables["PayStandard"] ;

						// The new row is added to the table before being wrapped, so the field
						// setters below write into a row the save will include.
						DataRow payStandardRow = payStandardTable.NewRow();
						payStandardTable.Rows.Add(payStandardRow) ;

						PayStandardDR payStandardDR = new PayStandardDR(payStandardRow);
						payStandardDR.SetPayItem( payItemDR);
						payStandardDR.Rate = rate;
						payStandardDR.Quantity = quantity;
						// The pay item code overrides some file values. For ORD with a file rate
						// of 30, the staff record's standard rate becomes 30 and units per day
						// becomes 8, while this line's rate becomes 0. OVT and ORDX also zero the
						// line rate. SUPER fixes both rates at 6 whatever the file holds, PAYE
						// sets the reference and NET sets the bank account.
						if (payItemDR.Code == "PAYE")
						{
							payStandardDR.Reference = "M";
						}
						if (payItemDR.Code == "NET")
						{
							payStandardDR.BankAccount = 820;
						}
						if (payItemDR.Code == "ORD")
						{
							staffDR.PayStandardRate = rate;
							staffDR.PayStandardUnitsPerDay  = 8;
                            payStandardDR.Rate = 0;

                        }
						if (payItemDR.Code == "OVT")
						{
							payStandardDR.Rate = 0;
						}
                        if (payItemDR.Code == "ORDX")
                        {
                            payStandardDR.Rate = 0;
                        }
						if (payItemDR.Code == "SUPER")
						{
							payStandardDR.Rate = 6;
							payStandardDR.SecondaryRate = 6;
						}

                        // Saving happens per row, so a staff member with three lines in the file
                        // is reloaded and saved three times.
                        CommonService.SetStaffDataSet(dataSet);
                        this.alreadyPosted = true;
					}
				}
			}
		}

		/// <summary>
		/// A missing required column throws at once, before any lookup. Invalid codes are gathered
		/// as error lines in the returned set, so every bad row is reported in one pass.
		/// </summary>
		private System.Data.DataSet CheckTableIsValid(DataTable table)
		{
			if (!table.Columns.Contains("StaffCode"))
				throw new System.Exception("Table must contain a 'StaffCode' column ");

			if (!table.Columns.Contains("PayItemCode"))
				throw new System.Exception("Table must contain a 'PayItemCode' column");

			if (!table.Columns.Contains("Rate"))
				throw new System.Exception("Table must contain a 'Rate' column");

			if (!table.Columns.Contains("Quantity"))
				throw new System.Exception("Table must contain a 'Quantity' column");

			DataSet ds = LLErrorDR.ConstructDataSet();
			CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			PayrollService payrollService = ClientApplicationManager.Instance.Factory.GetPayrollService();

			this.baseListBox1.DisplayProgressInListBox("Check table details are valid");

			int lineNumber = 1;

			foreach (DataRow r in table.Rows)
			{
				lineNumber++;
				string staffCode = HelperObject.ObjectToString(r["StaffCode"]);
				string payItemCode = HelperObject.ObjectToString(r["PayItemCode"]);
				decimal rate = HelperObject.ObjectToDecimal(r["Rate"]);
				decimal quantity = HelperObject.ObjectToDecimal(r["Quantity"]);

				// Rows with a blank staff code are not checked, matching PostTransactions, which
				// skips them. An unknown staff code still has its pay item code checked.
				if (staffCode.Length > 0)
				{
					string sql = "SELECT * from Staff where Code = '" + HelperString.SqlSafe(staffCode) + "'";
					DataTable table1 = CommonService.GetDataTableFromSql(sql);
					if (table1.Rows.Count == 0)
						LLErrorDR.AddErrorLine(ds, "Line " + lineNumber + " Staff Code [" + staffCode + "] is invalid");

					if (payItemCode.Length > 0)
					{
						sql = "SELECT * from PayItem where Code = '" + HelperString.SqlSafe(payItemCode) + "'";
						DataTable table2 = CommonService.GetDataTableFromSql(sql);
						if (table2.Rows.Count == 0)
							LLErrorDR.AddErrorLine(ds, "Line " + lineNumber + " PayItem Code [" + payItemCode + "] is invalid");
					}

				}
			}

			return ds;
		}


		/// <summary>
		/// Cancel is refused only while an import is running, and the reason goes to both the
		/// status strip and the list box.
		/// </summary>
		public override bool HandleCancel()
		{
            try
            {
                if (this.running)
                    throw new System.Exception("Currently posting.  Cancel not permitted");
                return true;
            }
            catch (System.Exception e)
            {
                this.StatusStripText = e.Message;
                this.baseListBox1.DisplayProgressInListBox(e.Message);
            }
            return false;
		}


		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label_Help = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(730, 489);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(630, 489);
            this.button_Accept.Text = "Import (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(12, 134);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(829, 355);
            this.baseListBox1.TabIndex = 105;
            // 
            // label_Help
            // 
            this.label_Help.Location = new System.Drawing.Point(453, 12);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 103);
            this.label_Help.TabIndex = 106;
            this.label_Help.Text = "Help notes set up on the load event";
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(12, 32);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(385, 20);
            this.pathFilenameEdit1.TabIndex = 104;
            this.pathFilenameEdit1.Value = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 103;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayImportStandardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 523);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label3);
            this.Name = "PayImportStandardForm";
            this.Text = "Pay Standard Import";
            this.Load += new System.EventHandler(this.PayStandardImportForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

	}
}
