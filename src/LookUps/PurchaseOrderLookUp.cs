namespace Veldazo
{
	public class PurchaseOrderLookUp : LookUp
	{
		/// <summary>Only purchase orders not yet fully invoiced may be picked.</summary>
		public bool BrowseShouldSetStatusToNotCompleted;

		public PurchaseOrderLookUp() : base("PurchaseOrder", "PurchaseOrderNo", "InternalNotes")
		{
		}

		protected override string Filter
		{
			get { return BrowseShouldSetStatusToNotCompleted ? "PurchaseOrderStatus <> " + (int)enumPurchaseOrderStatus.FullyInvoiced : null; }
		}
	}
}
