// Stand-in for DevExpress.XtraReports.UI.GroupField: a field a group header breaks (and sorts) on.
namespace DevExpress.XtraReports.UI
{
	public class GroupField
	{
		public GroupField(string fieldName, XRColumnSortOrder sortOrder = XRColumnSortOrder.Ascending)
		{
			FieldName = fieldName;
			SortOrder = sortOrder;
		}

		public string FieldName { get; set; }
		public XRColumnSortOrder SortOrder { get; set; }
	}
}
