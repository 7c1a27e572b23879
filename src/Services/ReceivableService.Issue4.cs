using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableService
	{
		public DataSet GetDiscountGroupDataSet(int oid)
		{
			DataSet dataSet = new DataSet();
			dataAccess.FillTable(dataSet, "DiscountGroup", "SELECT * FROM DiscountGroup WHERE Oid = @Oid", "@Oid", oid);
			if (dataSet.Tables["DiscountGroup"].Rows.Count == 0)
				throw new Exception("Discount group " + oid + " no longer exists");
			return dataSet;
		}

		/// <summary>Saves the discount group (a new one gets its Oid) and returns it read back.</summary>
		public DataSet SetDiscountGroupDataSet(bool forUpdate, DataSet dataSet)
		{
			DiscountGroupDR discountGroupDR = new DiscountGroupDR(dataSet);
			if (string.IsNullOrEmpty(discountGroupDR.Code))
				throw new Exception("A discount group code must be entered");
			if (HelperObject.ObjectToInt(dataAccess.ExecuteScalar("SELECT COUNT(*) FROM DiscountGroup WHERE Code = @Code AND Oid <> @Oid", "@Code", discountGroupDR.Code, "@Oid", discountGroupDR.Oid)) > 0)
				throw new Exception("Discount group " + discountGroupDR.Code + " already exists");
			dataAccess.SaveTable(dataSet.Tables["DiscountGroup"], "DiscountGroup");
			return GetDiscountGroupDataSet(discountGroupDR.Oid);
		}

		/// <summary>Deletes the discount group unless a stock item uses it as its override or secondary discount group.</summary>
		public void DeleteDiscountGroupIfNotAssociatedWIthStockItem(int oid, ProgressDelegate progress)
		{
			int used = HelperObject.ObjectToInt(dataAccess.ExecuteScalar(
				"SELECT COUNT(*) FROM Stock WHERE OverrideDiscountGroup = @Oid OR SecondaryDiscountGroup = @Oid", "@Oid", oid));
			if (used > 0)
				progress("Discount group " + oid + " kept: used by " + used + " stock items");
			else
				dataAccess.ExecuteNonQuery("DELETE FROM DiscountGroup WHERE Oid = @Oid", "@Oid", oid);
		}
	}
}
