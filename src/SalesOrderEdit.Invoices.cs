/*
 * Event handlers for the sales order form's invoice area. They send, print or preview posted
 * invoices, print a job card after saving, and print, preview or email a sales order invoice built
 * from the form's own DataSet. The three sales order invoice handlers share the same steps: commit
 * pending edits, set line sort order, require an account, load the account data sets, then run
 * SalesOrderInvoiceReport. A nested helper collects tax amounts per tax and reports where the
 * recorded tax differs from tax recalculated on the summed base. Leave handlers push the quantity
 * and check the required invoice date.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using Veldazo;
using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for SalesOrderEdit.
	/// </summary>
	public partial class SalesOrderEdit : BaseEditForm
	{
		/// <summary>
		/// Sends the highlighted invoice to the chosen contact point. Email and FAX points go
		/// through the receivable service, and any other point type prints the invoice locally.
		/// </summary>
		private void button_SendInvoice_Click(object sender, System.EventArgs e)
		{
			try
			{
				#region Work out how the invoice is to be sent

				int oid = this.contactPointLookUp_ForInvoice.IntValue;
				if (oid == 0)
				{
					throw new Exception("A Contact Point to send the Invoice to must be entered");
				}

				DataSet dSet = cService.GetContactPointDataSet(false, oid);
				ContactPointDR iDR = new ContactPointDR(dSet);

				int staffOid = ClientApplicationManager.Instance.StaffOid;
				if (staffOid == 0)
				{
					throw new Exception("Logged on staff not accessible");
				}

				#endregion

				// Uses only the highlighted row, whereas printing uses every selected row.
				DataRow dRow = this.dataGridViewBase_Invoices.GetHighlightedDataRowFromDataGridView();			
				List<int> invoiceOidList = new List<int>(1);
				invoiceOidList.Add( HelperObject.ObjectToInt( dRow["InvoiceOid"]) );

				if( iDR.Type == Veldazo.enumContactPointType.Email ||
					iDR.Type == Veldazo.enumContactPointType.FAX ) 
				{
					rService.SendInvoices(oid, invoiceOidList, "");

					StatusStripText = "Invoice sent to " + iDR.DeliveryAddress;
				}
				else
				{
					ReceivableInvoiceReport xReport = new ReceivableInvoiceReport();
					xReport.Init( invoiceOidList, false, "");

					xReport.Print();

					StatusStripText = "Invoice printed";
				}
			}
			catch ( Exception ex )
			{
				DisplayException(ex);
			}
		}

		private void button_PrintInvoice_Click(object sender, System.EventArgs e)
		{
			try
			{
				List<int> invoiceOidList = new List<int>();	

				foreach(DataGridViewRow dgrow in dataGridViewBase_Invoices.SelectedRows)
				{
					// The cast requires each grid row to be bound to a DataRowView, and each row
					// adds its InvoiceOid.
					invoiceOidList.Add( HelperObject.ObjectToInt( ((DataRowView)dgrow.DataBoundItem).Row["InvoiceOid"]) );
				}

				// With no rows selected nothing is printed and no message is shown.
				if(invoiceOidList.Count > 0)
				{
					ReceivableInvoiceReport xReport = new ReceivableInvoiceReport();
					xReport.Init( invoiceOidList, false, "");

					xReport.Print();
				}
			}
			catch(Exception ex)
			{
				DisplayException(ex);
			}
		}

		private void button_PrintJobCard_Click(object sender, System.EventArgs e)
		{
			try
			{
				int salesOrderOid = 0;
				string takenBy = string.Empty;

				// Saves the order first. On success it passes the DataSet to AcceptHandler, reads
				// the oid and taken-by values, and closes the form. If HandleAccept returns false,
				// the report is still built with oid 0 and an empty taken-by.
				if( HandleAccept() )
				{
					if( AcceptHandler != null )
					{
						AcceptHandler(DataSet);
					}

			
					// Read after AcceptHandler has run, so the values reflect the DataSet as the
					// handler left it.
					SalesOrderDR soDR				= new SalesOrderDR(DataSet);

					salesOrderOid = soDR.Oid;

					takenBy = soDR.TakenBy;

					// The close reason is set before Close so the close logic knows the program
					// requested it.
					FormCloseRequestBy =enumFormCloseRequestedBy.ProgramMustClose;
					this.Close();
				}

				SalesOrderJobCardReport xReport = new SalesOrderJobCardReport();
				xReport.Init( salesOrderOid, takenBy);

				xReport.ShowPreview();
			}
			catch (Exception ex)
			{	
				DisplayException(ex);
			}
		}
	
		private void button_PrintSalesOrderInvoice_Click(object sender, System.EventArgs e)
		{			
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();		
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			// EndEdit pushes values still in bound controls into the DataSet the report reads.
			// These calls and SetSortOrderOnExistingOrder run outside the try, so their exceptions
			// are not caught here.
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			SetSortOrderOnExistingOrder();

			try
			{			
				int userOid = ClientApplicationManager.Instance.UserOid;
			
				int BillToReceivableAccount = salesOrderDR.OverrideBillToReceivableAccount;

				if( salesOrderDR.ReceivableAccount == 0)
				{				
					throw new Exception("Account has not been entered");
				}

				// Loads the owning account. ReceivableAccountDR is form state, so this handler
				// replaces it.
				DataSet dSetAccountOwner = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);

				ReceivableAccountDR = new ReceivableAccountDR(dSetAccountOwner);
				// Throws if the ReceivableAccountType table is absent or empty, and the catch
				// shows that message.
				new ReceivableAccountTypeDR(dSetAccountOwner.Tables["ReceivableAccountType"].Rows[0]);

				#region Set BillTo if not overridden on Sales Order

				// Bill-to falls back from the order's override, to the account's own bill-to, to
				// the account itself. For example, with override 0, account bill-to 0 and account
				// 57, the result is 57.
				if( BillToReceivableAccount == 0 )
				{
					BillToReceivableAccount = ReceivableAccountDR.BillToReceivableAccount;
				}

				if( BillToReceivableAccount == 0 )
				{
					BillToReceivableAccount = salesOrderDR.ReceivableAccount;
				}

				#endregion

				DataSet dSetBillTo = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);

				ReceivableAccountDR BillToReceivableAccountDR = new ReceivableAccountDR(dSetBillTo);

				SalesOrderInvoiceReport xReport = new SalesOrderInvoiceReport();
				// The email handler passes true here where print and preview pass false.
				xReport.Init( DataSet, false, "");

				xReport.Print();					
			}
			catch ( Exception ex)
			{
				// Errors inside the try appear only in the status strip.
				StatusStripText = ex.Message;
			}
		}

		private void button_EmailSalesOrder_Click(object sender, System.EventArgs e)
		{
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();		
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			SetSortOrderOnExistingOrder();

			try
			{			
				int userOid = ClientApplicationManager.Instance.UserOid;
			
				int BillToReceivableAccount = salesOrderDR.OverrideBillToReceivableAccount;

				if( salesOrderDR.ReceivableAccount == 0)
				{				
					throw new Exception("Account has not been entered");
				}

				DataSet dSetAccountOwner = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);

				ReceivableAccountDR = new ReceivableAccountDR(dSetAccountOwner);
				new ReceivableAccountTypeDR(dSetAccountOwner.Tables["ReceivableAccountType"].Rows[0]);

				#region Set BillTo if not overridden on Sales Order

				if( BillToReceivableAccount == 0 )
				{
					BillToReceivableAccount = ReceivableAccountDR.BillToReceivableAccount;
				}

				if( BillToReceivableAccount == 0 )
				{
					BillToReceivableAccount = salesOrderDR.ReceivableAccount;
				}

				#endregion

				DataSet dSetBillTo = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);

				ReceivableAccountDR BillToReceivableAccountDR = new ReceivableAccountDR(dSetBillTo);

				string email = this.generalTextEdit_EmailSalesOrderDetails.Text;

				// The address is checked only after both account data sets have been loaded.
				if( string.IsNullOrEmpty(email) )
				{
					throw new Exception("Email Address must be entered");
				}

				SalesOrderInvoiceReport xReport = new SalesOrderInvoiceReport();

				xReport.Init( DataSet, true, "");

				byte[] bytes = xReport.GetPDF();

				CommunicationManagerDR cmDR		=	cService.GetCommunicationManagerDR();
				

				// The temp path is joined by plain concatenation, so it needs a trailing
				// separator. Code SO100 gives the file name SalesOrderSO100.pdf.
				string filename = cmDR.TempDirectoryPath + "SalesOrder" + salesOrderDR.Code + ".pdf";

				HelperIO.WriteBytesToFile( filename, bytes );

				cService.GetEmailManagerDR();

				DataSet dSet = cService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false, false);
				StaffDR sDR = new StaffDR(dSet);
				// The sender address comes from the staff data set and the sender name from the
				// staff description. An empty address stops the send.
				string fromEmailAddress = StaffDR.GetEmailAddress(dSet);

				if( string.IsNullOrEmpty(fromEmailAddress))
				{
					throw new Exception("Staff account does not have an email address");				
				}

				DatabaseManagerDR dmDR = cService.GetDatabaseManagerDR();

				// Attaches the PDF just written. The subject joins the order code and the database
				// manager's Name.
				cService.SendEmail( 
					fromEmailAddress,
					sDR.Description,
					email,	
					"" ,	
					"Sales Order " + salesOrderDR.Code + " from " + dmDR.Name ,	
					"Please see attached pdf for details of the Sales Order which requires payment before the goods will be released",
					filename, null, null );

				StatusStripText = "Sales Order emailed to " + email; 	

			}
			catch ( Exception ex)
			{
				StatusStripText = ex.Message;
			}

		}

		private void button_PreviewSalesOrderInvoice_Click(object sender, System.EventArgs e)
		{					
			ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();		
			CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
			this.bindingSource_SalesOrder.EndEdit();
			this.bindingSource_SalesOrderLines.EndEdit();

			SetSortOrderOnExistingOrder();

			try
			{			
				int userOid = ClientApplicationManager.Instance.UserOid;
			
				int BillToReceivableAccount = salesOrderDR.OverrideBillToReceivableAccount;

				if( salesOrderDR.ReceivableAccount == 0)
				{				
					throw new Exception("Account has not been entered");
				}

				DataSet dSetAccountOwner = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);

				ReceivableAccountDR = new ReceivableAccountDR(dSetAccountOwner);
				new ReceivableAccountTypeDR(dSetAccountOwner.Tables["ReceivableAccountType"].Rows[0]);

				#region Set BillTo if not overridden on Sales Order

				if( BillToReceivableAccount == 0 )
				{
					BillToReceivableAccount = ReceivableAccountDR.BillToReceivableAccount;
				}

				if( BillToReceivableAccount == 0 )
				{
					BillToReceivableAccount = salesOrderDR.ReceivableAccount;
				}

				#endregion

				DataSet dSetBillTo = rService.GetReceivableAccountDataSet(false, salesOrderDR.ReceivableAccount, false, false);

				ReceivableAccountDR BillToReceivableAccountDR = new ReceivableAccountDR(dSetBillTo);

				SalesOrderInvoiceReport xReport = new SalesOrderInvoiceReport();
				xReport.Init( DataSet, false, "");

				xReport.ShowPreview();
			}
			catch ( Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}

		private void quantityEdit_Quantity_Leave(object sender, System.EventArgs e)
		{
			// SetQuantity is called only when the edited value differs, so leaving the field
			// unchanged does nothing.
			if( stockAndNationalStockLineHelper.Quantity != this.quantityEdit_Quantity.DecimalValue )
			{
				stockAndNationalStockLineHelper.SetQuantity(this.quantityEdit_Quantity.DecimalValue);
			}
		}

		/// <summary>
		/// Accumulates before-tax and tax amounts per tax oid, one TaxSummary per distinct tax.
		/// </summary>
		public class TaxArrayAssistant
		{
			private ArrayList taxList;

			public TaxArrayAssistant()
			{
				taxList = new ArrayList();
			}

			/// <summary>
			/// Adds to an existing summary with the same oid, found by linear search. Otherwise it
			/// loads the TaxDR and appends a new summary, so the service is called once per
			/// distinct tax oid.
			/// </summary>
			public void AddTaxDetails(int taxOid,decimal beforeTaxAmount, decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
			{
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

				foreach( TaxSummary item in taxList)
				{
					if( item.TaxDR.Oid == taxOid  )
					{
						item.AddAmount(beforeTaxAmount,taxAmount1,taxAmount2,taxAmount3);
						return;
					}
				}


				DataSet dSet = cService.GetTaxDataSet(false, taxOid);
				TaxDR tDR = new TaxDR(dSet);	

				taxList.Add( new TaxSummary(tDR,beforeTaxAmount,taxAmount1,taxAmount2,taxAmount3) );
			}

			/// <summary>
			/// Returns a new list holding only summaries whose Variance is non-zero. Each Variance
			/// read recalculates tax.
			/// </summary>
			public ArrayList GetVariancesInTotals()
			{
				ArrayList variances = new ArrayList();

				foreach( TaxSummary item in taxList)
				{
					decimal variance = item.Variance;

					if( variance != 0)
					{						
						variances.Add(item);
					}
				}

				return variances;
			}

			/// <summary>
			/// Adds up the non-zero variances. The list is never null, since GetVariancesInTotals
			/// always returns a new list.
			/// </summary>
			public decimal GetTotalOfAllVariances()
			{
				decimal totalVariance = 0.0M;

				ArrayList list = this.GetVariancesInTotals();

				if( list != null )
				{
					foreach( TaxSummary item in list)
					{
						totalVariance = totalVariance + item.Variance;
					}
				}

				return totalVariance;
			}

			public class TaxSummary
			{
				public TaxDR TaxDR;
				public decimal BeforeTaxAmount;
				public decimal TaxAmount1;
				public decimal TaxAmount2;
				public decimal TaxAmount3;

				public TaxSummary(TaxDR taxDR,decimal beforeTaxAmount, decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
				{
					this.TaxDR = taxDR;
					this.BeforeTaxAmount =  beforeTaxAmount;
					this.TaxAmount1 = taxAmount1;
					this.TaxAmount2 = taxAmount2;
					this.TaxAmount3 = taxAmount3;
				}

				/// <summary>
				/// Recalculates tax on the summed before-tax amount and subtracts the recorded
				/// total. For example, base 100 with recorded 3.33 three times (9.99) and a
				/// recalculated total of 10.00 gives 0.01. With no TaxDR the result is minus the
				/// recorded total.
				/// </summary>
				public decimal Variance
				{
					get
					{
						decimal taxAmount1 = 0.0M;
						decimal taxAmount2 = 0.0M;
						decimal taxAmount3 = 0.0M;

						if( this.TaxDR != null )
						{
							this.TaxDR.CalculateTax(this.BeforeTaxAmount, ref taxAmount1, ref taxAmount2, ref taxAmount3);
						}

						decimal totalApportionedTax = taxAmount1 + taxAmount2 + taxAmount3;
						decimal totalTax = this.TaxAmount1 + this.TaxAmount2 + this.TaxAmount3;

						return totalApportionedTax - totalTax;
					}
				}

				public void AddAmount(decimal beforeTaxAmount,decimal taxAmount1, decimal taxAmount2, decimal taxAmount3)
				{
					// Each amount is added, not replaced, so repeated calls for one tax build a
					// running total.
					this.BeforeTaxAmount = this.BeforeTaxAmount + beforeTaxAmount;
					this.TaxAmount1 = this.TaxAmount1 + taxAmount1;
					this.TaxAmount2 = this.TaxAmount2 + taxAmount2;
					this.TaxAmount3 = this.TaxAmount3 + taxAmount3;
				}
			}
		}

		private void dateEdit_RequiredInvoiceDate_Leave(object sender, System.EventArgs e)
		{
			try
			{
				DateTime dt = this.dateEdit_RequiredInvoiceDate.DateTimeValue;

				// DateTime.MinValue stands for an empty date, which is not checked. A failed check
				// shows its message in the status strip.
				if( dt != DateTime.MinValue )
				{
					CheckIsRequiredInvoiceDateWithinCurrentMonth(dt);
				}
			}
			catch( Exception ex)
			{
				StatusStripText = ex.Message;
			}
		}
		
	}
}
