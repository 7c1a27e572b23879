using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A money box, shown with two decimals.
	/// </summary>
	public class MoneyEdit : DecimalEdit
	{
		protected override string DisplayFormat
		{
			get { return "#,##0.00"; }
		}

		/// <summary>A right-aligned grid cell style in this edit's format.</summary>
		public static DataGridViewCellStyle GetDataGridViewCellStyle
		{
			get
			{
				DataGridViewCellStyle style = new DataGridViewCellStyle();
				style.Alignment = DataGridViewContentAlignment.MiddleRight;
				style.Format = "#,##0.00";
				return style;
			}
		}
	}
}
