namespace Veldazo
{
	public partial class StockBranchBinLocationDR
	{
		public bool NewLabelRequired { get { return GetBool("NewLabelRequired"); } set { SetValue("NewLabelRequired", value); } }
	}
}
