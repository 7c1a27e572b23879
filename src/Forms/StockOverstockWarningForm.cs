using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>Warns, before more is ordered, that the stock is already on hand.</summary>
	public class StockOverstockWarningForm : Form
	{
		public static void CheckAndDisplayIfOverStocked(int stockOid)
		{
			decimal onHand = HelperObject.ObjectToDecimal(ClientApplicationManager.Instance.Factory.DataAccess.ExecuteScalar(
				"SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @Stock", "@Stock", stockOid));
			if (onHand > 0)
				MessageBox.Show(onHand.ToString("#,##0.##") + " already on hand.  Check before ordering more.", "Overstock warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
