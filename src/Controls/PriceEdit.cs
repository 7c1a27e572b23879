using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A unit price box, shown with two to four decimals.
	/// </summary>
	public class PriceEdit : DecimalEdit
	{
		protected override string DisplayFormat
		{
			get { return "#,##0.00##"; }
		}

		/// <summary>A right-aligned grid cell style in this edit's format.</summary>
		public static DataGridViewCellStyle GetDataGridViewCellStyle
		{
			get
			{
				DataGridViewCellStyle style = new DataGridViewCellStyle();
				style.Alignment = DataGridViewContentAlignment.MiddleRight;
				style.Format = "#,##0.00##";
				return style;
			}
		}
	}
}
