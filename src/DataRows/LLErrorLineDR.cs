using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of an error list (table LLErrorLine) shown under its LLErrorDR heading; not a database table.
	/// </summary>
	public partial class LLErrorLineDR : VeldazoDR
	{
		public const string TableName = "LLErrorLine";

		public LLErrorLineDR(DataRow row) : base(row) { }

		public static DataTable DBColumnDefinitions
		{
			get
			{
				DataTable table = new DataTable("LLErrorLine");
				table.Columns.Add("Oid", typeof(int));
				table.Columns.Add("LLError", typeof(int));
				table.Columns.Add("Message", typeof(string));
				return table;
			}
		}

		public string Message { get { return GetString("Message"); } set { SetValue("Message", value); } }
	}
}
