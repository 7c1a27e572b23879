using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
    public partial class TruckDetailsReport
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.topMarginBand1 = new TopMarginBand();
            this.bottomMarginBand1 = new BottomMarginBand();
            this.Detail = new DetailBand();
            this.PageHeader = new PageHeaderBand();
            this.PageFooter = new PageFooterBand();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrPageInfo2 = new XRPageInfo();
            this.bindingSource1 = new BindingSource(this.components);
            this.xrLabel20 = new XRLabel();
            this.xrLabel19 = new XRLabel();
            this.xrLabel_brakeType = new XRLabel();
            this.xrLabel_DriveControl = new XRLabel();
            this.xrLabel_DriveChain = new XRLabel();
            this.xrLabel_MastType = new XRLabel();
            this.xrLabel_ReportTitle = new XRLabel();
            this.xrLabel_FooterTitle = new XRLabel();
            this.xrLabel46 = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.xrLabel16 = new XRLabel();
            this.xrLabel18 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.xrLabel96 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.xrLabel99 = new XRLabel();
            this.xrLabel97 = new XRLabel();
            this.xrLabel98 = new XRLabel();
            this.xrLabel94 = new XRLabel();
            this.xrLabel95 = new XRLabel();
            this.xrLabel92 = new XRLabel();
            this.xrLabel93 = new XRLabel();
            this.xrLabel81 = new XRLabel();
            this.xrLabel83 = new XRLabel();
            this.xrLabel82 = new XRLabel();
            this.xrLabel79 = new XRLabel();
            this.xrLabel80 = new XRLabel();
            this.xrLabel78 = new XRLabel();
            this.xrLabel91 = new XRLabel();
            this.xrLabel84 = new XRLabel();
            this.xrLabel85 = new XRLabel();
            this.xrLabel86 = new XRLabel();
            this.xrLabel87 = new XRLabel();
            this.xrLabel88 = new XRLabel();
            this.xrLabel89 = new XRLabel();
            this.xrLabel90 = new XRLabel();
            this.xrLabel77 = new XRLabel();
            this.xrLabel76 = new XRLabel();
            this.xrLabel75 = new XRLabel();
            this.xrLabel74 = new XRLabel();
            this.xrLabel73 = new XRLabel();
            this.xrLabel72 = new XRLabel();
            this.xrLabel65 = new XRLabel();
            this.xrLabel66 = new XRLabel();
            this.xrLabel67 = new XRLabel();
            this.xrLabel68 = new XRLabel();
            this.xrLabel69 = new XRLabel();
            this.xrLabel70 = new XRLabel();
            this.xrLabel71 = new XRLabel();
            this.xrLabel64 = new XRLabel();
            this.xrLabel11 = new XRLabel();
            this.xrLabel62 = new XRLabel();
            this.xrLabel63 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabel61 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel100 = new XRLabel();
            this.xrLabel111 = new XRLabel();
            this.xrLabel110 = new XRLabel();
            this.xrLabel101 = new XRLabel();
            this.xrLabel102 = new XRLabel();
            this.xrLabel103 = new XRLabel();
            this.xrLabel104 = new XRLabel();
            this.xrLabel105 = new XRLabel();
            this.xrLabel106 = new XRLabel();
            this.xrLabel107 = new XRLabel();
            this.xrLabel108 = new XRLabel();
            this.xrLabel109 = new XRLabel();
            this.xrLabel136 = new XRLabel();
            this.xrLabel123 = new XRLabel();
            this.xrLabel122 = new XRLabel();
            this.xrLabel121 = new XRLabel();
            this.xrLabel39 = new XRLabel();
            this.xrLabel120 = new XRLabel();
            this.xrLabel114 = new XRLabel();
            this.xrLabel113 = new XRLabel();
            this.xrLabel37 = new XRLabel();
            this.xrLabel34 = new XRLabel();
            this.xrLabel33 = new XRLabel();
            this.xrLabel118 = new XRLabel();
            this.xrLabel117 = new XRLabel();
            this.xrLabel38 = new XRLabel();
            this.xrLabel40 = new XRLabel();
            this.xrLabel115 = new XRLabel();
            this.xrLabel116 = new XRLabel();
            this.xrLabel119 = new XRLabel();
            this.xrLabel112 = new XRLabel();
            this.xrLabel49 = new XRLabel();
            this.xrLabel45 = new XRLabel();
            this.xrLabel44 = new XRLabel();
            this.xrLabel43 = new XRLabel();
            this.xrLabel41 = new XRLabel();
            this.xrLabel42 = new XRLabel();
            this.xrLabel35 = new XRLabel();
            this.xrLabel36 = new XRLabel();
            this.xrLabel32 = new XRLabel();
            this.xrLabel31 = new XRLabel();
            this.xrLabel53 = new XRLabel();
            this.xrLabel50 = new XRLabel();
            this.xrLabel_FuelType = new XRLabel();
            this.xrLabel_TyreSteerType = new XRLabel();
            this.xrLabel_TyreDriveType = new XRLabel();
            this.xrLabel27 = new XRLabel();
            this.xrLabel26 = new XRLabel();
            this.xrLabel24 = new XRLabel();
            this.xrLabel25 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrLabel9 = new XRLabel();
            this.xrLabel23 = new XRLabel();
            this.xrLabel22 = new XRLabel();
            this.xrLabel_SteerType = new XRLabel();
            this.xrLabel51 = new XRLabel();
            this.xrLabel14 = new XRLabel();
            this.xrLabel17 = new XRLabel();
            this.xrLabel54 = new XRLabel();
            this.xrLabel47 = new XRLabel();
            this.xrLabel_ChargerType = new XRLabel();
            this.xrLabel55 = new XRLabel();
            this.xrPanel1 = new XRPanel();
            this.xrPanel2 = new XRPanel();
            this.xrPanel9 = new XRPanel();
            this.xrPanel8 = new XRPanel();
            this.xrPanel7 = new XRPanel();
            this.xrPanel6 = new XRPanel();
            this.xrPanel5 = new XRPanel();
            this.xrPanel4 = new XRPanel();
            this.xrPanel3 = new XRPanel();
            this.xrPanel10 = new XRPanel();
            this.xrPanel11 = new XRPanel();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // xrLabel20
            this.xrLabel20.Text = "General";
            this.xrLabel20.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel20.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel20.SizeF = new SizeF(600F, 20F);
            // xrLabel46
            this.xrLabel46.Text = "Code";
            this.xrLabel46.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel46.SizeF = new SizeF(130F, 18F);
            // xrLabel19
            this.xrLabel19.DataBindings.Add(new XRBinding("Text", null, "Code"));
            this.xrLabel19.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel19.SizeF = new SizeF(165F, 18F);
            // xrLabel16
            this.xrLabel16.Text = "Description";
            this.xrLabel16.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel16.SizeF = new SizeF(130F, 18F);
            // xrLabel13
            this.xrLabel13.DataBindings.Add(new XRBinding("Text", null, "Description"));
            this.xrLabel13.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel13.SizeF = new SizeF(165F, 18F);
            // xrLabel15
            this.xrLabel15.Text = "Registration No";
            this.xrLabel15.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel15.SizeF = new SizeF(130F, 18F);
            // xrLabel18
            this.xrLabel18.DataBindings.Add(new XRBinding("Text", null, "RegistrationNo"));
            this.xrLabel18.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel18.SizeF = new SizeF(165F, 18F);
            // xrLabel1
            this.xrLabel1.Text = "Vin Or Serial No";
            this.xrLabel1.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel1.SizeF = new SizeF(130F, 18F);
            // xrLabel96
            this.xrLabel96.DataBindings.Add(new XRBinding("Text", null, "VinOrSerialNo"));
            this.xrLabel96.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel96.SizeF = new SizeF(165F, 18F);
            // xrLabel97
            this.xrLabel97.Text = "Make";
            this.xrLabel97.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel97.SizeF = new SizeF(130F, 18F);
            // xrLabel99
            this.xrLabel99.DataBindings.Add(new XRBinding("Text", null, "Make"));
            this.xrLabel99.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel99.SizeF = new SizeF(165F, 18F);
            // xrLabel94
            this.xrLabel94.Text = "Model";
            this.xrLabel94.LocationFloat = new PointFloat(300F, 58F);
            this.xrLabel94.SizeF = new SizeF(130F, 18F);
            // xrLabel98
            this.xrLabel98.DataBindings.Add(new XRBinding("Text", null, "Model"));
            this.xrLabel98.LocationFloat = new PointFloat(430F, 58F);
            this.xrLabel98.SizeF = new SizeF(165F, 18F);
            // xrLabel92
            this.xrLabel92.Text = "Model Year";
            this.xrLabel92.LocationFloat = new PointFloat(0F, 76F);
            this.xrLabel92.SizeF = new SizeF(130F, 18F);
            // xrLabel95
            this.xrLabel95.DataBindings.Add(new XRBinding("Text", null, "ModelYear"));
            this.xrLabel95.LocationFloat = new PointFloat(130F, 76F);
            this.xrLabel95.SizeF = new SizeF(165F, 18F);
            // xrLabel81
            this.xrLabel81.Text = "Location";
            this.xrLabel81.LocationFloat = new PointFloat(300F, 76F);
            this.xrLabel81.SizeF = new SizeF(130F, 18F);
            // xrLabel93
            this.xrLabel93.DataBindings.Add(new XRBinding("Text", null, "Location"));
            this.xrLabel93.LocationFloat = new PointFloat(430F, 76F);
            this.xrLabel93.SizeF = new SizeF(165F, 18F);
            // xrLabel83
            this.xrLabel83.Text = "Fuel";
            this.xrLabel83.LocationFloat = new PointFloat(0F, 94F);
            this.xrLabel83.SizeF = new SizeF(130F, 18F);
            // xrLabel_FuelType
            this.xrLabel_FuelType.DataBindings.Add(new XRBinding("Text", null, "FuelType"));
            this.xrLabel_FuelType.LocationFloat = new PointFloat(130F, 94F);
            this.xrLabel_FuelType.SizeF = new SizeF(165F, 18F);
            // xrLabel82
            this.xrLabel82.Text = "Capacity";
            this.xrLabel82.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel82.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel82.SizeF = new SizeF(600F, 20F);
            // xrLabel80
            this.xrLabel80.Text = "Capacity Kg";
            this.xrLabel80.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel80.SizeF = new SizeF(130F, 18F);
            // xrLabel79
            this.xrLabel79.DataBindings.Add(new XRBinding("Text", null, "CapacityKg"));
            this.xrLabel79.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel79.SizeF = new SizeF(165F, 18F);
            // xrLabel91
            this.xrLabel91.Text = "Tare Weight";
            this.xrLabel91.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel91.SizeF = new SizeF(130F, 18F);
            // xrLabel78
            this.xrLabel78.DataBindings.Add(new XRBinding("Text", null, "TareWeight"));
            this.xrLabel78.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel78.SizeF = new SizeF(165F, 18F);
            // xrLabel85
            this.xrLabel85.Text = "Load Centre Mm";
            this.xrLabel85.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel85.SizeF = new SizeF(130F, 18F);
            // xrLabel84
            this.xrLabel84.DataBindings.Add(new XRBinding("Text", null, "LoadCentreMm"));
            this.xrLabel84.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel84.SizeF = new SizeF(165F, 18F);
            // xrLabel87
            this.xrLabel87.Text = "Forks";
            this.xrLabel87.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel87.SizeF = new SizeF(130F, 18F);
            // xrLabel86
            this.xrLabel86.DataBindings.Add(new XRBinding("Text", null, "Forks"));
            this.xrLabel86.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel86.SizeF = new SizeF(165F, 18F);
            // xrLabel89
            this.xrLabel89.Text = "Attachments";
            this.xrLabel89.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel89.SizeF = new SizeF(130F, 18F);
            // xrLabel88
            this.xrLabel88.DataBindings.Add(new XRBinding("Text", null, "Attachments"));
            this.xrLabel88.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel88.SizeF = new SizeF(165F, 18F);
            // xrLabel77
            this.xrLabel77.Text = "Side Shift";
            this.xrLabel77.LocationFloat = new PointFloat(300F, 58F);
            this.xrLabel77.SizeF = new SizeF(130F, 18F);
            // xrLabel90
            this.xrLabel90.DataBindings.Add(new XRBinding("Text", null, "SideShift"));
            this.xrLabel90.LocationFloat = new PointFloat(430F, 58F);
            this.xrLabel90.SizeF = new SizeF(165F, 18F);
            // xrLabel76
            this.xrLabel76.Text = "Maintenance";
            this.xrLabel76.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel76.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel76.SizeF = new SizeF(600F, 20F);
            // xrLabel74
            this.xrLabel74.Text = "Has Wof Cof";
            this.xrLabel74.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel74.SizeF = new SizeF(130F, 18F);
            // xrLabel75
            this.xrLabel75.DataBindings.Add(new XRBinding("Text", null, "HasWofCof"));
            this.xrLabel75.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel75.SizeF = new SizeF(165F, 18F);
            // xrLabel72
            this.xrLabel72.Text = "Next Wof Cof Date";
            this.xrLabel72.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel72.SizeF = new SizeF(130F, 18F);
            // xrLabel73
            this.xrLabel73.DataBindings.Add(new XRBinding("Text", null, "NextWofCofDate", "{0:dd/MM/yyyy}"));
            this.xrLabel73.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel73.SizeF = new SizeF(165F, 18F);
            // xrLabel66
            this.xrLabel66.Text = "Next Registration Date";
            this.xrLabel66.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel66.SizeF = new SizeF(130F, 18F);
            // xrLabel65
            this.xrLabel65.DataBindings.Add(new XRBinding("Text", null, "NextRegistrationDate", "{0:dd/MM/yyyy}"));
            this.xrLabel65.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel65.SizeF = new SizeF(165F, 18F);
            // xrLabel68
            this.xrLabel68.Text = "Next Filter Date";
            this.xrLabel68.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel68.SizeF = new SizeF(130F, 18F);
            // xrLabel67
            this.xrLabel67.DataBindings.Add(new XRBinding("Text", null, "NextFilterDate", "{0:dd/MM/yyyy}"));
            this.xrLabel67.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel67.SizeF = new SizeF(165F, 18F);
            // xrLabel70
            this.xrLabel70.Text = "Next Gearbox And Diff Date";
            this.xrLabel70.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel70.SizeF = new SizeF(130F, 18F);
            // xrLabel69
            this.xrLabel69.DataBindings.Add(new XRBinding("Text", null, "NextGearboxAndDiffDate", "{0:dd/MM/yyyy}"));
            this.xrLabel69.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel69.SizeF = new SizeF(165F, 18F);
            // xrLabel64
            this.xrLabel64.Text = "Next Grease Date";
            this.xrLabel64.LocationFloat = new PointFloat(300F, 58F);
            this.xrLabel64.SizeF = new SizeF(130F, 18F);
            // xrLabel71
            this.xrLabel71.DataBindings.Add(new XRBinding("Text", null, "NextGreaseDate", "{0:dd/MM/yyyy}"));
            this.xrLabel71.LocationFloat = new PointFloat(430F, 58F);
            this.xrLabel71.SizeF = new SizeF(165F, 18F);
            // xrLabel11
            this.xrLabel11.Text = "Readings";
            this.xrLabel11.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel11.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel11.SizeF = new SizeF(600F, 20F);
            // xrLabel63
            this.xrLabel63.Text = "Last Odometer Reading";
            this.xrLabel63.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel63.SizeF = new SizeF(130F, 18F);
            // xrLabel62
            this.xrLabel62.DataBindings.Add(new XRBinding("Text", null, "LastOdometerReading"));
            this.xrLabel62.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel62.SizeF = new SizeF(165F, 18F);
            // xrLabel61
            this.xrLabel61.Text = "Last Odometer Reading Date";
            this.xrLabel61.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel61.SizeF = new SizeF(130F, 18F);
            // xrLabel12
            this.xrLabel12.DataBindings.Add(new XRBinding("Text", null, "LastOdometerReadingDate", "{0:dd/MM/yyyy}"));
            this.xrLabel12.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel12.SizeF = new SizeF(165F, 18F);
            // xrLabel6
            this.xrLabel6.Text = "Odometer Due Km";
            this.xrLabel6.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel6.SizeF = new SizeF(130F, 18F);
            // xrLabel10
            this.xrLabel10.DataBindings.Add(new XRBinding("Text", null, "OdometerDueKm"));
            this.xrLabel10.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel10.SizeF = new SizeF(165F, 18F);
            // xrLabel4
            this.xrLabel4.Text = "Machine Hours";
            this.xrLabel4.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel4.SizeF = new SizeF(130F, 18F);
            // xrLabel5
            this.xrLabel5.DataBindings.Add(new XRBinding("Text", null, "MachineHours"));
            this.xrLabel5.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel5.SizeF = new SizeF(165F, 18F);
            // xrLabel3
            this.xrLabel3.Text = "Last Machine Hours Reading Date";
            this.xrLabel3.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel3.SizeF = new SizeF(130F, 18F);
            // xrLabel2
            this.xrLabel2.DataBindings.Add(new XRBinding("Text", null, "LastMachineHoursReadingDate", "{0:dd/MM/yyyy}"));
            this.xrLabel2.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel2.SizeF = new SizeF(165F, 18F);
            // xrLabel100
            this.xrLabel100.Text = "Drive";
            this.xrLabel100.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel100.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel100.SizeF = new SizeF(600F, 20F);
            // xrLabel111
            this.xrLabel111.Text = "Brakes";
            this.xrLabel111.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel111.SizeF = new SizeF(130F, 18F);
            // xrLabel_brakeType
            this.xrLabel_brakeType.DataBindings.Add(new XRBinding("Text", null, "BrakeType"));
            this.xrLabel_brakeType.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel_brakeType.SizeF = new SizeF(165F, 18F);
            // xrLabel110
            this.xrLabel110.Text = "Drive Control";
            this.xrLabel110.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel110.SizeF = new SizeF(130F, 18F);
            // xrLabel_DriveControl
            this.xrLabel_DriveControl.DataBindings.Add(new XRBinding("Text", null, "DriveControlType"));
            this.xrLabel_DriveControl.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel_DriveControl.SizeF = new SizeF(165F, 18F);
            // xrLabel101
            this.xrLabel101.Text = "Drive Chain";
            this.xrLabel101.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel101.SizeF = new SizeF(130F, 18F);
            // xrLabel_DriveChain
            this.xrLabel_DriveChain.DataBindings.Add(new XRBinding("Text", null, "DriveChainType"));
            this.xrLabel_DriveChain.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel_DriveChain.SizeF = new SizeF(165F, 18F);
            // xrLabel102
            this.xrLabel102.Text = "Steering";
            this.xrLabel102.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel102.SizeF = new SizeF(130F, 18F);
            // xrLabel_SteerType
            this.xrLabel_SteerType.DataBindings.Add(new XRBinding("Text", null, "SteeringType"));
            this.xrLabel_SteerType.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel_SteerType.SizeF = new SizeF(165F, 18F);
            // xrLabel104
            this.xrLabel104.Text = "Engine Make";
            this.xrLabel104.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel104.SizeF = new SizeF(130F, 18F);
            // xrLabel103
            this.xrLabel103.DataBindings.Add(new XRBinding("Text", null, "EngineMake"));
            this.xrLabel103.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel103.SizeF = new SizeF(165F, 18F);
            // xrLabel106
            this.xrLabel106.Text = "Engine Model";
            this.xrLabel106.LocationFloat = new PointFloat(300F, 58F);
            this.xrLabel106.SizeF = new SizeF(130F, 18F);
            // xrLabel105
            this.xrLabel105.DataBindings.Add(new XRBinding("Text", null, "EngineModel"));
            this.xrLabel105.LocationFloat = new PointFloat(430F, 58F);
            this.xrLabel105.SizeF = new SizeF(165F, 18F);
            // xrLabel108
            this.xrLabel108.Text = "Engine Cylinder Count";
            this.xrLabel108.LocationFloat = new PointFloat(0F, 76F);
            this.xrLabel108.SizeF = new SizeF(130F, 18F);
            // xrLabel107
            this.xrLabel107.DataBindings.Add(new XRBinding("Text", null, "EngineCylinderCount"));
            this.xrLabel107.LocationFloat = new PointFloat(130F, 76F);
            this.xrLabel107.SizeF = new SizeF(165F, 18F);
            // xrLabel109
            this.xrLabel109.Text = "Mast";
            this.xrLabel109.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel109.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel109.SizeF = new SizeF(600F, 20F);
            // xrLabel136
            this.xrLabel136.Text = "Mast Type";
            this.xrLabel136.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel136.SizeF = new SizeF(130F, 18F);
            // xrLabel_MastType
            this.xrLabel_MastType.DataBindings.Add(new XRBinding("Text", null, "MastType"));
            this.xrLabel_MastType.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel_MastType.SizeF = new SizeF(165F, 18F);
            // xrLabel122
            this.xrLabel122.Text = "Mast Make";
            this.xrLabel122.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel122.SizeF = new SizeF(130F, 18F);
            // xrLabel123
            this.xrLabel123.DataBindings.Add(new XRBinding("Text", null, "MastMake"));
            this.xrLabel123.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel123.SizeF = new SizeF(165F, 18F);
            // xrLabel39
            this.xrLabel39.Text = "Mast Model";
            this.xrLabel39.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel39.SizeF = new SizeF(130F, 18F);
            // xrLabel121
            this.xrLabel121.DataBindings.Add(new XRBinding("Text", null, "MastModel"));
            this.xrLabel121.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel121.SizeF = new SizeF(165F, 18F);
            // xrLabel114
            this.xrLabel114.Text = "Mast Lift Height";
            this.xrLabel114.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel114.SizeF = new SizeF(130F, 18F);
            // xrLabel120
            this.xrLabel120.DataBindings.Add(new XRBinding("Text", null, "MastLiftHeight"));
            this.xrLabel120.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel120.SizeF = new SizeF(165F, 18F);
            // xrLabel37
            this.xrLabel37.Text = "Mast Lowered Height";
            this.xrLabel37.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel37.SizeF = new SizeF(130F, 18F);
            // xrLabel113
            this.xrLabel113.DataBindings.Add(new XRBinding("Text", null, "MastLoweredHeight"));
            this.xrLabel113.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel113.SizeF = new SizeF(165F, 18F);
            // xrLabel33
            this.xrLabel33.Text = "Mast Free Lift";
            this.xrLabel33.LocationFloat = new PointFloat(300F, 58F);
            this.xrLabel33.SizeF = new SizeF(130F, 18F);
            // xrLabel34
            this.xrLabel34.DataBindings.Add(new XRBinding("Text", null, "MastFreeLift"));
            this.xrLabel34.LocationFloat = new PointFloat(430F, 58F);
            this.xrLabel34.SizeF = new SizeF(165F, 18F);
            // xrLabel118
            this.xrLabel118.Text = "Battery and Charger";
            this.xrLabel118.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel118.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel118.SizeF = new SizeF(600F, 20F);
            // xrLabel38
            this.xrLabel38.Text = "Battery Make";
            this.xrLabel38.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel38.SizeF = new SizeF(130F, 18F);
            // xrLabel117
            this.xrLabel117.DataBindings.Add(new XRBinding("Text", null, "BatteryMake"));
            this.xrLabel117.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel117.SizeF = new SizeF(165F, 18F);
            // xrLabel115
            this.xrLabel115.Text = "Battery Model";
            this.xrLabel115.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel115.SizeF = new SizeF(130F, 18F);
            // xrLabel40
            this.xrLabel40.DataBindings.Add(new XRBinding("Text", null, "BatteryModel"));
            this.xrLabel40.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel40.SizeF = new SizeF(165F, 18F);
            // xrLabel119
            this.xrLabel119.Text = "Battery Serial Number";
            this.xrLabel119.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel119.SizeF = new SizeF(130F, 18F);
            // xrLabel116
            this.xrLabel116.DataBindings.Add(new XRBinding("Text", null, "BatterySerialNumber"));
            this.xrLabel116.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel116.SizeF = new SizeF(165F, 18F);
            // xrLabel49
            this.xrLabel49.Text = "Battery Voltage";
            this.xrLabel49.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel49.SizeF = new SizeF(130F, 18F);
            // xrLabel112
            this.xrLabel112.DataBindings.Add(new XRBinding("Text", null, "BatteryVoltage"));
            this.xrLabel112.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel112.SizeF = new SizeF(165F, 18F);
            // xrLabel44
            this.xrLabel44.Text = "Battery Amp Hour";
            this.xrLabel44.LocationFloat = new PointFloat(0F, 58F);
            this.xrLabel44.SizeF = new SizeF(130F, 18F);
            // xrLabel45
            this.xrLabel45.DataBindings.Add(new XRBinding("Text", null, "BatteryAmpHour"));
            this.xrLabel45.LocationFloat = new PointFloat(130F, 58F);
            this.xrLabel45.SizeF = new SizeF(165F, 18F);
            // xrLabel43
            this.xrLabel43.Text = "Charger Type";
            this.xrLabel43.LocationFloat = new PointFloat(300F, 58F);
            this.xrLabel43.SizeF = new SizeF(130F, 18F);
            // xrLabel_ChargerType
            this.xrLabel_ChargerType.DataBindings.Add(new XRBinding("Text", null, "ChargerType"));
            this.xrLabel_ChargerType.LocationFloat = new PointFloat(430F, 58F);
            this.xrLabel_ChargerType.SizeF = new SizeF(165F, 18F);
            // xrLabel42
            this.xrLabel42.Text = "Charger Make";
            this.xrLabel42.LocationFloat = new PointFloat(0F, 76F);
            this.xrLabel42.SizeF = new SizeF(130F, 18F);
            // xrLabel41
            this.xrLabel41.DataBindings.Add(new XRBinding("Text", null, "ChargerMake"));
            this.xrLabel41.LocationFloat = new PointFloat(130F, 76F);
            this.xrLabel41.SizeF = new SizeF(165F, 18F);
            // xrLabel36
            this.xrLabel36.Text = "Charger Model";
            this.xrLabel36.LocationFloat = new PointFloat(300F, 76F);
            this.xrLabel36.SizeF = new SizeF(130F, 18F);
            // xrLabel35
            this.xrLabel35.DataBindings.Add(new XRBinding("Text", null, "ChargerModel"));
            this.xrLabel35.LocationFloat = new PointFloat(430F, 76F);
            this.xrLabel35.SizeF = new SizeF(165F, 18F);
            // xrLabel31
            this.xrLabel31.Text = "Charger Serial Number";
            this.xrLabel31.LocationFloat = new PointFloat(0F, 94F);
            this.xrLabel31.SizeF = new SizeF(130F, 18F);
            // xrLabel32
            this.xrLabel32.DataBindings.Add(new XRBinding("Text", null, "ChargerSerialNumber"));
            this.xrLabel32.LocationFloat = new PointFloat(130F, 94F);
            this.xrLabel32.SizeF = new SizeF(165F, 18F);
            // xrLabel53
            this.xrLabel53.Text = "Tyres";
            this.xrLabel53.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel53.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel53.SizeF = new SizeF(600F, 20F);
            // xrLabel50
            this.xrLabel50.Text = "Drive Tyre Type";
            this.xrLabel50.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel50.SizeF = new SizeF(130F, 18F);
            // xrLabel_TyreDriveType
            this.xrLabel_TyreDriveType.DataBindings.Add(new XRBinding("Text", null, "TyreDriveType"));
            this.xrLabel_TyreDriveType.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel_TyreDriveType.SizeF = new SizeF(165F, 18F);
            // xrLabel26
            this.xrLabel26.Text = "Tyre Drive Size";
            this.xrLabel26.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel26.SizeF = new SizeF(130F, 18F);
            // xrLabel27
            this.xrLabel27.DataBindings.Add(new XRBinding("Text", null, "TyreDriveSize"));
            this.xrLabel27.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel27.SizeF = new SizeF(165F, 18F);
            // xrLabel24
            this.xrLabel24.Text = "Steer Tyre Type";
            this.xrLabel24.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel24.SizeF = new SizeF(130F, 18F);
            // xrLabel_TyreSteerType
            this.xrLabel_TyreSteerType.DataBindings.Add(new XRBinding("Text", null, "TyreSteerType"));
            this.xrLabel_TyreSteerType.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel_TyreSteerType.SizeF = new SizeF(165F, 18F);
            // xrLabel8
            this.xrLabel8.Text = "Tyre Steer Size";
            this.xrLabel8.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel8.SizeF = new SizeF(130F, 18F);
            // xrLabel25
            this.xrLabel25.DataBindings.Add(new XRBinding("Text", null, "TyreSteerSize"));
            this.xrLabel25.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel25.SizeF = new SizeF(165F, 18F);
            // xrLabel7
            this.xrLabel7.Text = "Oils and Coolant";
            this.xrLabel7.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrLabel7.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel7.SizeF = new SizeF(600F, 20F);
            // xrLabel23
            this.xrLabel23.Text = "Engine Oil Specifications";
            this.xrLabel23.LocationFloat = new PointFloat(0F, 22F);
            this.xrLabel23.SizeF = new SizeF(130F, 18F);
            // xrLabel9
            this.xrLabel9.DataBindings.Add(new XRBinding("Text", null, "EngineOilSpecifications"));
            this.xrLabel9.LocationFloat = new PointFloat(130F, 22F);
            this.xrLabel9.SizeF = new SizeF(165F, 18F);
            // xrLabel51
            this.xrLabel51.Text = "Engine Oil Quantity";
            this.xrLabel51.LocationFloat = new PointFloat(300F, 22F);
            this.xrLabel51.SizeF = new SizeF(130F, 18F);
            // xrLabel22
            this.xrLabel22.DataBindings.Add(new XRBinding("Text", null, "EngineOilQuantity"));
            this.xrLabel22.LocationFloat = new PointFloat(430F, 22F);
            this.xrLabel22.SizeF = new SizeF(165F, 18F);
            // xrLabel17
            this.xrLabel17.Text = "Hydraulic Oil Specifications";
            this.xrLabel17.LocationFloat = new PointFloat(0F, 40F);
            this.xrLabel17.SizeF = new SizeF(130F, 18F);
            // xrLabel14
            this.xrLabel14.DataBindings.Add(new XRBinding("Text", null, "HydraulicOilSpecifications"));
            this.xrLabel14.LocationFloat = new PointFloat(130F, 40F);
            this.xrLabel14.SizeF = new SizeF(165F, 18F);
            // xrLabel47
            this.xrLabel47.Text = "Hydraulic Oil Quantity";
            this.xrLabel47.LocationFloat = new PointFloat(300F, 40F);
            this.xrLabel47.SizeF = new SizeF(130F, 18F);
            // xrLabel54
            this.xrLabel54.DataBindings.Add(new XRBinding("Text", null, "HydraulicOilQuantity"));
            this.xrLabel54.LocationFloat = new PointFloat(430F, 40F);
            this.xrLabel54.SizeF = new SizeF(165F, 18F);
            // xrLabel55
            this.xrLabel55.Text = "";
            this.xrLabel55.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel55.SizeF = new SizeF(1F, 1F);
            // xrPanel1
            this.xrPanel1.Controls.AddRange(new XRControl[] {
                this.xrLabel20,
                this.xrLabel46,
                this.xrLabel19,
                this.xrLabel16,
                this.xrLabel13,
                this.xrLabel15,
                this.xrLabel18,
                this.xrLabel1,
                this.xrLabel96,
                this.xrLabel97,
                this.xrLabel99,
                this.xrLabel94,
                this.xrLabel98,
                this.xrLabel92,
                this.xrLabel95,
                this.xrLabel81,
                this.xrLabel93,
                this.xrLabel83,
                this.xrLabel_FuelType});
            this.xrPanel1.LocationFloat = new PointFloat(0F, 0F);
            this.xrPanel1.SizeF = new SizeF(600F, 116F);
            // xrPanel2
            this.xrPanel2.Controls.AddRange(new XRControl[] {
                this.xrLabel82,
                this.xrLabel80,
                this.xrLabel79,
                this.xrLabel91,
                this.xrLabel78,
                this.xrLabel85,
                this.xrLabel84,
                this.xrLabel87,
                this.xrLabel86,
                this.xrLabel89,
                this.xrLabel88,
                this.xrLabel77,
                this.xrLabel90});
            this.xrPanel2.LocationFloat = new PointFloat(0F, 122F);
            this.xrPanel2.SizeF = new SizeF(600F, 80F);
            // xrPanel9
            this.xrPanel9.Controls.AddRange(new XRControl[] {
                this.xrLabel76,
                this.xrLabel74,
                this.xrLabel75,
                this.xrLabel72,
                this.xrLabel73,
                this.xrLabel66,
                this.xrLabel65,
                this.xrLabel68,
                this.xrLabel67,
                this.xrLabel70,
                this.xrLabel69,
                this.xrLabel64,
                this.xrLabel71});
            this.xrPanel9.LocationFloat = new PointFloat(0F, 208F);
            this.xrPanel9.SizeF = new SizeF(600F, 80F);
            // xrPanel8
            this.xrPanel8.Controls.AddRange(new XRControl[] {
                this.xrLabel11,
                this.xrLabel63,
                this.xrLabel62,
                this.xrLabel61,
                this.xrLabel12,
                this.xrLabel6,
                this.xrLabel10,
                this.xrLabel4,
                this.xrLabel5,
                this.xrLabel3,
                this.xrLabel2});
            this.xrPanel8.LocationFloat = new PointFloat(0F, 294F);
            this.xrPanel8.SizeF = new SizeF(600F, 80F);
            // xrPanel7
            this.xrPanel7.Controls.AddRange(new XRControl[] {
                this.xrLabel100,
                this.xrLabel111,
                this.xrLabel_brakeType,
                this.xrLabel110,
                this.xrLabel_DriveControl,
                this.xrLabel101,
                this.xrLabel_DriveChain,
                this.xrLabel102,
                this.xrLabel_SteerType,
                this.xrLabel104,
                this.xrLabel103,
                this.xrLabel106,
                this.xrLabel105,
                this.xrLabel108,
                this.xrLabel107});
            this.xrPanel7.LocationFloat = new PointFloat(0F, 380F);
            this.xrPanel7.SizeF = new SizeF(600F, 98F);
            // xrPanel6
            this.xrPanel6.Controls.AddRange(new XRControl[] {
                this.xrLabel109,
                this.xrLabel136,
                this.xrLabel_MastType,
                this.xrLabel122,
                this.xrLabel123,
                this.xrLabel39,
                this.xrLabel121,
                this.xrLabel114,
                this.xrLabel120,
                this.xrLabel37,
                this.xrLabel113,
                this.xrLabel33,
                this.xrLabel34});
            this.xrPanel6.LocationFloat = new PointFloat(0F, 484F);
            this.xrPanel6.SizeF = new SizeF(600F, 80F);
            // xrPanel5
            this.xrPanel5.Controls.AddRange(new XRControl[] {
                this.xrLabel118,
                this.xrLabel38,
                this.xrLabel117,
                this.xrLabel115,
                this.xrLabel40,
                this.xrLabel119,
                this.xrLabel116,
                this.xrLabel49,
                this.xrLabel112,
                this.xrLabel44,
                this.xrLabel45,
                this.xrLabel43,
                this.xrLabel_ChargerType,
                this.xrLabel42,
                this.xrLabel41,
                this.xrLabel36,
                this.xrLabel35,
                this.xrLabel31,
                this.xrLabel32});
            this.xrPanel5.LocationFloat = new PointFloat(0F, 570F);
            this.xrPanel5.SizeF = new SizeF(600F, 116F);
            // xrPanel4
            this.xrPanel4.Controls.AddRange(new XRControl[] {
                this.xrLabel53,
                this.xrLabel50,
                this.xrLabel_TyreDriveType,
                this.xrLabel26,
                this.xrLabel27,
                this.xrLabel24,
                this.xrLabel_TyreSteerType,
                this.xrLabel8,
                this.xrLabel25});
            this.xrPanel4.LocationFloat = new PointFloat(0F, 692F);
            this.xrPanel4.SizeF = new SizeF(600F, 62F);
            // xrPanel3
            this.xrPanel3.Controls.AddRange(new XRControl[] {
                this.xrLabel7,
                this.xrLabel23,
                this.xrLabel9,
                this.xrLabel51,
                this.xrLabel22,
                this.xrLabel17,
                this.xrLabel14,
                this.xrLabel47,
                this.xrLabel54});
            this.xrPanel3.LocationFloat = new PointFloat(0F, 760F);
            this.xrPanel3.SizeF = new SizeF(600F, 62F);
            this.xrPanel10.LocationFloat = new PointFloat(0F, 828F);
            this.xrPanel10.SizeF = new SizeF(600F, 1F);
            this.xrPanel11.LocationFloat = new PointFloat(0F, 828F);
            this.xrPanel11.SizeF = new SizeF(600F, 1F);
            // Detail
            this.Detail.Controls.AddRange(new XRControl[] {
                this.xrPanel1,
                this.xrPanel2,
                this.xrPanel9,
                this.xrPanel8,
                this.xrPanel7,
                this.xrPanel6,
                this.xrPanel5,
                this.xrPanel4,
                this.xrPanel3,
                this.xrPanel10,
                this.xrPanel11});
            this.Detail.HeightF = 838F;
            this.Detail.Name = "Detail";
            // PageHeader
            this.xrLabel_ReportTitle.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.xrLabel_ReportTitle.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel_ReportTitle.SizeF = new SizeF(450F, 25F);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.Format = "{0:dd/MM/yyyy HH:mm}";
            this.xrPageInfo1.LocationFloat = new PointFloat(450F, 0F);
            this.xrPageInfo1.SizeF = new SizeF(150F, 25F);
            this.PageHeader.Controls.AddRange(new XRControl[] {
                this.xrLabel_ReportTitle,
                this.xrPageInfo1});
            this.PageHeader.HeightF = 30F;
            this.PageHeader.Name = "PageHeader";
            // PageFooter
            this.xrLabel_FooterTitle.Text = "Truck Details";
            this.xrLabel_FooterTitle.LocationFloat = new PointFloat(0F, 0F);
            this.xrLabel_FooterTitle.SizeF = new SizeF(300F, 20F);
            this.xrPageInfo2.PageInfo = PageInfo.NumberOfTotal;
            this.xrPageInfo2.Format = "Page {0} of {1}";
            this.xrPageInfo2.LocationFloat = new PointFloat(450F, 0F);
            this.xrPageInfo2.SizeF = new SizeF(150F, 20F);
            this.PageFooter.Controls.AddRange(new XRControl[] {
                this.xrLabel_FooterTitle,
                this.xrPageInfo2});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            // margins
            this.topMarginBand1.HeightF = 40F;
            this.topMarginBand1.Name = "topMarginBand1";
            this.bottomMarginBand1.HeightF = 40F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // TruckDetailsReport
            this.Bands.AddRange(new Band[] {
                this.topMarginBand1,
                this.PageHeader,
                this.Detail,
                this.PageFooter,
                this.bottomMarginBand1});
            this.DataSource = this.bindingSource1;
            this.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
