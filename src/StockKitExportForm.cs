/*
 * Exports every stock kit with its components to a CSV file the user chooses. The constructor
 * checks the user against the stock manager's maintenance role. HandleAccept validates the target
 * file name and runs one fixed SQL query through the common service. It then passes the resulting
 * table to HelperExport.SaveTableToCSV. Success and failure messages both go to the status strip,
 * and the wait cursor shown during the work is restored on every path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.IO;

namespace Veldazo
{
    /// <summary>
    /// Report form whose accept button, relabelled and moved in InitializeComponent, creates the
    /// export.
    /// </summary>
    public class StockKitExportForm : Veldazo.BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private PathFilenameEdit pathFilenameEdit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockKitExportForm));
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            //button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(386, 161);
            // 
            //button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(286, 161);
            this.button_Accept.Text = "Create Export (F10)";
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(15, 111);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(334, 20);
            this.pathFilenameEdit1.TabIndex = 103;
            this.pathFilenameEdit1.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Stock Kit Export File (.csv)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Info;
            this.label2.Location = new System.Drawing.Point(12, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 65);
            this.label2.TabIndex = 105;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // StockKitExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 208);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "StockKitExportForm";
            this.Text = "Stock Kit Export Form";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the security check is skipped
        /// in the designer, so designing the form makes no service calls.
        /// </summary>
        public StockKitExportForm()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            if (!DesignMode)
            {
                // Check if user has permission to maintain this object
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR smDR = stockService.GetStockManagerDR();
                // Passes the stock manager's maintenance role to the user check; the outcome of
                // that check is decided inside ClientApplicationManager.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(smDR.MaintenanceSecurityRole);
            }
        }

        /// <summary>
        /// Validates the path, then exports one row per component of every stock with IsKit = 1,
        /// ordered by kit code then component code; a component appears only if its preferred
        /// payable account, that account's entity and its currency all join. Any exception from
        /// validation, the query or the write ends the export, and its message is shown in the
        /// status strip.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                string pathFileName = pathFilenameEdit1.Text;
                // An empty path makes the FileInfo constructor throw, so that case also ends up as
                // a status message.
                FileInfo fileInfo = new FileInfo(pathFileName);
                if (string.IsNullOrEmpty(fileInfo.Extension))
                {
                    throw new Exception("Filename with an extension must be entered (.csv)");
                }
                // The extension is upper-cased before comparing, so "kits.csv" and "KITS.CSV" both
                // pass while "kits.txt" is rejected.
                if (fileInfo.Extension.ToUpper() != ".CSV")
                {
                    throw new Exception("Only CSV file extensions are supported.");
                }

                // Exchange rates are each currency's latest-dated rate. GenericCostPriceLocal
                // takes the first positive value of last purchase, last received-in and negotiated
                // cost, divided by the last supplier's currency rate, else the preferred
                // supplier's rate, else 1; if none is positive it uses the undivided standard
                // cost. For example, costs 0, 50 and 80 with only a preferred rate of 2.5 give 50
                // / 2.5 = 20.000. The K subquery sums quantity times each figure per kit, so
                // quantities 2 and 3 with generic costs 10 and 4 give 32.000.
                string sqlCommand = @"
SELECT 
S.Code As KitCode,
ISNULL(S.Brand,'') AS KitBrand,
S.DescriptionLineOne As KitDescription,
S.UnitDescription As KitUnit, 
S.SellingPrice As KitSellingPrice,
S.StandardCostPrice As KitStandardCostPrice,
S.NegotiatedCostPrice As KitNegotiatedCostPrice,
K.SellingPrice As SumSellingPrice,
ROUND(K.LastPurchaseCostPriceAdjusted,3) As SumLastPurchaseCostPriceLocal,
ROUND(K.GenericCostPrice,3) As SumGenericCostPriceLocal,
C.Code As ComponentCode,
C.DescriptionLineOne As ComponentDescription, 
C.UnitDescription As ComponentUnit,
SC.Quantity,
C.SellingPrice,
E.Code As PreferredSupplier,
CU.Code As Currency,
ISNULL(EXCHANGE.Rate,1) As Exchange,
LE.Code As LastSupplier,
LCU.Code As LastCurrency,
ISNULL(LEXCHANGE.Rate,1) As LastExchange,
C.LastPurchasedDate,
C.LastReceivedInDate,
ROUND(CASE 
WHEN C.LastPurchaseCostPrice > 0 THEN C.LastPurchaseCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.LastReceivedInCostPrice > 0 THEN C.LastReceivedInCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.NegotiatedCostPrice > 0 THEN C.NegotiatedCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
ELSE C.StandardCostPrice END,3) As GenericCostPriceLocal,
ROUND(C.LastPurchaseCostPriceAdjusted,3) As LastPurchaseCostPriceAdjusted,
C.LastPurchaseCostPrice As LastPurchaseCostPriceForeign, 
C.LastReceivedInCostPrice As LastReceivedInCostPriceForeign,
C.NegotiatedCostPrice As NegotiatedCostPriceForeign,
C.StandardCostPrice As StandardCostPriceLocal
FROM Stock S
LEFT JOIN StockComponent SC ON SC.Stock = S.Oid
INNER JOIN Stock C On SC.Component = C.Oid
INNER JOIN Account A On C.PreferredPayableAccount = A.OID
INNER JOIN Entity E On A.MainEntity = E.Oid
INNER JOIN Currency CU On A.Currency = CU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) RATEDATE ON RATEDATE.Currency=CU.Oid
LEFT JOIN CurrencyExchangeRate EXCHANGE ON EXCHANGE.Currency = CU.OID AND EXCHANGE.[Date] = RATEDATE.RateDate
LEFT JOIN Account LA On C.LastPurchasePayableAccount = LA.OID
LEFT JOIN Entity LE On LA.MainEntity = LE.Oid
LEFT JOIN Currency LCU On LA.Currency = LCU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) LRATEDATE ON LRATEDATE.Currency=LCU.Oid
LEFT JOIN CurrencyExchangeRate LEXCHANGE ON LEXCHANGE.Currency = LCU.OID AND LEXCHANGE.[Date] = LRATEDATE.RateDate
INNER JOIN (
SELECT
SC.Stock,
SUM(Quantity*C.SellingPrice)As SellingPrice,
SUM(Quantity*C.LastPurchaseCostPriceAdjusted) As LastPurchaseCostPriceAdjusted,
SUM(Quantity*C.StandardCostPrice)As StandardCostPrice,
SUM(Quantity*C.NegotiatedCostPrice)As NegotiatedCostPrice,
SUM(Quantity*C.LastPurchaseCostPrice)As LastPurchaseCostPrice,
SUM(Quantity*C.LastReceivedInCostPrice)As LastReceivedInCostPrice,
SUM(Quantity*
CASE 
WHEN C.LastPurchaseCostPrice > 0 THEN C.LastPurchaseCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.LastReceivedInCostPrice > 0 THEN C.LastReceivedInCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
WHEN C.NegotiatedCostPrice > 0 THEN C.NegotiatedCostPrice/COALESCE(LEXCHANGE.Rate,EXCHANGE.Rate,1)
ELSE C.StandardCostPrice END) As GenericCostPrice
FROM StockComponent SC 
INNER JOIN Stock C On SC.Component = C.Oid
INNER JOIN Account A On C.PreferredPayableAccount = A.OID
INNER JOIN Entity E On A.MainEntity = E.Oid
INNER JOIN Currency CU On A.Currency = CU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) RATEDATE ON RATEDATE.Currency=CU.Oid
LEFT JOIN CurrencyExchangeRate EXCHANGE ON EXCHANGE.Currency = CU.OID AND EXCHANGE.[Date] = RATEDATE.RateDate
LEFT JOIN Account LA On C.LastPurchasePayableAccount = LA.OID
LEFT JOIN Entity LE On LA.MainEntity = LE.Oid
LEFT JOIN Currency LCU On LA.Currency = LCU.Oid
LEFT JOIN (SELECT Currency,MAX([Date]) AS RateDate FROM CurrencyExchangeRate GROUP By Currency) LRATEDATE ON LRATEDATE.Currency=LCU.Oid
LEFT JOIN CurrencyExchangeRate LEXCHANGE ON LEXCHANGE.Currency = LCU.OID AND LEXCHANGE.[Date] = LRATEDATE.RateDate
GROUP BY SC.Stock
) K On K.Stock = S.Oid 
WHERE S.IsKit = 1
ORDER BY S.Code,C.Code
";

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The wait cursor is set just before the query, and the finally block restores the
                // default cursor even when the query or the write throws.
                this.Cursor = Cursors.WaitCursor;
                DataTable dt = commonService.GetDataTableFromSql(sqlCommand);

                // The write happens only after the whole table has been fetched, so a failed query
                // never reaches it.
                HelperExport.SaveTableToCSV(pathFileName, dt);

                StatusStripText = "Saved Stock Kit extract file to [" + pathFileName + "]";
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // False is returned on success as well as failure; the status text is the only thing
            // that tells the two apart.
            return false;
        }

        /// <summary>
        /// Nothing on this form is unsaved, so cancelling needs no checks.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }


    }
}
