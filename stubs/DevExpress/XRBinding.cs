// Stand-in for DevExpress.XtraReports.UI.XRBinding: binds a control property to a field ("Table.Column" or "Column").
namespace DevExpress.XtraReports.UI
{
	public class XRBinding
	{
		public XRBinding(string propertyName, object dataSource, string dataMember, string formatString = null)
		{
			PropertyName = propertyName;
			DataSource = dataSource;
			DataMember = dataMember;
			FormatString = formatString;
		}

		public string PropertyName { get; }
		public object DataSource { get; }
		public string DataMember { get; }
		public string FormatString { get; set; }
	}
}
