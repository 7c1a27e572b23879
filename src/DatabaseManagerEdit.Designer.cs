namespace Veldazo
{
    partial class DatabaseManagerEdit
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseManagerEdit));
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.switchEdit6 = new SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label49 = new System.Windows.Forms.Label();
            this.pathFilenameEdit_HtmlQuickSummary = new PathFilenameEdit();
            this.generalTextEdit4 = new GeneralTextEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.generalTextEdit3 = new GeneralTextEdit();
            this.label43 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.switchEdit5 = new SwitchEdit();
            this.upperCaseEdit1 = new UpperCaseEdit();
            this.label36 = new System.Windows.Forms.Label();
            this.pathFilenameEdit4 = new PathFilenameEdit();
            this.label34 = new System.Windows.Forms.Label();
            this.userLookUp1 = new UserLookUp();
            this.staffLookup2 = new StaffLookup();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.pathFilenameEdit3 = new PathFilenameEdit();
            this.generalTextEdit2 = new GeneralTextEdit();
            this.generalTextEdit1 = new GeneralTextEdit();
            this.timeEdit1 = new TimeEdit();
            this.dateTimeReadOnly2 = new DateTimeReadOnly();
            this.dateTimeReadOnly1 = new DateTimeReadOnly();
            this.staffLookup1 = new StaffLookup();
            this.currencyLookUp1 = new CurrencyLookUp();
            this.departmentLookUp1 = new DepartmentLookUp();
            this.branchLookUp1 = new BranchLookUp();
            this.companyLookUp1 = new CompanyLookUp();
            this.countryLookup1 = new CountryLookup();
            this.llPrinterLookUp1 = new LLPrinterLookUp();
            this.pathFilenameEdit2 = new PathFilenameEdit();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.switchEdit4 = new SwitchEdit();
            this.switchEdit3 = new SwitchEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.switchEdit2 = new SwitchEdit();
            this.switchEdit1 = new SwitchEdit();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.button_SendErrorLog = new Button();
            this.nameEdit1 = new NameEdit();
            this.pathFilenameEdit1 = new PathFilenameEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPage_Wholesaler = new System.Windows.Forms.TabPage();
            this.passwordEdit_WholesalerServicePassword = new PasswordEdit();
            this.label45 = new System.Windows.Forms.Label();
            this.txtEdit_WholesalerServiceUserID = new GeneralTextEdit();
            this.label46 = new System.Windows.Forms.Label();
            this.txtEdit_WholesalerDatabase = new GeneralTextEdit();
            this.label47 = new System.Windows.Forms.Label();
            this.txtEdit_WholesalerWebService = new GeneralTextEdit();
            this.label48 = new System.Windows.Forms.Label();
            this.tabPage_SecurityRoles = new System.Windows.Forms.TabPage();
            this.securityRoleLookup14 = new SecurityRoleLookup();
            this.label50 = new System.Windows.Forms.Label();
            this.securityRoleLookup5 = new SecurityRoleLookup();
            this.label5 = new System.Windows.Forms.Label();
            this.securityRoleLookup19 = new SecurityRoleLookup();
            this.label40 = new System.Windows.Forms.Label();
            this.button_MakeSecurityRoles = new Button();
            this.securityRoleLookup18 = new SecurityRoleLookup();
            this.label38 = new System.Windows.Forms.Label();
            this.securityRoleLookup17 = new SecurityRoleLookup();
            this.label37 = new System.Windows.Forms.Label();
            this.securityRoleLookup16 = new SecurityRoleLookup();
            this.label32 = new System.Windows.Forms.Label();
            this.securityRoleLookup15 = new SecurityRoleLookup();
            this.securityRoleLookup13 = new SecurityRoleLookup();
            this.securityRoleLookup12 = new SecurityRoleLookup();
            this.securityRoleLookup11 = new SecurityRoleLookup();
            this.securityRoleLookup10 = new SecurityRoleLookup();
            this.securityRoleLookup9 = new SecurityRoleLookup();
            this.securityRoleLookup8 = new SecurityRoleLookup();
            this.securityRoleLookup7 = new SecurityRoleLookup();
            this.securityRoleLookup6 = new SecurityRoleLookup();
            this.securityRoleLookup4 = new SecurityRoleLookup();
            this.securityRoleLookup3 = new SecurityRoleLookup();
            this.securityRoleLookup2 = new SecurityRoleLookup();
            this.securityRoleLookup1 = new SecurityRoleLookup();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage_Formatting = new System.Windows.Forms.TabPage();
            this.integerEdit2 = new IntegerEdit();
            this.label42 = new System.Windows.Forms.Label();
            this.integerEdit1 = new IntegerEdit();
            this.label41 = new System.Windows.Forms.Label();
            this.tabPage_SQLAgentJobManagement = new System.Windows.Forms.TabPage();
            this.generalTextEdit5 = new GeneralTextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.tabPage_Wholesaler.SuspendLayout();
            this.tabPage_SecurityRoles.SuspendLayout();
            this.tabPage_Formatting.SuspendLayout();
            this.tabPage_SQLAgentJobManagement.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(664, 616);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(558, 616);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(38, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(314, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Database Name";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_General);
            this.tabControl1.Controls.Add(this.tabPage_Wholesaler);
            this.tabControl1.Controls.Add(this.tabPage_SecurityRoles);
            this.tabControl1.Controls.Add(this.tabPage_Formatting);
            this.tabControl1.Controls.Add(this.tabPage_SQLAgentJobManagement);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 623);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_General
            // 
            this.tabPage_General.Controls.Add(this.switchEdit6);
            this.tabPage_General.Controls.Add(this.label49);
            this.tabPage_General.Controls.Add(this.pathFilenameEdit_HtmlQuickSummary);
            this.tabPage_General.Controls.Add(this.generalTextEdit4);
            this.tabPage_General.Controls.Add(this.label44);
            this.tabPage_General.Controls.Add(this.generalTextEdit3);
            this.tabPage_General.Controls.Add(this.label43);
            this.tabPage_General.Controls.Add(this.label39);
            this.tabPage_General.Controls.Add(this.switchEdit5);
            this.tabPage_General.Controls.Add(this.upperCaseEdit1);
            this.tabPage_General.Controls.Add(this.label36);
            this.tabPage_General.Controls.Add(this.pathFilenameEdit4);
            this.tabPage_General.Controls.Add(this.label34);
            this.tabPage_General.Controls.Add(this.userLookUp1);
            this.tabPage_General.Controls.Add(this.staffLookup2);
            this.tabPage_General.Controls.Add(this.label35);
            this.tabPage_General.Controls.Add(this.label33);
            this.tabPage_General.Controls.Add(this.pathFilenameEdit3);
            this.tabPage_General.Controls.Add(this.generalTextEdit2);
            this.tabPage_General.Controls.Add(this.generalTextEdit1);
            this.tabPage_General.Controls.Add(this.timeEdit1);
            this.tabPage_General.Controls.Add(this.dateTimeReadOnly2);
            this.tabPage_General.Controls.Add(this.dateTimeReadOnly1);
            this.tabPage_General.Controls.Add(this.staffLookup1);
            this.tabPage_General.Controls.Add(this.currencyLookUp1);
            this.tabPage_General.Controls.Add(this.departmentLookUp1);
            this.tabPage_General.Controls.Add(this.branchLookUp1);
            this.tabPage_General.Controls.Add(this.companyLookUp1);
            this.tabPage_General.Controls.Add(this.countryLookup1);
            this.tabPage_General.Controls.Add(this.llPrinterLookUp1);
            this.tabPage_General.Controls.Add(this.pathFilenameEdit2);
            this.tabPage_General.Controls.Add(this.label31);
            this.tabPage_General.Controls.Add(this.label30);
            this.tabPage_General.Controls.Add(this.label29);
            this.tabPage_General.Controls.Add(this.switchEdit4);
            this.tabPage_General.Controls.Add(this.switchEdit3);
            this.tabPage_General.Controls.Add(this.label28);
            this.tabPage_General.Controls.Add(this.switchEdit2);
            this.tabPage_General.Controls.Add(this.switchEdit1);
            this.tabPage_General.Controls.Add(this.label27);
            this.tabPage_General.Controls.Add(this.label26);
            this.tabPage_General.Controls.Add(this.label25);
            this.tabPage_General.Controls.Add(this.label24);
            this.tabPage_General.Controls.Add(this.label23);
            this.tabPage_General.Controls.Add(this.label22);
            this.tabPage_General.Controls.Add(this.label21);
            this.tabPage_General.Controls.Add(this.label20);
            this.tabPage_General.Controls.Add(this.label19);
            this.tabPage_General.Controls.Add(this.button_SendErrorLog);
            this.tabPage_General.Controls.Add(this.nameEdit1);
            this.tabPage_General.Controls.Add(this.pathFilenameEdit1);
            this.tabPage_General.Controls.Add(this.label18);
            this.tabPage_General.Controls.Add(this.label17);
            this.tabPage_General.Controls.Add(this.label3);
            this.tabPage_General.Location = new System.Drawing.Point(4, 22);
            this.tabPage_General.Name = "tabPage_General";
            this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_General.Size = new System.Drawing.Size(784, 597);
            this.tabPage_General.TabIndex = 0;
            this.tabPage_General.Text = "General";
            this.tabPage_General.UseVisualStyleBackColor = true;
            // 
            // switchEdit6
            // 
            this.switchEdit6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ShowCodeInAllLookups", true));
            this.switchEdit6.Location = new System.Drawing.Point(38, 483);
            this.switchEdit6.Name = "switchEdit6";
            this.switchEdit6.Size = new System.Drawing.Size(314, 20);
            this.switchEdit6.TabIndex = 46;
            this.switchEdit6.Text = "Show Code in Lookup Controls";
            this.switchEdit6.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(DatabaseManagerDR);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(41, 520);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(314, 20);
            this.label49.TabIndex = 23;
            this.label49.Text = "HTML Quick Summary Path and Filename";
            this.label49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit_HtmlQuickSummary
            // 
            this.pathFilenameEdit_HtmlQuickSummary.CheckFileExists = true;
            this.pathFilenameEdit_HtmlQuickSummary.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "HtmlQuickSummaryPathAndFilename", true));
            this.pathFilenameEdit_HtmlQuickSummary.FileFilter = "";
            this.pathFilenameEdit_HtmlQuickSummary.Location = new System.Drawing.Point(41, 543);
            this.pathFilenameEdit_HtmlQuickSummary.Name = "pathFilenameEdit_HtmlQuickSummary";
            this.pathFilenameEdit_HtmlQuickSummary.ReadOnly = false;
            this.pathFilenameEdit_HtmlQuickSummary.Size = new System.Drawing.Size(314, 20);
            this.pathFilenameEdit_HtmlQuickSummary.TabIndex = 24;
            this.pathFilenameEdit_HtmlQuickSummary.Value = "";
            // 
            // generalTextEdit4
            // 
            this.generalTextEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EndOfDayReportListEmailSenderName", true));
            this.generalTextEdit4.Location = new System.Drawing.Point(389, 380);
            this.generalTextEdit4.Name = "generalTextEdit4";
            this.generalTextEdit4.Size = new System.Drawing.Size(314, 20);
            this.generalTextEdit4.TabIndex = 34;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(389, 357);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(314, 20);
            this.label44.TabIndex = 45;
            this.label44.Text = "End of Day Reports From Email Sender Name";
            this.label44.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalTextEdit3
            // 
            this.generalTextEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "EndOfDayReportListEmail", true));
            this.generalTextEdit3.Location = new System.Drawing.Point(389, 334);
            this.generalTextEdit3.Name = "generalTextEdit3";
            this.generalTextEdit3.Size = new System.Drawing.Size(314, 20);
            this.generalTextEdit3.TabIndex = 33;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(389, 314);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(314, 20);
            this.label43.TabIndex = 43;
            this.label43.Text = "End of Day Reports From Email Address";
            this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(495, 248);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(208, 20);
            this.label39.TabIndex = 42;
            this.label39.Text = "(-S appended for Payable Account)";
            this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit5
            // 
            this.switchEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "OnlyShowBrowseInAllLookups", true));
            this.switchEdit5.Location = new System.Drawing.Point(38, 465);
            this.switchEdit5.Name = "switchEdit5";
            this.switchEdit5.Size = new System.Drawing.Size(314, 20);
            this.switchEdit5.TabIndex = 22;
            this.switchEdit5.Text = "Only Show Browse Button in Lookup Controls";
            this.switchEdit5.UseVisualStyleBackColor = true;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ThisDatabaseAccountPrefixForTransfers", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(389, 248);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit1.TabIndex = 31;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(389, 228);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(314, 20);
            this.label36.TabIndex = 31;
            this.label36.Text = "This Database Account Prefix for Inter Company Trading";
            this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit4
            // 
            this.pathFilenameEdit4.CheckFileExists = true;
            this.pathFilenameEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SplashScreenTradeDesktopPathAndFilename", true));
            this.pathFilenameEdit4.FileFilter = "";
            this.pathFilenameEdit4.Location = new System.Drawing.Point(389, 463);
            this.pathFilenameEdit4.Name = "pathFilenameEdit4";
            this.pathFilenameEdit4.ReadOnly = false;
            this.pathFilenameEdit4.Size = new System.Drawing.Size(314, 20);
            this.pathFilenameEdit4.TabIndex = 36;
            this.pathFilenameEdit4.Value = "";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(389, 443);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(314, 20);
            this.label34.TabIndex = 41;
            this.label34.Text = "Splash Screen (For Trade Desktop) Path and Filename";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // userLookUp1
            // 
            this.userLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultUser", true));
            this.userLookUp1.IntValue = 0;
            this.userLookUp1.Location = new System.Drawing.Point(38, 385);
            this.userLookUp1.Name = "userLookUp1";
            this.userLookUp1.ReadOnly = false;
            this.userLookUp1.Size = new System.Drawing.Size(314, 20);
            this.userLookUp1.TabIndex = 18;
            this.userLookUp1.Value = ((object)(0));
            // 
            // staffLookup2
            // 
            this.staffLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultStaff", true));
            this.staffLookup2.IntValue = 0;
            this.staffLookup2.Location = new System.Drawing.Point(38, 425);
            this.staffLookup2.Name = "staffLookup2";
            this.staffLookup2.ReadOnly = false;
            this.staffLookup2.Size = new System.Drawing.Size(314, 20);
            this.staffLookup2.TabIndex = 20;
            this.staffLookup2.Value = ((object)(0));
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(38, 405);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(314, 20);
            this.label35.TabIndex = 19;
            this.label35.Text = "Default Staff (Used when posting from another database)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(38, 365);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(314, 20);
            this.label33.TabIndex = 17;
            this.label33.Text = "Default User (Used when posting from another database)";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit3
            // 
            this.pathFilenameEdit3.CheckFileExists = true;
            this.pathFilenameEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "SplashScreenImagePathAndFilename", true));
            this.pathFilenameEdit3.FileFilter = "";
            this.pathFilenameEdit3.Location = new System.Drawing.Point(389, 423);
            this.pathFilenameEdit3.Name = "pathFilenameEdit3";
            this.pathFilenameEdit3.ReadOnly = false;
            this.pathFilenameEdit3.Size = new System.Drawing.Size(314, 20);
            this.pathFilenameEdit3.TabIndex = 35;
            this.pathFilenameEdit3.Value = "";
            // 
            // generalTextEdit2
            // 
            this.generalTextEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ConfigurationIssueEmailAddress", true));
            this.generalTextEdit2.Location = new System.Drawing.Point(389, 291);
            this.generalTextEdit2.Name = "generalTextEdit2";
            this.generalTextEdit2.Size = new System.Drawing.Size(314, 20);
            this.generalTextEdit2.TabIndex = 32;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OtherDatabaseNames", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(389, 208);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(314, 20);
            this.generalTextEdit1.TabIndex = 30;
            // 
            // timeEdit1
            // 
            this.timeEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EndOfDayPreferredStartTime", true));
            this.timeEdit1.Location = new System.Drawing.Point(389, 122);
            this.timeEdit1.Name = "timeEdit1";
            this.timeEdit1.Size = new System.Drawing.Size(164, 20);
            this.timeEdit1.TabIndex = 26;
            // 
            // dateTimeReadOnly2
            // 
            this.dateTimeReadOnly2.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EndOfDayLastRunTime", true));
            this.dateTimeReadOnly2.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly2.Location = new System.Drawing.Point(389, 82);
            this.dateTimeReadOnly2.Name = "dateTimeReadOnly2";
            this.dateTimeReadOnly2.ReadOnly = true;
            this.dateTimeReadOnly2.Size = new System.Drawing.Size(164, 20);
            this.dateTimeReadOnly2.TabIndex = 24;
            // 
            // dateTimeReadOnly1
            // 
            this.dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EndOfDayStartTime", true));
            this.dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly1.Location = new System.Drawing.Point(389, 42);
            this.dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            this.dateTimeReadOnly1.ReadOnly = true;
            this.dateTimeReadOnly1.Size = new System.Drawing.Size(164, 20);
            this.dateTimeReadOnly1.TabIndex = 22;
            // 
            // staffLookup1
            // 
            this.staffLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "WebInterfaceStaff", true));
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(389, 543);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(314, 20);
            this.staffLookup1.TabIndex = 38;
            this.staffLookup1.Value = ((object)(0));
            // 
            // currencyLookUp1
            // 
            this.currencyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultCurrency", true));
            this.currencyLookUp1.IntValue = 0;
            this.currencyLookUp1.Location = new System.Drawing.Point(38, 345);
            this.currencyLookUp1.Name = "currencyLookUp1";
            this.currencyLookUp1.ReadOnly = false;
            this.currencyLookUp1.Size = new System.Drawing.Size(314, 20);
            this.currencyLookUp1.TabIndex = 16;
            this.currencyLookUp1.Value = ((object)(0));
            // 
            // departmentLookUp1
            // 
            this.departmentLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultDepartment", true));
            this.departmentLookUp1.IntValue = 0;
            this.departmentLookUp1.Location = new System.Drawing.Point(38, 305);
            this.departmentLookUp1.Name = "departmentLookUp1";
            this.departmentLookUp1.ReadOnly = false;
            this.departmentLookUp1.Size = new System.Drawing.Size(314, 20);
            this.departmentLookUp1.TabIndex = 14;
            this.departmentLookUp1.Value = ((object)(0));
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultBranch", true));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(38, 265);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(314, 20);
            this.branchLookUp1.TabIndex = 12;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // companyLookUp1
            // 
            this.companyLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultCompany", true));
            this.companyLookUp1.IntValue = 0;
            this.companyLookUp1.Location = new System.Drawing.Point(38, 225);
            this.companyLookUp1.Name = "companyLookUp1";
            this.companyLookUp1.ReadOnly = false;
            this.companyLookUp1.Size = new System.Drawing.Size(314, 20);
            this.companyLookUp1.TabIndex = 10;
            this.companyLookUp1.Value = ((object)(0));
            // 
            // countryLookup1
            // 
            this.countryLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DefaultCountry", true));
            this.countryLookup1.IntValue = 0;
            this.countryLookup1.Location = new System.Drawing.Point(38, 185);
            this.countryLookup1.Name = "countryLookup1";
            this.countryLookup1.ReadOnly = false;
            this.countryLookup1.Size = new System.Drawing.Size(314, 20);
            this.countryLookup1.TabIndex = 8;
            this.countryLookup1.Value = ((object)(0));
            // 
            // llPrinterLookUp1
            // 
            this.llPrinterLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AddressLabelPrinter", true));
            this.llPrinterLookUp1.IntValue = 0;
            this.llPrinterLookUp1.Location = new System.Drawing.Point(389, 503);
            this.llPrinterLookUp1.Name = "llPrinterLookUp1";
            this.llPrinterLookUp1.ReadOnly = false;
            this.llPrinterLookUp1.Size = new System.Drawing.Size(314, 20);
            this.llPrinterLookUp1.TabIndex = 37;
            this.llPrinterLookUp1.Value = ((object)(0));
            // 
            // pathFilenameEdit2
            // 
            this.pathFilenameEdit2.CheckFileExists = true;
            this.pathFilenameEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BackUpPathAndFilename", true));
            this.pathFilenameEdit2.FileFilter = "";
            this.pathFilenameEdit2.Location = new System.Drawing.Point(38, 145);
            this.pathFilenameEdit2.Name = "pathFilenameEdit2";
            this.pathFilenameEdit2.ReadOnly = false;
            this.pathFilenameEdit2.Size = new System.Drawing.Size(314, 20);
            this.pathFilenameEdit2.TabIndex = 6;
            this.pathFilenameEdit2.Value = "";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(389, 483);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(314, 20);
            this.label31.TabIndex = 35;
            this.label31.Text = "Default Address Label Printer";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(389, 403);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(314, 20);
            this.label30.TabIndex = 33;
            this.label30.Text = "Splash Screen Path and Filename";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(389, 271);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(314, 20);
            this.label29.TabIndex = 31;
            this.label29.Text = "Configuration Issues Email Address";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit4
            // 
            this.switchEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ContactPointCanDelete", true));
            this.switchEdit4.Location = new System.Drawing.Point(578, 168);
            this.switchEdit4.Name = "switchEdit4";
            this.switchEdit4.Size = new System.Drawing.Size(182, 20);
            this.switchEdit4.TabIndex = 40;
            this.switchEdit4.Text = "Contact Points Can be Deleted";
            this.switchEdit4.UseVisualStyleBackColor = true;
            // 
            // switchEdit3
            // 
            this.switchEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "EntityCodeEditable", true));
            this.switchEdit3.Location = new System.Drawing.Point(578, 148);
            this.switchEdit3.Name = "switchEdit3";
            this.switchEdit3.Size = new System.Drawing.Size(182, 20);
            this.switchEdit3.TabIndex = 39;
            this.switchEdit3.Text = "Entity Code Editable";
            this.switchEdit3.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(389, 62);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(164, 20);
            this.label28.TabIndex = 23;
            this.label28.Text = "End of Day End Time";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit2
            // 
            this.switchEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ExcludeSundayEODRun", true));
            this.switchEdit2.Location = new System.Drawing.Point(389, 174);
            this.switchEdit2.Name = "switchEdit2";
            this.switchEdit2.Size = new System.Drawing.Size(164, 17);
            this.switchEdit2.TabIndex = 28;
            this.switchEdit2.Text = "Exclude Sunday EOD Run";
            this.switchEdit2.UseVisualStyleBackColor = true;
            // 
            // switchEdit1
            // 
            this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "ExcludeSaturdayEODRun", true));
            this.switchEdit1.Location = new System.Drawing.Point(389, 148);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(164, 20);
            this.switchEdit1.TabIndex = 27;
            this.switchEdit1.Text = "Exclude Saturday EOD Run";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(389, 102);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(164, 20);
            this.label27.TabIndex = 25;
            this.label27.Text = "EOD Preferred Start Time";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(389, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(164, 20);
            this.label26.TabIndex = 21;
            this.label26.Text = "End of Day Start Time";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(389, 188);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(314, 20);
            this.label25.TabIndex = 29;
            this.label25.Text = "Other Database Names for Inter Company Trading ( ; delimited) ";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(38, 285);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(314, 20);
            this.label24.TabIndex = 13;
            this.label24.Text = "Default Department";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(38, 325);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(314, 20);
            this.label23.TabIndex = 15;
            this.label23.Text = "Default Currency";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(389, 523);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(314, 20);
            this.label22.TabIndex = 37;
            this.label22.Text = "Web Interface Staff";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(38, 245);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(314, 20);
            this.label21.TabIndex = 11;
            this.label21.Text = "Default Branch";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(38, 205);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(314, 20);
            this.label20.TabIndex = 9;
            this.label20.Text = "Default Company";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(38, 165);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(314, 20);
            this.label19.TabIndex = 7;
            this.label19.Text = "Default Country";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_SendErrorLog
            // 
            this.button_SendErrorLog.Location = new System.Drawing.Point(38, 102);
            this.button_SendErrorLog.Name = "button_SendErrorLog";
            this.button_SendErrorLog.Size = new System.Drawing.Size(314, 23);
            this.button_SendErrorLog.TabIndex = 4;
            this.button_SendErrorLog.Text = "Send Error Log to Veldazo";
            this.button_SendErrorLog.UseVisualStyleBackColor = true;
            this.button_SendErrorLog.Click += new System.EventHandler(this.button_SendErrorLog_Click);
            // 
            // nameEdit1
            // 
            this.nameEdit1.BackColor = System.Drawing.Color.White;
            this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Name", true));
            this.nameEdit1.Location = new System.Drawing.Point(38, 42);
            this.nameEdit1.Name = "nameEdit1";
            this.nameEdit1.Size = new System.Drawing.Size(314, 20);
            this.nameEdit1.TabIndex = 1;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ErrorLogPathAndFilename", true));
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(38, 82);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(314, 20);
            this.pathFilenameEdit1.TabIndex = 3;
            this.pathFilenameEdit1.Value = "";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(38, 125);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(314, 20);
            this.label18.TabIndex = 5;
            this.label18.Text = "Backup Path and Filename";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(38, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(314, 20);
            this.label17.TabIndex = 2;
            this.label17.Text = "Error Log Path and Filename";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_Wholesaler
            // 
            this.tabPage_Wholesaler.Controls.Add(this.passwordEdit_WholesalerServicePassword);
            this.tabPage_Wholesaler.Controls.Add(this.label45);
            this.tabPage_Wholesaler.Controls.Add(this.txtEdit_WholesalerServiceUserID);
            this.tabPage_Wholesaler.Controls.Add(this.label46);
            this.tabPage_Wholesaler.Controls.Add(this.txtEdit_WholesalerDatabase);
            this.tabPage_Wholesaler.Controls.Add(this.label47);
            this.tabPage_Wholesaler.Controls.Add(this.txtEdit_WholesalerWebService);
            this.tabPage_Wholesaler.Controls.Add(this.label48);
            this.tabPage_Wholesaler.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Wholesaler.Name = "tabPage_Wholesaler";
            this.tabPage_Wholesaler.Size = new System.Drawing.Size(784, 597);
            this.tabPage_Wholesaler.TabIndex = 3;
            this.tabPage_Wholesaler.Text = "Wholesaler Service Details";
            this.tabPage_Wholesaler.UseVisualStyleBackColor = true;
            // 
            // passwordEdit_WholesalerServicePassword
            // 
            this.passwordEdit_WholesalerServicePassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WholesalerPassword", true));
            this.passwordEdit_WholesalerServicePassword.Location = new System.Drawing.Point(8, 152);
            this.passwordEdit_WholesalerServicePassword.Name = "passwordEdit_WholesalerServicePassword";
            this.passwordEdit_WholesalerServicePassword.PasswordChar = '*';
            this.passwordEdit_WholesalerServicePassword.Size = new System.Drawing.Size(158, 20);
            this.passwordEdit_WholesalerServicePassword.TabIndex = 23;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 132);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(188, 20);
            this.label45.TabIndex = 22;
            this.label45.Text = "Wholesaler Service User Password";
            this.label45.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtEdit_WholesalerServiceUserID
            // 
            this.txtEdit_WholesalerServiceUserID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WholesalerUserID", true));
            this.txtEdit_WholesalerServiceUserID.Location = new System.Drawing.Point(8, 112);
            this.txtEdit_WholesalerServiceUserID.Name = "txtEdit_WholesalerServiceUserID";
            this.txtEdit_WholesalerServiceUserID.Size = new System.Drawing.Size(158, 20);
            this.txtEdit_WholesalerServiceUserID.TabIndex = 21;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 92);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(188, 20);
            this.label46.TabIndex = 20;
            this.label46.Text = "Wholesaler Service User ID";
            this.label46.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtEdit_WholesalerDatabase
            // 
            this.txtEdit_WholesalerDatabase.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WholesalerDatabase", true));
            this.txtEdit_WholesalerDatabase.Location = new System.Drawing.Point(8, 69);
            this.txtEdit_WholesalerDatabase.Name = "txtEdit_WholesalerDatabase";
            this.txtEdit_WholesalerDatabase.Size = new System.Drawing.Size(314, 20);
            this.txtEdit_WholesalerDatabase.TabIndex = 19;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(8, 46);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(314, 20);
            this.label47.TabIndex = 18;
            this.label47.Text = "Wholesaler Database Name";
            this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtEdit_WholesalerWebService
            // 
            this.txtEdit_WholesalerWebService.BackColor = System.Drawing.Color.White;
            this.txtEdit_WholesalerWebService.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "WholesalerWebSite", true));
            this.txtEdit_WholesalerWebService.Location = new System.Drawing.Point(8, 23);
            this.txtEdit_WholesalerWebService.Name = "txtEdit_WholesalerWebService";
            this.txtEdit_WholesalerWebService.Size = new System.Drawing.Size(314, 20);
            this.txtEdit_WholesalerWebService.TabIndex = 17;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(314, 20);
            this.label48.TabIndex = 16;
            this.label48.Text = "Wholesaler Service Web Address";
            this.label48.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_SecurityRoles
            // 
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup14);
            this.tabPage_SecurityRoles.Controls.Add(this.label50);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup5);
            this.tabPage_SecurityRoles.Controls.Add(this.label5);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup19);
            this.tabPage_SecurityRoles.Controls.Add(this.label40);
            this.tabPage_SecurityRoles.Controls.Add(this.button_MakeSecurityRoles);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup18);
            this.tabPage_SecurityRoles.Controls.Add(this.label38);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup17);
            this.tabPage_SecurityRoles.Controls.Add(this.label37);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup16);
            this.tabPage_SecurityRoles.Controls.Add(this.label32);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup15);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup13);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup12);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup11);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup10);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup9);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup8);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup7);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup6);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup4);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup3);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup2);
            this.tabPage_SecurityRoles.Controls.Add(this.securityRoleLookup1);
            this.tabPage_SecurityRoles.Controls.Add(this.label16);
            this.tabPage_SecurityRoles.Controls.Add(this.label15);
            this.tabPage_SecurityRoles.Controls.Add(this.label14);
            this.tabPage_SecurityRoles.Controls.Add(this.label12);
            this.tabPage_SecurityRoles.Controls.Add(this.label11);
            this.tabPage_SecurityRoles.Controls.Add(this.label10);
            this.tabPage_SecurityRoles.Controls.Add(this.label9);
            this.tabPage_SecurityRoles.Controls.Add(this.label8);
            this.tabPage_SecurityRoles.Controls.Add(this.label7);
            this.tabPage_SecurityRoles.Controls.Add(this.label6);
            this.tabPage_SecurityRoles.Controls.Add(this.label4);
            this.tabPage_SecurityRoles.Controls.Add(this.label2);
            this.tabPage_SecurityRoles.Controls.Add(this.label1);
            this.tabPage_SecurityRoles.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SecurityRoles.Name = "tabPage_SecurityRoles";
            this.tabPage_SecurityRoles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SecurityRoles.Size = new System.Drawing.Size(784, 597);
            this.tabPage_SecurityRoles.TabIndex = 1;
            this.tabPage_SecurityRoles.Text = "Security Roles";
            this.tabPage_SecurityRoles.UseVisualStyleBackColor = true;
            // 
            // securityRoleLookup14
            // 
            this.securityRoleLookup14.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "UserMaintenanceSecurityRole", true));
            this.securityRoleLookup14.IntValue = 0;
            this.securityRoleLookup14.Location = new System.Drawing.Point(49, 285);
            this.securityRoleLookup14.Name = "securityRoleLookup14";
            this.securityRoleLookup14.ReadOnly = false;
            this.securityRoleLookup14.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup14.TabIndex = 10;
            this.securityRoleLookup14.Value = ((object)(0));
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(49, 265);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(314, 20);
            this.label50.TabIndex = 107;
            this.label50.Text = "User Maintenance Security Role";
            this.label50.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup5
            // 
            this.securityRoleLookup5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DirectDebitSecurityRole", true));
            this.securityRoleLookup5.IntValue = 0;
            this.securityRoleLookup5.Location = new System.Drawing.Point(49, 500);
            this.securityRoleLookup5.Name = "securityRoleLookup5";
            this.securityRoleLookup5.ReadOnly = false;
            this.securityRoleLookup5.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup5.TabIndex = 16;
            this.securityRoleLookup5.Value = ((object)(0));
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(49, 480);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(314, 20);
            this.label5.TabIndex = 16;
            this.label5.Text = "Direct Debit Security Role";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup19
            // 
            this.securityRoleLookup19.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FollowUpSecurityRole", true));
            this.securityRoleLookup19.IntValue = 0;
            this.securityRoleLookup19.Location = new System.Drawing.Point(430, 466);
            this.securityRoleLookup19.Name = "securityRoleLookup19";
            this.securityRoleLookup19.ReadOnly = false;
            this.securityRoleLookup19.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup19.TabIndex = 32;
            this.securityRoleLookup19.Value = ((object)(0));
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(430, 446);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(314, 20);
            this.label40.TabIndex = 32;
            this.label40.Text = "Follow Up Maintenance Security Role";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // button_MakeSecurityRoles
            // 
            this.button_MakeSecurityRoles.Location = new System.Drawing.Point(49, 3);
            this.button_MakeSecurityRoles.Name = "button_MakeSecurityRoles";
            this.button_MakeSecurityRoles.Size = new System.Drawing.Size(314, 23);
            this.button_MakeSecurityRoles.TabIndex = 106;
            this.button_MakeSecurityRoles.Text = "Make, Set and SAVE Security Roles";
            this.button_MakeSecurityRoles.UseVisualStyleBackColor = true;
            this.button_MakeSecurityRoles.Click += new System.EventHandler(this.button_MakeSecurityRoles_Click);
            // 
            // securityRoleLookup18
            // 
            this.securityRoleLookup18.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReportSecurityRole", true));
            this.securityRoleLookup18.IntValue = 0;
            this.securityRoleLookup18.Location = new System.Drawing.Point(430, 416);
            this.securityRoleLookup18.Name = "securityRoleLookup18";
            this.securityRoleLookup18.ReadOnly = false;
            this.securityRoleLookup18.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup18.TabIndex = 31;
            this.securityRoleLookup18.Value = ((object)(0));
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(430, 396);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(314, 20);
            this.label38.TabIndex = 33;
            this.label38.Text = "Reporting Security Role (For common reports)";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup17
            // 
            this.securityRoleLookup17.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StaffMaintenanceSecurityRole", true));
            this.securityRoleLookup17.IntValue = 0;
            this.securityRoleLookup17.Location = new System.Drawing.Point(49, 325);
            this.securityRoleLookup17.Name = "securityRoleLookup17";
            this.securityRoleLookup17.ReadOnly = false;
            this.securityRoleLookup17.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup17.TabIndex = 11;
            this.securityRoleLookup17.Value = ((object)(0));
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(49, 305);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(314, 20);
            this.label37.TabIndex = 32;
            this.label37.Text = "Staff Maintenance Security Role";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup16
            // 
            this.securityRoleLookup16.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CreditControllerSecurityRole", true));
            this.securityRoleLookup16.IntValue = 0;
            this.securityRoleLookup16.Location = new System.Drawing.Point(49, 212);
            this.securityRoleLookup16.Name = "securityRoleLookup16";
            this.securityRoleLookup16.ReadOnly = false;
            this.securityRoleLookup16.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup16.TabIndex = 9;
            this.securityRoleLookup16.Value = ((object)(0));
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(49, 192);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(314, 20);
            this.label32.TabIndex = 8;
            this.label32.Text = "Credit Controller Security Role";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // securityRoleLookup15
            // 
            this.securityRoleLookup15.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BranchAdministratorSecurityRole", true));
            this.securityRoleLookup15.IntValue = 0;
            this.securityRoleLookup15.Location = new System.Drawing.Point(430, 152);
            this.securityRoleLookup15.Name = "securityRoleLookup15";
            this.securityRoleLookup15.ReadOnly = false;
            this.securityRoleLookup15.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup15.TabIndex = 23;
            this.securityRoleLookup15.Value = ((object)(0));
            // 
            // securityRoleLookup13
            // 
            this.securityRoleLookup13.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BranchManagerSecurityRole", true));
            this.securityRoleLookup13.IntValue = 0;
            this.securityRoleLookup13.Location = new System.Drawing.Point(430, 72);
            this.securityRoleLookup13.Name = "securityRoleLookup13";
            this.securityRoleLookup13.ReadOnly = false;
            this.securityRoleLookup13.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup13.TabIndex = 19;
            this.securityRoleLookup13.Value = ((object)(0));
            // 
            // securityRoleLookup12
            // 
            this.securityRoleLookup12.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PowerbaseImportHelperSecurityRole", true));
            this.securityRoleLookup12.IntValue = 0;
            this.securityRoleLookup12.Location = new System.Drawing.Point(430, 272);
            this.securityRoleLookup12.Name = "securityRoleLookup12";
            this.securityRoleLookup12.ReadOnly = false;
            this.securityRoleLookup12.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup12.TabIndex = 27;
            this.securityRoleLookup12.Value = ((object)(0));
            // 
            // securityRoleLookup11
            // 
            this.securityRoleLookup11.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "FaxHelperSecurityRole", true));
            this.securityRoleLookup11.IntValue = 0;
            this.securityRoleLookup11.Location = new System.Drawing.Point(430, 232);
            this.securityRoleLookup11.Name = "securityRoleLookup11";
            this.securityRoleLookup11.ReadOnly = false;
            this.securityRoleLookup11.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup11.TabIndex = 25;
            this.securityRoleLookup11.Value = ((object)(0));
            // 
            // securityRoleLookup10
            // 
            this.securityRoleLookup10.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DirectorOwnerSecurityRole", true));
            this.securityRoleLookup10.IntValue = 0;
            this.securityRoleLookup10.Location = new System.Drawing.Point(430, 32);
            this.securityRoleLookup10.Name = "securityRoleLookup10";
            this.securityRoleLookup10.ReadOnly = false;
            this.securityRoleLookup10.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup10.TabIndex = 17;
            this.securityRoleLookup10.Value = ((object)(0));
            // 
            // securityRoleLookup9
            // 
            this.securityRoleLookup9.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EntityMaintenanceSecurityRole", true));
            this.securityRoleLookup9.IntValue = 0;
            this.securityRoleLookup9.Location = new System.Drawing.Point(430, 367);
            this.securityRoleLookup9.Name = "securityRoleLookup9";
            this.securityRoleLookup9.ReadOnly = false;
            this.securityRoleLookup9.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup9.TabIndex = 31;
            this.securityRoleLookup9.Value = ((object)(0));
            // 
            // securityRoleLookup8
            // 
            this.securityRoleLookup8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EntityGroupManagementSecurityRole", true));
            this.securityRoleLookup8.IntValue = 0;
            this.securityRoleLookup8.Location = new System.Drawing.Point(430, 327);
            this.securityRoleLookup8.Name = "securityRoleLookup8";
            this.securityRoleLookup8.ReadOnly = false;
            this.securityRoleLookup8.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup8.TabIndex = 29;
            this.securityRoleLookup8.Value = ((object)(0));
            // 
            // securityRoleLookup7
            // 
            this.securityRoleLookup7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AccountPointsManagementSecurityRole", true));
            this.securityRoleLookup7.IntValue = 0;
            this.securityRoleLookup7.Location = new System.Drawing.Point(49, 436);
            this.securityRoleLookup7.Name = "securityRoleLookup7";
            this.securityRoleLookup7.ReadOnly = false;
            this.securityRoleLookup7.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup7.TabIndex = 15;
            this.securityRoleLookup7.Value = ((object)(0));
            // 
            // securityRoleLookup6
            // 
            this.securityRoleLookup6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GroupAccountTransactionSecurityRole", true));
            this.securityRoleLookup6.IntValue = 0;
            this.securityRoleLookup6.Location = new System.Drawing.Point(49, 396);
            this.securityRoleLookup6.Name = "securityRoleLookup6";
            this.securityRoleLookup6.ReadOnly = false;
            this.securityRoleLookup6.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup6.TabIndex = 13;
            this.securityRoleLookup6.Value = ((object)(0));
            // 
            // securityRoleLookup4
            // 
            this.securityRoleLookup4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BankAccountManagementSecurityRole", true));
            this.securityRoleLookup4.IntValue = 0;
            this.securityRoleLookup4.Location = new System.Drawing.Point(49, 172);
            this.securityRoleLookup4.Name = "securityRoleLookup4";
            this.securityRoleLookup4.ReadOnly = false;
            this.securityRoleLookup4.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup4.TabIndex = 7;
            this.securityRoleLookup4.Value = ((object)(0));
            // 
            // securityRoleLookup3
            // 
            this.securityRoleLookup3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BackOfficeAdministratorSecurityRole", true));
            this.securityRoleLookup3.IntValue = 0;
            this.securityRoleLookup3.Location = new System.Drawing.Point(49, 132);
            this.securityRoleLookup3.Name = "securityRoleLookup3";
            this.securityRoleLookup3.ReadOnly = false;
            this.securityRoleLookup3.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup3.TabIndex = 5;
            this.securityRoleLookup3.Value = ((object)(0));
            // 
            // securityRoleLookup2
            // 
            this.securityRoleLookup2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DatabaseMaintenanceSecurityRole", true));
            this.securityRoleLookup2.IntValue = 0;
            this.securityRoleLookup2.Location = new System.Drawing.Point(49, 92);
            this.securityRoleLookup2.Name = "securityRoleLookup2";
            this.securityRoleLookup2.ReadOnly = false;
            this.securityRoleLookup2.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup2.TabIndex = 3;
            this.securityRoleLookup2.Value = ((object)(0));
            // 
            // securityRoleLookup1
            // 
            this.securityRoleLookup1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ConfigurationSecurityRole", true));
            this.securityRoleLookup1.IntValue = 0;
            this.securityRoleLookup1.Location = new System.Drawing.Point(49, 52);
            this.securityRoleLookup1.Name = "securityRoleLookup1";
            this.securityRoleLookup1.ReadOnly = false;
            this.securityRoleLookup1.Size = new System.Drawing.Size(314, 20);
            this.securityRoleLookup1.TabIndex = 1;
            this.securityRoleLookup1.Value = ((object)(0));
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(430, 212);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(314, 20);
            this.label16.TabIndex = 24;
            this.label16.Text = "Fax Helper Security Role";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(430, 252);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(314, 20);
            this.label15.TabIndex = 26;
            this.label15.Text = "Pricefeed Import Helper Security Role";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(430, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(314, 20);
            this.label14.TabIndex = 18;
            this.label14.Text = "Branch Manager Security Role";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(430, 132);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(314, 20);
            this.label12.TabIndex = 22;
            this.label12.Text = "Branch Administrator Security Role";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(430, 347);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(314, 20);
            this.label11.TabIndex = 30;
            this.label11.Text = "Entity Maintenance Security Role";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(430, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(314, 20);
            this.label10.TabIndex = 16;
            this.label10.Text = "Director / Owner Security Role";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(430, 307);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(314, 20);
            this.label9.TabIndex = 28;
            this.label9.Text = "Entity Group Maintenance Security Role";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(49, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(314, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "Database Maintenance Security Role";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(49, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(314, 20);
            this.label7.TabIndex = 4;
            this.label7.Text = "Back Office Administration Security Role";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(49, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(314, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Bank Account Management Security Role";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(49, 376);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(314, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "Group Account Transaction Security Role";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(49, 416);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(314, 20);
            this.label2.TabIndex = 14;
            this.label2.Text = "Account Point Maintenance Security Role";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(49, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(314, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Configuration Security Role";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_Formatting
            // 
            this.tabPage_Formatting.Controls.Add(this.integerEdit2);
            this.tabPage_Formatting.Controls.Add(this.label42);
            this.tabPage_Formatting.Controls.Add(this.integerEdit1);
            this.tabPage_Formatting.Controls.Add(this.label41);
            this.tabPage_Formatting.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Formatting.Name = "tabPage_Formatting";
            this.tabPage_Formatting.Size = new System.Drawing.Size(784, 597);
            this.tabPage_Formatting.TabIndex = 2;
            this.tabPage_Formatting.Text = "Formatting options";
            this.tabPage_Formatting.UseVisualStyleBackColor = true;
            // 
            // integerEdit2
            // 
            this.integerEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PriceDecimalPlaces", true));
            this.integerEdit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit2.Location = new System.Drawing.Point(8, 73);
            this.integerEdit2.Name = "integerEdit2";
            this.integerEdit2.Size = new System.Drawing.Size(93, 20);
            this.integerEdit2.TabIndex = 3;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 53);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(93, 20);
            this.label42.TabIndex = 2;
            this.label42.Text = "Price Decimals";
            this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit1
            // 
            this.integerEdit1.BackColor = System.Drawing.Color.White;
            this.integerEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "QuantityDecimalPlaces", true));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(8, 33);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(93, 20);
            this.integerEdit1.TabIndex = 1;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 13);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(93, 20);
            this.label41.TabIndex = 0;
            this.label41.Text = "Quantity Decimals";
            this.label41.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage_SQLAgentJobManagement
            // 
            this.tabPage_SQLAgentJobManagement.Controls.Add(this.generalTextEdit5);
            this.tabPage_SQLAgentJobManagement.Controls.Add(this.label13);
            this.tabPage_SQLAgentJobManagement.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SQLAgentJobManagement.Name = "tabPage_SQLAgentJobManagement";
            this.tabPage_SQLAgentJobManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SQLAgentJobManagement.Size = new System.Drawing.Size(784, 597);
            this.tabPage_SQLAgentJobManagement.TabIndex = 4;
            this.tabPage_SQLAgentJobManagement.Text = "SQL Agent Job Management";
            this.tabPage_SQLAgentJobManagement.UseVisualStyleBackColor = true;
            // 
            // generalTextEdit5
            // 
            this.generalTextEdit5.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.generalTextEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "GeneralLedgerProcessCubeJobName", true));
            this.generalTextEdit5.Location = new System.Drawing.Point(8, 32);
            this.generalTextEdit5.Name = "generalTextEdit5";
            this.generalTextEdit5.Size = new System.Drawing.Size(441, 20);
            this.generalTextEdit5.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(441, 20);
            this.label13.TabIndex = 1;
            this.label13.Text = "General Ledger Process Cube Job Name";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // DatabaseManagerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 650);
            this.Controls.Add(this.tabControl1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "DatabaseManagerEdit";
            this.Text = "Database Manager Edit";
            this.Load += new System.EventHandler(this.DatabaseManagerEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_General.ResumeLayout(false);
            this.tabPage_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tabPage_Wholesaler.ResumeLayout(false);
            this.tabPage_Wholesaler.PerformLayout();
            this.tabPage_SecurityRoles.ResumeLayout(false);
            this.tabPage_Formatting.ResumeLayout(false);
            this.tabPage_Formatting.PerformLayout();
            this.tabPage_SQLAgentJobManagement.ResumeLayout(false);
            this.tabPage_SQLAgentJobManagement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_General;
        private System.Windows.Forms.TabPage tabPage_SecurityRoles;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private SecurityRoleLookup securityRoleLookup15;
        private SecurityRoleLookup securityRoleLookup13;
        private SecurityRoleLookup securityRoleLookup12;
        private SecurityRoleLookup securityRoleLookup11;
        private SecurityRoleLookup securityRoleLookup10;
        private SecurityRoleLookup securityRoleLookup9;
        private SecurityRoleLookup securityRoleLookup8;
        private SecurityRoleLookup securityRoleLookup7;
        private SecurityRoleLookup securityRoleLookup6;
        private SecurityRoleLookup securityRoleLookup4;
        private SecurityRoleLookup securityRoleLookup3;
        private SecurityRoleLookup securityRoleLookup2;
        private SecurityRoleLookup securityRoleLookup1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private Button button_SendErrorLog;
        private NameEdit nameEdit1;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private SwitchEdit switchEdit4;
        private SwitchEdit switchEdit3;
        private System.Windows.Forms.Label label28;
        private SwitchEdit switchEdit2;
        private SwitchEdit switchEdit1;
        private PathFilenameEdit pathFilenameEdit3;
        private GeneralTextEdit generalTextEdit2;
        private GeneralTextEdit generalTextEdit1;
        private TimeEdit timeEdit1;
        private DateTimeReadOnly dateTimeReadOnly2;
        private DateTimeReadOnly dateTimeReadOnly1;
        private StaffLookup staffLookup1;
        private CurrencyLookUp currencyLookUp1;
        private DepartmentLookUp departmentLookUp1;
        private BranchLookUp branchLookUp1;
        private CompanyLookUp companyLookUp1;
        private CountryLookup countryLookup1;
        private LLPrinterLookUp llPrinterLookUp1;
        private PathFilenameEdit pathFilenameEdit2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private SecurityRoleLookup securityRoleLookup16;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private UserLookUp userLookUp1;
        private StaffLookup staffLookup2;
        private PathFilenameEdit pathFilenameEdit4;
        private System.Windows.Forms.Label label34;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label36;
        private SecurityRoleLookup securityRoleLookup17;
        private System.Windows.Forms.Label label37;
        private SecurityRoleLookup securityRoleLookup18;
        private System.Windows.Forms.Label label38;
        private Button button_MakeSecurityRoles;
        private SwitchEdit switchEdit5;
        private System.Windows.Forms.Label label39;
        private SecurityRoleLookup securityRoleLookup19;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TabPage tabPage_Formatting;
        private IntegerEdit integerEdit1;
        private System.Windows.Forms.Label label41;
        private IntegerEdit integerEdit2;
        private System.Windows.Forms.Label label42;
        private GeneralTextEdit generalTextEdit3;
        private System.Windows.Forms.Label label43;
        private GeneralTextEdit generalTextEdit4;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TabPage tabPage_Wholesaler;
        private PasswordEdit passwordEdit_WholesalerServicePassword;
        private System.Windows.Forms.Label label45;
        private GeneralTextEdit txtEdit_WholesalerServiceUserID;
        private System.Windows.Forms.Label label46;
        private GeneralTextEdit txtEdit_WholesalerDatabase;
        private System.Windows.Forms.Label label47;
        private GeneralTextEdit txtEdit_WholesalerWebService;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private PathFilenameEdit pathFilenameEdit_HtmlQuickSummary;
        private SecurityRoleLookup securityRoleLookup5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage_SQLAgentJobManagement;
        private GeneralTextEdit generalTextEdit5;
        private System.Windows.Forms.Label label13;
        private SwitchEdit switchEdit6;
        private SecurityRoleLookup securityRoleLookup14;
        private System.Windows.Forms.Label label50;
    }
}
