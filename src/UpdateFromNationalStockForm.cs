/*
 * Brings local stock records into line with the national stock file, one national supplier at a
 * time, and reports what changed. Accept runs UpdateDetails, which calls UpdateThisSupplier for
 * the chosen supplier or for every linked supplier. UpdateThisSupplier feeds the supplier's
 * PayableStock rows to CheckTheseStockItems in batches of 50. That method matches them against
 * NationalStock rows and edits and saves each Stock dataset. Every significant change is added to
 * npfSignificantChangesDataTable, and progress goes to baseListBox1. After all suppliers, the list
 * box text and the table are written to files and attached to a new communication. Load must run
 * before a run starts, because it creates the table that UpdateDetails clears.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// HandleAccept always returns false, even after a run that succeeds, while HandleCancel always
	/// returns true.
	/// </summary>
	public class UpdateFromNationalStockForm : BaseEditForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Collects every progress and error line of a run; UpdateDetails saves its contents as the
		/// log file attached to the communication.
		/// </summary>
		private BaseListBox baseListBox1;
		/// <summary>
		/// An IntValue of 0 means no supplier was chosen, so UpdateDetails checks every national
		/// supplier linked to local stock.
		/// </summary>
		private NationalSupplierLookUp nationalSupplierLookUp1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Holds a positive percent. CheckTheseStockItems negates it, so an entry of 10 withholds
		/// the save when the selling price falls by more than 10%. A value of 0 is replaced by 10
		/// at the start of a run.
		/// </summary>
		private PercentEdit percentEdit_SellingPriceDownRate;
		/// <summary>
		/// Withholds the save when the selling price rises by more than this percent; 0 is replaced
		/// by 10 at the start of a run.
		/// </summary>
		private PercentEdit percentEdit_SellingPriceUpRate;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// When checked, a stock item whose save was withheld by a threshold can still take a lower
		/// standard cost price.
		/// </summary>
		private SwitchEdit switchEdit_UpdateLowerCostPrices;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// One row per stock item with a significant change in the current run. Created in Load,
		/// cleared at the start of each run and written out as the CSV report.
		/// </summary>
		private DataTable npfSignificantChangesDataTable;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.percentEdit_SellingPriceDownRate = new Veldazo.PercentEdit();
			this.percentEdit_SellingPriceUpRate = new Veldazo.PercentEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.switchEdit_UpdateLowerCostPrices = new Veldazo.SwitchEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(553, 445);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(453, 445);
			this.button_Accept.Text = "Update (F10)";
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(0, 181);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(665, 264);
			this.baseListBox1.TabIndex = 103;
			// 
			// nationalSupplierLookUp1
			// 
			this.nationalSupplierLookUp1.IntValue = 0;
			this.nationalSupplierLookUp1.Location = new System.Drawing.Point(12, 29);
			this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
			this.nationalSupplierLookUp1.ReadOnly = false;
			this.nationalSupplierLookUp1.Size = new System.Drawing.Size(364, 20);
			this.nationalSupplierLookUp1.TabIndex = 104;
			this.nationalSupplierLookUp1.Value = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(364, 20);
			this.label1.TabIndex = 105;
			this.label1.Text = "National Supplier";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Info;
			this.label2.Location = new System.Drawing.Point(442, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(211, 42);
			this.label2.TabIndex = 106;
			this.label2.Text = "Enter Either a National Supplier to check and update or leave blank to check all" +
				"";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(247, 20);
			this.label3.TabIndex = 107;
			this.label3.Text = "No Update when Selling Price down more than %";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(9, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(247, 20);
			this.label4.TabIndex = 108;
			this.label4.Text = "No Update when Selling Price up more than %";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// percentEdit_SellingPriceDownRate
			// 
			this.percentEdit_SellingPriceDownRate.Location = new System.Drawing.Point(276, 64);
			this.percentEdit_SellingPriceDownRate.Name = "percentEdit_SellingPriceDownRate";
			this.percentEdit_SellingPriceDownRate.Size = new System.Drawing.Size(100, 20);
			this.percentEdit_SellingPriceDownRate.TabIndex = 109;
			// 
			// percentEdit_SellingPriceUpRate
			// 
			this.percentEdit_SellingPriceUpRate.Location = new System.Drawing.Point(276, 111);
			this.percentEdit_SellingPriceUpRate.Name = "percentEdit_SellingPriceUpRate";
			this.percentEdit_SellingPriceUpRate.Size = new System.Drawing.Size(100, 20);
			this.percentEdit_SellingPriceUpRate.TabIndex = 110;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Info;
			this.label5.Location = new System.Drawing.Point(382, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(283, 64);
			this.label5.TabIndex = 111;
			this.label5.Text = "If either  \'No Update\' field is 0.00 that field defaults to 10%.\r\nExample:\r\nEnter" +
				"ing .01 in the \'Down\' field protects you from Selling Price decreases until you " +
				"have reviewed Contracts.\r\n";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// switchEdit_UpdateLowerCostPrices
			// 
			this.switchEdit_UpdateLowerCostPrices.AutoSize = true;
			this.switchEdit_UpdateLowerCostPrices.Location = new System.Drawing.Point(9, 152);
			this.switchEdit_UpdateLowerCostPrices.Name = "switchEdit_UpdateLowerCostPrices";
			this.switchEdit_UpdateLowerCostPrices.Size = new System.Drawing.Size(288, 17);
			this.switchEdit_UpdateLowerCostPrices.TabIndex = 112;
			this.switchEdit_UpdateLowerCostPrices.Text = "Update Lower Cost Price regardless of Selling Price limit";
			this.switchEdit_UpdateLowerCostPrices.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.SystemColors.Info;
			this.label6.Location = new System.Drawing.Point(304, 136);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(286, 42);
			this.label6.TabIndex = 113;
			this.label6.Text = "Only if the Payable Account NPF Options has\r\nNational Stock will update Standard " +
				"Cost on Stock record\r\nbox Checked\r\n";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UpdateFromNationalStockForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(665, 479);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.switchEdit_UpdateLowerCostPrices);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.percentEdit_SellingPriceUpRate);
			this.Controls.Add(this.percentEdit_SellingPriceDownRate);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nationalSupplierLookUp1);
			this.Controls.Add(this.baseListBox1);
			this.Name = "UpdateFromNationalStockForm";
			this.Text = "Update Stock File details from National Stock File";
			this.Load += new System.EventHandler(this.UpdateFromNationalStockForm_Load);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.Controls.SetChildIndex(this.nationalSupplierLookUp1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.percentEdit_SellingPriceDownRate, 0);
			this.Controls.SetChildIndex(this.percentEdit_SellingPriceUpRate, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.switchEdit_UpdateLowerCostPrices, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Finds the stock manager's maintenance security role and passes it to the role check when
		/// not in design mode; the result of that call is not used here.
		/// </summary>
		public UpdateFromNationalStockForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			if (!DesignMode)
			{
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = stockService.GetStockManagerDR();

				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.MaintenanceSecurityRole);
			}
		}

		/// <summary>
		/// Places the buttons, then builds the report table's schema. Column names must match the
		/// keys used when rows are filled in CheckTheseStockItems.
		/// </summary>
		private void UpdateFromNationalStockForm_Load(object sender, System.EventArgs e)
		{
			MoveCancelAndAcceptButton(); 

			this.npfSignificantChangesDataTable = new DataTable("npfSignificantChangesDataTable");
			this.npfSignificantChangesDataTable.Columns.Add("NpfSupplierName", typeof(string));
			this.npfSignificantChangesDataTable.Columns.Add("NpfStockCode", typeof(string));
			this.npfSignificantChangesDataTable.Columns.Add("Code", typeof(string));
			this.npfSignificantChangesDataTable.Columns.Add("Description", typeof(string));
			this.npfSignificantChangesDataTable.Columns.Add("CompanyOnHand", typeof(decimal));
			// Decimal columns such as NewSellingPrice stay DBNull in a row whenever the matching
			// value is zero.
			this.npfSignificantChangesDataTable.Columns.Add("OldSellingPrice", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("NewSellingPrice", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("SellingPricePercentChange", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("OldCostPrice", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("NewCostPrice", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("CostPricePercentChange", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("MarginPercentChange", typeof(decimal));
			this.npfSignificantChangesDataTable.Columns.Add("UnitDescription", typeof(string));
			this.npfSignificantChangesDataTable.Columns.Add("NPFUnitDescription", typeof(string));
			// Typed as DateTime, so a row without an obsolete date keeps DBNull here rather than
			// DateTime.MinValue.
			this.npfSignificantChangesDataTable.Columns.Add("NpfObsoleteDate", typeof(DateTime));
			this.npfSignificantChangesDataTable.Columns.Add("Comments", typeof(string));
		}

		public override bool HandleCancel()
		{
			return true;
		}

		/// <summary>
		/// Any exception from UpdateDetails, such as a failure while writing the report files, is
		/// shown through DisplayProgress instead of closing the form.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				// The list box's DisplayProgressInListBox becomes the progress delegate that is
				// passed down through every helper below.
				this.UpdateDetails(new ProgressDelegate(this.baseListBox1.DisplayProgressInListBox));
			}
			catch (Exception ex)
			{
				this.DisplayProgress(ex.Message);
			}

			return false;
		}

		/// <summary>
		/// Gives unit descriptions a common form so that CheckTheseStockItems can compare the stock
		/// unit with the national unit. Text that is not listed is returned trimmed and uppercased.
		/// For example, " per metre " becomes "PER METRE", then "METRE", then "MTR".
		/// </summary>
		private string standardisedUnitDescription(string unitDescription)
		{
			string unit = unitDescription.Trim().ToUpper();

			// some suppliers use Per in their Unit Description, but we don't want to bother our users with it, as we can be reasonably sure what they mean.
			if (unit.StartsWith("PER "))
			{
				// Replace removes every "PER " in the string, not just the leading one.
				unit = unit.Replace("PER ", "");
			}

			switch (unit)
			{
				case "E":
				case "EA":
				case "EACH":
				case "SNGL":
				case "PIECE":
				case "UNIT":
					unit = "EA";
					break;
				case "M":
				case "MT":
				case "MTR":
				case "METER":
				case "METRE":
				case "METR":
					unit = "MTR";
					break;
				case "PK":
				case "PKT":
				case "PCK":
				case "PKT.":
				case "PACK":
				case "PAC":
				case "PAK":
					unit = "PK";
					break;
				case "LEN":
				case "LTH":
				case "LN":
				case "LT":
				case "LGTH":
				// A lone "L" is mapped to LGTH along with the other length spellings.
				case "L":
					unit = "LGTH";
					break;
				case "PAIR":
				case "PR":
					unit = "PAIR";
					break;
				case "JAR":
				case "JR":
					unit = "JAR";
					break;
				case "ROLL":
				case "ROL":
				case "RL":
					unit = "ROLL";
					break;
				case "BOX":
				case "BX":
					unit = "BOX";
					break;
			}

			return unit;
		}

		/// <summary>
		/// Runs the whole update. It checks one supplier or all of them, syncs the linked flag,
		/// writes the log and the CSV report, then creates a communication with both files attached
		/// and shows it for editing.
		/// </summary>
		public void UpdateDetails(ProgressDelegate progress)
		{
			// This has to occur before each and every access, otherwise we may be trying to use different sockets on the one connection. That'a big NO NO.
			ClientApplicationManager.Instance.LoginNationalStock();

			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
			StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			// Clears both outputs so that the files written at the end hold only this run.
			this.npfSignificantChangesDataTable.Clear();
			this.baseListBox1.ClearContents();

			progress.Invoke("National Stock File - Supplier update started");

			// The default is written back into the control, so the user sees the 10 and
			// CheckTheseStockItems reads it from there.
			if (this.percentEdit_SellingPriceDownRate.DecimalValue == 0)
			{
				this.percentEdit_SellingPriceDownRate.DecimalValue = 10;
			}

			if (this.percentEdit_SellingPriceUpRate.DecimalValue == 0)
			{
				this.percentEdit_SellingPriceUpRate.DecimalValue = 10;
			}

			if (this.nationalSupplierLookUp1.IntValue != 0)
			{
				this.UpdateThisSupplier(progress, this.nationalSupplierLookUp1.IntValue, stockManagerDR);
			}
			else
			{
				// read through all the National Suppliers here so we can check one at a time agains counters written to the screen.
				string sql = "SELECT DISTINCT NationalSupplierOid as Oid FROM [PayableStock]";
				// An Oid of 0 means the PayableStock row has no national supplier, so those rows
				// are left out; DISTINCT and GROUP BY each give one row per supplier.
				sql += " WHERE NationalSupplierOid  <> 0 ";
				sql += " Group by NationalSupplierOid";
				sql += " Order by NationalSupplierOid";
				DataTable npfSupplierOidsDataTable = commonService.GetDataTableFromSql(sql);

				progress.Invoke(npfSupplierOidsDataTable.Rows.Count + " National Stock Suppliers found to check");

				int counter = 0;

				foreach (DataRow drNpfSupplierOid in npfSupplierOidsDataTable.Rows)
				{
					counter++;

					// The direct cast requires the Oid column to come back as an int.
					int npfSupplierOid = (int)drNpfSupplierOid["Oid"];

					progress.Invoke("Checking supplier " + counter + " of " + npfSupplierOidsDataTable.Rows.Count
						+ " National Supplier Oid " + npfSupplierOid);

					// UpdateThisSupplier catches its own exceptions, so a failing supplier is
					// logged and the loop moves on to the next one.
					this.UpdateThisSupplier(progress, npfSupplierOid, stockManagerDR);
				}
			}

			progress.Invoke("Checking and syncing Stock IsLinkedToNationalStockFile");
			// Runs after every supplier has been processed, because CheckTheseStockItems may have
			// deleted PayableStock links during the run.
			stockService.SyncIsLinkedToNationalPriceFile();

			progress.Invoke("Making Report");

			string sqlTempDirectory = "SELECT Storagepath FROM CommunicationType WHERE Oid = (SELECT OutboundCommunicationType FROM CommunicationManager)";
			DataTable communicationTempDirectoryDataTable = commonService.GetDataTableFromSql(sqlTempDirectory);

			CommunicationManagerDR communicationManagerDR = commonService.GetCommunicationManagerDR();
			// TempDirectoryPath is used unless the outbound communication type has a non-empty
			// StoragePath. The file names are joined to path by plain concatenation, so path needs
			// its trailing separator.
			string path = communicationManagerDR.TempDirectoryPath;
			DataSet communicationTypeDataSet = commonService.GetCommunicationTypeDataSet(communicationManagerDR.OutboundCommunicationType);
			CommunicationTypeDR communicationTypeDR = new CommunicationTypeDR(communicationTypeDataSet);
			if (!string.IsNullOrEmpty(communicationTypeDR.StoragePath))
			{
				path = communicationTypeDR.StoragePath;
			}

			// The yyMMddHHmmss stamp gives each run its own CSV and log names.
			string fileName = path + "NPF-Update-" + DateTime.Now.ToString("yyMMddHHmmss") + ".csv";

			string fileNameLog = path + "NPF-Update-" + DateTime.Now.ToString("yyMMddHHmmss") + "-Log.txt";

			progress.Invoke("Error/Warning table " + fileName + " has " + this.npfSignificantChangesDataTable.Rows.Count + " Rows");

			// The log is taken from the list box at this point, so the final "completed" message
			// is not in the file.
			HelperIO.WriteToTextFile(fileNameLog, this.baseListBox1.GetContents(), true);
			HelperIO.WriteTableToCSVTextFile(fileName, this.npfSignificantChangesDataTable, true);

			List<string> fileNames = new List<string>();
			fileNames.Add(fileNameLog);
			fileNames.Add(fileName);

			string message = "Please review the attached .csv file for ALL price changes and other significant changes made to the database.\r\n\r\n"
				+ "Pay particular attention to very large price percentage changes, as the NPF Supplier's Unit may differ from yours.\r\n\r\n"
				+ "In this case update the Buying and Selling Unit of the corresponding Payable Stock Record.\r\n"
					+ "Then re-run this Supplier's NPF Price Update.\r\n\r\n"
				+ "Use the comment section to evaluate if you neeed to take action on  individual stock items.\r\n\r\n";

			// Both files are attached in the order log, then CSV, with the fixed message above as
			// the body.
			int communicationOid = commonService.MakeCommunicationWithAttachments(ClientApplicationManager.Instance.StaffOid, "NPF Price Update", message, fileNames, 0, 0, 0, false);
			DataSet communicationDataSet = commonService.GetCommunicationDataSet(false, communicationOid);
			CommunicationDR communicationDR = new CommunicationDR(communicationDataSet);
			// The communication is marked Offline and given a transport time before it is saved
			// back.
			communicationDR.TransportMethod = enumCommunicationTransportMethod.Offline;
			communicationDR.TransportDateTime = DateTime.Now;
			DataSet updateCommunicationDataSet = commonService.SetCommunicationDataSet(communicationDataSet);
			// AcceptChanges on the returned dataset clears pending changes, so the editor opens
			// with nothing unsaved.
			updateCommunicationDataSet.AcceptChanges();
			CommunicationEdit communicationEdit = new CommunicationEdit();
			communicationEdit.DataSet = updateCommunicationDataSet;
			// ShowDialog blocks, so the completion message appears only after the user closes the
			// communication editor.
			communicationEdit.ShowDialog();

			progress.Invoke("National Stock File - Supplier update completed");
		}

		/// <summary>
		/// Exactly one PayableAccount must point at the national supplier, because its options
		/// decide which fields are updated. Zero or several matches throw, and the catch below logs
		/// this and skips the supplier.
		/// </summary>
		private void UpdateThisSupplier(ProgressDelegate progress
		, int nationalSupplierOid
		, StockManagerDR stockManagerDR)
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				// Find the supplier name and setting
				string sql = "SELECT * FROM PayableAccount WHERE NationalSupplier = " + nationalSupplierOid;
				DataTable payableAccountDT = commonService.GetDataTableFromSql(sql);
				if (payableAccountDT.Rows.Count != 1)
				{
					throw new Exception("Payable account for national supplier [" + nationalSupplierOid + "] not found or more than one set up on the payable account");
				}

				PayableAccountDR payableAccountDR = new PayableAccountDR(payableAccountDT.Rows[0]);

				// Now read though the payable suppliers stock items
				sql = "SELECT * FROM [PayableStock]";
				sql += " WHERE NationalSupplierOid = " + nationalSupplierOid;
				sql += " Order by SupplierStockCode ";
				// Rows are ordered by supplier stock code. Batches are then taken from the end of
				// the table, so the highest codes are checked first.
				DataTable payableStockDT = commonService.GetDataTableFromSql(sql);

				progress.Invoke(payableStockDT.Rows.Count + " National Stock File Items found to check");

				// Process this in bits of 50 at a time. When it is down to zero items left to check the loop stops.
				// Each pass checks the LAST 50 rows of the DataTable and deletes those rows from the DataTable before the next pass.
				while (payableStockDT.Rows.Count > 0)
				{
					// Each call removes the rows from firstRow upward, which is what ends the
					// loop. With 120 rows, firstRow is 70, then 20, then 0, giving three passes.
					int firstRow = payableStockDT.Rows.Count - 50;
					if (firstRow < 0)
					{
						firstRow = 0;
					}

					this.CheckTheseStockItems(progress, nationalSupplierOid, payableAccountDR, payableStockDT, firstRow, stockManagerDR);
				}

				// Descriptions of stock and discount groups change only when the account allows
				// it, but unused discount groups are removed for every supplier.
				if (payableAccountDR.NationalStockUpdateStockGroupAndDiscountDescription)
				{
					this.UpdateStockGroups(progress, nationalSupplierOid);
					this.UpdateDiscountGroups(progress, nationalSupplierOid);
				}

				// remove unused Discount groups
				this.RemoveUnusedDiscountGroups(progress, nationalSupplierOid);
			}
			catch (Exception ex)
			{	
				// Writes straight to the list box instead of going through the progress delegate.
				this.baseListBox1.DisplayProgressInListBox(ex.Message);
			}
		}

		/// <summary>
		/// Deletes local discount groups that belong to this supplier by code prefix and that no
		/// stock item uses as its override or secondary group.
		/// </summary>
		private void RemoveUnusedDiscountGroups(ProgressDelegate progress, int nationalSupplierOid)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

			// This service reads the national stock database, while the services above use the
			// local one.
			CommonService nationalStockCommonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
			string sqlNational;
			sqlNational = "SELECT * from NationalSupplier where oid = " + nationalSupplierOid;
			DataTable nationalSupplierDT = nationalStockCommonService.GetDataTableFromSql(sqlNational);
			NationalSupplierDR supplier = new NationalSupplierDR(nationalSupplierDT);

			// The prefix is the supplier's StockCodeSuffix followed by a hyphen, so a suffix of
			// "AB" matches codes like 'AB-%'.
			sqlNational = @"
select 
	*
from DiscountGroup
where 
	DiscountGroup.Code like '" + HelperString.SqlSafe(supplier.StockCodeSuffix) + "-%'";
			// The IS NOT NULL filters matter, because NOT IN returns no rows at all when its list
			// holds a NULL.
			sqlNational += @"
	and 
	(
		DiscountGroup.OID not in 
		(
			SELECT Stock.OverrideDiscountGroup 
			from Stock where Stock.OverrideDiscountGroup is not null
			union 
			SELECT Stock.SecondaryDiscountGroup 
			from Stock where Stock.SecondaryDiscountGroup is not null
		)
	)
";
			DataTable discountGroupDT = commonService.GetDataTableFromSql(sqlNational);

			int counter = 0;

			foreach (DataRow drDiscountGroup in discountGroupDT.Rows)
			{
				counter++;
				DiscountGroupDR discountGroup = new DiscountGroupDR(drDiscountGroup);
				progress.Invoke("Delete " + counter + " of " + discountGroupDT.Rows.Count + " Code [" + discountGroup.Code + "] as not used on any stock item");
				// Each deletion goes through a receivable service call that takes the group's Oid
				// and the progress delegate.
				receivableService.DeleteDiscountGroupIfNotAssociatedWIthStockItem(discountGroup.Oid, progress);
			}
		}

		/// <summary>
		/// Copies descriptions from the national stock groups with this supplier's code prefix to
		/// local stock groups with the same code. Groups that do not exist locally are skipped
		/// here.
		/// </summary>
		private void UpdateStockGroups(ProgressDelegate progress, int nationalSupplierOid)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

			CommonService nationalStockCommonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
			string sqlNational;
			sqlNational = "SELECT * from NationalSupplier where oid = " + nationalSupplierOid;
			DataTable nationalSupplierDT = nationalStockCommonService.GetDataTableFromSql(sqlNational);
			NationalSupplierDR supplier = new NationalSupplierDR(nationalSupplierDT);

			progress.Invoke("Updating Stock Group Descriptions - NPF Supplier [" + supplier.Name + "] - Started");

			sqlNational = "SELECT * from NationalStockGroup WHERE Code like '" + HelperString.SqlSafe(supplier.StockCodeSuffix) + "-%'";
			DataTable nationalStockGroupDT = nationalStockCommonService.GetDataTableFromSql(sqlNational);
			foreach (DataRow drNationalStockGroup in nationalStockGroupDT.Rows)
			{
				NationalStockGroupDR nationalStockGroup = new NationalStockGroupDR(drNationalStockGroup);

				sqlNational = "SELECT OID from StockGroup WHERE Code = '" + HelperString.SqlSafe(nationalStockGroup.Code) + "'";
				DataTable sqlSG = commonService.GetDataTableFromSql(sqlNational);
				if (sqlSG.Rows.Count > 0)
				{
					// This first row only supplies the Oid; the group is then reloaded as a full
					// dataset so the save writes a complete record.
					StockGroupDR StockGroup = new StockGroupDR(sqlSG);
					DataSet stockGroupDS = stockService.GetStockGroupDataSet(false, StockGroup.Oid);
					StockGroup = new StockGroupDR(stockGroupDS);
					StockGroup.Description = nationalStockGroup.Description;

					stockService.SetStockGroupDataSet(false, stockGroupDS);
				}
			}

			progress.Invoke("Updating Stock Group Descriptions - NPF Supplier [" + supplier.Name + "] - Completed");
		}

		/// <summary>
		/// Copies the description and the four NPF discount percentages from each national discount
		/// group with this supplier's prefix to the local group with the same code. It also marks
		/// that group NpfMaintained; local groups that do not exist are skipped.
		/// </summary>
		private void UpdateDiscountGroups(ProgressDelegate progress, int nationalSupplierOid)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();

			CommonService nationalStockCommonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
			string sqlNational;
			sqlNational = "SELECT * from NationalSupplier where oid = " + nationalSupplierOid;
			DataTable nationalSupplierDT = nationalStockCommonService.GetDataTableFromSql(sqlNational);
			NationalSupplierDR supplier = new NationalSupplierDR(nationalSupplierDT);

			progress.Invoke("Updating Discount Group Descriptions - NPF Supplier [" + supplier.Name + "] - Started");

			sqlNational = "SELECT * from NationalStockDiscountGroup WHERE Code like '" + HelperString.SqlSafe(supplier.StockCodeSuffix) + "-%'";
			DataTable nationalStockDiscountGroupDT = nationalStockCommonService.GetDataTableFromSql(sqlNational);
			foreach (DataRow drNationalStockDiscountGroup in nationalStockDiscountGroupDT.Rows)
			{
				NationalStockDiscountGroupDR nationalStockDiscountGroup = new NationalStockDiscountGroupDR(drNationalStockDiscountGroup);

				sqlNational = "SELECT OID from DiscountGroup WHERE Code = '" + HelperString.SqlSafe(nationalStockDiscountGroup.Code) + "'";
				DataTable discountGroupDT = commonService.GetDataTableFromSql(sqlNational);
				if (discountGroupDT.Rows.Count > 0)
				{
					// As with stock groups, the query row gives only the Oid, and the full dataset
					// is fetched before editing.
					DiscountGroupDR discountGroupDR = new DiscountGroupDR(discountGroupDT);
					DataSet discountGroupDS = receivableService.GetDiscountGroupDataSet(discountGroupDR.Oid);
					discountGroupDR = new DiscountGroupDR(discountGroupDS);
					discountGroupDR.Description = nationalStockDiscountGroup.Description;
					discountGroupDR.NpfMaintained = true;
					discountGroupDR.NpfHighDiscountPercent = nationalStockDiscountGroup.HighDiscountPercent;
					discountGroupDR.NpfLowDiscountPercent = nationalStockDiscountGroup.LowDiscountPercent;
					discountGroupDR.NpfMeanDiscountPercent = nationalStockDiscountGroup.MeanDiscountPercent;
					discountGroupDR.NpfModeDiscountPercent = nationalStockDiscountGroup.ModeDiscountPercent;

					receivableService.SetDiscountGroupDataSet(false, discountGroupDS);
				}
			}

			progress.Invoke("Updating Discount Group Descriptions - NPF Supplier [" + supplier.Name + "] - Completed");
		}

		/// <summary>
		/// Handles one batch, the rows from firstRow to the end of payableStockDT. It fetches the
		/// matching national rows in one query, updates and saves each matched Stock dataset and
		/// logs significant changes. It then deletes unmatched PayableStock links and removes the
		/// batch from the table.
		/// </summary>
		private void CheckTheseStockItems(ProgressDelegate progress, int nationalSupplierOid, PayableAccountDR payableAccountDR, DataTable payableStockDT, int firstRow, StockManagerDR stockManagerDR)
		{
			progress.Invoke("National Stock File - Checking from row " + firstRow);
			
			// Build the SQL to retieve the NPF National Stock subset from payableStockDT to check.
			string sqlNational;

			sqlNational = @"SET CONCAT_NULL_YIELDS_NULL OFF ; SELECT NationalStock.*, ";
			sqlNational += " NationalSupplier.Name as NationalSupplierName, ";
			sqlNational += " NationalSupplier.StockCodeSuffix as NationalSupplierStockCodeSuffix, ";
			sqlNational += " NationalStockDiscountGroup.Code as NationalStockDiscountGroupCode, ";
			sqlNational += " NationalStockCategory.Code as NationalStockCategoryCode, ";
			sqlNational += " NationalStockGroup.Code as NationalStockGroupCode ";
			sqlNational += " FROM NationalStock ";
			// The inner join needs the national supplier row. The left joins keep items that have
			// no group, category or discount group, and those codes come back NULL.
			sqlNational += @"	INNER JOIN NationalSupplier on NationalSupplier.Oid = NationalStock.NationalSupplier ";
			sqlNational += @"	LEFT OUTER JOIN NationalStockGroup on NationalStockGroup.Oid = NationalStock.NationalStockGroup ";
			sqlNational += @"	LEFT OUTER JOIN NationalStockCategory on NationalStockCategory.Oid = NationalStockGroup.NationalStockCategory ";
			sqlNational += @"	LEFT OUTER JOIN NationalStockDiscountGroup on NationalStockDiscountGroup.Oid = NationalStock.NationalStockDiscountGroup ";

			sqlNational += " WHERE NationalStock.NationalSupplier=" + nationalSupplierOid + " AND NationalStock.Code in (";
			bool first = true;
			List<PayableStockDR> payableStockList = new List<PayableStockDR>();
			// Walks from the last row down to firstRow, so payableStockList holds the batch in
			// reverse table order. The caller only calls while rows remain, so the IN list always
			// has at least one code.
			for (int row = payableStockDT.Rows.Count - 1; row >= 0; row--)
			{
				if (row < firstRow)
				{
					break;
				}

				PayableStockDR payableStock = new PayableStockDR(payableStockDT.Rows[row]);

				if (first)
				{
					first = false;
				}
				else
				{
					sqlNational += ", ";
				}

				sqlNational += "'" + HelperString.SqlSafe(payableStock.SupplierStockCode) + "'";

				payableStockList.Add(payableStock);
			}

			sqlNational += " ) ";

			CommonService nationalStockCommonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
			StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

			DataTable nationalStockDT = nationalStockCommonService.GetDataTableFromSql(sqlNational);
			// Negated so it can be compared directly with the signed percent change: an entry of
			// 10 becomes -10, and a change of -12.5 then counts as too low.
			decimal sellingPriceDownRate = -this.percentEdit_SellingPriceDownRate.DecimalValue;
			decimal sellingPriceUpRate = this.percentEdit_SellingPriceUpRate.DecimalValue;

			foreach (DataRow drNational in nationalStockDT.Rows)
			{
				NationalStockDR nationalStock = new NationalStockDR(drNational);
				var nationalSupplierName = HelperObject.ObjectToString(drNational["NationalSupplierName"]);

				// Find each of the corresponding stock items for the national stock item
				int subsetSize = payableStockList.Count;
				// There is no break after a match, so every remaining PayableStock entry with this
				// code is updated from the same national row. Each match is removed from the list,
				// and whatever is left at the end is unmatched.
				while (subsetSize > 0)
				{
					subsetSize--;
					PayableStockDR payableStockMatch = payableStockList[subsetSize];
					if (payableStockMatch.SupplierStockCode == nationalStock.Code)
					{
						// Keep record of which items were matched so these items can be removed from the list to check.
						int matchedOid = payableStockMatch.Stock;

						payableStockList.Remove(payableStockMatch);

						//get the stock dataset
						DataSet stockDS = stockService.GetStockDataSet(false, matchedOid, false, false, false, false, false, true, false, true);
						StockDR stockDR = new StockDR(stockDS);

						// These values are captured before any edits and are used for the report
						// row, the margin change and the unit comparison.
						string unitDescription = stockDR.UnitDescription;
						decimal oldSellingPrice = stockDR.SellingPrice;
						decimal oldStandardCostPrice = stockDR.StandardCostPrice;
						string significantChanges = "";

						bool significantChange = false;
						decimal sellingPrice = 0;
						decimal standardCostPrice = 0;
						decimal sellingPricePercentDifferential = 0;
						decimal standardCostPricePercentDifferential = 0;
						decimal stockMargin = 0;
						DateTime obsoleteDate = DateTime.MinValue;

						// Update the stock code
						if (payableAccountDR.NationalStockUpdateStockCode)
						{
							// The new code is the standardised national code, or the raw code when
							// that is empty, then a colon and the supplier suffix. For example,
							// "X123" with suffix "AB" becomes "X123:AB".
							var stockCodeSuffix = HelperObject.ObjectToString(drNational["NationalSupplierStockCodeSuffix"]);

							string sqlStandardisedCode = nationalStock.StandardisedCode;
							if (string.IsNullOrEmpty(sqlStandardisedCode))
							{
								sqlStandardisedCode = nationalStock.Code;
							}

							var stockCode = sqlStandardisedCode + ":" + stockCodeSuffix;

							if (payableAccountDR.NationalStockOverwriteAlternateCode)
							{
								// set the existing stock code to alternate code  
								if (string.IsNullOrEmpty(stockDR.AlternateCode) && stockDR.AlternateCode != stockCode)
								{
									stockDR.AlternateCode = stockDR.Code;
									stockDR.LastSignificantChangeDateTime = DateTime.Now;
								}
							}

							if (stockDR.Code != stockCode)
							{
								stockDR.Code = stockCode;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}

						// A non-empty replacement alternate code from the national row overrides
						// the stock's alternate code when the account allows it.
						if (payableAccountDR.NationalStockAlternateCodeUpdateAlternateCode && !string.IsNullOrEmpty(nationalStock.ReplacementAlternateCode))
						{
							if (stockDR.AlternateCode != nationalStock.ReplacementAlternateCode)
							{
								stockDR.AlternateCode = nationalStock.ReplacementAlternateCode;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}

						// Update the stock description 
						if (payableAccountDR.NationalStockUpdateStockDescription && !stockDR.DescriptionLocked)
						{
							// When the national row has a replacement description, it takes
							// priority over the plain description.
							if (stockDR.DescriptionLineOne != nationalStock.Description
							|| (!string.IsNullOrEmpty(nationalStock.ReplacementDescription) && stockDR.DescriptionLineOne != nationalStock.ReplacementDescription))
							{
								stockDR.DescriptionLineOne = nationalStock.Description;
								if (!string.IsNullOrEmpty(nationalStock.ReplacementDescription))
								{
									stockDR.DescriptionLineOne = nationalStock.ReplacementDescription;
								}
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}

							// Brand, manufacturer marking and unit are updated only under the same
							// description option and description lock.
							if (stockDR.Brand != nationalStock.Brand)
							{
								stockDR.Brand = nationalStock.Brand;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}

							if (stockDR.ManufactureMarking != nationalStock.ManufactureMarking)
							{
								stockDR.ManufactureMarking = nationalStock.ManufactureMarking;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}

							if (stockDR.UnitDescription != nationalStock.UnitDescription)
							{
								stockDR.UnitDescription = nationalStock.UnitDescription;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}
						
						// Update the selling price if supplier setting is set and price has not been locked
						if (payableAccountDR.NationalStockUpdateSellingPrice && nationalStock.Price == 0 && !stockDR.SellingPriceLocked)
						{
							// Some suppliers occassionally have stock items that reappear at a zero price.
							// This is likley their way of deleting them from PriceLists.
							// We just log this and DO NOT let it ruin existing retail pricelist entries.
							significantChange = true;
							significantChanges = HelperString.AddWithComma(significantChanges, "Selling Price NOT Updated");
						}
	
						if (payableAccountDR.NationalStockUpdateSellingPrice && nationalStock.Price != 0 && !stockDR.SellingPriceLocked)
						{
							sellingPrice = nationalStock.Price;
							// make the units work. example Selling 'per MTR' and Buying 'per Pack of 20'
							// => nationalStock.Price/Buying Unit*Selling Unit
							if (payableStockMatch.SellingUnit > 0 && payableStockMatch.BuyingUnit > 0)
							{
								// Converts the buying-unit price to the selling unit. A price of
								// 40 for a pack of 20 (BuyingUnit 20) sold singly (SellingUnit 1)
								// gives 40 * 1 / 20 = 2.000.
								sellingPrice = nationalStock.Price * payableStockMatch.SellingUnit / payableStockMatch.BuyingUnit;
							}
							// Rounding to three places before comparing means differences smaller
							// than that do not count as a change.
							sellingPrice = decimal.Round(sellingPrice, 3);
							// Price change records SHOULD only occur when there is a change.
							if (stockDR.SellingPrice != sellingPrice)
							{
								significantChange = true;
								oldSellingPrice = stockDR.SellingPrice;
								stockDR.SellingPrice = sellingPrice;
								// last price occurred when the current price was installed, ie now.
								stockDR.LastSellingPriceChangeDate = DateTime.Today;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}

						// Marks the item obsolete only when the national date has been reached,
						// the stock has no obsolete date of its own and the date is not locked. It
						// also switches purchase control to DeleteNoUsage.
						if (nationalStock.ObsoleteDate != DateTime.MinValue && nationalStock.ObsoleteDate <= DateTime.Today
							&& stockDR.ObsoleteDate == DateTime.MinValue && !stockDR.ObsoleteDateLocked)
						{
							significantChange = true;
							obsoleteDate = nationalStock.ObsoleteDate;
							stockDR.ObsoleteDate = obsoleteDate;
							stockDR.PurchaseControl = enumStockPurchaseControl.DeleteNoUsage;  
							stockDR.LastSignificantChangeDateTime = DateTime.Now;
						}

						// Update the costprice if supplier setting is set - only for clients that hold a Standard Price
						if (ClientApplicationManager.Instance.IsDalderoVeldazoClient && payableAccountDR.NationalStockUpdateStandardCostPrice)
						{
							standardCostPrice = nationalStock.BuyPrice;
							// Buy price was not previously fed, so work out discounted price.
							if (standardCostPrice == 0 && nationalStock.DiscountPercent > 0)
							{
								// Without a buy price, the cost is the list price less its
								// discount: 50 at 20% gives 50 * 80 / 100 = 40.000.
								standardCostPrice = Math.Round(nationalStock.Price * (100 - nationalStock.DiscountPercent) / 100, 3);
							}

							// make the units work. example Selling 'per MTR' and Buying 'per Pack of 20'
							// => price/Buying Unit*Selling Unit
							if (payableStockMatch.SellingUnit > 0 && payableStockMatch.BuyingUnit > 0)
							{
								standardCostPrice = Math.Round(standardCostPrice * payableStockMatch.SellingUnit / payableStockMatch.BuyingUnit, 3);
							}

							standardCostPrice = Math.Round(standardCostPrice, 3);

							standardCostPricePercentDifferential = 0;
							if (oldStandardCostPrice > 0)
							{
								// The percent change is left at 0 when there is no old cost. From
								// 40 to 44 gives 10.0, which is not above 10 and so is not flagged
								// below.
								standardCostPricePercentDifferential = (standardCostPrice - oldStandardCostPrice) / oldStandardCostPrice * 100;
								standardCostPricePercentDifferential = Math.Round(standardCostPricePercentDifferential, 1);
							}

							// Price change records SHOULD only occur when there is a change.
							if (stockDR.StandardCostPrice != standardCostPrice)
							{
								significantChange = true;
								if (standardCostPrice == 0)
								{
									significantChanges = HelperString.AddWithComma(significantChanges, "Standard Cost Price Updated to Zero because NPF Supplier does not supply a Buy Price");
								}
								else
								{
									if (standardCostPricePercentDifferential > 10
									|| standardCostPricePercentDifferential < -10)
									{
										significantChanges = HelperString.AddWithComma(significantChanges, "Standard Cost Price changed by more than 10%");
									}
								}
								
								oldStandardCostPrice = stockDR.StandardCostPrice;
								stockDR.StandardCostPrice = standardCostPrice;
								// last price occurred when the current price was installed, ie now.
								stockDR.LastPriceFeedStandardCostPriceUpdateDateTime = DateTime.Now;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}

						DataTable stockBarcodeDT = stockDS.Tables["StockBarcode"];
						decimal barcodeQuantity = 1.0M;
						// Returns true both when the barcode was already on the stock and when it
						// was added, so either case stamps the change time.
						if (this.CheckAndSetBarcode(stockBarcodeDT, nationalStock.Barcode, barcodeQuantity))
						{
							stockDR.LastSignificantChangeDateTime = DateTime.Now;
						}

						if (this.CheckAndSetPayableStock(stockDS, nationalStock))
						{
							stockDR.LastSignificantChangeDateTime = DateTime.Now;
						}
						
						// Update the Stock group if supplier setting is set and the national code is not empty - AUTO ADD CODE IF NOT ALREADY EXISTING
						var nationalStockGroupCode = nationalStock.NationalStockGroupCode;
						// Missing stock groups are created with only a code; UpdateStockGroups can
						// fill in the description later.
						if (payableAccountDR.NationalStockUpdateStockGroup && nationalStockGroupCode.Length > 0)
						{
							if (!stockDR.StockGroupLocked)
							{
								// find the stock group corresponding to the nationalstock group code
								CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
								sqlNational = "SELECT Oid FROM StockGroup where Code = '" + HelperString.SqlSafe(nationalStockGroupCode) + "'";
								DataTable stockGroupDT = commonService.GetDataTableFromSql(sqlNational);
								StockGroupDR stockGroupDR = null;
								if (stockGroupDT.Rows.Count == 0)
								{
									DataSet stockGroupDS = StockGroupDR.ConstructDataSet();
									stockGroupDR = new StockGroupDR(stockGroupDS);
									stockGroupDR.Code = nationalStockGroupCode;
									// The saved dataset is read back so that the new group's Oid
									// can be used.
									stockGroupDS = stockService.SetStockGroupDataSet(false, stockGroupDS);
									stockGroupDT = stockGroupDS.Tables[0];
								}

								stockGroupDR = new StockGroupDR(stockGroupDT.Rows[0]);

								if (stockDR.StockGroup != stockGroupDR.Oid)
								{
									stockDR.StockGroup = stockGroupDR.Oid;
									stockDR.LastSignificantChangeDateTime = DateTime.Now;
								}
							}
						}
						// Unlike the primary group, the secondary stock group is not checked for a
						// lock.
						if (payableAccountDR.NationalStockUpdateSecondaryStockGroup && nationalStockGroupCode.Length > 0)
						{
							// find the stock group corresponding to the nationalstock group code
							CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
							sqlNational = "SELECT Oid FROM StockGroup where Code = '" + HelperString.SqlSafe(nationalStockGroupCode) + "'";
							DataTable stockGroupDT = commonService.GetDataTableFromSql(sqlNational);
							StockGroupDR stockGroupDR = null;
							if (stockGroupDT.Rows.Count == 0)
							{
								DataSet stockGroupDS = StockGroupDR.ConstructDataSet();
								stockGroupDR = new StockGroupDR(stockGroupDS);
								stockGroupDR.Code = nationalStockGroupCode;
								stockGroupDS = stockService.SetStockGroupDataSet(false, stockGroupDS);
								stockGroupDT = stockGroupDS.Tables[0];
							}

							stockGroupDR = new StockGroupDR(stockGroupDT.Rows[0]);

							if (stockDR.SecondaryStockGroup != stockGroupDR.Oid)
							{
								stockDR.SecondaryStockGroup = stockGroupDR.Oid;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}


						// Update the Overide discount group if supplier setting is set and the national code is not empty
						var overrideNationalStockDiscountGroupCode = nationalStock.NationalStockDiscountGroupCode;
						// The same national discount group code drives both the override group
						// (which respects its lock) and the secondary group (which does not);
						// missing groups are created with only a code.
						if (payableAccountDR.NationalStockUpdateDiscountGroup && overrideNationalStockDiscountGroupCode.Length > 0)
						{
							if (!stockDR.OverrideDiscountGroupLocked)
							{
								// find the discount group corresponding to the nationalstock discount group code
								CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
								sqlNational = "SELECT Oid FROM DiscountGroup where Code = '" + HelperString.SqlSafe(overrideNationalStockDiscountGroupCode) + "'";
								DataTable discountGroupDT = commonService.GetDataTableFromSql(sqlNational);
								DiscountGroupDR discountGroupDR = null;
								if (discountGroupDT.Rows.Count == 0)
								{
									DataSet discountGroupDS = DiscountGroupDR.ConstructDataSet();
									discountGroupDR = new DiscountGroupDR(discountGroupDS);
									discountGroupDR.Code = overrideNationalStockDiscountGroupCode;
									ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
									discountGroupDS = receivableService.SetDiscountGroupDataSet(false, discountGroupDS);
									discountGroupDT = discountGroupDS.Tables[0];
								}

								discountGroupDR = new DiscountGroupDR(discountGroupDT.Rows[0]);

								if (stockDR.OverrideDiscountGroup != discountGroupDR.Oid)
								{
									stockDR.OverrideDiscountGroup = discountGroupDR.Oid;
									stockDR.LastSignificantChangeDateTime = DateTime.Now;
								}
							}
						}
						if (payableAccountDR.NationalStockUpdateSecondaryDiscountGroup && overrideNationalStockDiscountGroupCode.Length > 0)
						{
							// find the discount group corresponding to the nationalstock discount group code
							CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
							sqlNational = "SELECT Oid FROM DiscountGroup where Code = '" + HelperString.SqlSafe(overrideNationalStockDiscountGroupCode) + "'";
							DataTable discountGroupDT = commonService.GetDataTableFromSql(sqlNational);
							DiscountGroupDR discountGroupDR = null;
							if (discountGroupDT.Rows.Count == 0)
							{
								DataSet discountGroupDS = DiscountGroupDR.ConstructDataSet();
								discountGroupDR = new DiscountGroupDR(discountGroupDS);
								discountGroupDR.Code = overrideNationalStockDiscountGroupCode;
								ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
								discountGroupDS = receivableService.SetDiscountGroupDataSet(false, discountGroupDS);
								discountGroupDT = discountGroupDS.Tables[0];
							}

							discountGroupDR = new DiscountGroupDR(discountGroupDT.Rows[0]);

							if (stockDR.SecondaryDiscountGroup != discountGroupDR.Oid)
							{
								stockDR.SecondaryDiscountGroup = discountGroupDR.Oid;
								stockDR.LastSignificantChangeDateTime = DateTime.Now;
							}
						}

						// Stamped on every matched item, so the dataset always has a change to
						// save.
						stockDR.LastPriceFeedCheckedDateTime = DateTime.Now;

						bool savePriceChanges = true;
						if (significantChange)
						{
							// user checking flag
							sellingPricePercentDifferential = 0;
							// The percent is worked out only when there was an old price and a new
							// price was set. From 2.00 to 2.50 gives 25.0, which exceeds an up
							// rate of 10, so the whole stock dataset, including code, description
							// and barcode edits, is not saved.
							if (oldSellingPrice > 0 && sellingPrice != 0)
							{
								sellingPricePercentDifferential = (sellingPrice - oldSellingPrice) / oldSellingPrice * 100;
								sellingPricePercentDifferential = Math.Round(sellingPricePercentDifferential, 1);
							}

							if (sellingPricePercentDifferential < sellingPriceDownRate)
							{
								significantChanges = HelperString.AddWithComma(significantChanges, "Selling Price TOO LOW");
								savePriceChanges = false;
							}

							if (sellingPricePercentDifferential > sellingPriceUpRate)
							{
								significantChanges = HelperString.AddWithComma(significantChanges, "Selling Price TOO HIGH");
								savePriceChanges = false;
							}

							// The margin change is the difference between the new and old margins,
							// rounded to one place.
							decimal stockCurrentMargin = HelperMath.Margin(oldSellingPrice, oldStandardCostPrice);
							decimal stockNewMargin = HelperMath.Margin(stockDR.SellingPrice, stockDR.StandardCostPrice);
							stockMargin = stockNewMargin - stockCurrentMargin;
							stockMargin = Math.Round(stockMargin, 1);
							// A unit mismatch is reported only when the PayableStock entry has no
							// buying or selling unit for conversion. The comparison uses the unit
							// captured before any edits.
							if (standardisedUnitDescription(unitDescription) != standardisedUnitDescription(nationalStock.UnitDescription)
							 && payableStockMatch.BuyingUnit == 0 && payableStockMatch.SellingUnit == 0)
							{
								significantChanges = HelperString.AddWithComma(significantChanges, "Unit change [" + standardisedUnitDescription(unitDescription) + "] [" + standardisedUnitDescription(nationalStock.UnitDescription) + "]");
							}

							// Every significant change gets a report row, whether or not the save
							// below goes ahead; zero-valued optional columns stay DBNull.
							DataRow drNPFLogging = this.npfSignificantChangesDataTable.NewRow();
							drNPFLogging["NpfSupplierName"] = nationalStock.NationalSupplierName;
							drNPFLogging["NpfStockCode"] = nationalStock.Code; // to help find the data row and fix up incorrect buying and selling units where there is a large price increase
							drNPFLogging["Code"] = stockDR.Code;
							drNPFLogging["Description"] = stockDR.FullDescription;
							drNPFLogging["CompanyOnHand"] = stockDR.OnHand;
							drNPFLogging["OldSellingPrice"] = oldSellingPrice;
							if (sellingPrice != 0)
							{
								drNPFLogging["NewSellingPrice"] = sellingPrice;
							}
							if (sellingPricePercentDifferential != 0)
							{
								drNPFLogging["SellingPricePercentChange"] = sellingPricePercentDifferential;
							}
							drNPFLogging["OldCostPrice"] = oldStandardCostPrice;
							drNPFLogging["NewCostPrice"] = standardCostPrice;
							if (standardCostPricePercentDifferential != 0)
							{
								drNPFLogging["CostPricePercentChange"] = standardCostPricePercentDifferential;
							}
							if (stockMargin != 0)
							{
								drNPFLogging["MarginPercentChange"] = stockMargin;
							}
							drNPFLogging["UnitDescription"] = stockDR.UnitDescription; // to help find the data row and fix up incorrect buying and selling units where there is a large price increase
							drNPFLogging["NPFUnitDescription"] = nationalStock.UnitDescription; // to help find the data row and fix up incorrect buying and selling units where there is a large price increase
							if (nationalStock.ObsoleteDate != DateTime.MinValue)
							{
								drNPFLogging["NpfObsoleteDate"] = obsoleteDate;
							}
							drNPFLogging["Comments"] = significantChanges;
							this.npfSignificantChangesDataTable.Rows.Add(drNPFLogging);
						}

						
						try
						{
							if (savePriceChanges) 
							{
								stockService.SetStockDataSetNoAuditRequired(stockDS);
							} 
							else 
							{
								// When the save is withheld, only a lower standard cost is
								// written, and only under the switch, the client flag and the
								// account option.
								if (this.switchEdit_UpdateLowerCostPrices.Checked && ClientApplicationManager.Instance.IsDalderoVeldazoClient
									&& payableAccountDR.NationalStockUpdateStandardCostPrice && matchedOid > 0 && oldStandardCostPrice > standardCostPrice) 
								{
									// Re-retrieve it just to make sure we don't have a lock issue.
									
									stockDS = stockService.GetStockDataSet(false, matchedOid, false, false, false, false, false, true, false, true);
									stockDR = new StockDR(stockDS);
									stockDR.StandardCostPrice = standardCostPrice;
									stockService.SetStockDataSetNoAuditRequired(stockDS);
								}
									
							}
						}
						catch (Exception exception)
						{
							// The code is read from the dataset, so it shows the new stock code if
							// one was set above.
							string errorMessage = "UPDATE STOCK ERROR National Stock Code: " + nationalStock.Code + ", Stock Code: " + HelperObject.ObjectToString(stockDS.Tables[0].Rows[0]["Code"]);
							// Case-insensitive text checks decide between listing the item's
							// barcodes and suggesting a duplicate stock code.
							if (exception.Message.ToLower().Contains("duplicate") && exception.Message.ToLower().Contains("stockbarcode"))
							{
								errorMessage += " Duplicate Bar Code";
								foreach (DataRow drBarcode in stockDS.Tables["StockBarCode"].Rows)
								{
									StockBarcodeDR stockBarcodeDR = new StockBarcodeDR(drBarcode);
									errorMessage = HelperString.AddWithSpace(errorMessage, stockBarcodeDR.Code);
								}
							}
							else
							{
								errorMessage += " (Likely duplicate stock code.  Delete/Consolidate stock so only one code will remain)";
							}
							errorMessage += "\r\n" + exception.Message;
							if (exception.InnerException != null && !string.IsNullOrEmpty(exception.InnerException.Message))
							{
								errorMessage += "\r\n" + exception.InnerException.Message;
							}
							// The error is only logged, and the loop carries on with the next
							// item.
							progress.Invoke(errorMessage);
						}
					}
				}
			}

			// Remove the PayableStock items of this batch that have no corresponding item on the NationalStock table.
			foreach (PayableStockDR payableStockMatch in payableStockList)
			{
				stockService.DeletePayableStock(payableStockMatch.Oid, payableStockMatch.Stock);
			}
		
			// now remove the items checked in this batch from the table.
			for (int row = payableStockDT.Rows.Count - 1; row >= 0; row--)
			{
				if (row < firstRow)
				{
					break;
				}

				payableStockDT.Rows.Remove(payableStockDT.Rows[row]);
			}
		}

		/// <summary>
		/// Copies the national discount group, category and group codes onto each of the stock's
		/// PayableStock rows that match both the national code and the supplier. Returns true if
		/// any field changed.
		/// </summary>
		private bool CheckAndSetPayableStock(DataSet stockDS, NationalStockDR nationalStockDR)
		{
			DataTable payableStockDT = stockDS.Tables["PayableStock"];
			bool changed = false;
			foreach (DataRow drPayableStock in payableStockDT.Rows)
			{
				PayableStockDR payableStockDR = new PayableStockDR(drPayableStock);
				if (payableStockDR.SupplierStockCode == nationalStockDR.Code
					&& payableStockDR.NationalSupplierOid == nationalStockDR.NationalSupplier)
				{
					if (payableStockDR.SupplierDiscountGroup != nationalStockDR.NationalStockDiscountGroupCode)
					{
						payableStockDR.SupplierDiscountGroup = nationalStockDR.NationalStockDiscountGroupCode;
						changed = true;
					}

					if (payableStockDR.SupplierStockCategory != nationalStockDR.NationalStockCategoryCode)
					{
						payableStockDR.SupplierStockCategory = nationalStockDR.NationalStockCategoryCode;
						changed = true;
					}

					if (payableStockDR.SupplierStockGroup != nationalStockDR.NationalStockGroupCode)
					{
						payableStockDR.SupplierStockGroup = nationalStockDR.NationalStockGroupCode;
						changed = true;
					}
				}
			}

			return changed;
		}

		/// <summary>
		/// Returns true when the barcode matches an existing row (after setting its quantity) or
		/// when a new row is added. Returns false for an empty barcode or one shorter than 9
		/// characters, so "12345678" is not added.
		/// </summary>
		private bool CheckAndSetBarcode(DataTable stockBarcodeDT, string barcode, decimal quantity)
		{
			// first look for duplicated NPF barcode
			foreach (DataRow drStockBarcode in stockBarcodeDT.Rows)
			{
				StockBarcodeDR stockBarcodeDR = new StockBarcodeDR(drStockBarcode);
				if (stockBarcodeDR.Code == barcode)
				{
					if (stockBarcodeDR.Quantity != quantity)
					{
						stockBarcodeDR.Quantity = quantity;
					}

					return true;
				}
			}

			// if there is no new barcode there is no more to do.
			if (string.IsNullOrEmpty(barcode))
			{
				return false;
			}

			// Add this new NPF barcode if it is long enough to be a valid barcode (limit required for suppliers whose Barcode is in the Unit column)
			if (barcode.Length >= 9)
			{
				DataRow drStockBarcode = stockBarcodeDT.NewRow();
				// The row is added to the table first, and its code and quantity are then set
				// through the wrapper.
				stockBarcodeDT.Rows.Add(drStockBarcode);
				StockBarcodeDR stockBarcodeDR = new StockBarcodeDR(drStockBarcode);
				stockBarcodeDR.Code = barcode;
				stockBarcodeDR.Quantity = quantity;
				return true;
			}

			return false;
		}
	}
}
