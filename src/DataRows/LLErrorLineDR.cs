using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One error of an LLErrorDR data set.
	/// </summary>
	public partial class LLErrorLineDR : VeldazoDR
	{
		public const string TableName = "LLErrorLine";

		public LLErrorLineDR(DataRow row) : base(row) { }
	}
}
