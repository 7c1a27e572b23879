/*
 * Fills a combo box with the distinct supplier pack sizes that a "PayableStock" table lists for
 * one payable account, with autocomplete over those items. InitItemsFromStock rebuilds the list
 * and keeps whatever text was showing; Clear empties the items, selection and text.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo.Payable
{
    public class PayablePackSizeComboBox : System.Windows.Forms.ComboBox
    {
        public PayablePackSizeComboBox()
        {
            this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// Each matching row's SupplierPackSizeOptions is split on spaces and added once. For
        /// example, rows with "10 20" and "20 50" give the items 10, 20, 50. A null dataset or a
        /// missing table leaves the list empty.
        /// </summary>
        public void InitItemsFromStock(DataSet stockDS, int payableAccountOid)
        {
            // The text is saved first because clearing Items can reset it.
            string oldText = this.Text;
            this.Items.Clear();
            bool containsPayableStocks = false;
            if (stockDS != null)
            {
                containsPayableStocks = stockDS.Tables.Contains("PayableStock");
            }
            if (!containsPayableStocks)
            {
                this.Text = oldText;
                return;
            }
            DataTable dt = stockDS.Tables["PayableStock"];

            // Rows for other payable accounts are skipped.
            foreach (DataRow row in dt.Rows)
            {
                PayableStockDR payableStockDR = new PayableStockDR(row);
                // just in case there are some with a blank, only include those with a value
                if (payableStockDR.PayableAccount == payableAccountOid)
                {
                    if (!string.IsNullOrEmpty(payableStockDR.SupplierPackSizeOptions))
                    {
                        // Options are space separated; each pack size is listed once.
                        string[] packSizes = payableStockDR.SupplierPackSizeOptions.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string word in packSizes)
                            if (!this.Items.Contains(word))
                                this.Items.Add(word);
                    }
                }
            }

            if (!string.IsNullOrEmpty(oldText))
                this.Text = oldText;

            this.Text = oldText;
        }

        /// <summary>
        /// Only forwards to the base handler.
        /// </summary>
        protected override void OnSelectedItemChanged(EventArgs e)
        {
            base.OnSelectedItemChanged(e);
        }

        /// <summary>
        /// Resets the list, selection and text together, unlike Items.Clear alone.
        /// </summary>
        public void Clear()
        {
            this.Items.Clear();
            this.SelectedItem = null;
            this.Text = null;
        }
    }
}
