/*
 * Builds a printable DevExpress report describing a single truck record. The constructor only
 * creates the report's controls; Init must then be called with a truck key. Init loads that
 * truck's row into a data table, points bindingSource1 at it so data-bound labels can read its
 * columns, and reads typed values through TruckDR. It then replaces the bindings of the
 * enum-valued labels with formatted text and generates the document. Because that generation
 * happens at the end of Init, any label change made after Init returns will not appear in the
 * pages already built.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using Veldazo;

#endregion

namespace Veldazo.Report
{
    public partial class TruckDetailsReport : XtraReport
    {
        /// <summary>
        /// Holds components created with the report; it is released in Dispose only when disposing
        /// is true and it is not null.
        /// </summary>
        private IContainer components;
        private XRLabel xrLabel20;
        private XRLabel xrLabel19;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        /// <summary>
        /// The labels with descriptive names here are the ones Init rewrites: each one has its data
        /// binding removed and receives the formatted text of one enum property.
        /// </summary>
        private XRLabel xrLabel_brakeType;
        private XRLabel xrLabel_DriveControl;
        private XRLabel xrLabel_DriveChain;
        private XRLabel xrLabel_MastType;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel_ReportTitle;
        private XRLabel xrLabel_FooterTitle;
        private XRPageInfo xrPageInfo1;
        private XRPageInfo xrPageInfo2;
        /// <summary>
        /// Data source for the labels that stay bound to table columns; it is empty until Init
        /// assigns the queried table.
        /// </summary>
        private BindingSource bindingSource1;
        private XRPanel xrPanel1;
        private XRLabel xrLabel46;
        private XRLabel xrLabel13;
        private XRLabel xrLabel16;
        private XRLabel xrLabel18;
        private XRLabel xrLabel15;
        private XRPanel xrPanel2;
        private XRLabel xrLabel96;
        private XRLabel xrLabel1;
        private XRPanel xrPanel9;
        private XRLabel xrLabel99;
        private XRLabel xrLabel97;
        private XRLabel xrLabel98;
        private XRLabel xrLabel94;
        private XRLabel xrLabel95;
        private XRLabel xrLabel92;
        private XRLabel xrLabel93;
        private XRLabel xrLabel81;
        private XRLabel xrLabel83;
        private XRLabel xrLabel82;
        private XRPanel xrPanel8;
        private XRLabel xrLabel79;
        private XRLabel xrLabel80;
        private XRPanel xrPanel7;
        private XRLabel xrLabel78;
        private XRLabel xrLabel91;
        private XRPanel xrPanel6;
        private XRLabel xrLabel84;
        private XRLabel xrLabel85;
        private XRLabel xrLabel86;
        private XRLabel xrLabel87;
        private XRLabel xrLabel88;
        private XRLabel xrLabel89;
        private XRLabel xrLabel90;
        private XRPanel xrPanel5;
        private XRLabel xrLabel77;
        private XRLabel xrLabel76;
        private XRLabel xrLabel75;
        private XRLabel xrLabel74;
        private XRLabel xrLabel73;
        private XRLabel xrLabel72;
        private XRLabel xrLabel65;
        private XRLabel xrLabel66;
        private XRLabel xrLabel67;
        private XRLabel xrLabel68;
        private XRLabel xrLabel69;
        private XRLabel xrLabel70;
        private XRLabel xrLabel71;
        private XRPanel xrPanel4;
        private XRLabel xrLabel64;
        private XRLabel xrLabel11;
        private XRLabel xrLabel62;
        private XRLabel xrLabel63;
        private XRLabel xrLabel12;
        private XRLabel xrLabel61;
        private XRLabel xrLabel10;
        private XRPanel xrPanel3;
        private XRLabel xrLabel6;
        private XRLabel xrLabel5;
        private XRLabel xrLabel4;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRPanel xrPanel10;
        private XRLabel xrLabel100;
        private XRLabel xrLabel111;
        private XRLabel xrLabel110;
        private XRLabel xrLabel101;
        private XRLabel xrLabel102;
        private XRLabel xrLabel103;
        private XRLabel xrLabel104;
        private XRLabel xrLabel105;
        private XRLabel xrLabel106;
        private XRLabel xrLabel107;
        private XRLabel xrLabel108;
        private XRLabel xrLabel109;
        private XRLabel xrLabel136;
        private XRPanel xrPanel11;
        private XRLabel xrLabel123;
        private XRLabel xrLabel122;
        private XRLabel xrLabel121;
        private XRLabel xrLabel39;
        private XRLabel xrLabel120;
        private XRLabel xrLabel114;
        private XRLabel xrLabel113;
        private XRLabel xrLabel37;
        private XRLabel xrLabel34;
        private XRLabel xrLabel33;
        private XRLabel xrLabel118;
        private XRLabel xrLabel117;
        private XRLabel xrLabel38;
        private XRLabel xrLabel40;
        private XRLabel xrLabel115;
        private XRLabel xrLabel116;
        private XRLabel xrLabel119;
        private XRLabel xrLabel112;
        private XRLabel xrLabel49;
        private XRLabel xrLabel45;
        private XRLabel xrLabel44;
        private XRLabel xrLabel43;
        private XRLabel xrLabel41;
        private XRLabel xrLabel42;
        private XRLabel xrLabel35;
        private XRLabel xrLabel36;
        private XRLabel xrLabel32;
        private XRLabel xrLabel31;
        private XRLabel xrLabel53;
        private XRLabel xrLabel50;
        private XRLabel xrLabel_FuelType;
        private XRLabel xrLabel_TyreSteerType;
        private XRLabel xrLabel_TyreDriveType;
        private XRLabel xrLabel27;
        private XRLabel xrLabel26;
        private XRLabel xrLabel24;
        private XRLabel xrLabel25;
        private XRLabel xrLabel8;
        private XRLabel xrLabel7;
        private XRLabel xrLabel9;
        private XRLabel xrLabel23;
        private XRLabel xrLabel22;
        private XRLabel xrLabel_SteerType;
        private XRLabel xrLabel51;
        private XRLabel xrLabel14;
        private XRLabel xrLabel17;
        private XRLabel xrLabel54;
        private XRLabel xrLabel47;
        private XRLabel xrLabel_ChargerType;
        private XRLabel xrLabel55;

        /// <summary>
        /// Only builds the controls, so the report has no data and no generated pages until Init
        /// runs.
        /// </summary>
        public TruckDetailsReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The oid is concatenated into the query as an integer, so the query selects only rows
        /// whose oid equals it; dbDr and truckDr both come from the same service instance.
        /// </summary>
        public void Init(int truckOid)
        {
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

            // dbDr is used only for its Name, which forms the first part of the report title.
            DatabaseManagerDR dbDr = service.GetDatabaseManagerDR();

            String sql = "SELECT * FROM TRUCK where truck.oid = " + truckOid;

            var dt = service.GetDataTableFromSql(sql);

            // The table is bound before the labels are changed and before CreateDocument, so the
            // labels that keep their bindings read columns from this table when pages are
            // generated.
            bindingSource1.DataSource = dt;

            // TruckDR supplies the typed values, such as BrakeType and MastType, that the labels
            // below turn into text.
            TruckDR truckDr = new TruckDR(dt);

            //set Title
            xrLabel_ReportTitle.Text = dbDr.Name + " - " + truckDr.Code;

            // Clearing the binding first keeps the bound column value from replacing the text
            // assigned on the next line when the document is generated. Every later pair repeats
            // this order of clear, then assign.
            xrLabel_brakeType.DataBindings.Clear();
            // The enum name is converted to a string and passed through ExplodePascalCaseString
            // before it becomes the label text.
            xrLabel_brakeType.Text = truckDr.BrakeType.ToString().ExplodePascalCaseString();

            xrLabel_ChargerType.DataBindings.Clear();
            // Same clear-then-assign step, applied to ChargerType.
            xrLabel_ChargerType.Text = truckDr.ChargerType.ToString().ExplodePascalCaseString();

            xrLabel_DriveChain.DataBindings.Clear();
            // Same step, applied to DriveChainType.
            xrLabel_DriveChain.Text = truckDr.DriveChainType.ToString().ExplodePascalCaseString();


            xrLabel_DriveControl.DataBindings.Clear();
            // Same step, applied to DriveControlType.
            xrLabel_DriveControl.Text = truckDr.DriveControlType.ToString().ExplodePascalCaseString();

            xrLabel_FuelType.DataBindings.Clear();
            // Same step, applied to FuelType.
            xrLabel_FuelType.Text = truckDr.FuelType.ToString().ExplodePascalCaseString();

            xrLabel_MastType.DataBindings.Clear();
            // Same step, applied to MastType.
            xrLabel_MastType.Text = truckDr.MastType.ToString().ExplodePascalCaseString();


            xrLabel_SteerType.DataBindings.Clear();
            // SteeringType is the property written to the label named xrLabel_SteerType.
            xrLabel_SteerType.Text = truckDr.SteeringType.ToString().ExplodePascalCaseString();

            xrLabel_TyreDriveType.DataBindings.Clear();
            // Same clear-then-assign step, applied to TyreDriveType.
            xrLabel_TyreDriveType.Text = truckDr.TyreDriveType.ToString().ExplodePascalCaseString();

            xrLabel_TyreSteerType.DataBindings.Clear();
            // Same step, applied to TyreSteerType.
            xrLabel_TyreSteerType.Text = truckDr.TyreSteerType.ToString().ExplodePascalCaseString();



            // Generates the pages from the current label text and the bound data. It must come
            // after every label change above, or the generated document would still show the
            // earlier values.
            this.CreateDocument();
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, and always calls the base
        /// dispose afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
