using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
	/// <summary>
	/// The plainest report layout: a page header with the title and a heading per column, and a detail
	/// band with a label bound to each column, once per row of the table.
	/// </summary>
	public static class TableReportLayout
	{
		public static void Build(XtraReport report, string title, DataTable table, params string[] columns)
		{
			report.Bands.Clear();
			PageHeaderBand header = new PageHeaderBand();
			DetailBand detail = new DetailBand();
			XRLabel titleLabel = new XRLabel();
			titleLabel.Text = title;
			titleLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			titleLabel.SizeF = new System.Drawing.SizeF(650F, 25F);
			header.Controls.Add(titleLabel);
			float left = 0F;
			foreach (string column in columns)
			{
				float width = column.Contains("Description") || column.Contains("Name") || column.Contains("Address") || column.Contains("Notes") ? 240F : 100F;
				XRLabel heading = new XRLabel();
				heading.Text = column;
				heading.LocationFloat = new DevExpress.Utils.PointFloat(left, 30F);
				heading.SizeF = new System.Drawing.SizeF(width, 20F);
				header.Controls.Add(heading);
				XRLabel value = new XRLabel();
				value.DataBindings.Add("Text", null, column);
				value.LocationFloat = new DevExpress.Utils.PointFloat(left, 0F);
				value.SizeF = new System.Drawing.SizeF(width, 20F);
				detail.Controls.Add(value);
				left += width;
			}
			header.HeightF = 55F;
			detail.HeightF = 20F;
			report.Bands.Add(header);
			report.Bands.Add(detail);
			report.DataSource = table;
		}

		/// <summary>
		/// A heading in the page header and a bound label in the detail band for each column, side by
		/// side; each entry is the column, its heading, its width in characters and its format (or null).
		/// </summary>
		public static void AddColumns(PageHeaderBand header, DetailBand detail, string[,] columns)
		{
			float left = 0F;
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				float width = int.Parse(columns[i, 2]) * 8F;
				XRLabel heading = new XRLabel();
				heading.Text = columns[i, 1];
				heading.LocationFloat = new DevExpress.Utils.PointFloat(left, 30F);
				heading.SizeF = new System.Drawing.SizeF(width, 18F);
				header.Controls.Add(heading);
				XRLabel field = new XRLabel();
				field.DataBindings.Add(new XRBinding("Text", null, columns[i, 0], columns[i, 3]));
				field.LocationFloat = new DevExpress.Utils.PointFloat(left, 0F);
				field.SizeF = new System.Drawing.SizeF(width, 18F);
				detail.Controls.Add(field);
				left += width;
			}
		}

		/// <summary>" AND condition" with the value as the named parameter, or "" when the value is unset (0, unless zero is set, or no date).</summary>
		public static string Filter(object value, string condition, string name, List<object> parameters, bool zeroIsSet = false)
		{
			if ((value is int && (int)value == 0 && !zeroIsSet) || (value is DateTime && (DateTime)value == DateTime.MinValue))
				return "";
			parameters.Add(name);
			parameters.Add(value);
			return " AND " + condition;
		}

		/// <summary>The report's document, as a file's bytes.</summary>
		public static byte[] GetBytes(XtraReport report)
		{
			report.CreateDocument();
			return Encoding.UTF8.GetBytes(report.DocumentText);
		}
	}
}
