/*
 * Searches a national stock database, then links its items to existing local stock records or
 * creates local stock items for them, one national supplier at a time. The search button builds a
 * filter from the lower-left controls, runs it through the national stock factory and keeps the
 * result in NationalStockItemTable, which the grid shows and the link and add buttons later read.
 * Linking walks each row through a chain of lookups and stops at the first match. Adding creates a
 * stock record only when no existing item matches. Every match or creation ends in
 * CreateLinkForStockItemAndUpdateLinkDetails, which writes the PayableStock row for the supplier's
 * payable account and may reassign groups. Progress goes to the list box and failures to the
 * status strip.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;


namespace Veldazo
{
	/// <summary>
	/// Summary description for LinkItemsToVeldazoV7Form.
	/// </summary>
	public class LinkItemsToVeldazoV7Form : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private NationalStockDiscountGroupLookUp nationalStockDiscountGroupLookUp1;
		private System.Windows.Forms.Label label7;
		private NationalStockGroupLookUp nationalStockGroupLookUp1;
		private NationalStockCategoryLookUp nationalStockCategoryLookUp1;
		private NationalSupplierLookUp nationalSupplierLookUp1;
		public UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public UpperCaseEdit upperCaseEdit_Keywords;
		/// <summary>
		/// Bound to NationalStockItemTable after a search; its highlighted rows are the input for
		/// the "Add Highlighted Items from list" button, which is why multi-select is turned on at
		/// load.
		/// </summary>
		private DataGridViewBase dataGridView1;
		private Button button_SearchNationalStock;
		private Button button_AddListToV7Database;
		private Label label10;
		private IntegerEdit integerEdit_CountItems;
		private BaseListBox baseListBox1;
		private Button button_CheckAndLinkListedOnly;
		private Label label6;
		private Label label8;
		private DiscountGroupLookUp discountGroupLookUp1;
		private StockGroupLookUp stockGroupLookUp1;
		private SplitContainer splitContainer1;
		private DataGridViewTextBoxColumn NationalSupplierName;
		private DataGridViewTextBoxColumn NationalSupplier;
		private DataGridViewTextBoxColumn Code;
		private DataGridViewTextBoxColumn Brand;
		private DataGridViewTextBoxColumn Description;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private Label label9;
		public UpperCaseEdit upperCaseEdit_Brand;
		private Label label12;
		private Label label11;
		private Button button_ImportFromFile;
		private Label label14;
		private PathFilenameEdit pathFilenameEdit1;
		private Label label13;
		private Button button_CheckAndLinkAllSuppliers;
		private Button button_UnlinkSupplier;
		/// <summary>
		/// Result of the last search, or null before the first one. A failed search clears its
		/// rows. The consistency check and both link paths read it, so a search must run before
		/// linking or adding from the list.
		/// </summary>
		private DataTable NationalStockItemTable;

		/// <summary>
		/// Besides laying out the controls, the constructor pairs the two national lookups and
		/// checks the user's security role.
		/// </summary>
		public LinkItemsToVeldazoV7Form()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Hands the category lookup to the group lookup before anything else uses either
			// control.
			nationalStockGroupLookUp1.NationalStockCategoryLookUp = this.nationalStockCategoryLookUp1;

			// The service factory is only touched outside design mode.
			if (!this.DesignMode)
			{
				// The role to check comes from the stock manager record, fetched through the stock
				// service.
				StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR smdr = 
					ss.GetStockManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(smdr.MaintenanceSecurityRole);
			}

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds designer-created components and is disposed only on explicit
			// disposal. The base class then releases the form itself.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkItemsToVeldazoV7Form));
			this.label7 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Keywords = new Veldazo.UpperCaseEdit();
			this.dataGridView1 = new Veldazo.DataGridViewBase();
			this.NationalSupplierName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NationalSupplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_SearchNationalStock = new Button();
			this.button_AddListToV7Database = new Button();
			this.label10 = new System.Windows.Forms.Label();
			this.integerEdit_CountItems = new Veldazo.IntegerEdit();
			this.nationalStockDiscountGroupLookUp1 = new Veldazo.NationalStockDiscountGroupLookUp();
			this.nationalStockGroupLookUp1 = new Veldazo.NationalStockGroupLookUp();
			this.nationalStockCategoryLookUp1 = new Veldazo.NationalStockCategoryLookUp();
			this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.button_CheckAndLinkListedOnly = new Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
			this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.button_UnlinkSupplier = new Button();
			this.button_CheckAndLinkAllSuppliers = new Button();
			this.button_ImportFromFile = new Button();
			this.label9 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Brand = new Veldazo.UpperCaseEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(780, 539);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(652, 539);
			this.button_Accept.Text = "invisible Accept (F10)";
			this.button_Accept.Visible = false;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.Location = new System.Drawing.Point(12, 411);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(336, 20);
			this.label7.TabIndex = 7;
			this.label7.Text = "National Stock - Discount Group";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Code
			// 
			this.upperCaseEdit_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 351);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(108, 20);
			this.upperCaseEdit_Code.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label5.Location = new System.Drawing.Point(308, 331);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(211, 20);
			this.label5.TabIndex = 2;
			this.label5.Text = "Keywords";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.Location = new System.Drawing.Point(12, 491);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(336, 20);
			this.label4.TabIndex = 11;
			this.label4.Text = "National Stock - Stock Group";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.Location = new System.Drawing.Point(12, 451);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(336, 20);
			this.label3.TabIndex = 9;
			this.label3.Text = "National Stock - Stock Category";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(12, 371);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(242, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "National Stock - National Supplier";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Location = new System.Drawing.Point(12, 331);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Keywords
			// 
			this.upperCaseEdit_Keywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Keywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Keywords.Location = new System.Drawing.Point(308, 351);
			this.upperCaseEdit_Keywords.Name = "upperCaseEdit_Keywords";
			this.upperCaseEdit_Keywords.Size = new System.Drawing.Size(211, 20);
			this.upperCaseEdit_Keywords.TabIndex = 5;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NationalSupplierName,
            this.NationalSupplier,
            this.Code,
            this.Brand,
            this.Description,
            this.Column1,
            this.Column2,
            this.Column3});
			this.dataGridView1.Location = new System.Drawing.Point(3, 3);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.Size = new System.Drawing.Size(529, 328);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.TabStop = false;
			// 
			// NationalSupplierName
			// 
			this.NationalSupplierName.DataPropertyName = "NationalSupplierName";
			this.NationalSupplierName.HeaderText = "National Supplier";
			this.NationalSupplierName.Name = "NationalSupplierName";
			this.NationalSupplierName.ReadOnly = true;
			// 
			// NationalSupplier
			// 
			this.NationalSupplier.DataPropertyName = "NationalSupplier";
			this.NationalSupplier.FillWeight = 50F;
			this.NationalSupplier.HeaderText = "National Supplier ID";
			this.NationalSupplier.Name = "NationalSupplier";
			this.NationalSupplier.Width = 50;
			// 
			// Code
			// 
			this.Code.DataPropertyName = "Code";
			this.Code.HeaderText = "Code";
			this.Code.Name = "Code";
			// 
			// Brand
			// 
			this.Brand.DataPropertyName = "Brand";
			this.Brand.HeaderText = "Brand";
			this.Brand.Name = "Brand";
			// 
			// Description
			// 
			this.Description.DataPropertyName = "Description";
			this.Description.FillWeight = 300F;
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			this.Description.Width = 300;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "NationalStockDiscountGroupCode";
			this.Column1.HeaderText = "NPF Discount Group";
			this.Column1.Name = "Column1";
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "NationalStockCategoryCode";
			this.Column2.HeaderText = "Stock Category";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "NationalStockGroupCode";
			this.Column3.HeaderText = "Stock Group";
			this.Column3.Name = "Column3";
			// 
			// button_SearchNationalStock
			// 
			this.button_SearchNationalStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_SearchNationalStock.Location = new System.Drawing.Point(355, 414);
			this.button_SearchNationalStock.Name = "button_SearchNationalStock";
			this.button_SearchNationalStock.Size = new System.Drawing.Size(164, 23);
			this.button_SearchNationalStock.TabIndex = 13;
			this.button_SearchNationalStock.Text = "Search National Stock";
			this.button_SearchNationalStock.UseVisualStyleBackColor = true;
			this.button_SearchNationalStock.Click += new System.EventHandler(this.button_SearchNationalStock_Click);
			// 
			// button_AddListToV7Database
			// 
			this.button_AddListToV7Database.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_AddListToV7Database.Location = new System.Drawing.Point(354, 497);
			this.button_AddListToV7Database.Name = "button_AddListToV7Database";
			this.button_AddListToV7Database.Size = new System.Drawing.Size(165, 23);
			this.button_AddListToV7Database.TabIndex = 16;
			this.button_AddListToV7Database.TabStop = false;
			this.button_AddListToV7Database.Text = "Add Highlighted Items from list";
			this.button_AddListToV7Database.UseVisualStyleBackColor = true;
			this.button_AddListToV7Database.Click += new System.EventHandler(this.button_AddListToV7Database_Click);
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.Location = new System.Drawing.Point(456, 374);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(63, 20);
			this.label10.TabIndex = 14;
			this.label10.Text = "Count items";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_CountItems
			// 
			this.integerEdit_CountItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.integerEdit_CountItems.BackColor = System.Drawing.Color.DimGray;
			this.integerEdit_CountItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.integerEdit_CountItems.ForeColor = System.Drawing.Color.Magenta;
			this.integerEdit_CountItems.Location = new System.Drawing.Point(456, 394);
			this.integerEdit_CountItems.Name = "integerEdit_CountItems";
			this.integerEdit_CountItems.ReadOnly = true;
			this.integerEdit_CountItems.Size = new System.Drawing.Size(63, 20);
			this.integerEdit_CountItems.TabIndex = 14;
			this.integerEdit_CountItems.TabStop = false;
			// 
			// nationalStockDiscountGroupLookUp1
			// 
			this.nationalStockDiscountGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nationalStockDiscountGroupLookUp1.IntValue = 0;
			this.nationalStockDiscountGroupLookUp1.Location = new System.Drawing.Point(12, 431);
			this.nationalStockDiscountGroupLookUp1.Name = "nationalStockDiscountGroupLookUp1";
			this.nationalStockDiscountGroupLookUp1.ReadOnly = false;
			this.nationalStockDiscountGroupLookUp1.Size = new System.Drawing.Size(336, 20);
			this.nationalStockDiscountGroupLookUp1.TabIndex = 8;
			this.nationalStockDiscountGroupLookUp1.Value = 0;
			// 
			// nationalStockGroupLookUp1
			// 
			this.nationalStockGroupLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nationalStockGroupLookUp1.IntValue = 0;
			this.nationalStockGroupLookUp1.Location = new System.Drawing.Point(12, 511);
			this.nationalStockGroupLookUp1.Name = "nationalStockGroupLookUp1";
			this.nationalStockGroupLookUp1.ReadOnly = false;
			this.nationalStockGroupLookUp1.Size = new System.Drawing.Size(336, 20);
			this.nationalStockGroupLookUp1.TabIndex = 12;
			this.nationalStockGroupLookUp1.Value = 0;
			// 
			// nationalStockCategoryLookUp1
			// 
			this.nationalStockCategoryLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nationalStockCategoryLookUp1.IntValue = 0;
			this.nationalStockCategoryLookUp1.Location = new System.Drawing.Point(12, 471);
			this.nationalStockCategoryLookUp1.Name = "nationalStockCategoryLookUp1";
			this.nationalStockCategoryLookUp1.ReadOnly = false;
			this.nationalStockCategoryLookUp1.Size = new System.Drawing.Size(336, 20);
			this.nationalStockCategoryLookUp1.TabIndex = 10;
			this.nationalStockCategoryLookUp1.Value = 0;
			// 
			// nationalSupplierLookUp1
			// 
			this.nationalSupplierLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nationalSupplierLookUp1.IntValue = 0;
			this.nationalSupplierLookUp1.Location = new System.Drawing.Point(12, 391);
			this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
			this.nationalSupplierLookUp1.ReadOnly = false;
			this.nationalSupplierLookUp1.Size = new System.Drawing.Size(242, 20);
			this.nationalSupplierLookUp1.TabIndex = 6;
			this.nationalSupplierLookUp1.Value = 0;
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(3, 227);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(350, 316);
			this.baseListBox1.TabIndex = 24;
			// 
			// button_CheckAndLinkListedOnly
			// 
			this.button_CheckAndLinkListedOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_CheckAndLinkListedOnly.Location = new System.Drawing.Point(354, 443);
			this.button_CheckAndLinkListedOnly.Name = "button_CheckAndLinkListedOnly";
			this.button_CheckAndLinkListedOnly.Size = new System.Drawing.Size(165, 23);
			this.button_CheckAndLinkListedOnly.TabIndex = 103;
			this.button_CheckAndLinkListedOnly.TabStop = false;
			this.button_CheckAndLinkListedOnly.Text = "Check && Link Listed Items";
			this.button_CheckAndLinkListedOnly.UseVisualStyleBackColor = true;
			this.button_CheckAndLinkListedOnly.Click += new System.EventHandler(this.button_CheckAndLinkOnly_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(5, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(341, 20);
			this.label6.TabIndex = 105;
			this.label6.Text = "Discount Group for new items";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(5, 77);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(341, 20);
			this.label8.TabIndex = 106;
			this.label8.Text = "Stock Group for new items";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// discountGroupLookUp1
			// 
			this.discountGroupLookUp1.IntValue = 0;
			this.discountGroupLookUp1.Location = new System.Drawing.Point(5, 24);
			this.discountGroupLookUp1.Name = "discountGroupLookUp1";
			this.discountGroupLookUp1.ReadOnly = false;
			this.discountGroupLookUp1.Size = new System.Drawing.Size(341, 20);
			this.discountGroupLookUp1.TabIndex = 21;
			this.discountGroupLookUp1.Value = 0;
			// 
			// stockGroupLookUp1
			// 
			this.stockGroupLookUp1.IntValue = 0;
			this.stockGroupLookUp1.Location = new System.Drawing.Point(5, 97);
			this.stockGroupLookUp1.Name = "stockGroupLookUp1";
			this.stockGroupLookUp1.ReadOnly = false;
			this.stockGroupLookUp1.Size = new System.Drawing.Size(341, 20);
			this.stockGroupLookUp1.TabIndex = 22;
			this.stockGroupLookUp1.Value = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlText;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.button_UnlinkSupplier);
			this.splitContainer1.Panel1.Controls.Add(this.button_CheckAndLinkAllSuppliers);
			this.splitContainer1.Panel1.Controls.Add(this.button_ImportFromFile);
			this.splitContainer1.Panel1.Controls.Add(this.label9);
			this.splitContainer1.Panel1.Controls.Add(this.upperCaseEdit_Brand);
			this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
			this.splitContainer1.Panel1.Controls.Add(this.button_CheckAndLinkListedOnly);
			this.splitContainer1.Panel1.Controls.Add(this.upperCaseEdit_Keywords);
			this.splitContainer1.Panel1.Controls.Add(this.integerEdit_CountItems);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.label10);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.button_AddListToV7Database);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.button_SearchNationalStock);
			this.splitContainer1.Panel1.Controls.Add(this.label4);
			this.splitContainer1.Panel1.Controls.Add(this.nationalStockDiscountGroupLookUp1);
			this.splitContainer1.Panel1.Controls.Add(this.label5);
			this.splitContainer1.Panel1.Controls.Add(this.label7);
			this.splitContainer1.Panel1.Controls.Add(this.upperCaseEdit_Code);
			this.splitContainer1.Panel1.Controls.Add(this.nationalStockGroupLookUp1);
			this.splitContainer1.Panel1.Controls.Add(this.nationalSupplierLookUp1);
			this.splitContainer1.Panel1.Controls.Add(this.nationalStockCategoryLookUp1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.label14);
			this.splitContainer1.Panel2.Controls.Add(this.pathFilenameEdit1);
			this.splitContainer1.Panel2.Controls.Add(this.label13);
			this.splitContainer1.Panel2.Controls.Add(this.label12);
			this.splitContainer1.Panel2.Controls.Add(this.label11);
			this.splitContainer1.Panel2.Controls.Add(this.stockGroupLookUp1);
			this.splitContainer1.Panel2.Controls.Add(this.baseListBox1);
			this.splitContainer1.Panel2.Controls.Add(this.discountGroupLookUp1);
			this.splitContainer1.Panel2.Controls.Add(this.label8);
			this.splitContainer1.Panel2.Controls.Add(this.label6);
			this.splitContainer1.Size = new System.Drawing.Size(892, 549);
			this.splitContainer1.SplitterDistance = 532;
			this.splitContainer1.TabIndex = 1;
			// 
			// button_CheckAndLinkAllSuppliers
			// 
			this.button_CheckAndLinkAllSuppliers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_CheckAndLinkAllSuppliers.Location = new System.Drawing.Point(354, 468);
			this.button_CheckAndLinkAllSuppliers.Name = "button_CheckAndLinkAllSuppliers";
			this.button_CheckAndLinkAllSuppliers.Size = new System.Drawing.Size(165, 23);
			this.button_CheckAndLinkAllSuppliers.TabIndex = 106;
			this.button_CheckAndLinkAllSuppliers.TabStop = false;
			this.button_CheckAndLinkAllSuppliers.Text = "Check && Link ALL Suppliers";
			this.button_CheckAndLinkAllSuppliers.UseVisualStyleBackColor = true;
			this.button_CheckAndLinkAllSuppliers.Click += new System.EventHandler(this.button_CheckAndLinkAllSuppliers_Click);
			// 
			// button_ImportFromFile
			// 
			this.button_ImportFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ImportFromFile.Location = new System.Drawing.Point(354, 520);
			this.button_ImportFromFile.Name = "button_ImportFromFile";
			this.button_ImportFromFile.Size = new System.Drawing.Size(165, 23);
			this.button_ImportFromFile.TabIndex = 105;
			this.button_ImportFromFile.TabStop = false;
			this.button_ImportFromFile.Text = "Add Highlighted Items from File";
			this.button_ImportFromFile.UseVisualStyleBackColor = true;
			this.button_ImportFromFile.Click += new System.EventHandler(this.button_ImportFromFile_Click);
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.Location = new System.Drawing.Point(142, 331);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(142, 20);
			this.label9.TabIndex = 104;
			this.label9.Text = "Brand";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit_Brand
			// 
			this.upperCaseEdit_Brand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_Brand.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Brand.Location = new System.Drawing.Point(142, 351);
			this.upperCaseEdit_Brand.Name = "upperCaseEdit_Brand";
			this.upperCaseEdit_Brand.Size = new System.Drawing.Size(142, 20);
			this.upperCaseEdit_Brand.TabIndex = 4;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.SystemColors.Info;
			this.label14.Location = new System.Drawing.Point(5, 190);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(341, 33);
			this.label14.TabIndex = 111;
			this.label14.Text = "Only enter this if stock codes to import are specified in a separate csv file.  F" +
    "ile only contains one Column called \'StockCode\'";
			// 
			// pathFilenameEdit1
			// 
			this.pathFilenameEdit1.CheckFileExists = true;
			this.pathFilenameEdit1.FileFilter = "";
			this.pathFilenameEdit1.InitialDirectory = "";
			this.pathFilenameEdit1.Location = new System.Drawing.Point(5, 170);
			this.pathFilenameEdit1.Name = "pathFilenameEdit1";
			this.pathFilenameEdit1.ReadOnly = false;
			this.pathFilenameEdit1.Size = new System.Drawing.Size(341, 20);
			this.pathFilenameEdit1.TabIndex = 110;
			this.pathFilenameEdit1.Value = "";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(5, 150);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(341, 20);
			this.label13.TabIndex = 109;
			this.label13.Text = "Path and Filename for Stock Codes to import (CSV)";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.SystemColors.Info;
			this.label12.Location = new System.Drawing.Point(5, 117);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(341, 33);
			this.label12.TabIndex = 108;
			this.label12.Text = "The default value to use if this is not transferred from the NPF database.";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.Info;
			this.label11.Location = new System.Drawing.Point(5, 44);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(341, 33);
			this.label11.TabIndex = 107;
			this.label11.Text = "The default value to use if this is not transferred from the NPF database.";
			// 
			// button_UnlinkSupplier
			// 
			this.button_UnlinkSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_UnlinkSupplier.Location = new System.Drawing.Point(260, 388);
			this.button_UnlinkSupplier.Name = "button_UnlinkSupplier";
			this.button_UnlinkSupplier.Size = new System.Drawing.Size(108, 23);
			this.button_UnlinkSupplier.TabIndex = 107;
			this.button_UnlinkSupplier.TabStop = false;
			this.button_UnlinkSupplier.Text = "Unlink Supplier";
			this.button_UnlinkSupplier.UseVisualStyleBackColor = true;
			this.button_UnlinkSupplier.Click += new System.EventHandler(this.button_UnlinkSupplier_Click);
			// 
			// LinkItemsToVeldazoV7Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(892, 573);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LinkItemsToVeldazoV7Form";
			this.ShowInTaskbar = false;
			this.Text = "Link or Import Stock items from the NPF Database";
			this.Load += new System.EventHandler(this.LinkItemsToVeldazoV7Form_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.splitContainer1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Cancel is always allowed; the form holds no pending edit that would need checking.
		/// </summary>
		public override bool HandleCancel()
		{
            return true;
		}
		/// <summary>
		/// The Accept button is hidden in the designer, and HandleAccept always returns false.
		/// </summary>
		public override bool HandleAccept()
		{
			return false ;
		}

		/// <summary>
		/// Positions the inherited Cancel/Accept buttons and then applies the shared grid styling.
		/// </summary>
		private void LinkItemsToVeldazoV7Form_Load(object sender, System.EventArgs e)
		{
			MoveCancelAndAcceptButton();
			
			// Set Styles for dataGridView
			dataGridView1.SetDefaultsForADataGridView();
			// Set after the shared defaults so it is the last value applied. Without it only one
			// row could be highlighted for adding.
			dataGridView1.MultiSelect = true;

			
		}
		/// <summary>
		/// A single progress sink for this form. It is also passed as a ProgressDelegate to the
		/// suffix-strip service call, so its signature must stay compatible.
		/// </summary>
		private void DisplayProgressInList(string details)
		{
			baseListBox1.DisplayProgressInListBox(details);
		}

		#region DatabaseUpdate

		/// <summary>
		/// Builds a WHERE clause that starts by excluding obsolete items and ANDs on one condition
		/// per filled filter. It queries only if at least one filter was set; otherwise it just
		/// refocuses the code box. Example: code "AB" and brand "X" give ObsoleteDate IS NULL AND
		/// (Code, ReplacementAlternateCode or StandardisedCode LIKE 'AB%') AND Brand LIKE 'X%'. The
		/// link-all button also calls this handler directly, so any filters still on screen narrow
		/// its per-supplier searches too.
		/// </summary>
		private void button_SearchNationalStock_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Logs in to the national stock side before its factory is used further down.
                ClientApplicationManager.Instance.LoginNationalStock();
	  
				bool somethingSelected = false ;
				// Every search hides items with an obsolete date; no control turns this off.
				string where =" WHERE  ObsoleteDate is NULL ";   
					
				// The code filter is a prefix match against any of three code columns, so "AB"
				// finds AB12 as well as an item whose standardised code is AB-99.
				if (this.upperCaseEdit_Code.Text.Length > 0)
				{
					string code = HelperString.SqlSafe(this.upperCaseEdit_Code.Text) ;

					where += " AND (NationalStock.Code like '" + code + "%'"
						+ " OR NationalStock.ReplacementAlternateCode like '" + code + "%'"
						+ " OR NationalStock.StandardisedCode like '" + code + "%' )"; 
					
					somethingSelected = true ;
				}
				if (this.upperCaseEdit_Brand.Text.Length > 0)
				{
					string brand = HelperString.SqlSafe(this.upperCaseEdit_Brand.Text) ;

					where += " AND NationalStock.Brand like '" + brand + "%'"; 									
					
					somethingSelected = true ;
				}
				// Each space-separated keyword adds its own AND clause, so "RED PUMP" requires
				// both words somewhere in the joined code, brand and description text, in any
				// order.
				if (this.upperCaseEdit_Keywords.Text.Length > 0)
				{
					string keywords = this.upperCaseEdit_Keywords.Text ;

					for (int i=0 ; i < HelperString.FieldCount(keywords, ' ') ; i++)
					{
						// The text being matched concatenates several nullable columns. The base
						// select turns off CONCAT_NULL_YIELDS_NULL, so one null column does not
						// make the whole string null and hide the row.
						string keyword = HelperString.SqlSafe(HelperString.Field(keywords, i, ' '));
						where +=" AND NationalStock.Code+' '+NationalStock.ReplacementAlternateCode+' '+NationalStock.StandardisedCode+' '+ NationalStock.Brand+' '+NationalStock.Description like '%" + keyword + "%' " ;
	
						somethingSelected = true ;
					}
				}
				// A lookup value of 0 means "not chosen" for all four lookups, so only non-zero
				// values add a clause.
				if ((int) this.nationalSupplierLookUp1.Value != 0)
				{
					where += " AND NationalStock.NationalSupplier=" + (int) this.nationalSupplierLookUp1.Value ;
					somethingSelected = true ;

				}
				// This clause filters on the left-joined group table's category column. Items with
				// no stock group have null there and drop out whenever a category is chosen.
				if ((int) this.nationalStockCategoryLookUp1.Value != 0)
				{
					where += " AND NationalStockGroup.NationalStockCategory=" + (int) this.nationalStockCategoryLookUp1.Value ;
					somethingSelected = true ;
				}
				if ((int) this.nationalStockGroupLookUp1.Value != 0)
				{
					where += " AND NationalStock.NationalStockGroup=" + (int) this.nationalStockGroupLookUp1.Value ;
					somethingSelected = true ;
				}
				if ((int) this.nationalStockDiscountGroupLookUp1.Value != 0)
				{
					where += " AND NationalStock.nationalStockDiscountGroup=" + (int) this.nationalStockDiscountGroupLookUp1.Value ;
					somethingSelected = true ;
				}

				
				// An empty filter set never queries, so the whole non-obsolete catalogue is never
				// pulled by accident.
				if (somethingSelected)
				{
					// The filter is appended after the joined select, so column names here must
					// use the table names and aliases that statement defines.
					string select =GetBaseNationalPriceFileSelectStatement() ;

					select += where ;
					select += " ORDER BY NationalStock.Code ";
				
					CommonService itemService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
					DataSet nationalStockDataSet = itemService.GetDataSetFromSql(select);

					// The new table replaces the previous result outright. The count box shows its
					// row count.
					NationalStockItemTable = nationalStockDataSet.Tables[0];
					dataGridView1.DataSource = NationalStockItemTable;
					this.integerEdit_CountItems.Value = NationalStockItemTable.Rows.Count ;
					dataGridView1.Focus();	
				}
				else
				{
					this.upperCaseEdit_Code.Focus();
				}

			} 
			catch (Exception ex)
			{
				// If an earlier table exists, its rows are cleared so later link or add actions
				// cannot act on stale results. Because the grid is bound to it, the grid empties
				// too.
				if (NationalStockItemTable != null)
					NationalStockItemTable.Rows.Clear();
				StatusStripText = ex.Message ;
			}
		}

		/// <summary>
		/// Returns the shared select over national stock and its lookup tables. Both the search and
		/// the file import append a WHERE clause to it. The aliases it defines
		/// (NationalSupplierName, NationalStockGroupCode, NationalStockCategoryCode,
		/// NationalStockDiscountGroupCode, PowerbaseCode) are read by name by the grid columns and
		/// by the link and create code, so renaming one breaks those readers.
		/// </summary>
		private string GetBaseNationalPriceFileSelectStatement()
		{
			// Lets the keyword search concatenate nullable columns without the whole expression
			// becoming null.
			string select =     "SET CONCAT_NULL_YIELDS_NULL OFF ; ";
			select += "SELECT NationalStock.*,  ";
			select += "\tNationalSupplier.Name as NationalSupplierName, ";
			select += "\tNationalSupplier.StockCodeSuffix as NationalSupplierStockCodeSuffix, ";
			select += "\tNationalStockGroup.Code as NationalStockGroupCode, ";
			select += "\tNationalStockCategory.Code as NationalStockCategoryCode, ";
			select += "\tNationalStockDiscountGroup.Code as NationalStockDiscountGroupCode, ";
			select += "\tNationalPowerbase.StockCode as PowerbaseCode ";

			select += " FROM NationalStock ";
			// Inner join: items whose supplier row is missing never appear in any result.
			select += "\tINNER JOIN NationalSupplier on NationalSupplier.Oid = NationalStock.NationalSupplier ";
			// Left joins: a missing group, category or discount group leaves the matching code
			// column null rather than dropping the item.
			select += "\tLEFT OUTER JOIN NationalStockGroup on NationalStockGroup.Oid = NationalStock.NationalStockGroup ";
			select += "\tLEFT OUTER JOIN NationalStockCategory on NationalStockCategory.Oid = NationalStockGroup.NationalStockCategory ";
			select += "\tLEFT OUTER JOIN NationalStockDiscountGroup on NationalStockDiscountGroup.Oid = NationalStock.NationalStockDiscountGroup ";
			// An item with several NationalPowerbase rows comes back once per row, which matters
			// to the file import's exactly-one-row test.
			select += "\tLEFT OUTER JOIN NationalPowerbase on NationalPowerbase.NationalStock = NationalStock.oid ";

			return select ;
		}

		/// <summary>
		/// Creates a new local stock item from one national row, saves it, then links it to the
		/// supplier's payable account. The code is the standardised code (or the plain code when
		/// that is empty) plus ":" and the supplier suffix. Example: code AB12, no standardised
		/// code, suffix XY gives AB12:XY. The stock group and discount group come from the defaults
		/// chosen on the right-hand panel. The link step may still replace them, depending on the
		/// payable account's flags.
		/// </summary>
		private void CreateItemInDatabase(int count, DataRow row, PayableAccountDR payableAccountDR, int stockGroupOid, int discountGroupOid,  
			StockManagerDR stockManagerDR, NationalSupplierDR nationalSupplierDR)
		{			
            StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();

			DataSet stockDataSet = StockDR.ConstructDataSet();
			StockDR stockDR = new StockDR(stockDataSet);

	
			// Typed view over the search row. Some fields are read through it, others straight
			// from the row by column name.
			NationalStockDR nationalStockDR = new NationalStockDR(row);

			string stockCode =  HelperString.SqlSafe(nationalStockDR.Code);
			// An empty standardised code falls back to the supplier's own code.
			string baseCode = nationalStockDR.StandardisedCode ;
			if (String.IsNullOrEmpty(baseCode))
				baseCode = nationalStockDR.Code ;

			// CheckAndAddItem builds the same code with the suffix appended. That lets a repeated
			// add find an item created earlier, at least when a standardised code exists.
			baseCode += ":" + nationalSupplierDR.StockCodeSuffix;


			stockDR.Code = baseCode ;

			// Description starts from Description but is replaced by ReplacementDescription
			// whenever that is non-empty.
			stockDR.DescriptionLineOne = HelperObject.ObjectToString(row["Description"]);	
			string replacementDescription =  HelperObject.ObjectToString(row["ReplacementDescription"]);
			
			
			if (!String.IsNullOrEmpty(replacementDescription))
			{
				stockDR.DescriptionLineOne = replacementDescription ;
			}

			stockDR.Brand = HelperObject.ObjectToString(row["Brand"]);
			stockDR.UnitDescription = HelperObject.ObjectToString(row["UnitDescription"]);
			// Manufacture marking is copied only when it says something beyond the national code
			// itself.
			if (!String.IsNullOrEmpty(nationalStockDR.ManufactureMarking) && 
				nationalStockDR.ManufactureMarking != nationalStockDR.Code)
			{
				stockDR.ManufactureMarking = nationalStockDR.ManufactureMarking ;
			}
		
			stockDR.DescriptionLocked = false ;
			stockDR.BuyingInstructions = "" ;
			stockDR.AdditionalKeywords = "" ;
			stockDR.AlternateCode = "" ;

			string alternateCode =  HelperObject.ObjectToString(row["ReplacementAlternateCode"]);
			
			if (!String.IsNullOrEmpty(alternateCode))
			{
				stockDR.AlternateCode = alternateCode ;
			}
			stockDR.PurchaseControl = enumStockPurchaseControl.Normal ;
			stockDR.StockPolicy = enumStockPolicy.Normal ;
			stockDR.StockControl = enumStockControl.Normal ;
			stockDR.KeyProductIndicator = enumStockKeyProductIndicator.NoSpecialMarking;
			stockDR.LifeCycle = enumStockLifeCycle.Active;

			stockDR.StockGroup = stockGroupOid;

			stockDR.OverrideDiscountGroup = discountGroupOid;
			stockDR.OverrideDiscountGroupLocked = false ; 
	
			stockDR.PreferredPayableAccount = payableAccountDR.Oid ;

			stockDR.SellingPrice = HelperObject.ObjectToDecimal(row["Price"]);
			// Only the date part of the national change time is kept for the selling-price change
			// date.
			stockDR.LastSellingPriceChangeDate = nationalStockDR.LastSignificantChangeDateTime.Date ; 

			// Powerbase clients take the cost price from BuyPrice.
			if (ClientApplicationManager.Instance.IsPowerbaseVeldazoClient)
			{
				stockDR.StandardCostPrice =  HelperObject.ObjectToDecimal(row["BuyPrice"]) ;
				
				// When BuyPrice is zero, cost is derived from the selling price and the discount
				// percent, rounded to 3 places. Example: price 20.00 with 25% discount gives 20 ×
				// 75 / 100 = 15.000. A zero discount leaves cost at 0. The feed update time is
				// stamped in this branch only.
				if (stockDR.StandardCostPrice == 0)
				{
					decimal discount =  HelperObject.ObjectToDecimal(row["DiscountPercent"]);
					if (discount != 0)
					{
						// Decimal arithmetic, so no floating-point drift before the rounding.
						stockDR.StandardCostPrice = System.Decimal.Round(stockDR.SellingPrice * (100 - discount) / 100,3);
					}

					// Stamped whenever BuyPrice was zero, even if the discount was also zero and
					// no cost was set.
					stockDR.LastPriceFeedStandardCostPriceUpdateDateTime = nationalStockDR.LastSignificantChangeDateTime ;				
				}
			}
			stockDR.LastPriceFeedCheckedDateTime = DateTime.Now; 

			if (ClientApplicationManager.Instance.IsPowerbaseVeldazoClient)
				stockDR.PowerbaseCode =  HelperObject.ObjectToString(row["PowerbaseCode"]);

			stockDR.InitialAvailabilityDate = nationalStockDR.InitialAvailabilityDate  ;

			stockDR.ObsoleteDate = nationalStockDR.ObsoleteDate ;
			stockDR.ObsoleteDateLocked = false ;



			// Unlike the selling-price date above, the item's own change time is the local current
			// time.
			stockDR.LastSignificantChangeDateTime = DateTime.Now ; 

			// Save to database
            stockDataSet = ss.SetStockDataSet(stockDataSet);
			// The Oid exists only after the save, so the returned dataset is wrapped again. The
			// link step needs that Oid and must come after this line.
			stockDR = new StockDR(stockDataSet);

			// The link can change the stock group and discount group just assigned above, and
			// saves the stock record a second time.
			this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockDR.Oid, payableAccountDR, stockManagerDR);

			DisplayProgressInList("Item:" + count + " Code:" + stockCode + " NOT Found in database.  Added");
		}

		/// <summary>
		/// Pulls the supplier code, group, category and discount-group codes and the national
		/// supplier id from a search row by column name, then forwards them to the static overload.
		/// The row must come from the shared base select, or these columns are missing.
		/// </summary>
		private void CreateLinkForStockItemAndUpdateLinkDetails(DataRow row, int stockOid,
			PayableAccountDR payableAccountDR, StockManagerDR stockManagerDR)
		{
		
			string stockCode =  HelperObject.ObjectToString(row["Code"]);
			string nationalStockGroupCode =  HelperObject.ObjectToString(row["NationalStockGroupCode"]);
			string nationalStockCategoryCode =  HelperObject.ObjectToString(row["NationalStockCategoryCode"]);
			string nationalStockDiscountGroupCode =  HelperObject.ObjectToString(row["NationalStockDiscountGroupCode"]);
			int nationalSupplierOid = HelperObject.ObjectToInt(row["NationalSupplier"]);

			CreateLinkForStockItemAndUpdateLinkDetails(stockCode, nationalStockGroupCode, nationalStockCategoryCode, 
				nationalStockDiscountGroupCode, nationalSupplierOid,  stockOid,
				payableAccountDR, stockManagerDR);

		}


		/// <summary>
		/// Loads the stock item with its PayableStock rows and reuses the row for this payable
		/// account, or adds one. It overwrites that row's supplier details with the given values.
		/// Up to four payable-account flags then decide whether the supplier's group and
		/// discount-group codes replace the item's own. Each code is looked up locally and created
		/// with only its code set when absent. A single save at the end stores the link and any
		/// group changes together.
		/// </summary>
		public static void CreateLinkForStockItemAndUpdateLinkDetails(string supplierStockCode, string supplierStockGroup, string supplierStockCategory,
			string supplierDiscountGroup,
			int nationalSupplierOid, int stockOid, PayableAccountDR payableAccountDR, StockManagerDR stockManagerDR)
		{
		
            StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();

			// Of the boolean flags, the one marked for PayableStock must stay true; the code below
			// reads the "PayableStock" table by name.
			DataSet stockDataSet = ss.GetStockDataSet(
				false, 
				stockOid, 
				false,
				false,
				false,
				false, //AdditionalKeyword
				false, // Alt
				true, // ststock
				false, 
				false );

			StockDR stockDR= new StockDR(stockDataSet);
			DataTable table = stockDataSet.Tables["PayableStock"];

	
			PayableStockDR payableStockDR = null ;

			// The first row for this payable account wins. A stock item is expected to have at
			// most one link per payable account.
			foreach (DataRow existingRow in table.Rows)
			{
				PayableStockDR existingPayableStockDR = new PayableStockDR(existingRow);
				if (existingPayableStockDR.PayableAccount == payableAccountDR.Oid)
				{
					payableStockDR = existingPayableStockDR; 
					break;
				}
				
			}
			

			// The new row is added to the table before its fields are set, so the later save sees
			// it as an insert.
			if (payableStockDR == null )  // Create the row in the Payable stock table
			{
				// New entry account doesn't exist
				DataRow payableStockRow = table.NewRow();
				table.Rows.Add(payableStockRow);
				payableStockDR = new PayableStockDR(payableStockRow);
			}
			
			// Reused rows are overwritten in full, so relinking always refreshes the supplier code
			// and group codes from the latest national data.
			payableStockDR.PayableAccount = payableAccountDR.Oid;
			payableStockDR.Stock = stockOid ;
			payableStockDR.SupplierStockCode = supplierStockCode;
			payableStockDR.SupplierStockGroup = supplierStockGroup;
			payableStockDR.SupplierStockCategory = supplierStockCategory;
			payableStockDR.SupplierDiscountGroup = supplierDiscountGroup;
			payableStockDR.NationalSupplierOid = nationalSupplierOid;
				
			// The primary stock group is replaced only when the account allows it, the supplier
			// gave a group, and the item's group is not locked. An empty supplier group leaves the
			// item's group alone.
			if (payableAccountDR.NationalStockUpdateStockGroup && payableStockDR.SupplierStockGroup.Length > 0 && !stockDR.StockGroupLocked)
			{
				 // Now create stock group / stock category

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				string select="SELECT Oid FROM StockGroup where Code = '" + HelperString.SqlSafe(payableStockDR.SupplierStockGroup) +"'";
				DataTable groupTable =commonService.GetDataTableFromSql(select);
				StockGroupDR stockGroupDR = null ;
				// Missing groups are created on the fly with just a code. Example: supplier group
				// "PLB" not found gives a new StockGroup "PLB", whose saved row then supplies the
				// Oid.
				if (groupTable.Rows.Count == 0)
				{
					DataSet newStockGroupDataSet = StockGroupDR.ConstructDataSet();
					stockGroupDR = new StockGroupDR(newStockGroupDataSet);
					stockGroupDR.Code = payableStockDR.SupplierStockGroup; 
					newStockGroupDataSet = ss.SetStockGroupDataSet(false, newStockGroupDataSet);
					groupTable = newStockGroupDataSet.Tables[0];
				}
				// If several local groups share the code, the first row returned is used.
				stockGroupDR = new StockGroupDR(groupTable.Rows[0]);
				stockDR.StockGroup= stockGroupDR.Oid; 	
			}


			// The secondary stock group follows the same lookup-or-create steps but ignores the
			// stock-group lock.
			if (payableAccountDR.NationalStockUpdateSecondaryStockGroup && 
				payableStockDR.SupplierStockGroup.Length > 0 )
			{
				 // Now create stock group / stock category

				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				string select="SELECT Oid FROM StockGroup where Code = '" + HelperString.SqlSafe(payableStockDR.SupplierStockGroup) +"'";
				DataTable groupTable =commonService.GetDataTableFromSql(select);
				StockGroupDR stockGroupDR = null ;
				if (groupTable.Rows.Count == 0)
				{
					DataSet newStockGroupDataSet = StockGroupDR.ConstructDataSet();
					stockGroupDR = new StockGroupDR(newStockGroupDataSet);
					stockGroupDR.Code = payableStockDR.SupplierStockGroup; 
					newStockGroupDataSet = ss.SetStockGroupDataSet(false, newStockGroupDataSet);
					groupTable = newStockGroupDataSet.Tables[0];
				}
				stockGroupDR = new StockGroupDR(groupTable.Rows[0]);
				stockDR.SecondaryStockGroup = stockGroupDR.Oid; 
			}


			// The override discount group is replaced only when the account allows it, the
			// supplier gave a code, and the override is not locked. New discount groups are saved
			// through the receivable service, not the stock service.
			if (payableAccountDR.NationalStockUpdateDiscountGroup && 
				payableStockDR.SupplierDiscountGroup.Length > 0 && !stockDR.OverrideDiscountGroupLocked)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				string select="SELECT Oid FROM DiscountGroup where Code = '" + HelperString.SqlSafe(payableStockDR.SupplierDiscountGroup) +"'";
				DataTable discountGroupTable =commonService.GetDataTableFromSql(select);
				DiscountGroupDR discountGroupDR = null ;
				// As with stock groups, a missing discount group is created holding only its code.
				if (discountGroupTable.Rows.Count == 0)
				{
					DataSet newDiscountGroupDataSet = DiscountGroupDR.ConstructDataSet();
					discountGroupDR = new DiscountGroupDR(newDiscountGroupDataSet);
					discountGroupDR.Code = payableStockDR.SupplierDiscountGroup; 
                    ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    newDiscountGroupDataSet = rs.SetDiscountGroupDataSet(false, newDiscountGroupDataSet);
					discountGroupTable = newDiscountGroupDataSet.Tables[0];
				}
				discountGroupDR = new DiscountGroupDR(discountGroupTable.Rows[0]);
				stockDR.OverrideDiscountGroup= discountGroupDR.Oid; 	
			}

			if (payableAccountDR.NationalStockUpdateSecondaryDiscountGroup && 
				payableStockDR.SupplierDiscountGroup.Length > 0 )
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				string select="SELECT Oid FROM DiscountGroup where Code = '" + HelperString.SqlSafe(payableStockDR.SupplierDiscountGroup) +"'";
				DataTable discountGroupTable =commonService.GetDataTableFromSql(select);
				DiscountGroupDR discountGroupDR = null ;
				if (discountGroupTable.Rows.Count == 0)
				{
					DataSet newDiscountGroupDataSet = DiscountGroupDR.ConstructDataSet();
					discountGroupDR = new DiscountGroupDR(newDiscountGroupDataSet);
					discountGroupDR.Code = payableStockDR.SupplierDiscountGroup; 
                    ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    newDiscountGroupDataSet = rs.SetDiscountGroupDataSet(false, newDiscountGroupDataSet);
					discountGroupTable = newDiscountGroupDataSet.Tables[0];
				}
				discountGroupDR = new DiscountGroupDR(discountGroupTable.Rows[0]);
				stockDR.SecondaryDiscountGroup= discountGroupDR.Oid; 	
			}

			// Saves the PayableStock change and any group changes in one call. The returned
			// dataset is not re-read.
			ss.SetStockDataSet(stockDataSet);
		}

		/// <summary>
		/// Shows one line for a payable account: how many stock items name it as preferred
		/// supplier, and how many of those have a PayableStock row whose national supplier matches
		/// the account's. Example output: "Payable Account X, Items 120, Linked Items 80". When the
		/// account is preferred by no stock item, the query returns no row and nothing is shown.
		/// </summary>
		private void DisplayLinkSummary(PayableAccountDR payableAccountDR)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The linked count comes from a one-row subquery cross-joined in. MAX only lets that
			// single value pass the GROUP BY unchanged. Both halves filter on the same account
			// Oid.
			string addedItemsSelectStatement = string.Format(
@"
        SELECT 
E.Description AS PreferredPayableAccount,
COUNT(*)as Items, 
MAX(L.Linked) as LinkedItems
FROM Stock S
INNER JOIN PayableAccount PA ON S.PreferredPayableAccount = PA.OID
INNER JOIN Account A ON A.OID = PA.OID
INNER JOIN Entity E ON A.MainEntity = E.OID
CROSS JOIN
(
SELECT COUNT(*) AS Linked
FROM Stock S
INNER JOIN PayableStock PS on PS.Stock = S.OID
INNER JOIN PayableAccount PA ON S.PreferredPayableAccount = PA.OID
WHERE PA.oid = {0} AND PA.NationalSupplier = PS.NationalSupplierOid
) L
WHERE PA.oid = {0}
GROUP BY E.Description", payableAccountDR.Oid );			
			// The Oid is an int, so formatting it into the SQL adds no quoting.
			DataTable table = commonService.GetDataTableFromSql(addedItemsSelectStatement);
			if (table.Rows.Count > 0)
			{
				string description = HelperObject.ObjectToString(table.Rows[0]["PreferredPayableAccount"]);
				int items = HelperObject.ObjectToInt(table.Rows[0]["Items"]);
				int  linkedItems = HelperObject.ObjectToInt(table.Rows[0]["LinkedItems"]);
				DisplayProgressInList("Payable Account " + description + ", Items " + items + ", Linked Items " + linkedItems);
			}
		}

		/// <summary>
		/// Links every row of the last search result, not just the highlighted ones. Each row gets
		/// a 1-based count for the messages.
		/// </summary>
		private void CheckAndLinkToDatabase(PayableAccountDR payableAccountDR, StockManagerDR stockManagerDR)
		{
			DisplayProgressInList("Checking and linking " + NationalStockItemTable.Rows.Count + " National Stock items into Veldazo V7");
			// The summary is shown before and after the loop, so the change in linked items shows
			// what this pass achieved.
			DisplayLinkSummary(payableAccountDR);

			int count = 0 ;
			foreach (DataRow row in NationalStockItemTable.Rows)
			{
				count ++; 
				// Each row runs in its own try, so one bad row logs its message and the rest still
				// get processed.
				try
				{
					CheckAndLinkItem(count, row, payableAccountDR, stockManagerDR);

				}
				catch (Exception ex)
				{
					DisplayProgressInList(ex.Message);
				}


			}
			DisplayLinkSummary(payableAccountDR);
			DisplayProgressInList("Database check and link complete");

			
			
		}

		/// <summary>
		/// Tries a fixed order of matches and links to the first that succeeds, then returns. The
		/// order is supplier stock code, barcode, powerbase code, local code, local manufacture
		/// marking, the national manufacture marking against three local columns, and finally
		/// alternate code. Apart from the first step, every lookup is limited to stock whose
		/// preferred payable account is this one, and most require exactly one hit: two or more
		/// candidates fall through as if none were found. A row that matches nothing is left
		/// unlinked with no message.
		/// </summary>
		private void CheckAndLinkItem(int count, DataRow row, 
			PayableAccountDR payableAccountDR, StockManagerDR stockManagerDR)
		{
			string selectCommand =  "";
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();

			NationalStockDR nationalStockDR = new NationalStockDR(row);

			// First try original stock code:
			selectCommand =   "SELECT PayableStock.*,Stock.Code As StockCode FROM PayableStock ";
			selectCommand += " INNER JOIN Stock ON PayableStock.Stock = Stock.Oid ";
			selectCommand += "WHERE PayableStock.OID is not null ";
			selectCommand +="\tAND PayableStock.SupplierStockCode='" +  HelperString.SqlSafe(nationalStockDR.Code) +"' ";
			selectCommand +="\tAND PayableStock.PayableAccount=" + payableAccountDR.Oid ;

			// Step one finds an existing PayableStock link for this account by the supplier's
			// code. Every matching row is relinked, not just the first, and the message shows
			// whether it already carried a national supplier.
			DataTable table = commonService.GetDataTableFromSql(selectCommand);
			// Any number of hits counts here. Later steps insist on exactly one.
			if (table.Rows.Count > 0)
			{
				foreach (DataRow linkedRow in table.Rows)
				{
					PayableStockDR payableStockDR = new PayableStockDR(linkedRow);
					string veldazoStockCode = HelperObject.ObjectToString(linkedRow["StockCode"]);
					// A non-zero NationalSupplierOid marks a row already tied to a national
					// supplier; zero means it was only a supplier code until now.
					if (payableStockDR.NationalSupplierOid != 0)
					{
						DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Already linked via Payable Stock Code. Updated Payable Stock for [" + veldazoStockCode + "].");
					}
					else
					{
						DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via Payable Stock Code.  Created Link to [" + veldazoStockCode + "].");
					}
					
					this.CreateLinkForStockItemAndUpdateLinkDetails(row, payableStockDR.Stock, payableAccountDR, stockManagerDR);
				}
				return;
			}

	
			// Now try to do a barcode check if there is a barcode in the NPF DB
			if (!String.IsNullOrEmpty(nationalStockDR.Barcode) && nationalStockDR.Barcode.Length > 6)
			{
				// Barcodes of 6 characters or fewer are not tried. A barcode shared by more than
				// one local item is treated as no match.
				selectCommand =  "SELECT *,Stock.Code As StockCode FROM StockBarcode ";
				selectCommand += " INNER JOIN Stock ON stock.Oid = StockBarcode.Stock ";
				selectCommand += " WHERE StockBarcode.Code = '" +HelperString.SqlSafe(nationalStockDR.Barcode) + "' ";
				selectCommand +=" AND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;

				DataTable barcodeTable = commonService.GetDataTableFromSql(selectCommand);
				if (barcodeTable.Rows.Count == 1)
				{
					string veldazoStockCode = HelperObject.ObjectToString(barcodeTable.Rows[0]["StockCode"]);
					DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via barcode [" +
						nationalStockDR.Barcode + "]. Created Link to [" + veldazoStockCode + "].");

					// The "Stock" column comes from StockBarcode in the joined SELECT * and holds
					// the stock Oid.
					int stockOid = (int) barcodeTable.Rows[0]["Stock"];
					this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
					return;
				}
			}

			// Now try to match powerbasecode
			if (!String.IsNullOrEmpty(nationalStockDR.PowerbaseCode))
			{
				// A powerbase code match accepts the first row even when several items share the
				// code.
				selectCommand =  "SELECT * FROM Stock ";
				selectCommand +=" WHERE Stock.PowerbaseCode = '" +HelperString.SqlSafe(nationalStockDR.PowerbaseCode) + "' ";
				selectCommand +=" AND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;

				DataTable powerbaseTable= commonService.GetDataTableFromSql(selectCommand);
				if (powerbaseTable.Rows.Count > 0)
				{
				string veldazoStockCode = HelperObject.ObjectToString(powerbaseTable.Rows[0]["Code"]);

					
					DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via powerbase [" +
						nationalStockDR.PowerbaseCode + "].  Created Link to [" + veldazoStockCode + "].");

					
					int stockOid		 = (int) powerbaseTable.Rows[0]["Oid"];
					this.CreateLinkForStockItemAndUpdateLinkDetails(row,  stockOid, payableAccountDR, stockManagerDR);
					return;
				}
				
			}

			
			// Now go to the original StockCode then... 
			selectCommand =  "SELECT * FROM Stock ";
			// The local code is compared with both the national code and, when present, the
			// standardised code. Example: AB12 and AB-12 give Code='AB12' OR Code='AB-12'.
			selectCommand += "WHERE Stock.OID is not null ";
			selectCommand +="\tAND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;
			if (String.IsNullOrEmpty(nationalStockDR.StandardisedCode))
			{
				selectCommand +="\tAND ( Stock.Code='" +  HelperString.SqlSafe(nationalStockDR.Code) + "' ) ";
			}
			else
			{
				selectCommand +="\tAND ( Stock.Code='" +  HelperString.SqlSafe(nationalStockDR.Code) + 
					"' OR Stock.Code='" + HelperString.SqlSafe(nationalStockDR.StandardisedCode) + "' ) ";
			}
			table = commonService.GetDataTableFromSql(selectCommand);
			// Exactly one hit is required; duplicates fall through to the next step.
			if (table.Rows.Count == 1)
			{
				string veldazoStockCode = HelperObject.ObjectToString(table.Rows[0]["Code"]);
				DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via our Stock Code.  Created Link to [" + veldazoStockCode + "].");

				int stockOid = (int) table.Rows[0]["Oid"];
				this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
				return;
			}


			// Now go to the manufacture marking
			selectCommand =  "SELECT * FROM Stock ";
			// Same pair of national codes, compared with the local manufacture marking instead of
			// the local code.
			selectCommand +="WHERE Stock.OID is not null ";
			selectCommand +="\tAND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;
			if (String.IsNullOrEmpty(nationalStockDR.StandardisedCode))
			{
				selectCommand +="\tAND ( Stock.ManufactureMarking='" +  HelperString.SqlSafe(nationalStockDR.Code) + "' ) ";
			}
			else
			{
				selectCommand +="\tAND ( Stock.ManufactureMarking='" +  HelperString.SqlSafe(nationalStockDR.Code) + 
					"' OR Stock.ManufactureMarking='" + HelperString.SqlSafe(nationalStockDR.StandardisedCode) + "' ) ";
			}
			table = commonService.GetDataTableFromSql(selectCommand);
			if (table.Rows.Count == 1)
			{
				string veldazoStockCode = HelperObject.ObjectToString(table.Rows[0]["Code"]);
				string ourManufactureMarking = HelperObject.ObjectToString(table.Rows[0]["ManufactureMarking"]);
				DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via our ManufactureMarking [" + ourManufactureMarking + "] matching NPF Code.  Created Link to [" + veldazoStockCode + "].");

				int stockOid = (int) table.Rows[0]["Oid"];
				this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
				return;
			}



			// Only when the national item has its own manufacture marking: it is compared in turn
			// with the local manufacture marking, the local code and the local alternate code.
			// Each needs exactly one hit.
			if (!String.IsNullOrEmpty(nationalStockDR.ManufactureMarking))
			{
				selectCommand =  "SELECT * FROM Stock ";
				selectCommand +=" WHERE Stock.ManufactureMarking = '" +HelperString.SqlSafe(nationalStockDR.ManufactureMarking) + "' ";
				selectCommand +=" AND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;

				table = commonService.GetDataTableFromSql(selectCommand);
				if (table.Rows.Count == 1)
				{
					string veldazoStockCode = HelperObject.ObjectToString(table.Rows[0]["Code"]);
					DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via our ManufactureMarking matching NPF ManufactureMarking [" + 
						nationalStockDR.ManufactureMarking + "].  Created Link to  [" + veldazoStockCode + "].");

					int stockOid = (int) table.Rows[0]["Oid"];
					this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
					return;
				}

				// Local code against the national manufacture marking.
				selectCommand =  "SELECT * FROM Stock ";
				selectCommand +=" WHERE Stock.Code = '" +HelperString.SqlSafe(nationalStockDR.ManufactureMarking) + "' ";
				selectCommand +=" AND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;

				table = commonService.GetDataTableFromSql(selectCommand);
				if (table.Rows.Count == 1)
				{
					string veldazoStockCode = HelperObject.ObjectToString(table.Rows[0]["Code"]);
					DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via our Code matching NPF ManufactureMarking [" + 
						nationalStockDR.ManufactureMarking + "].  Created Link to [" + veldazoStockCode + "].");

					int stockOid = (int) table.Rows[0]["Oid"];
					this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
					return;
				}

				// Local alternate code against the national manufacture marking.
				selectCommand =  "SELECT * FROM Stock ";
				selectCommand +=" WHERE Stock.AlternateCode = '" +HelperString.SqlSafe(nationalStockDR.ManufactureMarking) + "' ";
				selectCommand +=" AND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;

				table = commonService.GetDataTableFromSql(selectCommand);
				if (table.Rows.Count == 1)
				{
					string veldazoStockCode = HelperObject.ObjectToString(table.Rows[0]["Code"]);
					DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via our Alternate Code matching NPF ManufactureMarking [" + 
						nationalStockDR.ManufactureMarking + "].  Created Link to [" + veldazoStockCode + "].");

					int stockOid = (int) table.Rows[0]["Oid"];
					this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
					return;
				}

			}

			// NOW TRY ALTERNate/REplacement codes

			selectCommand =  "SELECT * FROM Stock ";
			// Last attempt: the local alternate code against the national code or standardised
			// code.
			selectCommand +="WHERE Stock.OID is not null ";
			selectCommand +="\tAND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;
			if (String.IsNullOrEmpty(nationalStockDR.StandardisedCode))
			{
				selectCommand +="\tAND ( Stock.AlternateCode='" +  HelperString.SqlSafe(nationalStockDR.Code) + "' ) ";
			}
			else
			{
				selectCommand +="\tAND ( Stock.AlternateCode='" +  HelperString.SqlSafe(nationalStockDR.Code) + 
					"' OR Stock.AlternateCode='" + HelperString.SqlSafe(nationalStockDR.StandardisedCode) + "' ) ";
			}
			table = commonService.GetDataTableFromSql(selectCommand);
			// When this also fails, the method ends without linking or reporting the item.
			if (table.Rows.Count == 1)
			{
				string veldazoStockCode = HelperObject.ObjectToString(table.Rows[0]["Code"]);
				DisplayProgressInList("Item:" + count + " [" + nationalStockDR.Code + "] Found in database via our Alternate Code matching NPF Code.  Created Link to [" + veldazoStockCode + "].");

				int stockOid = (int) table.Rows[0]["Oid"];
				this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
				return;
			}

		}
		



		#endregion

		#region DatabaseAddItems
		/// <summary>
		/// Adds one national row unless it already exists locally. An existing link for this
		/// account by supplier code means the row is skipped, not relinked. Otherwise a local item
		/// whose code or manufacture marking equals the national code or the suffixed standardised
		/// code gets linked. Only when neither check matches is a new item created.
		/// </summary>
		private void CheckAndAddItem(int count, DataRow row,
			PayableAccountDR payableAccountDR, int stockGroupOid, int discountGroupOid,  StockManagerDR stockManagerDR,
			NationalSupplierDR nationalSupplierDR)
		{
			string selectCommand =  "";
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			string stockCode = HelperObject.ObjectToString(row["Code"]);
			string baseCode = HelperObject.ObjectToString(row["StandardisedCode"]) + ":" + nationalSupplierDR.StockCodeSuffix;
			
			// Any row found here stops the add with a message. Nothing is updated.
			selectCommand =  "SELECT * FROM PayableStock ";
			selectCommand += "WHERE PayableStock.OID is not null ";
			selectCommand +="\tAND PayableStock.SupplierStockCode='" +  HelperString.SqlSafe(stockCode) +"' ";
			selectCommand +="\tAND PayableStock.PayableAccount=" + payableAccountDR.Oid ;

			DataTable table = commonService.GetDataTableFromSql(selectCommand);

			// The null test lets this check pass when the service returns no table.
			if (table != null && table.Rows.Count > 0)
			{
				DisplayProgressInList("Item:" + count + " [" + stockCode + "] Not added as already linked in database");
				return ;
			}
		
			// Ok Not an exact match, do a more flexible check
			selectCommand =  "SELECT * FROM Stock ";
			// Restricted to items whose preferred payable account is this one. Example:
			// standardised code AB12 with suffix XY checks AB12:XY, the same code
			// CreateItemInDatabase would give the item.
			selectCommand += "WHERE Stock.OID is not null ";
			selectCommand +="\tAND Stock.PreferredPayableAccount=" + payableAccountDR.Oid ;
			
			if (String.IsNullOrEmpty(baseCode))
			{
				selectCommand +="\tAND ( Stock.Code='" +  HelperString.SqlSafe(stockCode) + 
					"' OR Stock.ManufactureMarking='" + HelperString.SqlSafe(stockCode) + "' ) ";
			}
			else
			{
				selectCommand +="\tAND ( Stock.Code='" +  HelperString.SqlSafe(stockCode) + 
					"' OR Stock.ManufactureMarking='" + HelperString.SqlSafe(stockCode) + 
					"'  OR Stock.Code='" + HelperString.SqlSafe(baseCode) + 
					"' OR Stock.ManufactureMarking='" + HelperString.SqlSafe(baseCode) + "' ) ";
			}
		

			table = commonService.GetDataTableFromSql(selectCommand);

			// Unlike the link path, any number of matches is accepted here and the first row's
			// item is linked. Only zero matches leads to creating a new item.
			if (table.Rows.Count > 0)
			{
				int stockOid = (int) table.Rows[0]["Oid"];
				DisplayProgressInList("Item:" + count + " [" + stockCode + "] Found in database.  Created Link to this item.");
				this.CreateLinkForStockItemAndUpdateLinkDetails(row, stockOid, payableAccountDR, stockManagerDR);
				return ;
			}


			// Add Item to database

			this.CreateItemInDatabase(count, row, payableAccountDR, stockGroupOid, discountGroupOid, stockManagerDR, nationalSupplierDR);
			
		}

		/// <summary>
		/// Shared by the list and file add buttons. It resolves the payable account for the chosen
		/// national supplier, which throws unless exactly one account exists. It then loads that
		/// supplier's national record and the stock manager settings and processes the given rows
		/// in order. No per-row try is used, so a failure stops the remaining rows and goes up to
		/// the button's catch.
		/// </summary>
		private void CheckAndInsertIntoDatabase(System.Collections.ArrayList list)
		{
			// The supplier comes from the lookup, not from the rows. The list button's consistency
			// check is what keeps the two in agreement.
			PayableAccountDR payableAccountDR = this.GetPayableAccountDRFromNationalSupplierOid(this.nationalSupplierLookUp1.IntValue)  ;
			int stockGroupOid = this.stockGroupLookUp1.IntValue  ;
			int discountGroupOid = this.discountGroupLookUp1.IntValue ;
	
		
			CommonService commonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();
			string selectCommand ="SELECT * FROM NationalSupplier where oid = " + this.nationalSupplierLookUp1.IntValue;
			DataTable nationalSupplierTable = commonService.GetDataTableFromSql(selectCommand);
			// Built from the whole table. The query returns one supplier row by Oid, and its
			// StockCodeSuffix is what gets appended to new codes.
			NationalSupplierDR nationalSupplierDR = new NationalSupplierDR(nationalSupplierTable);
			
			DisplayProgressInList("Updating " + list.Count + " stock item(s) into Veldazo V7");

            StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();
			StockManagerDR stockManagerDR = 
				ss.GetStockManagerDR();


			int count = 0 ;
			// Rows come either from the grid selection or from single-row query results in the
			// file import, so both must carry the base select's columns.
			foreach (DataRow row in list)
			{
				count ++; 
			
					CheckAndAddItem(count, row, payableAccountDR, stockGroupOid, discountGroupOid,
						stockManagerDR, nationalSupplierDR);
			
			}	

			// When the stock manager setting asks for it, suffix stripping runs once after all
			// rows, across the whole payable account, with progress sent to this form's list.
			if (stockManagerDR.StripStockCodeNpfSuffix)
						ss.StripStockCodeSuffix(
							new ProgressDelegate (this.DisplayProgressInList), payableAccountDR.Oid); 	

			DisplayProgressInList("Database update complete");

			
			
		}
		
		/// <summary>
		/// Throws unless there is a search result, every row has the same national supplier, and
		/// that supplier is the one chosen in the lookup. Example: suppliers 5, 5, 7 in the table
		/// stop the add or link.
		/// </summary>
		private void CheckNationalStockSupplierIDisConsistent()
		{
			if (NationalStockItemTable == null || NationalStockItemTable.Rows.Count == 0)
			{
				throw new Exception("No items to add to VeldazoV7 database");
			}

			// The cast needs NationalSupplier to be a non-null int. The inner join in the base
			// select keeps it non-null.
			int supplierOid = (int) NationalStockItemTable.Rows[0]["NationalSupplier"];
		
			foreach (DataRow row in NationalStockItemTable.Rows)
			{
				if (supplierOid != (int) row["NationalSupplier"])
				{
					throw new Exception("Only stock for one supplier can be entered at one time");
				}
			}

			// This check ties the table to the lookup, which the later account resolution reads.
			if (nationalSupplierLookUp1.IntValue != supplierOid)
			{
				throw new Exception("The national supplier in the lookup MUST be the same as all items in the list");
			}

		} 

		/// <summary>
		/// A national supplier must map to exactly one payable account: zero, or more than one,
		/// throws with a message for the status strip. A supplier of 0 also throws, so an empty
		/// lookup stops every caller here.
		/// </summary>
		private PayableAccountDR GetPayableAccountDRFromNationalSupplierOid(int nationalSupplierOid)
		{
			
			if (nationalSupplierOid == 0)
			{
				throw new Exception("A National Supplier must be entered");
			}
	

			string selectCommand =  "SELECT * FROM PayableAccount WHERE NationalSupplier = " + nationalSupplierOid ;			
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			DataTable payableAccountTable = commonService.GetDataTableFromSql(selectCommand);
			// The account row is read from the local database, not the national one.
			if (payableAccountTable.Rows.Count == 0)
			{
				throw new Exception("You must set up the National Supplier on a Payable Account");
			}
			else if (payableAccountTable.Rows.Count > 1)
			{
				throw new Exception("The National Supplier has been set up on more than one Payable Account");
			}
			return new PayableAccountDR(payableAccountTable.Rows[0]);
		}

		/// <summary>
		/// Validates the search result and the chosen supplier, its payable account and both
		/// default groups, in that order. It then adds only the highlighted grid rows. Any failure,
		/// including a declined confirmation, ends up as status-strip text, and the finally
		/// restores the cursor.
		/// </summary>
		private void button_AddListToV7Database_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;  
				
				this.CheckNationalStockSupplierIDisConsistent();
				// Called only to validate; the result is discarded and resolved again inside
				// CheckAndInsertIntoDatabase.
				this.GetPayableAccountDRFromNationalSupplierOid(this.nationalSupplierLookUp1.IntValue);
				if (this.discountGroupLookUp1.IntValue == 0)
				{
					discountGroupLookUp1.Focus();
					throw new Exception("Discount Group must be entered");
				}
				if (this.stockGroupLookUp1.IntValue == 0)
				{
					stockGroupLookUp1.Focus();
					throw new Exception("Stock Group must be entered");
				}
	
				// The consistency check covers the whole table, but only the selection is added.
				System.Collections.ArrayList list = this.dataGridView1.GetSelectedDataRows();
				
				// More than 10 rows asks for confirmation, with No as the default. Declining
				// throws so the shared catch reports it.
				if (list.Count > 10)
				{
					if (MessageBox.Show("Are you sure you want to add " + list.Count + " items to your V7 Database","ADD ITEMS", MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						throw new Exception("User confirmation not received");  
					}
				}
				this.CheckAndInsertIntoDatabase(list);

				this.upperCaseEdit_Code.Focus();
				
				
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
			finally
			{
				this.Cursor = Cursors.Default;  
			}
		}
		#endregion

		#region ImportExportFile
		/// <summary>
		/// Adds items listed by code in a CSV file instead of from a search, so no prior search is
		/// needed. Each code is looked up in the national database for the chosen supplier, and
		/// only codes with exactly one result are kept. The kept rows then go through the same add
		/// path as the list button. Codes that are unknown or duplicated are dropped without a
		/// message.
		/// </summary>
		private void button_ImportFromFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.NationalStockFactory.GetCommonService();

			 
			
				string path = this.pathFilenameEdit1.Text ;

				if (string.IsNullOrEmpty(path))
				{
					this.pathFilenameEdit1.Focus();
					throw new Exception("A valid import path and filename must be entered");
				}

				// Only the extension is checked here. The extension test is case-insensitive, so
				// ".Csv" passes.
				FileInfo info = new FileInfo(path);
				if (string.IsNullOrEmpty(info.Extension))
				{
					this.pathFilenameEdit1.Focus();
					throw new Exception("Filename with an extension must be entered (.csv ");
				}
				// Any other extension fails before the supplier or groups are validated.
				if (info.Extension.ToUpper() != ".CSV")
				{
					throw new Exception("Only Comma separated value files (.csv)");  
				}
				
				int nationalSupplierOid = this.nationalSupplierLookUp1.IntValue;
				this.GetPayableAccountDRFromNationalSupplierOid(nationalSupplierOid)  ;
				int discountGroupOid = this.discountGroupLookUp1.IntValue ;
				int stockGroupOid = this.stockGroupLookUp1.IntValue  ;
				if (discountGroupOid == 0)
				{
					discountGroupLookUp1.Focus(); 
					throw new Exception("Discount Group must be entered");
				}
				if (stockGroupOid == 0)
				{
					stockGroupLookUp1.Focus();
					throw new Exception("Stock Group must be entered");
				}

				// The file needs a column named StockCode; the loop reads it by that name.
				System.Data.DataTable inputTable = HelperImport.LoadTableFromCSV(path, "table");

				System.Collections.ArrayList list = new System.Collections.ArrayList (inputTable.Rows.Count);

				// The wait cursor is set only after validation and loading, so validation errors
				// keep the default cursor.
				this.Cursor = Cursors.WaitCursor;  
			
				this.baseListBox1.DisplayProgressInListBox("Loading NPF details for stock required");
				int count = 0 ;
				foreach (DataRow row in inputTable.Rows)
				{
					count ++ ;
					this.baseListBox1.DisplayProgressInListBox("Loading " + count + " of " + inputTable.Rows.Count + " NPF details for stock required");
					// Each code costs one national database query, with a progress line per row.
					string stockCode = HelperObject.ObjectToString(row["StockCode"]);
					string selectCommand = GetBaseNationalPriceFileSelectStatement() ;
					// Appending a string to an object variable still concatenates strings, so the
					// cast back to string succeeds.
					object select = selectCommand ;
					select += "  WHERE NationalStock.NationalSupplier=" + nationalSupplierOid 
						+ " and NationalStock.Code = '" + HelperString.SqlSafe(stockCode) + "'";
					selectCommand = (string) select;
				
					DataTable stockTable = commonService.GetDataTableFromSql(selectCommand);
					// Exactly one row is required. A code returning several rows, for example
					// through multiple powerbase joins, is skipped.
					if (stockTable.Rows.Count == 1)
					{
						list.Add(stockTable.Rows[0]);
					}
				}
				
				// The lookup supplier is used again inside, so it must not change between
				// validation and this call.
				CheckAndInsertIntoDatabase(list);
				nationalSupplierLookUp1.Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
			finally
			{
				this.Cursor = Cursors.Default;  
			}
		}

		#endregion

		#region CheckandLinkAllSuppliers

		/// <summary>
		/// After an OK/Cancel warning (Cancel is the default), links local stock to the national
		/// data for every payable account that has a national supplier. Each supplier is put into
		/// the lookup, searched through the search handler, and linked in full. Any exception,
		/// including one for a supplier set up on two accounts, ends the whole run at that
		/// supplier.
		/// </summary>
		private void button_CheckAndLinkAllSuppliers_Click(object sender, System.EventArgs e)
		{
			try
			{
				string message = "You have selected to check and link ALL items in your database for ALL Suppliers. Please confirm this is what you wish to do.\r\n This option is generally only run once when the initial database is linked to the NPF. Before selecting this option make sure all the National Price File Suppliers are set up on each of the Payable Accounts";
				
				// Cancelling throws, so the catch reports it and the finally restores the cursor.
				if (MessageBox.Show(message, "Warning", 
					MessageBoxButtons.OKCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
				{
					throw new Exception("ALL items not linked");
				}

				this.Cursor = Cursors.WaitCursor;

				
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = 
					ss.GetStockManagerDR();


				// Accounts whose NationalSupplier is 0 or null are left out.
				string selectCommand = "SELECT * from PayableAccount where NationalSupplier > 0";
				DataTable payableAccountTable = commonService.GetDataTableFromSql(selectCommand);

				int count = 0 ;
				
				foreach (DataRow row in payableAccountTable.Rows)
				{
					count ++ ;
					this.baseListBox1.DisplayProgressInListBox("Checking " + count + " of " + payableAccountTable.Rows.Count + " Suppliers");
					int nationalSupplierOid = HelperObject.ObjectToInt(row["NationalSupplier"]);
					// Resolved again by national supplier, which also throws when the supplier is
					// shared by two accounts, even though this row is already an account.
					PayableAccountDR payableAccountDR = this.GetPayableAccountDRFromNationalSupplierOid(nationalSupplierOid);
  
					// The search reads the supplier from the lookup, so it is set before the
					// search is called.
					this.nationalSupplierLookUp1.IntValue = nationalSupplierOid ;
					// Other filters still filled on screen also apply to this search. A failed
					// search only sets the status text, and linking then runs on whatever the
					// table holds.
					this.button_SearchNationalStock_Click(sender, e);

					CheckAndLinkToDatabase(payableAccountDR, stockManagerDR);
				}
				
				
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
			finally
			{
				this.Cursor = Cursors.Default;  
			}		
		}
		/// <summary>
		/// Links every row of the current search result, not only the highlighted rows. The checks
		/// first make sure the table belongs to the supplier in the lookup and that the supplier
		/// has exactly one payable account.
		/// </summary>
		private void button_CheckAndLinkOnly_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;  
				// Throws before any service work when there is no result or it mixes suppliers.
				CheckNationalStockSupplierIDisConsistent();
				PayableAccountDR payableAccountDR = this.GetPayableAccountDRFromNationalSupplierOid(this.nationalSupplierLookUp1.IntValue) ;

                StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = 
					ss.GetStockManagerDR();
					
				CheckAndLinkToDatabase(payableAccountDR, stockManagerDR);

				// The linked-status sync runs after this button's pass; the link-all button does
				// not run it.
				ss.SyncIsLinkedToNationalPriceFile();

				this.upperCaseEdit_Code.Focus();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
			finally
			{
				this.Cursor = Cursors.Default;  
			

			}
		}
		#endregion

		#region UnlinkSupplier
		/// <summary>
		/// Unlinks all items for the chosen national supplier after an OK/Cancel warning. The
		/// actual work happens in the stock service call, which reports progress to the list box.
		/// </summary>
		private void button_UnlinkSupplier_Click(object sender, EventArgs e)
		{
			try
			{
				int nationalSupplierOid = this.nationalSupplierLookUp1.IntValue ;
				if (nationalSupplierOid == 0)
				{
					this.nationalSupplierLookUp1.Focus();
					throw new Exception("Enter National Supplier to UNLINK");
				}

				string message = "You have selected to UNLINK ALL items in your database for this National Supplier. Please confirm this is what you wish to do.\r\n This option is generally only run when a supplier is consolidated with another supplier so all their items should be unlinked and then relinked with the new supplier";
				
				if (MessageBox.Show(message, "Warning", 
					MessageBoxButtons.OKCancel,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
				{
					throw new Exception("UNLINK items has been cancelled");
				}


				this.Cursor = Cursors.WaitCursor;  
				
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                StockService ss = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = 
					ss.GetStockManagerDR();

				// Progress is sent straight to the list box method, the same target
				// DisplayProgressInList uses.
				ss.UnlinkNationalSupplier(nationalSupplierOid, new ProgressDelegate (this.baseListBox1.DisplayProgressInListBox));
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message ;
			}
			finally
			{
				this.Cursor = Cursors.Default;  
			}
		}
		#endregion




	
	}
}
