using System;
using System.Data;

namespace Veldazo
{
	public partial class StockService
	{
		public decimal GetStockOnHandQuantity(int stockOid, int branchOid)
		{
			return HelperObject.ObjectToDecimal(dataAccess.ExecuteScalar("SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @S AND Branch = @B", "@S", stockOid, "@B", branchOid));
		}

		/// <summary>Adds the quantity (negative to take away) to the stock on hand at the branch.</summary>
		public void AddToStockOnHand(int stockOid, int branchOid, decimal quantity)
		{
			if (dataAccess.ExecuteNonQuery("UPDATE StockBranch SET OnHand = OnHand + @Q WHERE Stock = @S AND Branch = @B", "@Q", quantity, "@S", stockOid, "@B", branchOid) == 0)
				dataAccess.ExecuteNonQuery("INSERT INTO StockBranch (Stock, Branch, OnHand) VALUES (@S, @B, @Q)", "@S", stockOid, "@B", branchOid, "@Q", quantity);
		}

		/// <summary>Records that non-stocked goods must be returned, with the communication that asked for them.</summary>
		public void RecordNonStockReturn(string reference, string subject, string body, int communicationOid, int salesOrderOid)
		{
			dataAccess.ExecuteNonQuery("INSERT INTO NonStockReturn (Reference, Subject, Body, Communication, SalesOrder, EnteredDateTime) VALUES (@R, @S, @B, @C, @O, @Now)",
				"@R", reference, "@S", subject, "@B", body, "@C", communicationOid, "@O", salesOrderOid, "@Now", DateTime.Now);
		}
	}
}
