/*
 * A Windows Forms editor for one truck record. The constructor fills the enum drop-downs and
 * checks that the user holds the transport manager's maintenance role. The designer code binds
 * each editor by column name to bindingSource1, and the Load handler points that binding at the
 * "Truck" table of the public DataSet, which the caller must set before the form loads. Accept
 * commits pending edits, sends the whole DataSet to the transport service and hands the saved copy
 * to AcceptHandler; Cancel offers to save when changes are found. Other tabs query receivable and
 * payable invoice lines tagged with this truck's Oid to total month or year-to-date income and
 * expenses, and to search line descriptions by keyword.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Veldazo;
using Veldazo.Report;

namespace Veldazo
	{
	/// <summary>
	/// Summary description for TruckEdit.
	/// </summary>
	public class TruckEdit : Veldazo.BaseEditForm
		{
		/// <summary>
		/// Holds the designer's components, such as bindingSource1, so they are released together
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
		public TruckEdit()
			{
			////
			//// Required for Windows Form Designer support
			////
			InitializeComponent();

			// Each enum combo gets its item list and default before data is bound, since the
			// designer binds SelectedValue to the matching row column; the drive and steer tyre
			// combos share one tyre enum.
			baseCombo_Type.InitialiseComboUsingEnum( typeof( enumTruckType ), enumTruckType.Within20Ton );
			baseCombo_Fuel.InitialiseComboUsingEnum( typeof( enumFuelType ), enumFuelType.Unknown  );
			baseCombo_InOut.InitialiseComboUsingEnum( typeof( enumTruckInOut ), enumTruckInOut.InService );
			baseCombo_LeaseRateFrequency.InitialiseComboUsingEnum( typeof( enumFrequency ), enumFrequency.Month  );

			baseCombo_DriveChain.InitialiseComboUsingEnum( typeof( enumDriveChainType ), enumDriveChainType.Mechanical  );
			baseCombo_DriveControl.InitialiseComboUsingEnum( typeof( enumDriveControlType ), enumDriveControlType.AC  );
			baseCombo_Steering.InitialiseComboUsingEnum( typeof( enumSteeringType ), enumSteeringType.Hydrostatic  );
			baseCombo_Brakes.InitialiseComboUsingEnum( typeof( enumBrakeType ), enumBrakeType.Wet  );

			baseCombo_MastType.InitialiseComboUsingEnum( typeof( enumMastType ), enumMastType.Simplex  );
			baseCombo_ChargeType.InitialiseComboUsingEnum( typeof( enumChargerType ), enumChargerType.High_Frequency  );
			baseCombo_DriveType.InitialiseComboUsingEnum( typeof( enumTyreType ), enumTyreType.Pneumatic  );
			baseCombo_SteerType.InitialiseComboUsingEnum( typeof( enumTyreType ), enumTyreType.Pneumatic  );

			// The service lookup and the role check are skipped when the form is hosted in the
			// designer.
			if( !this.DesignMode )
				{
				TransportService transportService = ClientApplicationManager.Instance.Factory.GetTransportService();
				TransportManagerDR transportManagerDR = transportService.GetTransportManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( transportManagerDR.MaintenanceSecurityRole );
				}
			}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			// The component container is released only on a managed dispose; the base form's
			// cleanup runs in both cases.
			if( disposing )
				{
				if( components != null )
					{
					components.Dispose();
					}
				}
			base.Dispose( disposing );
			}

		/// <summary>
		/// The associated DataSet
		/// </summary>
		public System.Data.DataSet DataSet;

		#region Windows Form Designer generated code

		/// <summary>
		/// Each editor binds one control property to a column of the same name through
		/// bindingSource1 with formatting on, so renaming a column means changing the string here.
		/// The three grids pick their fields by DataPropertyName from the query results built in
		/// the handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource( this.components );
			this.generalTextEdit_Description = new Veldazo.GeneralTextEdit();
			this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.baseCombo_Type = new Veldazo.BaseCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.upperCaseEdit2 = new Veldazo.UpperCaseEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.dateEdit1 = new Veldazo.DateEdit();
			this.dateEdit_LastOdometerReadingDate = new Veldazo.DateEdit();
			this.dateEdit3 = new Veldazo.DateEdit();
			this.dateEdit4 = new Veldazo.DateEdit();
			this.dateEdit5 = new Veldazo.DateEdit();
			this.dateEdit6 = new Veldazo.DateEdit();
			this.integerEdit_LastOdometerReading = new Veldazo.IntegerEdit();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_General = new System.Windows.Forms.TabPage();
			this.baseCombo_Brakes = new Veldazo.BaseCombo();
			this.baseCombo_Steering = new Veldazo.BaseCombo();
			this.label75 = new System.Windows.Forms.Label();
			this.label74 = new System.Windows.Forms.Label();
			this.baseCombo_DriveControl = new Veldazo.BaseCombo();
			this.label73 = new System.Windows.Forms.Label();
			this.baseCombo_DriveChain = new Veldazo.BaseCombo();
			this.integerEdit7 = new Veldazo.IntegerEdit();
			this.label72 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.integerEdit6 = new Veldazo.IntegerEdit();
			this.integerEdit5 = new Veldazo.IntegerEdit();
			this.label70 = new System.Windows.Forms.Label();
			this.label69 = new System.Windows.Forms.Label();
			this.generalTextEdit3 = new Veldazo.GeneralTextEdit();
			this.label63 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.generalTextEdit_Location = new Veldazo.GeneralTextEdit();
			this.baseCombo_InOut = new Veldazo.BaseCombo();
			this.generalTextEdit_Model = new Veldazo.GeneralTextEdit();
			this.label42 = new System.Windows.Forms.Label();
			this.nameEdit_Make = new Veldazo.NameEdit();
			this.label41 = new System.Windows.Forms.Label();
			this.branchLookUp1 = new Veldazo.BranchLookUp();
			this.label35 = new System.Windows.Forms.Label();
			this.upperCaseEdit13 = new Veldazo.UpperCaseEdit();
			this.generalTextEdit_ModelYear = new Veldazo.GeneralTextEdit();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.baseCombo_Fuel = new Veldazo.BaseCombo();
			this.label37 = new System.Windows.Forms.Label();
			this.tabPage_General2 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.baseCombo_ChargeType = new Veldazo.BaseCombo();
			this.label78 = new System.Windows.Forms.Label();
			this.integerEdit8 = new Veldazo.IntegerEdit();
			this.label77 = new System.Windows.Forms.Label();
			this.upperCaseEdit24 = new Veldazo.UpperCaseEdit();
			this.label59 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.upperCaseEdit22 = new Veldazo.UpperCaseEdit();
			this.label58 = new System.Windows.Forms.Label();
			this.upperCaseEdit23 = new Veldazo.UpperCaseEdit();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label52 = new System.Windows.Forms.Label();
			this.upperCaseEdit20 = new Veldazo.UpperCaseEdit();
			this.integerEdit4 = new Veldazo.IntegerEdit();
			this.label51 = new System.Windows.Forms.Label();
			this.integerEdit3 = new Veldazo.IntegerEdit();
			this.upperCaseEdit19 = new Veldazo.UpperCaseEdit();
			this.integerEdit2 = new Veldazo.IntegerEdit();
			this.label56 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.upperCaseEdit21 = new Veldazo.UpperCaseEdit();
			this.label53 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label50 = new System.Windows.Forms.Label();
			this.integerEdit1 = new Veldazo.IntegerEdit();
			this.upperCaseEdit17 = new Veldazo.UpperCaseEdit();
			this.label38 = new System.Windows.Forms.Label();
			this.upperCaseEdit18 = new Veldazo.UpperCaseEdit();
			this.label49 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.switchEdit1 = new Veldazo.SwitchEdit();
			this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
			this.label40 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.generalTextEdit2 = new Veldazo.GeneralTextEdit();
			this.label39 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.baseCombo_MastType = new Veldazo.BaseCombo();
			this.label76 = new System.Windows.Forms.Label();
			this.quantityEdit8 = new Veldazo.QuantityEdit();
			this.label48 = new System.Windows.Forms.Label();
			this.quantityEdit7 = new Veldazo.QuantityEdit();
			this.quantityEdit6 = new Veldazo.QuantityEdit();
			this.label29 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.upperCaseEdit16 = new Veldazo.UpperCaseEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.upperCaseEdit15 = new Veldazo.UpperCaseEdit();
			this.label27 = new System.Windows.Forms.Label();
			this.tabPage_General3 = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.dateEdit2 = new Veldazo.DateEdit();
			this.label62 = new System.Windows.Forms.Label();
			this.integerEdit_MachineHours = new Veldazo.IntegerEdit();
			this.label31 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label_Service8 = new System.Windows.Forms.Label();
			this.label_Service4 = new System.Windows.Forms.Label();
			this.label_Service1 = new System.Windows.Forms.Label();
			this.label_Service2 = new System.Windows.Forms.Label();
			this.label_Service3 = new System.Windows.Forms.Label();
			this.integerEdit_Service4 = new Veldazo.IntegerEdit();
			this.label_Service5 = new System.Windows.Forms.Label();
			this.integerEdit_Service8 = new Veldazo.IntegerEdit();
			this.label_Service6 = new System.Windows.Forms.Label();
			this.label_Service7 = new System.Windows.Forms.Label();
			this.integerEdit_Service7 = new Veldazo.IntegerEdit();
			this.label36 = new System.Windows.Forms.Label();
			this.integerEdit_OdometerDueKm = new Veldazo.IntegerEdit();
			this.switchEdit_WofCof = new Veldazo.SwitchEdit();
			this.integerEdit_Service6 = new Veldazo.IntegerEdit();
			this.integerEdit_Service1 = new Veldazo.IntegerEdit();
			this.integerEdit_Service5 = new Veldazo.IntegerEdit();
			this.integerEdit_Service2 = new Veldazo.IntegerEdit();
			this.integerEdit_Service3 = new Veldazo.IntegerEdit();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.baseCombo_SteerType = new Veldazo.BaseCombo();
			this.baseCombo_DriveType = new Veldazo.BaseCombo();
			this.label80 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.upperCaseEdit26 = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit25 = new Veldazo.UpperCaseEdit();
			this.label61 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.quantityEdit5 = new Veldazo.QuantityEdit();
			this.label26 = new System.Windows.Forms.Label();
			this.upperCaseEdit14 = new Veldazo.UpperCaseEdit();
			this.label46 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.quantityEdit4 = new Veldazo.QuantityEdit();
			this.upperCaseEdit11 = new Veldazo.UpperCaseEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.upperCaseEdit12 = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit10 = new Veldazo.UpperCaseEdit();
			this.quantityEdit3 = new Veldazo.QuantityEdit();
			this.quantityEdit1 = new Veldazo.QuantityEdit();
			this.label23 = new System.Windows.Forms.Label();
			this.upperCaseEdit9 = new Veldazo.UpperCaseEdit();
			this.quantityEdit2 = new Veldazo.QuantityEdit();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.upperCaseEdit8 = new Veldazo.UpperCaseEdit();
			this.label16 = new System.Windows.Forms.Label();
			this.upperCaseEdit4 = new Veldazo.UpperCaseEdit();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.upperCaseEdit3 = new Veldazo.UpperCaseEdit();
			this.upperCaseEdit7 = new Veldazo.UpperCaseEdit();
			this.label18 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.upperCaseEdit5 = new Veldazo.UpperCaseEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.upperCaseEdit6 = new Veldazo.UpperCaseEdit();
			this.tabPage_Lease = new System.Windows.Forms.TabPage();
			this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
			this.label68 = new System.Windows.Forms.Label();
			this.baseCombo_LeaseRateFrequency = new Veldazo.BaseCombo();
			this.decimalEdit1 = new Veldazo.DecimalEdit();
			this.dateEdit8 = new Veldazo.DateEdit();
			this.dateEdit7 = new Veldazo.DateEdit();
			this.label67 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.tabPage_IncomeAndExpenses = new System.Windows.Forms.TabPage();
			this.button_ViewYTDTotals = new System.Windows.Forms.Button();
			this.moneyEdit_Profit = new Veldazo.MoneyEdit();
			this.moneyEdit_Expenses = new Veldazo.MoneyEdit();
			this.moneyEdit_Income = new Veldazo.MoneyEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.dataGridViewBase_Income = new Veldazo.DataGridViewBase();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4_Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewBase_Expenses = new Veldazo.DataGridViewBase();
			this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column10_Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column12_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_ViewMonthTotals = new System.Windows.Forms.Button();
			this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.tabPage_SearchInvoiceLines = new System.Windows.Forms.TabPage();
			this.upperCaseEdit_SearchKeywords = new Veldazo.UpperCaseEdit();
			this.button_Search = new System.Windows.Forms.Button();
			this.label30 = new System.Windows.Forms.Label();
			this.dataGridViewBase_InvoiceLines = new Veldazo.DataGridViewBase();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button_TruckDetailReport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage_General.SuspendLayout();
			this.tabPage_General2.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage_General3.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage_Lease.SuspendLayout();
			this.tabPage_IncomeAndExpenses.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Income)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Expenses)).BeginInit();
			this.tabPage_SearchInvoiceLines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_InvoiceLines)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point( 686, 540 );
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point( 586, 540 );
			// 
			// switchEdit_Active
			// 
			this.switchEdit_Active.DataBindings.Add( new System.Windows.Forms.Binding( "Checked", this.bindingSource1, "Active", true ) );
			this.switchEdit_Active.Location = new System.Drawing.Point( 623, 23 );
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size( 97, 20 );
			this.switchEdit_Active.TabIndex = 6;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof( Veldazo.TruckDR );
			// 
			// generalTextEdit_Description
			// 
			this.generalTextEdit_Description.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Description", true ) );
			this.generalTextEdit_Description.Location = new System.Drawing.Point( 139, 24 );
			this.generalTextEdit_Description.Name = "generalTextEdit_Description";
			this.generalTextEdit_Description.Size = new System.Drawing.Size( 305, 20 );
			this.generalTextEdit_Description.TabIndex = 14;
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Code", true ) );
			this.upperCaseEdit1.Location = new System.Drawing.Point( 14, 23 );
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size( 103, 20 );
			this.upperCaseEdit1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 139, 4 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 305, 20 );
			this.label2.TabIndex = 13;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 14, 4 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 103, 19 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Code (Fleet Id)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_Type
			// 
			this.baseCombo_Type.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "Type", true ) );
			this.baseCombo_Type.DataSource = null;
			this.baseCombo_Type.DisplayMember = "";
			this.baseCombo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Type.Location = new System.Drawing.Point( 460, 24 );
			this.baseCombo_Type.Name = "baseCombo_Type";
			this.baseCombo_Type.ReadOnly = false;
			this.baseCombo_Type.Size = new System.Drawing.Size( 130, 21 );
			this.baseCombo_Type.TabIndex = 3;
			this.baseCombo_Type.ValueMember = "";
			this.baseCombo_Type.Leave += new System.EventHandler( this.baseCombo_Type_Leave );
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point( 460, 4 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 130, 20 );
			this.label3.TabIndex = 2;
			this.label3.Text = "Type";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point( 14, 163 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 103, 20 );
			this.label4.TabIndex = 20;
			this.label4.Text = "Registration No";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit2
			// 
			this.upperCaseEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "RegistrationNo", true ) );
			this.upperCaseEdit2.Location = new System.Drawing.Point( 14, 183 );
			this.upperCaseEdit2.Name = "upperCaseEdit2";
			this.upperCaseEdit2.Size = new System.Drawing.Size( 103, 20 );
			this.upperCaseEdit2.TabIndex = 21;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point( 15, 36 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 103, 20 );
			this.label5.TabIndex = 25;
			this.label5.Text = "Odometer Reading";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point( 15, 76 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 134, 20 );
			this.label6.TabIndex = 27;
			this.label6.Text = "Last Odometer Date";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point( 268, 16 );
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size( 100, 20 );
			this.label7.TabIndex = 34;
			this.label7.Text = "Next Grease";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point( 268, 56 );
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size( 100, 20 );
			this.label8.TabIndex = 36;
			this.label8.Text = "Next Filter";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point( 268, 96 );
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size( 100, 20 );
			this.label9.TabIndex = 38;
			this.label9.Text = "Next Gearbox / Diff";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point( 400, 56 );
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size( 100, 20 );
			this.label10.TabIndex = 41;
			this.label10.Text = "WOF/COF Expires";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point( 400, 136 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 100, 20 );
			this.label11.TabIndex = 22;
			this.label11.Text = "Registration Expires";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateEdit1
			// 
			this.dateEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "NextRegistrationDate", true ) );
			this.dateEdit1.Location = new System.Drawing.Point( 400, 156 );
			this.dateEdit1.Name = "dateEdit1";
			this.dateEdit1.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit1.TabIndex = 23;
			// 
			// dateEdit_LastOdometerReadingDate
			// 
			this.dateEdit_LastOdometerReadingDate.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LastOdometerReadingDate", true ) );
			this.dateEdit_LastOdometerReadingDate.Location = new System.Drawing.Point( 15, 96 );
			this.dateEdit_LastOdometerReadingDate.Name = "dateEdit_LastOdometerReadingDate";
			this.dateEdit_LastOdometerReadingDate.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit_LastOdometerReadingDate.TabIndex = 28;
			// 
			// dateEdit3
			// 
			this.dateEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "NextGreaseDate", true ) );
			this.dateEdit3.Location = new System.Drawing.Point( 268, 36 );
			this.dateEdit3.Name = "dateEdit3";
			this.dateEdit3.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit3.TabIndex = 35;
			// 
			// dateEdit4
			// 
			this.dateEdit4.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "NextFilterDate", true ) );
			this.dateEdit4.Location = new System.Drawing.Point( 268, 76 );
			this.dateEdit4.Name = "dateEdit4";
			this.dateEdit4.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit4.TabIndex = 37;
			// 
			// dateEdit5
			// 
			this.dateEdit5.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "NextGearboxAndDiffDate", true ) );
			this.dateEdit5.Location = new System.Drawing.Point( 268, 116 );
			this.dateEdit5.Name = "dateEdit5";
			this.dateEdit5.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit5.TabIndex = 39;
			// 
			// dateEdit6
			// 
			this.dateEdit6.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "NextWofCofDate", true ) );
			this.dateEdit6.Location = new System.Drawing.Point( 400, 76 );
			this.dateEdit6.Name = "dateEdit6";
			this.dateEdit6.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit6.TabIndex = 42;
			// 
			// integerEdit_LastOdometerReading
			// 
			this.integerEdit_LastOdometerReading.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LastOdometerReading", true ) );
			this.integerEdit_LastOdometerReading.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_LastOdometerReading.Location = new System.Drawing.Point( 15, 56 );
			this.integerEdit_LastOdometerReading.Name = "integerEdit_LastOdometerReading";
			this.integerEdit_LastOdometerReading.Size = new System.Drawing.Size( 100, 20 );
			this.integerEdit_LastOdometerReading.TabIndex = 26;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add( this.tabPage_General );
			this.tabControl1.Controls.Add( this.tabPage_General2 );
			this.tabControl1.Controls.Add( this.tabPage_General3 );
			this.tabControl1.Controls.Add( this.tabPage_Lease );
			this.tabControl1.Controls.Add( this.tabPage_IncomeAndExpenses );
			this.tabControl1.Controls.Add( this.tabPage_SearchInvoiceLines );
			this.tabControl1.Location = new System.Drawing.Point( 0, 0 );
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size( 792, 546 );
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler( this.tabControl1_SelectedIndexChanged );
			// 
			// tabPage_General
			// 
			this.tabPage_General.Controls.Add( this.button_TruckDetailReport );
			this.tabPage_General.Controls.Add( this.baseCombo_Brakes );
			this.tabPage_General.Controls.Add( this.baseCombo_Steering );
			this.tabPage_General.Controls.Add( this.label75 );
			this.tabPage_General.Controls.Add( this.label74 );
			this.tabPage_General.Controls.Add( this.baseCombo_DriveControl );
			this.tabPage_General.Controls.Add( this.label73 );
			this.tabPage_General.Controls.Add( this.baseCombo_DriveChain );
			this.tabPage_General.Controls.Add( this.integerEdit7 );
			this.tabPage_General.Controls.Add( this.label72 );
			this.tabPage_General.Controls.Add( this.label71 );
			this.tabPage_General.Controls.Add( this.integerEdit6 );
			this.tabPage_General.Controls.Add( this.integerEdit5 );
			this.tabPage_General.Controls.Add( this.label70 );
			this.tabPage_General.Controls.Add( this.label69 );
			this.tabPage_General.Controls.Add( this.generalTextEdit3 );
			this.tabPage_General.Controls.Add( this.label63 );
			this.tabPage_General.Controls.Add( this.label43 );
			this.tabPage_General.Controls.Add( this.generalTextEdit_Location );
			this.tabPage_General.Controls.Add( this.baseCombo_InOut );
			this.tabPage_General.Controls.Add( this.generalTextEdit_Model );
			this.tabPage_General.Controls.Add( this.label42 );
			this.tabPage_General.Controls.Add( this.nameEdit_Make );
			this.tabPage_General.Controls.Add( this.label41 );
			this.tabPage_General.Controls.Add( this.branchLookUp1 );
			this.tabPage_General.Controls.Add( this.label35 );
			this.tabPage_General.Controls.Add( this.upperCaseEdit13 );
			this.tabPage_General.Controls.Add( this.generalTextEdit_ModelYear );
			this.tabPage_General.Controls.Add( this.label34 );
			this.tabPage_General.Controls.Add( this.label33 );
			this.tabPage_General.Controls.Add( this.label32 );
			this.tabPage_General.Controls.Add( this.label1 );
			this.tabPage_General.Controls.Add( this.label2 );
			this.tabPage_General.Controls.Add( this.upperCaseEdit1 );
			this.tabPage_General.Controls.Add( this.generalTextEdit_Description );
			this.tabPage_General.Controls.Add( this.switchEdit_Active );
			this.tabPage_General.Controls.Add( this.baseCombo_Type );
			this.tabPage_General.Controls.Add( this.label3 );
			this.tabPage_General.Controls.Add( this.label4 );
			this.tabPage_General.Controls.Add( this.upperCaseEdit2 );
			this.tabPage_General.Controls.Add( this.baseCombo_Fuel );
			this.tabPage_General.Controls.Add( this.label37 );
			this.tabPage_General.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_General.Name = "tabPage_General";
			this.tabPage_General.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage_General.Size = new System.Drawing.Size( 784, 520 );
			this.tabPage_General.TabIndex = 0;
			this.tabPage_General.Text = "General";
			this.tabPage_General.UseVisualStyleBackColor = true;
			// 
			// baseCombo_Brakes
			// 
			this.baseCombo_Brakes.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "BrakeType", true ) );
			this.baseCombo_Brakes.DataSource = null;
			this.baseCombo_Brakes.DisplayMember = "";
			this.baseCombo_Brakes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Brakes.Location = new System.Drawing.Point( 460, 229 );
			this.baseCombo_Brakes.Name = "baseCombo_Brakes";
			this.baseCombo_Brakes.ReadOnly = false;
			this.baseCombo_Brakes.Size = new System.Drawing.Size( 130, 21 );
			this.baseCombo_Brakes.TabIndex = 78;
			this.baseCombo_Brakes.ValueMember = "";
			// 
			// baseCombo_Steering
			// 
			this.baseCombo_Steering.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "SteeringType", true ) );
			this.baseCombo_Steering.DataSource = null;
			this.baseCombo_Steering.DisplayMember = "";
			this.baseCombo_Steering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Steering.Location = new System.Drawing.Point( 460, 188 );
			this.baseCombo_Steering.Name = "baseCombo_Steering";
			this.baseCombo_Steering.ReadOnly = false;
			this.baseCombo_Steering.Size = new System.Drawing.Size( 130, 21 );
			this.baseCombo_Steering.TabIndex = 77;
			this.baseCombo_Steering.ValueMember = "";
			// 
			// label75
			// 
			this.label75.Location = new System.Drawing.Point( 460, 209 );
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size( 130, 20 );
			this.label75.TabIndex = 76;
			this.label75.Text = "Brakes";
			this.label75.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label74
			// 
			this.label74.Location = new System.Drawing.Point( 460, 168 );
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size( 130, 20 );
			this.label74.TabIndex = 75;
			this.label74.Text = "Steering";
			this.label74.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_DriveControl
			// 
			this.baseCombo_DriveControl.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "DriveControlType", true ) );
			this.baseCombo_DriveControl.DataSource = null;
			this.baseCombo_DriveControl.DisplayMember = "";
			this.baseCombo_DriveControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_DriveControl.Location = new System.Drawing.Point( 460, 147 );
			this.baseCombo_DriveControl.Name = "baseCombo_DriveControl";
			this.baseCombo_DriveControl.ReadOnly = false;
			this.baseCombo_DriveControl.Size = new System.Drawing.Size( 130, 21 );
			this.baseCombo_DriveControl.TabIndex = 74;
			this.baseCombo_DriveControl.ValueMember = "";
			// 
			// label73
			// 
			this.label73.Location = new System.Drawing.Point( 460, 127 );
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size( 130, 20 );
			this.label73.TabIndex = 73;
			this.label73.Text = "Drive Control";
			this.label73.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_DriveChain
			// 
			this.baseCombo_DriveChain.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "DriveChainType", true ) );
			this.baseCombo_DriveChain.DataSource = null;
			this.baseCombo_DriveChain.DisplayMember = "";
			this.baseCombo_DriveChain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_DriveChain.Location = new System.Drawing.Point( 460, 106 );
			this.baseCombo_DriveChain.Name = "baseCombo_DriveChain";
			this.baseCombo_DriveChain.ReadOnly = false;
			this.baseCombo_DriveChain.Size = new System.Drawing.Size( 130, 21 );
			this.baseCombo_DriveChain.TabIndex = 72;
			this.baseCombo_DriveChain.ValueMember = "";
			// 
			// integerEdit7
			// 
			this.integerEdit7.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "TareWeight", true ) );
			this.integerEdit7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit7.Location = new System.Drawing.Point( 623, 67 );
			this.integerEdit7.Name = "integerEdit7";
			this.integerEdit7.Size = new System.Drawing.Size( 100, 20 );
			this.integerEdit7.TabIndex = 71;
			// 
			// label72
			// 
			this.label72.Location = new System.Drawing.Point( 623, 47 );
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size( 100, 20 );
			this.label72.TabIndex = 70;
			this.label72.Text = "Tare Weight (Kg)";
			this.label72.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label71
			// 
			this.label71.Location = new System.Drawing.Point( 460, 86 );
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size( 130, 20 );
			this.label71.TabIndex = 69;
			this.label71.Text = "Drive System";
			this.label71.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit6
			// 
			this.integerEdit6.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LoadCentreMm", true ) );
			this.integerEdit6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit6.Location = new System.Drawing.Point( 623, 147 );
			this.integerEdit6.Name = "integerEdit6";
			this.integerEdit6.Size = new System.Drawing.Size( 100, 20 );
			this.integerEdit6.TabIndex = 68;
			// 
			// integerEdit5
			// 
			this.integerEdit5.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "CapacityKg", true ) );
			this.integerEdit5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit5.Location = new System.Drawing.Point( 623, 107 );
			this.integerEdit5.Name = "integerEdit5";
			this.integerEdit5.Size = new System.Drawing.Size( 100, 20 );
			this.integerEdit5.TabIndex = 67;
			// 
			// label70
			// 
			this.label70.Location = new System.Drawing.Point( 623, 127 );
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size( 100, 20 );
			this.label70.TabIndex = 66;
			this.label70.Text = "Load Centre (mm)";
			this.label70.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label69
			// 
			this.label69.Location = new System.Drawing.Point( 623, 87 );
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size( 100, 20 );
			this.label69.TabIndex = 65;
			this.label69.Text = "Capacity (Kg)";
			this.label69.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit3
			// 
			this.generalTextEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Notes", true ) );
			this.generalTextEdit3.Location = new System.Drawing.Point( 14, 319 );
			this.generalTextEdit3.Name = "generalTextEdit3";
			this.generalTextEdit3.Size = new System.Drawing.Size( 576, 20 );
			this.generalTextEdit3.TabIndex = 64;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point( 14, 299 );
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size( 576, 20 );
			this.label63.TabIndex = 63;
			this.label63.Text = "Notes";
			this.label63.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point( 335, 264 );
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size( 63, 15 );
			this.label43.TabIndex = 62;
			this.label43.Text = "In/Out";
			this.label43.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// generalTextEdit_Location
			// 
			this.generalTextEdit_Location.BackColor = System.Drawing.Color.White;
			this.generalTextEdit_Location.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Location", true ) );
			this.generalTextEdit_Location.ForeColor = System.Drawing.Color.Black;
			this.generalTextEdit_Location.Location = new System.Drawing.Point( 14, 279 );
			this.generalTextEdit_Location.Name = "generalTextEdit_Location";
			this.generalTextEdit_Location.Size = new System.Drawing.Size( 305, 20 );
			this.generalTextEdit_Location.TabIndex = 17;
			// 
			// baseCombo_InOut
			// 
			this.baseCombo_InOut.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "InOut", true ) );
			this.baseCombo_InOut.DataSource = null;
			this.baseCombo_InOut.DisplayMember = "";
			this.baseCombo_InOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_InOut.Location = new System.Drawing.Point( 335, 278 );
			this.baseCombo_InOut.Name = "baseCombo_InOut";
			this.baseCombo_InOut.ReadOnly = false;
			this.baseCombo_InOut.Size = new System.Drawing.Size( 63, 21 );
			this.baseCombo_InOut.TabIndex = 61;
			this.baseCombo_InOut.ValueMember = "";
			// 
			// generalTextEdit_Model
			// 
			this.generalTextEdit_Model.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Model", true ) );
			this.generalTextEdit_Model.Location = new System.Drawing.Point( 14, 103 );
			this.generalTextEdit_Model.Name = "generalTextEdit_Model";
			this.generalTextEdit_Model.Size = new System.Drawing.Size( 103, 20 );
			this.generalTextEdit_Model.TabIndex = 12;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point( 14, 259 );
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size( 305, 20 );
			this.label42.TabIndex = 16;
			this.label42.Text = "Current Location";
			this.label42.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// nameEdit_Make
			// 
			this.nameEdit_Make.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Make", true ) );
			this.nameEdit_Make.Location = new System.Drawing.Point( 14, 63 );
			this.nameEdit_Make.Name = "nameEdit_Make";
			this.nameEdit_Make.Size = new System.Drawing.Size( 103, 20 );
			this.nameEdit_Make.TabIndex = 10;
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point( 139, 47 );
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size( 305, 20 );
			this.label41.TabIndex = 4;
			this.label41.Text = "Branch";
			this.label41.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// branchLookUp1
			// 
			this.branchLookUp1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Branch", true ) );
			this.branchLookUp1.IntValue = 0;
			this.branchLookUp1.Location = new System.Drawing.Point( 139, 67 );
			this.branchLookUp1.Name = "branchLookUp1";
			this.branchLookUp1.ReadOnly = false;
			this.branchLookUp1.Size = new System.Drawing.Size( 305, 20 );
			this.branchLookUp1.TabIndex = 5;
			this.branchLookUp1.Value = 0;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point( 14, 203 );
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size( 103, 20 );
			this.label35.TabIndex = 18;
			this.label35.Text = "VIN / Serial No";
			this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit13
			// 
			this.upperCaseEdit13.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit13.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "VinOrSerialNo", true ) );
			this.upperCaseEdit13.Location = new System.Drawing.Point( 14, 223 );
			this.upperCaseEdit13.Name = "upperCaseEdit13";
			this.upperCaseEdit13.Size = new System.Drawing.Size( 103, 20 );
			this.upperCaseEdit13.TabIndex = 19;
			// 
			// generalTextEdit_ModelYear
			// 
			this.generalTextEdit_ModelYear.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "ModelYear", true ) );
			this.generalTextEdit_ModelYear.Location = new System.Drawing.Point( 14, 143 );
			this.generalTextEdit_ModelYear.Name = "generalTextEdit_ModelYear";
			this.generalTextEdit_ModelYear.Size = new System.Drawing.Size( 103, 20 );
			this.generalTextEdit_ModelYear.TabIndex = 8;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point( 14, 83 );
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size( 103, 20 );
			this.label34.TabIndex = 11;
			this.label34.Text = "Model";
			this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point( 14, 43 );
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size( 103, 20 );
			this.label33.TabIndex = 9;
			this.label33.Text = "Make";
			this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point( 14, 123 );
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size( 103, 20 );
			this.label32.TabIndex = 7;
			this.label32.Text = "Year";
			this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_Fuel
			// 
			this.baseCombo_Fuel.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "FuelType", true ) );
			this.baseCombo_Fuel.DataSource = null;
			this.baseCombo_Fuel.DisplayMember = "";
			this.baseCombo_Fuel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_Fuel.Location = new System.Drawing.Point( 460, 65 );
			this.baseCombo_Fuel.Name = "baseCombo_Fuel";
			this.baseCombo_Fuel.ReadOnly = false;
			this.baseCombo_Fuel.Size = new System.Drawing.Size( 130, 21 );
			this.baseCombo_Fuel.TabIndex = 31;
			this.baseCombo_Fuel.ValueMember = "";
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point( 460, 45 );
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size( 130, 20 );
			this.label37.TabIndex = 30;
			this.label37.Text = "Fuel";
			this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage_General2
			// 
			this.tabPage_General2.Controls.Add( this.groupBox8 );
			this.tabPage_General2.Controls.Add( this.groupBox7 );
			this.tabPage_General2.Controls.Add( this.groupBox1 );
			this.tabPage_General2.Controls.Add( this.groupBox6 );
			this.tabPage_General2.Controls.Add( this.groupBox2 );
			this.tabPage_General2.Controls.Add( this.groupBox4 );
			this.tabPage_General2.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_General2.Name = "tabPage_General2";
			this.tabPage_General2.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage_General2.Size = new System.Drawing.Size( 784, 520 );
			this.tabPage_General2.TabIndex = 3;
			this.tabPage_General2.Text = "Specifications";
			this.tabPage_General2.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add( this.baseCombo_ChargeType );
			this.groupBox8.Controls.Add( this.label78 );
			this.groupBox8.Controls.Add( this.integerEdit8 );
			this.groupBox8.Controls.Add( this.label77 );
			this.groupBox8.Controls.Add( this.upperCaseEdit24 );
			this.groupBox8.Controls.Add( this.label59 );
			this.groupBox8.Controls.Add( this.label57 );
			this.groupBox8.Controls.Add( this.upperCaseEdit22 );
			this.groupBox8.Controls.Add( this.label58 );
			this.groupBox8.Controls.Add( this.upperCaseEdit23 );
			this.groupBox8.Location = new System.Drawing.Point( 9, 409 );
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size( 772, 103 );
			this.groupBox8.TabIndex = 52;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Charger";
			// 
			// baseCombo_ChargeType
			// 
			this.baseCombo_ChargeType.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "ChargerType", true ) );
			this.baseCombo_ChargeType.DataSource = null;
			this.baseCombo_ChargeType.DisplayMember = "";
			this.baseCombo_ChargeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_ChargeType.Location = new System.Drawing.Point( 197, 73 );
			this.baseCombo_ChargeType.Name = "baseCombo_ChargeType";
			this.baseCombo_ChargeType.ReadOnly = false;
			this.baseCombo_ChargeType.Size = new System.Drawing.Size( 170, 21 );
			this.baseCombo_ChargeType.TabIndex = 32;
			this.baseCombo_ChargeType.ValueMember = "";
			// 
			// label78
			// 
			this.label78.Location = new System.Drawing.Point( 197, 53 );
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size( 170, 20 );
			this.label78.TabIndex = 27;
			this.label78.Text = "Charger Type";
			this.label78.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit8
			// 
			this.integerEdit8.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "ChargerHours", true ) );
			this.integerEdit8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit8.Location = new System.Drawing.Point( 12, 73 );
			this.integerEdit8.Name = "integerEdit8";
			this.integerEdit8.Size = new System.Drawing.Size( 77, 20 );
			this.integerEdit8.TabIndex = 26;
			// 
			// label77
			// 
			this.label77.Location = new System.Drawing.Point( 12, 53 );
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size( 170, 20 );
			this.label77.TabIndex = 25;
			this.label77.Text = "Charge Hours";
			this.label77.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit24
			// 
			this.upperCaseEdit24.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit24.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "ChargerSerialNumber", true ) );
			this.upperCaseEdit24.Location = new System.Drawing.Point( 423, 33 );
			this.upperCaseEdit24.Name = "upperCaseEdit24";
			this.upperCaseEdit24.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit24.TabIndex = 24;
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point( 423, 13 );
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size( 170, 20 );
			this.label59.TabIndex = 23;
			this.label59.Text = "Serial No";
			this.label59.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point( 12, 13 );
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size( 170, 20 );
			this.label57.TabIndex = 19;
			this.label57.Text = "Make";
			this.label57.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit22
			// 
			this.upperCaseEdit22.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit22.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "ChargerMake", true ) );
			this.upperCaseEdit22.Location = new System.Drawing.Point( 12, 33 );
			this.upperCaseEdit22.Name = "upperCaseEdit22";
			this.upperCaseEdit22.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit22.TabIndex = 20;
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point( 197, 13 );
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size( 170, 20 );
			this.label58.TabIndex = 21;
			this.label58.Text = "Model";
			this.label58.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit23
			// 
			this.upperCaseEdit23.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit23.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "ChargerModel", true ) );
			this.upperCaseEdit23.Location = new System.Drawing.Point( 197, 33 );
			this.upperCaseEdit23.Name = "upperCaseEdit23";
			this.upperCaseEdit23.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit23.TabIndex = 22;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add( this.label52 );
			this.groupBox7.Controls.Add( this.upperCaseEdit20 );
			this.groupBox7.Controls.Add( this.integerEdit4 );
			this.groupBox7.Controls.Add( this.label51 );
			this.groupBox7.Controls.Add( this.integerEdit3 );
			this.groupBox7.Controls.Add( this.upperCaseEdit19 );
			this.groupBox7.Controls.Add( this.integerEdit2 );
			this.groupBox7.Controls.Add( this.label56 );
			this.groupBox7.Controls.Add( this.label55 );
			this.groupBox7.Controls.Add( this.label54 );
			this.groupBox7.Controls.Add( this.upperCaseEdit21 );
			this.groupBox7.Controls.Add( this.label53 );
			this.groupBox7.Location = new System.Drawing.Point( 9, 301 );
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size( 772, 100 );
			this.groupBox7.TabIndex = 51;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Battery";
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point( 12, 16 );
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size( 170, 20 );
			this.label52.TabIndex = 15;
			this.label52.Text = "Make";
			this.label52.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit20
			// 
			this.upperCaseEdit20.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit20.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "BatteryMake", true ) );
			this.upperCaseEdit20.Location = new System.Drawing.Point( 12, 36 );
			this.upperCaseEdit20.Name = "upperCaseEdit20";
			this.upperCaseEdit20.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit20.TabIndex = 16;
			// 
			// integerEdit4
			// 
			this.integerEdit4.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "BatteryAmpHour", true ) );
			this.integerEdit4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit4.Location = new System.Drawing.Point( 615, 76 );
			this.integerEdit4.Name = "integerEdit4";
			this.integerEdit4.Size = new System.Drawing.Size( 77, 20 );
			this.integerEdit4.TabIndex = 26;
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point( 197, 16 );
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size( 170, 20 );
			this.label51.TabIndex = 17;
			this.label51.Text = "Model";
			this.label51.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit3
			// 
			this.integerEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "BatteryVoltage", true ) );
			this.integerEdit3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit3.Location = new System.Drawing.Point( 426, 76 );
			this.integerEdit3.Name = "integerEdit3";
			this.integerEdit3.Size = new System.Drawing.Size( 77, 20 );
			this.integerEdit3.TabIndex = 25;
			// 
			// upperCaseEdit19
			// 
			this.upperCaseEdit19.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit19.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "BatteryModel", true ) );
			this.upperCaseEdit19.Location = new System.Drawing.Point( 197, 36 );
			this.upperCaseEdit19.Name = "upperCaseEdit19";
			this.upperCaseEdit19.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit19.TabIndex = 18;
			// 
			// integerEdit2
			// 
			this.integerEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "BatteryYear", true ) );
			this.integerEdit2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit2.Location = new System.Drawing.Point( 615, 36 );
			this.integerEdit2.Name = "integerEdit2";
			this.integerEdit2.Size = new System.Drawing.Size( 77, 20 );
			this.integerEdit2.TabIndex = 24;
			// 
			// label56
			// 
			this.label56.Location = new System.Drawing.Point( 615, 56 );
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size( 77, 20 );
			this.label56.TabIndex = 23;
			this.label56.Text = "Amp / Hour";
			this.label56.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point( 615, 16 );
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size( 77, 20 );
			this.label55.TabIndex = 22;
			this.label55.Text = "Year";
			this.label55.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point( 426, 56 );
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size( 170, 20 );
			this.label54.TabIndex = 21;
			this.label54.Text = "Voltage";
			this.label54.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit21
			// 
			this.upperCaseEdit21.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit21.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "BatterySerialNumber", true ) );
			this.upperCaseEdit21.Location = new System.Drawing.Point( 426, 36 );
			this.upperCaseEdit21.Name = "upperCaseEdit21";
			this.upperCaseEdit21.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit21.TabIndex = 20;
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point( 426, 16 );
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size( 170, 20 );
			this.label53.TabIndex = 19;
			this.label53.Text = "Serial No";
			this.label53.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.label50 );
			this.groupBox1.Controls.Add( this.integerEdit1 );
			this.groupBox1.Controls.Add( this.upperCaseEdit17 );
			this.groupBox1.Controls.Add( this.label38 );
			this.groupBox1.Controls.Add( this.upperCaseEdit18 );
			this.groupBox1.Controls.Add( this.label49 );
			this.groupBox1.Location = new System.Drawing.Point( 8, 228 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 774, 65 );
			this.groupBox1.TabIndex = 50;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Engine";
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point( 427, 13 );
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size( 77, 20 );
			this.label50.TabIndex = 16;
			this.label50.Text = "Cylinders";
			this.label50.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit1
			// 
			this.integerEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "EngineCylinderCount", true ) );
			this.integerEdit1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit1.Location = new System.Drawing.Point( 427, 33 );
			this.integerEdit1.Name = "integerEdit1";
			this.integerEdit1.Size = new System.Drawing.Size( 77, 20 );
			this.integerEdit1.TabIndex = 15;
			// 
			// upperCaseEdit17
			// 
			this.upperCaseEdit17.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit17.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "EngineModel", true ) );
			this.upperCaseEdit17.Location = new System.Drawing.Point( 198, 36 );
			this.upperCaseEdit17.Name = "upperCaseEdit17";
			this.upperCaseEdit17.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit17.TabIndex = 14;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point( 198, 16 );
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size( 170, 20 );
			this.label38.TabIndex = 13;
			this.label38.Text = "Model";
			this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit18
			// 
			this.upperCaseEdit18.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit18.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "EngineMake", true ) );
			this.upperCaseEdit18.Location = new System.Drawing.Point( 13, 33 );
			this.upperCaseEdit18.Name = "upperCaseEdit18";
			this.upperCaseEdit18.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit18.TabIndex = 12;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point( 13, 13 );
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size( 170, 20 );
			this.label49.TabIndex = 11;
			this.label49.Text = "Make";
			this.label49.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add( this.switchEdit1 );
			this.groupBox6.Controls.Add( this.generalTextEdit1 );
			this.groupBox6.Controls.Add( this.label40 );
			this.groupBox6.Location = new System.Drawing.Point( 9, 157 );
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size( 772, 63 );
			this.groupBox6.TabIndex = 49;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Attachments";
			// 
			// switchEdit1
			// 
			this.switchEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Checked", this.bindingSource1, "SideShift", true ) );
			this.switchEdit1.Location = new System.Drawing.Point( 18, 31 );
			this.switchEdit1.Name = "switchEdit1";
			this.switchEdit1.Size = new System.Drawing.Size( 104, 20 );
			this.switchEdit1.TabIndex = 5;
			this.switchEdit1.Text = "Side Shift";
			this.switchEdit1.UseVisualStyleBackColor = true;
			// 
			// generalTextEdit1
			// 
			this.generalTextEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Attachments", true ) );
			this.generalTextEdit1.Location = new System.Drawing.Point( 197, 37 );
			this.generalTextEdit1.Name = "generalTextEdit1";
			this.generalTextEdit1.Size = new System.Drawing.Size( 519, 20 );
			this.generalTextEdit1.TabIndex = 4;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point( 197, 17 );
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size( 519, 20 );
			this.label40.TabIndex = 4;
			this.label40.Text = "Specify";
			this.label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.generalTextEdit2 );
			this.groupBox2.Controls.Add( this.label39 );
			this.groupBox2.Location = new System.Drawing.Point( 8, 87 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size( 774, 62 );
			this.groupBox2.TabIndex = 48;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Forks";
			// 
			// generalTextEdit2
			// 
			this.generalTextEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "Forks", true ) );
			this.generalTextEdit2.Location = new System.Drawing.Point( 13, 31 );
			this.generalTextEdit2.Name = "generalTextEdit2";
			this.generalTextEdit2.Size = new System.Drawing.Size( 296, 20 );
			this.generalTextEdit2.TabIndex = 3;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point( 13, 11 );
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size( 296, 20 );
			this.label39.TabIndex = 2;
			this.label39.Text = "Class && Length";
			this.label39.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add( this.baseCombo_MastType );
			this.groupBox4.Controls.Add( this.label76 );
			this.groupBox4.Controls.Add( this.quantityEdit8 );
			this.groupBox4.Controls.Add( this.label48 );
			this.groupBox4.Controls.Add( this.quantityEdit7 );
			this.groupBox4.Controls.Add( this.quantityEdit6 );
			this.groupBox4.Controls.Add( this.label29 );
			this.groupBox4.Controls.Add( this.label47 );
			this.groupBox4.Controls.Add( this.upperCaseEdit16 );
			this.groupBox4.Controls.Add( this.label28 );
			this.groupBox4.Controls.Add( this.upperCaseEdit15 );
			this.groupBox4.Controls.Add( this.label27 );
			this.groupBox4.Location = new System.Drawing.Point( 8, 6 );
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size( 776, 73 );
			this.groupBox4.TabIndex = 46;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Mast";
			// 
			// baseCombo_MastType
			// 
			this.baseCombo_MastType.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "MastType", true ) );
			this.baseCombo_MastType.DataSource = null;
			this.baseCombo_MastType.DisplayMember = "";
			this.baseCombo_MastType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_MastType.Location = new System.Drawing.Point( 385, 34 );
			this.baseCombo_MastType.Name = "baseCombo_MastType";
			this.baseCombo_MastType.ReadOnly = false;
			this.baseCombo_MastType.Size = new System.Drawing.Size( 128, 21 );
			this.baseCombo_MastType.TabIndex = 31;
			this.baseCombo_MastType.ValueMember = "";
			// 
			// label76
			// 
			this.label76.Location = new System.Drawing.Point( 385, 11 );
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size( 128, 20 );
			this.label76.TabIndex = 30;
			this.label76.Text = "Type";
			this.label76.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// quantityEdit8
			// 
			this.quantityEdit8.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "MastFreeLift", true ) );
			this.quantityEdit8.Location = new System.Drawing.Point( 701, 34 );
			this.quantityEdit8.Name = "quantityEdit8";
			this.quantityEdit8.Size = new System.Drawing.Size( 69, 20 );
			this.quantityEdit8.TabIndex = 29;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point( 701, 11 );
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size( 69, 20 );
			this.label48.TabIndex = 28;
			this.label48.Text = "Free Lift";
			this.label48.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// quantityEdit7
			// 
			this.quantityEdit7.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "MastLiftHeight", true ) );
			this.quantityEdit7.Location = new System.Drawing.Point( 616, 34 );
			this.quantityEdit7.Name = "quantityEdit7";
			this.quantityEdit7.Size = new System.Drawing.Size( 69, 20 );
			this.quantityEdit7.TabIndex = 27;
			// 
			// quantityEdit6
			// 
			this.quantityEdit6.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "MastLoweredHeight", true ) );
			this.quantityEdit6.Location = new System.Drawing.Point( 531, 34 );
			this.quantityEdit6.Name = "quantityEdit6";
			this.quantityEdit6.Size = new System.Drawing.Size( 69, 20 );
			this.quantityEdit6.TabIndex = 26;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point( 616, 11 );
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size( 69, 20 );
			this.label29.TabIndex = 13;
			this.label29.Text = "Lift Height";
			this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point( 531, 11 );
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size( 69, 20 );
			this.label47.TabIndex = 11;
			this.label47.Text = "Height Low.";
			this.label47.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit16
			// 
			this.upperCaseEdit16.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit16.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "MastModel", true ) );
			this.upperCaseEdit16.Location = new System.Drawing.Point( 198, 34 );
			this.upperCaseEdit16.Name = "upperCaseEdit16";
			this.upperCaseEdit16.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit16.TabIndex = 10;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point( 198, 11 );
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size( 170, 20 );
			this.label28.TabIndex = 9;
			this.label28.Text = "Model";
			this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit15
			// 
			this.upperCaseEdit15.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit15.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "MastMake", true ) );
			this.upperCaseEdit15.Location = new System.Drawing.Point( 13, 34 );
			this.upperCaseEdit15.Name = "upperCaseEdit15";
			this.upperCaseEdit15.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit15.TabIndex = 8;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point( 13, 11 );
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size( 170, 20 );
			this.label27.TabIndex = 7;
			this.label27.Text = "Make";
			this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage_General3
			// 
			this.tabPage_General3.Controls.Add( this.groupBox10 );
			this.tabPage_General3.Controls.Add( this.groupBox9 );
			this.tabPage_General3.Controls.Add( this.groupBox3 );
			this.tabPage_General3.Controls.Add( this.groupBox5 );
			this.tabPage_General3.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_General3.Name = "tabPage_General3";
			this.tabPage_General3.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage_General3.Size = new System.Drawing.Size( 784, 520 );
			this.tabPage_General3.TabIndex = 4;
			this.tabPage_General3.Text = "Maintenance";
			this.tabPage_General3.UseVisualStyleBackColor = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add( this.dateEdit2 );
			this.groupBox10.Controls.Add( this.label62 );
			this.groupBox10.Controls.Add( this.integerEdit_MachineHours );
			this.groupBox10.Controls.Add( this.label31 );
			this.groupBox10.Controls.Add( this.dateEdit_LastOdometerReadingDate );
			this.groupBox10.Controls.Add( this.label44 );
			this.groupBox10.Controls.Add( this.label5 );
			this.groupBox10.Controls.Add( this.integerEdit_LastOdometerReading );
			this.groupBox10.Controls.Add( this.label6 );
			this.groupBox10.Controls.Add( this.label7 );
			this.groupBox10.Controls.Add( this.dateEdit3 );
			this.groupBox10.Controls.Add( this.label8 );
			this.groupBox10.Controls.Add( this.label_Service8 );
			this.groupBox10.Controls.Add( this.dateEdit4 );
			this.groupBox10.Controls.Add( this.label_Service4 );
			this.groupBox10.Controls.Add( this.dateEdit1 );
			this.groupBox10.Controls.Add( this.label_Service1 );
			this.groupBox10.Controls.Add( this.label11 );
			this.groupBox10.Controls.Add( this.label_Service2 );
			this.groupBox10.Controls.Add( this.label_Service3 );
			this.groupBox10.Controls.Add( this.integerEdit_Service4 );
			this.groupBox10.Controls.Add( this.label_Service5 );
			this.groupBox10.Controls.Add( this.integerEdit_Service8 );
			this.groupBox10.Controls.Add( this.label_Service6 );
			this.groupBox10.Controls.Add( this.label9 );
			this.groupBox10.Controls.Add( this.dateEdit5 );
			this.groupBox10.Controls.Add( this.label_Service7 );
			this.groupBox10.Controls.Add( this.integerEdit_Service7 );
			this.groupBox10.Controls.Add( this.label36 );
			this.groupBox10.Controls.Add( this.integerEdit_OdometerDueKm );
			this.groupBox10.Controls.Add( this.switchEdit_WofCof );
			this.groupBox10.Controls.Add( this.integerEdit_Service6 );
			this.groupBox10.Controls.Add( this.label10 );
			this.groupBox10.Controls.Add( this.dateEdit6 );
			this.groupBox10.Controls.Add( this.integerEdit_Service1 );
			this.groupBox10.Controls.Add( this.integerEdit_Service5 );
			this.groupBox10.Controls.Add( this.integerEdit_Service2 );
			this.groupBox10.Controls.Add( this.integerEdit_Service3 );
			this.groupBox10.Location = new System.Drawing.Point( 6, 318 );
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size( 768, 190 );
			this.groupBox10.TabIndex = 49;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Variables";
			// 
			// dateEdit2
			// 
			this.dateEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LastMachineHoursReadingDate", true ) );
			this.dateEdit2.Location = new System.Drawing.Point( 133, 96 );
			this.dateEdit2.Name = "dateEdit2";
			this.dateEdit2.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit2.TabIndex = 66;
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point( 133, 36 );
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size( 100, 20 );
			this.label62.TabIndex = 65;
			this.label62.Text = "Machine Hours";
			this.label62.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_MachineHours
			// 
			this.integerEdit_MachineHours.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "MachineHours", true ) );
			this.integerEdit_MachineHours.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_MachineHours.Location = new System.Drawing.Point( 133, 56 );
			this.integerEdit_MachineHours.Name = "integerEdit_MachineHours";
			this.integerEdit_MachineHours.Size = new System.Drawing.Size( 100, 20 );
			this.integerEdit_MachineHours.TabIndex = 64;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point( 15, 16 );
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size( 247, 20 );
			this.label31.TabIndex = 24;
			this.label31.Text = "Meter is Odo/Hub Odo/Hour Meter (Km or Hours)";
			this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point( 133, 76 );
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size( 100, 20 );
			this.label44.TabIndex = 63;
			this.label44.Text = "Last Hours Date";
			this.label44.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Service8
			// 
			this.label_Service8.Location = new System.Drawing.Point( 635, 136 );
			this.label_Service8.Name = "label_Service8";
			this.label_Service8.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service8.TabIndex = 59;
			this.label_Service8.Text = "P.M.Service 8";
			this.label_Service8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Service4
			// 
			this.label_Service4.Location = new System.Drawing.Point( 518, 136 );
			this.label_Service4.Name = "label_Service4";
			this.label_Service4.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service4.TabIndex = 51;
			this.label_Service4.Text = "Service D";
			this.label_Service4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Service1
			// 
			this.label_Service1.Location = new System.Drawing.Point( 518, 16 );
			this.label_Service1.Name = "label_Service1";
			this.label_Service1.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service1.TabIndex = 45;
			this.label_Service1.Text = "Service A";
			this.label_Service1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Service2
			// 
			this.label_Service2.Location = new System.Drawing.Point( 518, 56 );
			this.label_Service2.Name = "label_Service2";
			this.label_Service2.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service2.TabIndex = 47;
			this.label_Service2.Text = "Service B";
			this.label_Service2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Service3
			// 
			this.label_Service3.Location = new System.Drawing.Point( 518, 96 );
			this.label_Service3.Name = "label_Service3";
			this.label_Service3.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service3.TabIndex = 49;
			this.label_Service3.Text = "Service C";
			this.label_Service3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_Service4
			// 
			this.integerEdit_Service4.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service4", true ) );
			this.integerEdit_Service4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service4.Location = new System.Drawing.Point( 518, 156 );
			this.integerEdit_Service4.Name = "integerEdit_Service4";
			this.integerEdit_Service4.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service4.TabIndex = 52;
			// 
			// label_Service5
			// 
			this.label_Service5.Location = new System.Drawing.Point( 635, 16 );
			this.label_Service5.Name = "label_Service5";
			this.label_Service5.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service5.TabIndex = 53;
			this.label_Service5.Text = "P.M.Service 5";
			this.label_Service5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_Service8
			// 
			this.integerEdit_Service8.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service8", true ) );
			this.integerEdit_Service8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service8.Location = new System.Drawing.Point( 635, 156 );
			this.integerEdit_Service8.Name = "integerEdit_Service8";
			this.integerEdit_Service8.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service8.TabIndex = 60;
			// 
			// label_Service6
			// 
			this.label_Service6.Location = new System.Drawing.Point( 635, 56 );
			this.label_Service6.Name = "label_Service6";
			this.label_Service6.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service6.TabIndex = 55;
			this.label_Service6.Text = "P.M.Service 6";
			this.label_Service6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label_Service7
			// 
			this.label_Service7.Location = new System.Drawing.Point( 635, 96 );
			this.label_Service7.Name = "label_Service7";
			this.label_Service7.Size = new System.Drawing.Size( 80, 20 );
			this.label_Service7.TabIndex = 57;
			this.label_Service7.Text = "P.M.Service 7";
			this.label_Service7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_Service7
			// 
			this.integerEdit_Service7.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service7", true ) );
			this.integerEdit_Service7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service7.Location = new System.Drawing.Point( 635, 116 );
			this.integerEdit_Service7.Name = "integerEdit_Service7";
			this.integerEdit_Service7.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service7.TabIndex = 58;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point( 400, 16 );
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size( 100, 20 );
			this.label36.TabIndex = 32;
			this.label36.Text = "RUC's Due (Km)";
			this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// integerEdit_OdometerDueKm
			// 
			this.integerEdit_OdometerDueKm.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "OdometerDueKm", true ) );
			this.integerEdit_OdometerDueKm.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_OdometerDueKm.Location = new System.Drawing.Point( 400, 36 );
			this.integerEdit_OdometerDueKm.Name = "integerEdit_OdometerDueKm";
			this.integerEdit_OdometerDueKm.Size = new System.Drawing.Size( 100, 20 );
			this.integerEdit_OdometerDueKm.TabIndex = 33;
			// 
			// switchEdit_WofCof
			// 
			this.switchEdit_WofCof.DataBindings.Add( new System.Windows.Forms.Binding( "Checked", this.bindingSource1, "HasWofCof", true ) );
			this.switchEdit_WofCof.Location = new System.Drawing.Point( 400, 96 );
			this.switchEdit_WofCof.Name = "switchEdit_WofCof";
			this.switchEdit_WofCof.Size = new System.Drawing.Size( 100, 40 );
			this.switchEdit_WofCof.TabIndex = 40;
			this.switchEdit_WofCof.Text = "Has WOF/COF";
			this.switchEdit_WofCof.UseVisualStyleBackColor = true;
			// 
			// integerEdit_Service6
			// 
			this.integerEdit_Service6.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service6", true ) );
			this.integerEdit_Service6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service6.Location = new System.Drawing.Point( 635, 76 );
			this.integerEdit_Service6.Name = "integerEdit_Service6";
			this.integerEdit_Service6.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service6.TabIndex = 56;
			// 
			// integerEdit_Service1
			// 
			this.integerEdit_Service1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service1", true ) );
			this.integerEdit_Service1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service1.Location = new System.Drawing.Point( 518, 36 );
			this.integerEdit_Service1.Name = "integerEdit_Service1";
			this.integerEdit_Service1.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service1.TabIndex = 46;
			// 
			// integerEdit_Service5
			// 
			this.integerEdit_Service5.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service5", true ) );
			this.integerEdit_Service5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service5.Location = new System.Drawing.Point( 635, 36 );
			this.integerEdit_Service5.Name = "integerEdit_Service5";
			this.integerEdit_Service5.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service5.TabIndex = 54;
			// 
			// integerEdit_Service2
			// 
			this.integerEdit_Service2.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service2", true ) );
			this.integerEdit_Service2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service2.Location = new System.Drawing.Point( 518, 76 );
			this.integerEdit_Service2.Name = "integerEdit_Service2";
			this.integerEdit_Service2.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service2.TabIndex = 48;
			// 
			// integerEdit_Service3
			// 
			this.integerEdit_Service3.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "Service3", true ) );
			this.integerEdit_Service3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.integerEdit_Service3.Location = new System.Drawing.Point( 518, 116 );
			this.integerEdit_Service3.Name = "integerEdit_Service3";
			this.integerEdit_Service3.Size = new System.Drawing.Size( 80, 20 );
			this.integerEdit_Service3.TabIndex = 50;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add( this.baseCombo_SteerType );
			this.groupBox9.Controls.Add( this.baseCombo_DriveType );
			this.groupBox9.Controls.Add( this.label80 );
			this.groupBox9.Controls.Add( this.label79 );
			this.groupBox9.Controls.Add( this.upperCaseEdit26 );
			this.groupBox9.Controls.Add( this.upperCaseEdit25 );
			this.groupBox9.Controls.Add( this.label61 );
			this.groupBox9.Controls.Add( this.label60 );
			this.groupBox9.Location = new System.Drawing.Point( 6, 209 );
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size( 768, 101 );
			this.groupBox9.TabIndex = 48;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Tyres";
			// 
			// baseCombo_SteerType
			// 
			this.baseCombo_SteerType.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "TyreSteerType", true ) );
			this.baseCombo_SteerType.DataSource = null;
			this.baseCombo_SteerType.DisplayMember = "";
			this.baseCombo_SteerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_SteerType.Location = new System.Drawing.Point( 274, 73 );
			this.baseCombo_SteerType.Name = "baseCombo_SteerType";
			this.baseCombo_SteerType.ReadOnly = false;
			this.baseCombo_SteerType.Size = new System.Drawing.Size( 120, 21 );
			this.baseCombo_SteerType.TabIndex = 13;
			this.baseCombo_SteerType.ValueMember = "";
			// 
			// baseCombo_DriveType
			// 
			this.baseCombo_DriveType.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "TyreDriveType", true ) );
			this.baseCombo_DriveType.DataSource = null;
			this.baseCombo_DriveType.DisplayMember = "";
			this.baseCombo_DriveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_DriveType.Location = new System.Drawing.Point( 274, 32 );
			this.baseCombo_DriveType.Name = "baseCombo_DriveType";
			this.baseCombo_DriveType.ReadOnly = false;
			this.baseCombo_DriveType.Size = new System.Drawing.Size( 120, 21 );
			this.baseCombo_DriveType.TabIndex = 12;
			this.baseCombo_DriveType.ValueMember = "";
			// 
			// label80
			// 
			this.label80.Location = new System.Drawing.Point( 274, 53 );
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size( 120, 20 );
			this.label80.TabIndex = 11;
			this.label80.Text = "Steer Type";
			this.label80.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label79
			// 
			this.label79.Location = new System.Drawing.Point( 274, 12 );
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size( 120, 20 );
			this.label79.TabIndex = 10;
			this.label79.Text = "Drive Type";
			this.label79.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit26
			// 
			this.upperCaseEdit26.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit26.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "TyreSteerSize", true ) );
			this.upperCaseEdit26.Location = new System.Drawing.Point( 18, 72 );
			this.upperCaseEdit26.Name = "upperCaseEdit26";
			this.upperCaseEdit26.Size = new System.Drawing.Size( 215, 20 );
			this.upperCaseEdit26.TabIndex = 9;
			// 
			// upperCaseEdit25
			// 
			this.upperCaseEdit25.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit25.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "TyreDriveSize", true ) );
			this.upperCaseEdit25.Location = new System.Drawing.Point( 18, 32 );
			this.upperCaseEdit25.Name = "upperCaseEdit25";
			this.upperCaseEdit25.Size = new System.Drawing.Size( 215, 20 );
			this.upperCaseEdit25.TabIndex = 8;
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point( 18, 52 );
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size( 215, 20 );
			this.label61.TabIndex = 3;
			this.label61.Text = "Steer Size";
			this.label61.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point( 18, 12 );
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size( 215, 20 );
			this.label60.TabIndex = 1;
			this.label60.Text = "Drive Size";
			this.label60.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add( this.quantityEdit5 );
			this.groupBox3.Controls.Add( this.label26 );
			this.groupBox3.Controls.Add( this.upperCaseEdit14 );
			this.groupBox3.Controls.Add( this.label46 );
			this.groupBox3.Controls.Add( this.label45 );
			this.groupBox3.Controls.Add( this.label22 );
			this.groupBox3.Controls.Add( this.label24 );
			this.groupBox3.Controls.Add( this.quantityEdit4 );
			this.groupBox3.Controls.Add( this.upperCaseEdit11 );
			this.groupBox3.Controls.Add( this.label25 );
			this.groupBox3.Controls.Add( this.upperCaseEdit12 );
			this.groupBox3.Controls.Add( this.upperCaseEdit10 );
			this.groupBox3.Controls.Add( this.quantityEdit3 );
			this.groupBox3.Controls.Add( this.quantityEdit1 );
			this.groupBox3.Controls.Add( this.label23 );
			this.groupBox3.Controls.Add( this.upperCaseEdit9 );
			this.groupBox3.Controls.Add( this.quantityEdit2 );
			this.groupBox3.Location = new System.Drawing.Point( 3, 6 );
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size( 769, 87 );
			this.groupBox3.TabIndex = 45;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Fluids";
			// 
			// quantityEdit5
			// 
			this.quantityEdit5.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "CoolantQuantity", true ) );
			this.quantityEdit5.Location = new System.Drawing.Point( 549, 52 );
			this.quantityEdit5.Name = "quantityEdit5";
			this.quantityEdit5.Size = new System.Drawing.Size( 52, 20 );
			this.quantityEdit5.TabIndex = 32;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point( 549, 12 );
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size( 109, 20 );
			this.label26.TabIndex = 31;
			this.label26.Text = "Coolant";
			this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit14
			// 
			this.upperCaseEdit14.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit14.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "CoolantSpecifications", true ) );
			this.upperCaseEdit14.Location = new System.Drawing.Point( 549, 32 );
			this.upperCaseEdit14.Name = "upperCaseEdit14";
			this.upperCaseEdit14.Size = new System.Drawing.Size( 109, 20 );
			this.upperCaseEdit14.TabIndex = 30;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point( 22, 32 );
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size( 55, 20 );
			this.label46.TabIndex = 29;
			this.label46.Text = "Type";
			this.label46.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point( 22, 52 );
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size( 55, 20 );
			this.label45.TabIndex = 28;
			this.label45.Text = "Quantity";
			this.label45.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point( 83, 12 );
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size( 109, 20 );
			this.label22.TabIndex = 12;
			this.label22.Text = "Engine Oil";
			this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point( 434, 12 );
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size( 109, 20 );
			this.label24.TabIndex = 18;
			this.label24.Text = "Hydraulic Oil";
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// quantityEdit4
			// 
			this.quantityEdit4.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "HydraulicOilQuantity", true ) );
			this.quantityEdit4.Location = new System.Drawing.Point( 434, 52 );
			this.quantityEdit4.Name = "quantityEdit4";
			this.quantityEdit4.Size = new System.Drawing.Size( 52, 20 );
			this.quantityEdit4.TabIndex = 27;
			// 
			// upperCaseEdit11
			// 
			this.upperCaseEdit11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit11.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "HydraulicOilSpecifications", true ) );
			this.upperCaseEdit11.Location = new System.Drawing.Point( 434, 32 );
			this.upperCaseEdit11.Name = "upperCaseEdit11";
			this.upperCaseEdit11.Size = new System.Drawing.Size( 109, 20 );
			this.upperCaseEdit11.TabIndex = 19;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point( 200, 12 );
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size( 109, 20 );
			this.label25.TabIndex = 14;
			this.label25.Text = "Differential Oil";
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit12
			// 
			this.upperCaseEdit12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit12.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "DifferentialOilSpecifications", true ) );
			this.upperCaseEdit12.Location = new System.Drawing.Point( 200, 32 );
			this.upperCaseEdit12.Name = "upperCaseEdit12";
			this.upperCaseEdit12.Size = new System.Drawing.Size( 109, 20 );
			this.upperCaseEdit12.TabIndex = 15;
			// 
			// upperCaseEdit10
			// 
			this.upperCaseEdit10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit10.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "TransmissionOilSpecifications", true ) );
			this.upperCaseEdit10.Location = new System.Drawing.Point( 317, 32 );
			this.upperCaseEdit10.Name = "upperCaseEdit10";
			this.upperCaseEdit10.Size = new System.Drawing.Size( 109, 20 );
			this.upperCaseEdit10.TabIndex = 17;
			// 
			// quantityEdit3
			// 
			this.quantityEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "TransmissionOilQuantity", true ) );
			this.quantityEdit3.Location = new System.Drawing.Point( 317, 52 );
			this.quantityEdit3.Name = "quantityEdit3";
			this.quantityEdit3.Size = new System.Drawing.Size( 52, 20 );
			this.quantityEdit3.TabIndex = 25;
			// 
			// quantityEdit1
			// 
			this.quantityEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "EngineOilQuantity", true ) );
			this.quantityEdit1.Location = new System.Drawing.Point( 83, 52 );
			this.quantityEdit1.Name = "quantityEdit1";
			this.quantityEdit1.Size = new System.Drawing.Size( 52, 20 );
			this.quantityEdit1.TabIndex = 21;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point( 317, 12 );
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size( 109, 20 );
			this.label23.TabIndex = 16;
			this.label23.Text = "Transmission Oil";
			this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit9
			// 
			this.upperCaseEdit9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit9.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "EngineOilSpecifications", true ) );
			this.upperCaseEdit9.Location = new System.Drawing.Point( 83, 32 );
			this.upperCaseEdit9.Name = "upperCaseEdit9";
			this.upperCaseEdit9.Size = new System.Drawing.Size( 109, 20 );
			this.upperCaseEdit9.TabIndex = 13;
			// 
			// quantityEdit2
			// 
			this.quantityEdit2.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "DifferentialOilQuantity", true ) );
			this.quantityEdit2.Location = new System.Drawing.Point( 200, 52 );
			this.quantityEdit2.Name = "quantityEdit2";
			this.quantityEdit2.Size = new System.Drawing.Size( 52, 20 );
			this.quantityEdit2.TabIndex = 23;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add( this.upperCaseEdit8 );
			this.groupBox5.Controls.Add( this.label16 );
			this.groupBox5.Controls.Add( this.upperCaseEdit4 );
			this.groupBox5.Controls.Add( this.label21 );
			this.groupBox5.Controls.Add( this.label17 );
			this.groupBox5.Controls.Add( this.upperCaseEdit3 );
			this.groupBox5.Controls.Add( this.upperCaseEdit7 );
			this.groupBox5.Controls.Add( this.label18 );
			this.groupBox5.Controls.Add( this.label20 );
			this.groupBox5.Controls.Add( this.upperCaseEdit5 );
			this.groupBox5.Controls.Add( this.label19 );
			this.groupBox5.Controls.Add( this.upperCaseEdit6 );
			this.groupBox5.Location = new System.Drawing.Point( 5, 101 );
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size( 769, 100 );
			this.groupBox5.TabIndex = 47;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Filters";
			// 
			// upperCaseEdit8
			// 
			this.upperCaseEdit8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit8.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "FanbeltSpecifications", true ) );
			this.upperCaseEdit8.Location = new System.Drawing.Point( 546, 76 );
			this.upperCaseEdit8.Name = "upperCaseEdit8";
			this.upperCaseEdit8.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit8.TabIndex = 11;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point( 16, 16 );
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size( 293, 20 );
			this.label16.TabIndex = 0;
			this.label16.Text = "Oil Filter(s)";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit4
			// 
			this.upperCaseEdit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit4.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "FuelFilterSpecifications", true ) );
			this.upperCaseEdit4.Location = new System.Drawing.Point( 16, 76 );
			this.upperCaseEdit4.Name = "upperCaseEdit4";
			this.upperCaseEdit4.Size = new System.Drawing.Size( 293, 20 );
			this.upperCaseEdit4.TabIndex = 3;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point( 546, 56 );
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size( 170, 20 );
			this.label21.TabIndex = 10;
			this.label21.Text = "Fanbelts";
			this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point( 16, 56 );
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size( 293, 20 );
			this.label17.TabIndex = 2;
			this.label17.Text = "Fuel Filter(s)";
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit3
			// 
			this.upperCaseEdit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit3.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "OilFilterSpecifications", true ) );
			this.upperCaseEdit3.Location = new System.Drawing.Point( 16, 36 );
			this.upperCaseEdit3.Name = "upperCaseEdit3";
			this.upperCaseEdit3.Size = new System.Drawing.Size( 293, 20 );
			this.upperCaseEdit3.TabIndex = 1;
			// 
			// upperCaseEdit7
			// 
			this.upperCaseEdit7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit7.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "AirCleanerSpecifications", true ) );
			this.upperCaseEdit7.Location = new System.Drawing.Point( 546, 36 );
			this.upperCaseEdit7.Name = "upperCaseEdit7";
			this.upperCaseEdit7.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit7.TabIndex = 9;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point( 317, 16 );
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size( 170, 20 );
			this.label18.TabIndex = 4;
			this.label18.Text = "Transmission Filter";
			this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point( 546, 16 );
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size( 170, 20 );
			this.label20.TabIndex = 8;
			this.label20.Text = "Air Cleaner";
			this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit5
			// 
			this.upperCaseEdit5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit5.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "TransmissionFilterSpecifications", true ) );
			this.upperCaseEdit5.Location = new System.Drawing.Point( 317, 36 );
			this.upperCaseEdit5.Name = "upperCaseEdit5";
			this.upperCaseEdit5.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit5.TabIndex = 5;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point( 317, 56 );
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size( 170, 20 );
			this.label19.TabIndex = 6;
			this.label19.Text = "Hydraulic Filter";
			this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// upperCaseEdit6
			// 
			this.upperCaseEdit6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit6.DataBindings.Add( new System.Windows.Forms.Binding( "Text", this.bindingSource1, "HydraulicFilterSpecifications", true ) );
			this.upperCaseEdit6.Location = new System.Drawing.Point( 317, 76 );
			this.upperCaseEdit6.Name = "upperCaseEdit6";
			this.upperCaseEdit6.Size = new System.Drawing.Size( 170, 20 );
			this.upperCaseEdit6.TabIndex = 7;
			// 
			// tabPage_Lease
			// 
			this.tabPage_Lease.Controls.Add( this.receivableAccountLookUp1 );
			this.tabPage_Lease.Controls.Add( this.label68 );
			this.tabPage_Lease.Controls.Add( this.baseCombo_LeaseRateFrequency );
			this.tabPage_Lease.Controls.Add( this.decimalEdit1 );
			this.tabPage_Lease.Controls.Add( this.dateEdit8 );
			this.tabPage_Lease.Controls.Add( this.dateEdit7 );
			this.tabPage_Lease.Controls.Add( this.label67 );
			this.tabPage_Lease.Controls.Add( this.label66 );
			this.tabPage_Lease.Controls.Add( this.label65 );
			this.tabPage_Lease.Controls.Add( this.label64 );
			this.tabPage_Lease.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_Lease.Name = "tabPage_Lease";
			this.tabPage_Lease.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage_Lease.Size = new System.Drawing.Size( 784, 520 );
			this.tabPage_Lease.TabIndex = 5;
			this.tabPage_Lease.Text = "Lease/Rental";
			this.tabPage_Lease.UseVisualStyleBackColor = true;
			// 
			// receivableAccountLookUp1
			// 
			this.receivableAccountLookUp1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LeaseReceivableAccount", true ) );
			this.receivableAccountLookUp1.IntValue = 0;
			this.receivableAccountLookUp1.Location = new System.Drawing.Point( 142, 43 );
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.ReadOnly = false;
			this.receivableAccountLookUp1.Size = new System.Drawing.Size( 271, 20 );
			this.receivableAccountLookUp1.TabIndex = 5;
			this.receivableAccountLookUp1.Value = 0;
			// 
			// label68
			// 
			this.label68.Location = new System.Drawing.Point( 142, 23 );
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size( 271, 20 );
			this.label68.TabIndex = 4;
			this.label68.Text = "Receivable Account";
			this.label68.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// baseCombo_LeaseRateFrequency
			// 
			this.baseCombo_LeaseRateFrequency.DataBindings.Add( new System.Windows.Forms.Binding( "SelectedValue", this.bindingSource1, "LeaseRateFrequency", true ) );
			this.baseCombo_LeaseRateFrequency.DataSource = null;
			this.baseCombo_LeaseRateFrequency.DisplayMember = "";
			this.baseCombo_LeaseRateFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_LeaseRateFrequency.Location = new System.Drawing.Point( 429, 83 );
			this.baseCombo_LeaseRateFrequency.Name = "baseCombo_LeaseRateFrequency";
			this.baseCombo_LeaseRateFrequency.ReadOnly = false;
			this.baseCombo_LeaseRateFrequency.Size = new System.Drawing.Size( 156, 21 );
			this.baseCombo_LeaseRateFrequency.TabIndex = 9;
			this.baseCombo_LeaseRateFrequency.ValueMember = "";
			// 
			// decimalEdit1
			// 
			this.decimalEdit1.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LeaseRate", true ) );
			this.decimalEdit1.Location = new System.Drawing.Point( 429, 43 );
			this.decimalEdit1.Name = "decimalEdit1";
			this.decimalEdit1.Size = new System.Drawing.Size( 100, 20 );
			this.decimalEdit1.TabIndex = 7;
			// 
			// dateEdit8
			// 
			this.dateEdit8.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LeaseEndDate", true ) );
			this.dateEdit8.Location = new System.Drawing.Point( 26, 83 );
			this.dateEdit8.Name = "dateEdit8";
			this.dateEdit8.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit8.TabIndex = 3;
			// 
			// dateEdit7
			// 
			this.dateEdit7.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.dateEdit7.DataBindings.Add( new System.Windows.Forms.Binding( "Value", this.bindingSource1, "LeaseStartDate", true ) );
			this.dateEdit7.Location = new System.Drawing.Point( 26, 43 );
			this.dateEdit7.Name = "dateEdit7";
			this.dateEdit7.Size = new System.Drawing.Size( 100, 20 );
			this.dateEdit7.TabIndex = 1;
			// 
			// label67
			// 
			this.label67.Location = new System.Drawing.Point( 26, 63 );
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size( 100, 20 );
			this.label67.TabIndex = 2;
			this.label67.Text = "End Date";
			this.label67.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point( 429, 23 );
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size( 100, 20 );
			this.label66.TabIndex = 6;
			this.label66.Text = "Rate";
			this.label66.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point( 429, 63 );
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size( 156, 20 );
			this.label65.TabIndex = 8;
			this.label65.Text = "Rate Frequency";
			this.label65.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point( 26, 23 );
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size( 100, 20 );
			this.label64.TabIndex = 0;
			this.label64.Text = "Start Date";
			this.label64.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage_IncomeAndExpenses
			// 
			this.tabPage_IncomeAndExpenses.Controls.Add( this.button_ViewYTDTotals );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.moneyEdit_Profit );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.moneyEdit_Expenses );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.moneyEdit_Income );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.label15 );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.label14 );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.label13 );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.splitContainer1 );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.button_ViewMonthTotals );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.dateMonthEndEdit1 );
			this.tabPage_IncomeAndExpenses.Controls.Add( this.label12 );
			this.tabPage_IncomeAndExpenses.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_IncomeAndExpenses.Name = "tabPage_IncomeAndExpenses";
			this.tabPage_IncomeAndExpenses.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage_IncomeAndExpenses.Size = new System.Drawing.Size( 784, 520 );
			this.tabPage_IncomeAndExpenses.TabIndex = 1;
			this.tabPage_IncomeAndExpenses.Text = "Income and Expense Analysis";
			this.tabPage_IncomeAndExpenses.UseVisualStyleBackColor = true;
			// 
			// button_ViewYTDTotals
			// 
			this.button_ViewYTDTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ViewYTDTotals.Location = new System.Drawing.Point( 290, 503 );
			this.button_ViewYTDTotals.Name = "button_ViewYTDTotals";
			this.button_ViewYTDTotals.Size = new System.Drawing.Size( 165, 23 );
			this.button_ViewYTDTotals.TabIndex = 9;
			this.button_ViewYTDTotals.Text = "View YTD Transactions";
			this.button_ViewYTDTotals.UseVisualStyleBackColor = true;
			this.button_ViewYTDTotals.Click += new System.EventHandler( this.button_ViewYTDTotals_Click );
			// 
			// moneyEdit_Profit
			// 
			this.moneyEdit_Profit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.moneyEdit_Profit.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_Profit.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_Profit.Location = new System.Drawing.Point( 676, 506 );
			this.moneyEdit_Profit.Name = "moneyEdit_Profit";
			this.moneyEdit_Profit.ReadOnly = true;
			this.moneyEdit_Profit.Size = new System.Drawing.Size( 100, 20 );
			this.moneyEdit_Profit.TabIndex = 8;
			this.moneyEdit_Profit.TabStop = false;
			// 
			// moneyEdit_Expenses
			// 
			this.moneyEdit_Expenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.moneyEdit_Expenses.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_Expenses.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_Expenses.Location = new System.Drawing.Point( 570, 507 );
			this.moneyEdit_Expenses.Name = "moneyEdit_Expenses";
			this.moneyEdit_Expenses.ReadOnly = true;
			this.moneyEdit_Expenses.Size = new System.Drawing.Size( 100, 20 );
			this.moneyEdit_Expenses.TabIndex = 6;
			this.moneyEdit_Expenses.TabStop = false;
			// 
			// moneyEdit_Income
			// 
			this.moneyEdit_Income.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.moneyEdit_Income.BackColor = System.Drawing.Color.DimGray;
			this.moneyEdit_Income.ForeColor = System.Drawing.Color.Magenta;
			this.moneyEdit_Income.Location = new System.Drawing.Point( 464, 507 );
			this.moneyEdit_Income.Name = "moneyEdit_Income";
			this.moneyEdit_Income.ReadOnly = true;
			this.moneyEdit_Income.Size = new System.Drawing.Size( 100, 20 );
			this.moneyEdit_Income.TabIndex = 4;
			this.moneyEdit_Income.TabStop = false;
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label15.Location = new System.Drawing.Point( 676, 487 );
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size( 100, 19 );
			this.label15.TabIndex = 7;
			this.label15.Text = "Gross Profit";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label14.Location = new System.Drawing.Point( 570, 487 );
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size( 100, 19 );
			this.label14.TabIndex = 5;
			this.label14.Text = "Expenses";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label13
			// 
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label13.Location = new System.Drawing.Point( 464, 487 );
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size( 100, 19 );
			this.label13.TabIndex = 3;
			this.label13.Text = "Income";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlText;
			this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add( this.dataGridViewBase_Income );
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add( this.dataGridViewBase_Expenses );
			this.splitContainer1.Size = new System.Drawing.Size( 789, 484 );
			this.splitContainer1.SplitterDistance = 233;
			this.splitContainer1.TabIndex = 5;
			// 
			// dataGridViewBase_Income
			// 
			this.dataGridViewBase_Income.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase_Income.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_Income.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column10,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4_Quantity,
            this.Column5,
            this.Column6_Price,
            this.Column7,
            this.Column8} );
			this.dataGridViewBase_Income.Location = new System.Drawing.Point( 0, 0 );
			this.dataGridViewBase_Income.Name = "dataGridViewBase_Income";
			this.dataGridViewBase_Income.Size = new System.Drawing.Size( 783, 233 );
			this.dataGridViewBase_Income.TabIndex = 0;
			// 
			// Column10
			// 
			this.Column10.DataPropertyName = "TransactionDate";
			dataGridViewCellStyle1.Format = "dd-MMM-yy";
			this.Column10.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column10.HeaderText = "Date";
			this.Column10.Name = "Column10";
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "AccountDescription";
			this.Column1.FillWeight = 200F;
			this.Column1.HeaderText = "Account Description";
			this.Column1.Name = "Column1";
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "StockCode";
			this.Column2.HeaderText = "Stock";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "Description";
			this.Column3.FillWeight = 200F;
			this.Column3.HeaderText = "Description";
			this.Column3.Name = "Column3";
			// 
			// Column4_Quantity
			// 
			this.Column4_Quantity.DataPropertyName = "Quantity";
			this.Column4_Quantity.HeaderText = "Quantity";
			this.Column4_Quantity.Name = "Column4_Quantity";
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "Unit";
			this.Column5.HeaderText = "Unit";
			this.Column5.Name = "Column5";
			// 
			// Column6_Price
			// 
			this.Column6_Price.DataPropertyName = "Price";
			this.Column6_Price.HeaderText = "Price";
			this.Column6_Price.Name = "Column6_Price";
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "DiscountPercent";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "n2";
			this.Column7.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column7.HeaderText = "Disc %";
			this.Column7.Name = "Column7";
			// 
			// Column8
			// 
			this.Column8.DataPropertyName = "ExcludingTaxAmount";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "n2";
			this.Column8.DefaultCellStyle = dataGridViewCellStyle3;
			this.Column8.HeaderText = "Excluding Tax";
			this.Column8.Name = "Column8";
			// 
			// dataGridViewBase_Expenses
			// 
			this.dataGridViewBase_Expenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase_Expenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_Expenses.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column12,
            this.Column4,
            this.Column6,
            this.Column9,
            this.Column10_Quantity,
            this.Column11,
            this.Column12_Price,
            this.Column13,
            this.Column14} );
			this.dataGridViewBase_Expenses.Location = new System.Drawing.Point( 0, 0 );
			this.dataGridViewBase_Expenses.Name = "dataGridViewBase_Expenses";
			this.dataGridViewBase_Expenses.Size = new System.Drawing.Size( 783, 247 );
			this.dataGridViewBase_Expenses.TabIndex = 0;
			// 
			// Column12
			// 
			this.Column12.DataPropertyName = "TransactionDate";
			dataGridViewCellStyle4.Format = "dd-MMM-yy";
			this.Column12.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column12.HeaderText = "Date";
			this.Column12.Name = "Column12";
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "AccountDescription";
			this.Column4.FillWeight = 200F;
			this.Column4.HeaderText = "Account Description";
			this.Column4.Name = "Column4";
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "StockCode";
			this.Column6.HeaderText = "Stock";
			this.Column6.Name = "Column6";
			// 
			// Column9
			// 
			this.Column9.DataPropertyName = "Description";
			this.Column9.FillWeight = 200F;
			this.Column9.HeaderText = "Description";
			this.Column9.Name = "Column9";
			// 
			// Column10_Quantity
			// 
			this.Column10_Quantity.DataPropertyName = "Quantity";
			this.Column10_Quantity.HeaderText = "Quantity";
			this.Column10_Quantity.Name = "Column10_Quantity";
			// 
			// Column11
			// 
			this.Column11.HeaderText = "Unit";
			this.Column11.Name = "Column11";
			// 
			// Column12_Price
			// 
			this.Column12_Price.DataPropertyName = "Price";
			this.Column12_Price.HeaderText = "Price";
			this.Column12_Price.Name = "Column12_Price";
			// 
			// Column13
			// 
			this.Column13.DataPropertyName = "DiscountPercent";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "n2";
			this.Column13.DefaultCellStyle = dataGridViewCellStyle5;
			this.Column13.HeaderText = "Disc %";
			this.Column13.Name = "Column13";
			// 
			// Column14
			// 
			this.Column14.DataPropertyName = "ExcludingTaxAmount";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "n2";
			this.Column14.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column14.HeaderText = "Excluding Tax";
			this.Column14.Name = "Column14";
			// 
			// button_ViewMonthTotals
			// 
			this.button_ViewMonthTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_ViewMonthTotals.Location = new System.Drawing.Point( 114, 503 );
			this.button_ViewMonthTotals.Name = "button_ViewMonthTotals";
			this.button_ViewMonthTotals.Size = new System.Drawing.Size( 165, 23 );
			this.button_ViewMonthTotals.TabIndex = 2;
			this.button_ViewMonthTotals.Text = "View Month Transactions";
			this.button_ViewMonthTotals.UseVisualStyleBackColor = true;
			this.button_ViewMonthTotals.Click += new System.EventHandler( this.button_ViewMonthTotals_Click );
			// 
			// dateMonthEndEdit1
			// 
			this.dateMonthEndEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dateMonthEndEdit1.BackColor = System.Drawing.Color.White;
			this.dateMonthEndEdit1.Location = new System.Drawing.Point( 8, 506 );
			this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
			this.dateMonthEndEdit1.Size = new System.Drawing.Size( 100, 20 );
			this.dateMonthEndEdit1.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label12.Location = new System.Drawing.Point( 8, 487 );
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size( 100, 19 );
			this.label12.TabIndex = 0;
			this.label12.Text = "Month End Date";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabPage_SearchInvoiceLines
			// 
			this.tabPage_SearchInvoiceLines.Controls.Add( this.upperCaseEdit_SearchKeywords );
			this.tabPage_SearchInvoiceLines.Controls.Add( this.button_Search );
			this.tabPage_SearchInvoiceLines.Controls.Add( this.label30 );
			this.tabPage_SearchInvoiceLines.Controls.Add( this.dataGridViewBase_InvoiceLines );
			this.tabPage_SearchInvoiceLines.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage_SearchInvoiceLines.Name = "tabPage_SearchInvoiceLines";
			this.tabPage_SearchInvoiceLines.Size = new System.Drawing.Size( 784, 520 );
			this.tabPage_SearchInvoiceLines.TabIndex = 2;
			this.tabPage_SearchInvoiceLines.Text = "Search Invoice Line Details";
			this.tabPage_SearchInvoiceLines.UseVisualStyleBackColor = true;
			// 
			// upperCaseEdit_SearchKeywords
			// 
			this.upperCaseEdit_SearchKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.upperCaseEdit_SearchKeywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_SearchKeywords.Location = new System.Drawing.Point( 8, 506 );
			this.upperCaseEdit_SearchKeywords.Name = "upperCaseEdit_SearchKeywords";
			this.upperCaseEdit_SearchKeywords.Size = new System.Drawing.Size( 206, 20 );
			this.upperCaseEdit_SearchKeywords.TabIndex = 2;
			// 
			// button_Search
			// 
			this.button_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Search.Location = new System.Drawing.Point( 220, 503 );
			this.button_Search.Name = "button_Search";
			this.button_Search.Size = new System.Drawing.Size( 174, 23 );
			this.button_Search.TabIndex = 3;
			this.button_Search.Text = "Search";
			this.button_Search.UseVisualStyleBackColor = true;
			this.button_Search.Click += new System.EventHandler( this.button_Search_Click );
			// 
			// label30
			// 
			this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label30.Location = new System.Drawing.Point( 8, 487 );
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size( 206, 19 );
			this.label30.TabIndex = 1;
			this.label30.Text = "Keywords";
			this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataGridViewBase_InvoiceLines
			// 
			this.dataGridViewBase_InvoiceLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewBase_InvoiceLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewBase_InvoiceLines.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9} );
			this.dataGridViewBase_InvoiceLines.Location = new System.Drawing.Point( 0, 0 );
			this.dataGridViewBase_InvoiceLines.Name = "dataGridViewBase_InvoiceLines";
			this.dataGridViewBase_InvoiceLines.Size = new System.Drawing.Size( 801, 483 );
			this.dataGridViewBase_InvoiceLines.TabIndex = 0;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "TransactionDate";
			dataGridViewCellStyle7.Format = "dd-MMM-yy";
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
			this.dataGridViewTextBoxColumn1.HeaderText = "Date";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Description";
			this.dataGridViewTextBoxColumn2.FillWeight = 200F;
			this.dataGridViewTextBoxColumn2.HeaderText = "Description";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Quantity";
			this.dataGridViewTextBoxColumn5.HeaderText = "Quantity";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.DataPropertyName = "Price";
			this.dataGridViewTextBoxColumn7.HeaderText = "Price";
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.DataPropertyName = "DiscountPercent";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "n2";
			this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle8;
			this.dataGridViewTextBoxColumn8.HeaderText = "Disc %";
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			// 
			// dataGridViewTextBoxColumn9
			// 
			this.dataGridViewTextBoxColumn9.DataPropertyName = "ExcludingTaxAmount";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "n2";
			this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewTextBoxColumn9.HeaderText = "Excluding Tax";
			this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			// 
			// button_TruckDetailReport
			// 
			this.button_TruckDetailReport.Location = new System.Drawing.Point( 513, 489 );
			this.button_TruckDetailReport.Name = "button_TruckDetailReport";
			this.button_TruckDetailReport.Size = new System.Drawing.Size( 263, 23 );
			this.button_TruckDetailReport.TabIndex = 79;
			this.button_TruckDetailReport.Text = "Truck Details Report";
			this.button_TruckDetailReport.UseVisualStyleBackColor = true;
			this.button_TruckDetailReport.Click += new System.EventHandler( this.button_TruckDetailReport_Click );
			// 
			// TruckEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 792, 574 );
			this.Controls.Add( this.tabControl1 );
			this.MinimumSize = new System.Drawing.Size( 0, 0 );
			this.Name = "TruckEdit";
			this.Text = "Truck";
			this.Load += new System.EventHandler( this.TruckEdit_Load );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.tabControl1, 0 );
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.tabControl1.ResumeLayout( false );
			this.tabPage_General.ResumeLayout( false );
			this.tabPage_General.PerformLayout();
			this.tabPage_General2.ResumeLayout( false );
			this.groupBox8.ResumeLayout( false );
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout( false );
			this.groupBox7.PerformLayout();
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout( false );
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout( false );
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout( false );
			this.groupBox4.PerformLayout();
			this.tabPage_General3.ResumeLayout( false );
			this.groupBox10.ResumeLayout( false );
			this.groupBox10.PerformLayout();
			this.groupBox9.ResumeLayout( false );
			this.groupBox9.PerformLayout();
			this.groupBox3.ResumeLayout( false );
			this.groupBox3.PerformLayout();
			this.groupBox5.ResumeLayout( false );
			this.groupBox5.PerformLayout();
			this.tabPage_Lease.ResumeLayout( false );
			this.tabPage_Lease.PerformLayout();
			this.tabPage_IncomeAndExpenses.ResumeLayout( false );
			this.tabPage_IncomeAndExpenses.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout( false );
			this.splitContainer1.Panel2.ResumeLayout( false );
			this.splitContainer1.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Income)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_Expenses)).EndInit();
			this.tabPage_SearchInvoiceLines.ResumeLayout( false );
			this.tabPage_SearchInvoiceLines.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_InvoiceLines)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private Veldazo.SwitchEdit switchEdit_Active;
		private Veldazo.GeneralTextEdit generalTextEdit_Description;
		private Veldazo.UpperCaseEdit upperCaseEdit1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The designer gives this the TruckDR type as its source; TruckEdit_Load replaces that
		/// with the Truck table, and every bound editor reads and writes through it.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource1;
		private BaseCombo baseCombo_Type;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Veldazo.UpperCaseEdit upperCaseEdit2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private Veldazo.DateEdit dateEdit1;
		private Veldazo.DateEdit dateEdit_LastOdometerReadingDate;
		private Veldazo.DateEdit dateEdit3;
		private Veldazo.DateEdit dateEdit4;
		private Veldazo.DateEdit dateEdit5;
		private Veldazo.DateEdit dateEdit6;
		private Veldazo.IntegerEdit integerEdit_LastOdometerReading;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_General;
		private System.Windows.Forms.TabPage tabPage_IncomeAndExpenses;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button button_ViewMonthTotals;
		/// <summary>
		/// The month and year-to-date buttons share this month-end date; DateTime.MinValue from it
		/// means no date was entered.
		/// </summary>
		private Veldazo.DateMonthEndEdit dateMonthEndEdit1;
		/// <summary>
		/// The three read-only totals are filled by updateGridsWithInvoiceDetails, with profit
		/// being income minus expenses.
		/// </summary>
		private Veldazo.MoneyEdit moneyEdit_Profit;
		private Veldazo.MoneyEdit moneyEdit_Expenses;
		private Veldazo.MoneyEdit moneyEdit_Income;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private DataGridViewBase dataGridViewBase_Income;
		private DataGridViewBase dataGridViewBase_Expenses;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4_Quantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6_Price;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column10_Quantity;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column12_Price;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
		private Veldazo.QuantityEdit quantityEdit4;
		private Veldazo.QuantityEdit quantityEdit3;
		private Veldazo.QuantityEdit quantityEdit2;
		private Veldazo.QuantityEdit quantityEdit1;
		private Veldazo.UpperCaseEdit upperCaseEdit12;
		private System.Windows.Forms.Label label25;
		private Veldazo.UpperCaseEdit upperCaseEdit11;
		private System.Windows.Forms.Label label24;
		private Veldazo.UpperCaseEdit upperCaseEdit10;
		private System.Windows.Forms.Label label23;
		private Veldazo.UpperCaseEdit upperCaseEdit9;
		private System.Windows.Forms.Label label22;
		private Veldazo.UpperCaseEdit upperCaseEdit8;
		private System.Windows.Forms.Label label21;
		private Veldazo.UpperCaseEdit upperCaseEdit7;
		private System.Windows.Forms.Label label20;
		private Veldazo.UpperCaseEdit upperCaseEdit6;
		private System.Windows.Forms.Label label19;
		private Veldazo.UpperCaseEdit upperCaseEdit5;
		private System.Windows.Forms.Label label18;
		private Veldazo.UpperCaseEdit upperCaseEdit4;
		private System.Windows.Forms.Label label17;
		private Veldazo.UpperCaseEdit upperCaseEdit3;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TabPage tabPage_SearchInvoiceLines;
		private Veldazo.DataGridViewBase dataGridViewBase_InvoiceLines;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private System.Windows.Forms.Button button_Search;
		private System.Windows.Forms.Label label30;
		private Veldazo.UpperCaseEdit upperCaseEdit_SearchKeywords;
		private System.Windows.Forms.Button button_ViewYTDTotals;
		private System.Windows.Forms.Label label31;
		private Veldazo.GeneralTextEdit generalTextEdit_ModelYear;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private Veldazo.BaseCombo baseCombo_Fuel;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private Veldazo.SwitchEdit switchEdit_WofCof;
		private System.Windows.Forms.Label label35;
		private Veldazo.UpperCaseEdit upperCaseEdit13;
		private System.Windows.Forms.Label label_Service8;
		private System.Windows.Forms.Label label_Service7;
		private System.Windows.Forms.Label label_Service6;
		private System.Windows.Forms.Label label_Service5;
		private System.Windows.Forms.Label label_Service4;
		private System.Windows.Forms.Label label_Service3;
		private System.Windows.Forms.Label label_Service2;
		private System.Windows.Forms.Label label_Service1;
		private System.Windows.Forms.Label label40;
		private Veldazo.GeneralTextEdit generalTextEdit2;
		private System.Windows.Forms.Label label39;
		private Veldazo.IntegerEdit integerEdit_Service1;
		private Veldazo.IntegerEdit integerEdit_Service8;
		private Veldazo.IntegerEdit integerEdit_Service7;
		private Veldazo.IntegerEdit integerEdit_Service6;
		private Veldazo.IntegerEdit integerEdit_Service5;
		private Veldazo.IntegerEdit integerEdit_Service4;
		private Veldazo.IntegerEdit integerEdit_Service3;
		private Veldazo.IntegerEdit integerEdit_Service2;
		private Veldazo.IntegerEdit integerEdit_OdometerDueKm;
		private System.Windows.Forms.Label label41;
		private Veldazo.BranchLookUp branchLookUp1;
		private System.Windows.Forms.Label label42;
		private Veldazo.GeneralTextEdit generalTextEdit_Location;
		private Veldazo.NameEdit nameEdit_Make;
		private Veldazo.GeneralTextEdit generalTextEdit_Model;
		private Veldazo.IntegerEdit integerEdit_MachineHours;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label43;
		private Veldazo.BaseCombo baseCombo_InOut;
		private System.Windows.Forms.TabPage tabPage_General2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox3;
		private Veldazo.QuantityEdit quantityEdit5;
		private System.Windows.Forms.Label label26;
		private Veldazo.UpperCaseEdit upperCaseEdit14;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label45;
		private Veldazo.QuantityEdit quantityEdit8;
		private System.Windows.Forms.Label label48;
		private Veldazo.QuantityEdit quantityEdit7;
		private Veldazo.QuantityEdit quantityEdit6;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label47;
		private Veldazo.UpperCaseEdit upperCaseEdit16;
		private System.Windows.Forms.Label label28;
		private Veldazo.UpperCaseEdit upperCaseEdit15;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.GroupBox groupBox7;
		private Veldazo.UpperCaseEdit upperCaseEdit21;
		private System.Windows.Forms.Label label53;
		private Veldazo.UpperCaseEdit upperCaseEdit19;
		private System.Windows.Forms.Label label51;
		private Veldazo.UpperCaseEdit upperCaseEdit20;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label50;
		private Veldazo.IntegerEdit integerEdit1;
		private Veldazo.UpperCaseEdit upperCaseEdit17;
		private System.Windows.Forms.Label label38;
		private Veldazo.UpperCaseEdit upperCaseEdit18;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.GroupBox groupBox6;
		private Veldazo.SwitchEdit switchEdit1;
		private Veldazo.GeneralTextEdit generalTextEdit1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage tabPage_General3;
		private Veldazo.IntegerEdit integerEdit2;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label54;
		private Veldazo.IntegerEdit integerEdit4;
		private Veldazo.IntegerEdit integerEdit3;
		private System.Windows.Forms.GroupBox groupBox8;
		private Veldazo.UpperCaseEdit upperCaseEdit24;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label57;
		private Veldazo.UpperCaseEdit upperCaseEdit22;
		private System.Windows.Forms.Label label58;
		private Veldazo.UpperCaseEdit upperCaseEdit23;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.GroupBox groupBox10;
		private Veldazo.UpperCaseEdit upperCaseEdit26;
		private Veldazo.UpperCaseEdit upperCaseEdit25;
		private System.Windows.Forms.TabPage tabPage_Lease;
		private Veldazo.DateEdit dateEdit2;
		private System.Windows.Forms.Label label62;
		private Veldazo.GeneralTextEdit generalTextEdit3;
		private System.Windows.Forms.Label label63;
		private BaseCombo baseCombo_LeaseRateFrequency;
		private Veldazo.DecimalEdit decimalEdit1;
		private Veldazo.DateEdit dateEdit8;
		private Veldazo.DateEdit dateEdit7;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label64;
		private Veldazo.ReceivableAccountLookUp receivableAccountLookUp1;
		private System.Windows.Forms.Label label68;
		private BaseCombo baseCombo_DriveChain;
		private Veldazo.IntegerEdit integerEdit7;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.Label label71;
		private Veldazo.IntegerEdit integerEdit6;
		private Veldazo.IntegerEdit integerEdit5;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label69;
		private BaseCombo baseCombo_DriveControl;
		private System.Windows.Forms.Label label73;
		private BaseCombo baseCombo_Brakes;
		private BaseCombo baseCombo_Steering;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Label label74;
		private BaseCombo baseCombo_MastType;
		private System.Windows.Forms.Label label76;
		private BaseCombo baseCombo_ChargeType;
		private System.Windows.Forms.Label label78;
		private Veldazo.IntegerEdit integerEdit8;
		private System.Windows.Forms.Label label77;
		private BaseCombo baseCombo_SteerType;
		private BaseCombo baseCombo_DriveType;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Button button_TruckDetailReport;


		#region Code added by Designer
	    /// <summary>
	    /// HandleAccept saves through this service, which is assigned only in TruckEdit_Load, so
	    /// the form must have loaded before Accept can save.
	    /// </summary>
	    private TransportService tService;

		//
		// Handler for when the form is loaded
		//
		private void TruckEdit_Load( object sender, EventArgs e )
			{
			MoveCancelAndAcceptButton();

			// Grid defaults are applied first, then the quantity and price columns take the shared
			// cell styles from QuantityEdit and PriceEdit in place of the designer's plain styles.
			dataGridViewBase_Income.SetDefaultsForADataGridView();
			dataGridViewBase_Expenses.SetDefaultsForADataGridView();
			Column10_Quantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			Column4_Quantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			Column12_Price.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;
			Column6_Price.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;

			dataGridViewBase_InvoiceLines.SetDefaultsForADataGridView();
			dataGridViewTextBoxColumn5.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			dataGridViewTextBoxColumn7.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;

			tService = ClientApplicationManager.Instance.Factory.GetTransportService();

			// From here on every bound editor edits the Truck table of the caller's DataSet rather
			// than a detached object.
			bindingSource1.DataSource = DataSet.Tables[ "Truck" ];

			// The first Truck row sets the title. An Oid of zero or less marks an unsaved truck
			// and gives "Truck - NEW". Otherwise the code, registration number and make/model are
			// appended, and the Oid is shown in the status panel.
			TruckDR truckDR = new TruckDR( DataSet.Tables[ "Truck" ].Rows[ 0 ] );
			if( truckDR.Oid <= 0 )
				{
				this.Text = this.Text + " - NEW";
				}
			else
				{
				this.Text = this.Text + " - " + truckDR.Code + " - " + truckDR.RegistrationNo + " - " + truckDR.MakeModelDescription;
				SetStatusPanelOid( truckDR.Oid.ToString() );
				}

			SetUIForForkliftOrNot();
			}

		//
		// The Show method is hidden to test security
		//
 
		public void Show()
			{
			// This method hides rather than overrides the base Show, so the check runs only when
			// the form is shown through a TruckEdit reference. Without a SecurityCrud table the
			// form opens with no check.
			System.Data.DataTable secureTable = null;
			if( DataSet.Tables.Contains( "SecurityCrud" ) )
				{
				// Find out if the use is allowed to do anything
				secureTable = DataSet.Tables[ "SecurityCrud" ];
				SecurityCrudDR secureRow = new SecurityCrudDR( secureTable.Rows[ 0 ] );

				// Without read permission the form is never shown, and the exception carries the
				// row's own message to the caller.
				if( !secureRow.Read )
					{
					throw new Exception( secureRow.ReadErrorText );
					}
				// Without update permission the form still opens, but read-only, with the reason
				// shown in the status strip.
				if( !secureRow.Update ) // Update also allows accept - save etc - no Save option is compulsory
					{
					SetFormReadOnly();
					StatusStripText = secureRow.UpdateErrorText;
					}
				}

			// Show the form
			base.Show();
			}

		//
		// Handler for when the user clicks on the Accept button
		//
		public override bool HandleAccept()
			{
			// Commits the edit still held in a bound control to the Truck row, so the values read
			// and saved below include it.
			bindingSource1.EndEdit();

			try
				{
				TruckDR truckDR = new TruckDR( DataSet );

				// An empty registration number is replaced with null before saving; any other
				// value is left as entered.
				if( string.IsNullOrEmpty( truckDR.RegistrationNo ) )
					{
					truckDR.RegistrationNo = null;
					}

				// The whole DataSet is sent, and the copy the service returns, not the edited one,
				// is what AcceptHandler receives.
				System.Data.DataSet savedDataSet = tService.SetTruckDataSet( DataSet );

				if(AcceptHandler != null)
   					AcceptHandler ( savedDataSet );
				return true;
				}
			catch( Exception ex )
				{
				// Any failure, including one from the service, puts its message in the status
				// strip and makes the method return false.
				StatusStripText = ex.Message;
				}
			return false;
			}
		#endregion

		//
		// Handler for when the user clicks on the Cancel button
		//
		public override bool HandleCancel()
			{
			// Ends the pending edit first, so a change still sitting in a focused control is
			// counted when looking for changed members.
			bindingSource1.EndEdit();
			string details = HelperDataSet.GetMemberChangedDetails(DataSet);
			// An empty details string means nothing changed, and the form may close without
			// asking.
			if (!string.IsNullOrEmpty(details))
				{
				string message = details + "\r\n\r\nSave Changes?";

				DialogResult result = MessageBox.Show(message, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				// Yes returns whatever HandleAccept returns, so a failed save stops the close.
				// Cancel returns false. No passes the unsaved DataSet to CancelHandler and returns
				// true.
				if (result == DialogResult.Yes)
					{
					if( HandleAccept() )
						{
						return true;
						}
					return false;
					}
				if (result == DialogResult.Cancel)
					{
					return false;
					}
				if (result == DialogResult.No)
					{
					if(CancelHandler != null)
	   					CancelHandler( DataSet );
					return true;
					}
				}
			// Reached only when nothing changed, since a YesNoCancel box gives no other result.
			return true;
			}

		private void button_ViewMonthTotals_Click( object sender, EventArgs e )
			{
			try
				{
				// The editor reports DateTime.MinValue when no date is entered. Throwing inside
				// the try, after moving focus to the date, sends the message to the status strip.
				DateTime endDate = dateMonthEndEdit1.DateTimeValue;
				if( endDate == DateTime.MinValue )
					{
					dateMonthEndEdit1.Focus();
					throw new Exception( "Month End Date must be entered" );
					}

				// The range runs from the first of that month to the chosen end date; for example,
				// 31-May-2024 gives 1-May-2024 to 31-May-2024.
				DateTime startDate = HelperDate.GetMonthBeginDate( endDate );

				updateGridsWithInvoiceDetails( startDate, endDate );

				dateMonthEndEdit1.Focus();
				}
			catch( Exception err )
				{
				StatusStripText = err.Message;
				}
			}

		private void updateGridsWithInvoiceDetails( DateTime startDate, DateTime endDate )
			{
			// The truck's Oid and the date range are the only filters, and both date bounds are
			// inclusive through >= and <=.
			TruckDR truckDR = new TruckDR( DataSet );
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

			// Sales Invoice Analysis
			string sql;
			sql = "SELECT ReceivableInvoiceLine.*,";
			sql += " AccountTransaction.TransactionDate, ";
			sql += " Entity.Description as AccountDescription,  ";
			sql += " Stock.Code as StockCode ";
			sql += " from ReceivableInvoiceLine ";
			sql += " inner join ReceivableInvoice on ReceivableInvoice.Oid  = ReceivableInvoiceLine.ReceivableInvoice";
			sql += " inner join Account on Account.Oid = ReceivableInvoice.ReceivableAccount";
			sql += " inner join Entity on Entity.Oid = Account.MainEntity";
			sql += " inner join AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction";
			// The left join keeps lines with no stock item and gives them a null StockCode; the
			// inner joins drop any line whose invoice has no matching account, entity or
			// transaction row.
			sql += " left outer join Stock on Stock.Oid = ReceivableInvoiceLine.Stock";
			sql += " WHERE ReceivableInvoiceLine.Truck=" + truckDR.Oid;
			sql += " AND AccountTransaction.TransactionDate >= " + HelperDate.SqlSafe( startDate );
			sql += " AND AccountTransaction.TransactionDate <= " + HelperDate.SqlSafe( endDate );
			sql += " order by AccountTransaction.TransactionDate asc ";
			System.Data.DataTable dataTable = commonService.GetDataTableFromSql( sql );
			// The grid columns find their fields by name in this result, so the aliases above must
			// match their DataPropertyName values.
			dataGridViewBase_Income.DataSource = dataTable;

			// Income is the sum of ExcludingTaxAmount over the returned lines, and zero when no
			// rows match.
			decimal totalIncome = new decimal( 0 );
			foreach( System.Data.DataRow dataRow in dataTable.Rows )
				{
				ReceivableInvoiceLineDR receivableInvoiceLineDR = new ReceivableInvoiceLineDR( dataRow );
				totalIncome = totalIncome + receivableInvoiceLineDR.ExcludingTaxAmount;
				}
			moneyEdit_Income.DecimalValue = totalIncome;

			
			// Purchases Invoice Analysis
			sql = "SELECT PayableInvoiceLine.*,";
			sql += " AccountTransaction.TransactionDate, ";
			sql += " Entity.Description as AccountDescription,  ";
			sql += " Stock.Code as StockCode ";
			sql += " from PayableInvoiceLine ";
			sql += " inner join PayableInvoice on PayableInvoice.Oid  = PayableInvoiceLine.PayableInvoice";
			sql += " inner join Account on Account.Oid = PayableInvoice.PayableAccount";
			sql += " inner join Entity on Entity.Oid = Account.MainEntity";
			sql += " inner join AccountTransaction on AccountTransaction.Oid = PayableInvoice.AccountTransaction";
			sql += " left outer join Stock on Stock.Oid = PayableInvoiceLine.Stock";
			sql += " WHERE PayableInvoiceLine.Truck=" + truckDR.Oid;
			sql += " AND AccountTransaction.TransactionDate >= " + HelperDate.SqlSafe( startDate );
			sql += " AND AccountTransaction.TransactionDate <= " + HelperDate.SqlSafe( endDate );
			sql += " order by AccountTransaction.TransactionDate asc ";
			dataTable = commonService.GetDataTableFromSql( sql );
			dataGridViewBase_Expenses.DataSource = dataTable;

			decimal totalExpenses = new decimal( 0 );
			// The wrapper's extra non-database columns are added to the table before each row is
			// wrapped and its amount read.
			PayableInvoiceLineDR.AddNonDBColumnsToTable( dataTable );
			foreach( System.Data.DataRow dataRow in dataTable.Rows )
				{
				PayableInvoiceLineDR payableInvoiceLineDR = new PayableInvoiceLineDR( dataRow );
				payableInvoiceLineDR.Quantity = payableInvoiceLineDR.Quantity;
				totalExpenses = totalExpenses + payableInvoiceLineDR.ExcludingTaxAmount;
				}
			moneyEdit_Expenses.DecimalValue = totalExpenses;

			// Profit is worked out from the two displayed totals; for example, 1500.00 income and
			// 400.00 expenses give 1100.00.
			moneyEdit_Profit.DecimalValue = moneyEdit_Income.DecimalValue - moneyEdit_Expenses.DecimalValue;
			}

		private void tabControl1_SelectedIndexChanged( object sender, EventArgs e )
			{
			try
				{
				// Opening the analysis tab fills an empty month end with the last day of the
				// previous month: if today is 15-Jun, the first of the month is 1-Jun, and one day
				// back gives 31-May.
				if( tabControl1.SelectedTab == tabPage_IncomeAndExpenses )
					{
					dateMonthEndEdit1.Focus();
					if( dateMonthEndEdit1.DateTimeValue == DateTime.MinValue )
						{
						dateMonthEndEdit1.DateTimeValue = HelperDate.GetMonthBeginDate( DateTime.Today ).AddDays( -1 );
						}
					}
				}
			catch( Exception err )
				{
				StatusStripText = err.Message;
				}
			}

		private void button_Search_Click( object sender, EventArgs e )
			{
			try
				{
				// The search box forces upper case, and an empty box stops the search before any
				// query is built.
				string keywords = upperCaseEdit_SearchKeywords.Text;
				if( string.IsNullOrEmpty( keywords ) )
					{
					upperCaseEdit_SearchKeywords.Focus();
					throw new Exception( "Enter some keywords before searching" );
					}

				TruckDR truckDR = new TruckDR( DataSet );
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();


				string sql;

				sql = "select ReceivableInvoiceLine.Truck, ";
				sql += " AccountTransaction.TransactionDate, ";
				sql += " ReceivableInvoiceLine.Description, ";
				sql += " ReceivableInvoiceLine.Quantity, ";
				sql += " ReceivableInvoiceLine.Price, ";
				sql += " 	ReceivableInvoiceLine.DiscountPercent, ";
				sql += " 	ReceivableInvoiceLine.DiscountedPrice, ";
				sql += " ReceivableInvoiceLine.ExcludingTaxAmount ";
				sql += " FROM ReceivableInvoiceLine ";
				sql += " INNER JOIN ReceivableInvoice on ReceivableInvoice.oid = ReceivableInvoiceLine.ReceivableInvoice ";
				sql += " INNER JOIN AccountTransaction on AccountTransaction.Oid = ReceivableInvoice.AccountTransaction ";
				sql += " WHERE Truck = " + truckDR.Oid;
				// Keywords are split on spaces and each becomes its own LIKE condition joined with
				// AND, so a line must contain every word: "OIL FILTER" matches only descriptions
				// that hold both OIL and FILTER.
				for( int i = 0; i < HelperString.FieldCount( keywords, ' ' ); i++ )
					{
					string subKeyword = HelperString.Field( keywords, i, ' ' );
					sql += " AND ReceivableInvoiceLine.Description like '%" + HelperString.SqlSafe( subKeyword ) + "%' ";
					}
				sql += "  ";
				// UNION drops duplicate rows across the two halves, and the final ORDER BY sorts
				// the combined result by date.
				sql += " UNION ";

				sql += " select PayableInvoiceLine.Truck, ";
				sql += " AccountTransaction.TransactionDate, ";
				sql += " PayableInvoiceLine.Description, ";
				sql += " PayableInvoiceLine.Quantity, ";
				sql += " PayableInvoiceLine.Price, ";
				sql += " PayableInvoiceLine.DiscountPercent, ";
				// Payable lines get a computed discounted price and amount so both halves share
				// the same columns; for example, price 50 with a 10 percent discount gives 45, and
				// quantity 2 gives 90.
				sql += " PayableInvoiceLine.Price * (1 - PayableInvoiceLine.DiscountPercent/100.0) as DiscountedPrice, ";
				sql += " PayableInvoiceLine.Quantity * (PayableInvoiceLine.Price * (1 - PayableInvoiceLine.DiscountPercent/100.0))  as ExcludingTaxAmount ";
				sql += " FROM PayableInvoiceLine ";
				sql += " 	INNER JOIN PayableInvoice on PayableInvoice.oid = PayableInvoiceLine.PayableInvoice ";
				sql += " 	INNER JOIN AccountTransaction on AccountTransaction.Oid = PayableInvoice.AccountTransaction ";
				sql += " WHERE Truck = " + truckDR.Oid;
				for( int i = 0; i < HelperString.FieldCount( keywords, ' ' ); i++ )
					{
					string subKeyword = HelperString.Field( keywords, i, ' ' );
					sql += " AND PayableInvoiceLine.Description like '%" + HelperString.SqlSafe( subKeyword ) + "%' ";
					}
				sql += "  ";
				sql += " Order by TransactionDate ";
				DataTable dataTable = commonService.GetDataTableFromSql( sql );
				dataGridViewBase_InvoiceLines.DataSource = dataTable;
				upperCaseEdit_SearchKeywords.Focus();
				}
			catch( Exception err )
				{
				StatusStripText = err.Message;
				}
			}

		private void button_ViewYTDTotals_Click( object sender, EventArgs e )
			{
			try
				{
				DateTime endDate = dateMonthEndEdit1.DateTimeValue;
				if( endDate == DateTime.MinValue )
					{
					dateMonthEndEdit1.Focus();
					throw new Exception( "Month End Date must be entered" );
					}

				// The year-to-date range is anchored on the ledger's financial year-end date, and
				// MinValue there means it was never set.
				GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR generalLedgerManagerDR = generalLedgerService.GetGeneralLedgerManagerDR();
				DateTime startDate = generalLedgerManagerDR.FinancialEndOfYearDate;
				if( startDate == DateTime.MinValue )
					{
					dateMonthEndEdit1.Focus();
					throw new Exception( "Financial Year End Date not set up on General Ledger Manager" );
					}

				// Moves the stored year-end forward one year at a time until it reaches or passes
				// the month end; for example, a stored 31-Mar-2020 with month end 31-Dec-2024
				// becomes 31-Mar-2025. A stored date already past the month end is left for the
				// next loop to walk back.
				while( startDate < endDate )
					{
					startDate = startDate.AddYears( 1 );
					}

				// Then steps back to the last year-end strictly before the month end; the day
				// after it becomes the start of the range. Continuing the example, 31-Mar-2025
				// steps back to 31-Mar-2024. If the month end falls exactly on a year-end, this
				// loop steps back a full year, so the whole year just ended is shown.
				while( startDate >= endDate )
					{
					startDate = startDate.AddYears( -1 );
					}

				// The start is the day after the previous year-end, so transactions dated on
				// that year-end day belong only to the year before.
				startDate = startDate.AddDays( 1 );
				// In the example above, the range passed on runs from 1-Apr-2024 to 31-Dec-2024.
				updateGridsWithInvoiceDetails( startDate, endDate );

				dateMonthEndEdit1.Focus();
				}
			catch( Exception err )
				{
				StatusStripText = err.Message;
				}
			}

		private void SetUIForForkliftOrNot()
			{
			}

		private void baseCombo_Type_Leave( object sender, EventArgs e )
			{
			SetUIForForkliftOrNot();
			}

        private void button_TruckDetailReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the truck's Oid is handed to the report. A failure while setting up or
                // previewing it goes to the status strip, as with the other buttons.
                TruckDR truckDR = new TruckDR(DataSet);
                Veldazo.Report.TruckDetailsReport report = new Veldazo.Report.TruckDetailsReport();
                report.Init(truckDR.Oid);
                report.ShowPreview();
            }
            catch (Exception err)
            {
                StatusStripText = err.Message;
            }
        }
		}
	}
