namespace Veldazo
{
	public partial class ReceivableAccountDR
	{
		public int InvoiceContactPoint { get { return GetInt("InvoiceContactPoint"); } set { SetValue("InvoiceContactPoint", value); } }
		public enumReceivableAccountInvoiceCreateTime InvoiceCreateTime { get { return (enumReceivableAccountInvoiceCreateTime)GetInt("InvoiceCreateTime"); } set { SetValue("InvoiceCreateTime", value); } }
		public enumReceivableAccountPackingSlipFormat PackingSlipFormat { get { return (enumReceivableAccountPackingSlipFormat)GetInt("PackingSlipFormat"); } set { SetValue("PackingSlipFormat", value); } }
	}
}
