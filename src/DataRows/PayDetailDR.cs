/*
 * Wraps one PayDetail row to read its staff member, and builds a new pay detail data set with the
 * staff Oid written into its first row.
 */
using System.Data;

namespace Veldazo
{
	public partial class PayDetailDR : VeldazoDR
	{
		public const string TableName = "PayDetail";

		public PayDetailDR(DataRow row) : base(row) { }
		public PayDetailDR(DataSet dataSet) : base(dataSet, TableName) { }

		public int Staff { get { return GetInt("Staff"); } }

		/// <summary>A new pay detail of the staff member.</summary>
		public static DataSet ConstructDataSet(int staffOid)
		{
			DataSet dataSet = ConstructDataSet(TableName);
			// Needs a row at index 0 of the first table, because an empty rows collection throws
			// IndexOutOfRangeException.
			dataSet.Tables[0].Rows[0]["Staff"] = staffOid;
			return dataSet;
		}
	}
}
