namespace Veldazo
{
	public partial class PayableInvoiceLineDR
	{
		/// <summary>The line is charged to that branch.</summary>
		public void SetBranch(BranchDR branchDR)
		{
			SetValue("Branch", branchDR.Oid);
			SetValue("BranchCode", HelperObject.ObjectToString(branchDR.Row["Code"]));
		}
	}
}
