// Stand-in for the DevExpress XtraReports document engine: lays out an XtraReport's bands as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
	internal class ReportRenderer
	{
		/// <summary>Report units (hundredths of an inch) per character column.</summary>
		internal const float CharWidth = 8f;

		private static readonly IComparer<object> comparer = Comparer<object>.Create(Compare);
		private readonly XtraReport report;
		private readonly StringBuilder text = new StringBuilder();
		private readonly List<(float Top, int Sub, float Left, float Width, TextAlignment Align, string Text)> items = new List<(float, int, float, float, TextAlignment, string)>();
		private object row;
		private List<object> scope;
		private List<object> allRows;

		internal ReportRenderer(XtraReport report)
		{
			this.report = report;
		}

		internal string Render()
		{
			if (!report.RaiseBeforePrint())
			{
				return "";
			}
			if (!string.IsNullOrEmpty(report.Watermark.Text))
			{
				// DevExpress paints the watermark over each page, but this stub writes its text
				// once as the first line.
				text.AppendLine(report.Watermark.Text);
			}
			RenderLevel(report, GetRows(report.DataSource, report.DataMember));
			return text.ToString();
		}

		private void RenderLevel(XtraReportBase level, List<object> rows)
		{
			List<object> savedRows = allRows;
			List<GroupHeaderBand> headers = level.Bands.OfType<GroupHeaderBand>().Where(b => b.Visible).OrderByDescending(b => b.Level).ToList();
			IOrderedEnumerable<object> sorted = null;
			foreach (GroupField field in headers.SelectMany(h => h.GroupFields).Where(f => f.SortOrder != XRColumnSortOrder.None))
			{
				Func<object, object> key = r => GetValue(r, field.FieldName);
				bool descending = field.SortOrder == XRColumnSortOrder.Descending;
				sorted = sorted == null ? (descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
					: (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
			}
			allRows = rows = sorted == null ? rows : sorted.ToList();
			object first = rows.FirstOrDefault(), last = rows.LastOrDefault();
			Emit<TopMarginBand>(level, first, rows);
			Emit<ReportHeaderBand>(level, first, rows);
			// Page headers and footers print once per level here because nothing is paginated;
			// DevExpress repeats them on every page.
			Emit<PageHeaderBand>(level, first, rows);

			List<string[]> keys = rows.Select(r => headers.Select(h => string.Join("|", h.GroupFields.Select(f => Convert.ToString(GetValue(r, f.FieldName))))).ToArray()).ToList();
			Func<int, int, int, bool> same = (a, b, depth) => Enumerable.Range(0, depth + 1).All(j => keys[a][j] == keys[b][j]);
			int[] starts = new int[headers.Count];
			Action<int, int> closeGroups = (depth, end) =>
			{
				for (int j = headers.Count - 1; j >= depth; j--)
				{
					List<object> groupRows = rows.GetRange(starts[j], end - starts[j]);
					foreach (GroupFooterBand footer in level.Bands.OfType<GroupFooterBand>().Where(f => f.Level == headers[j].Level))
					{
						Emit(footer, groupRows.Last(), groupRows);
					}
				}
			};
			for (int i = 0; i < rows.Count; i++)
			{
				int depth = 0;
				if (i > 0)
				{
					while (depth < headers.Count && keys[i - 1][depth] == keys[i][depth])
					{
						depth++;
					}
					closeGroups(depth, i);
				}
				for (int j = depth; j < headers.Count; j++)
				{
					starts[j] = i;
					int end = i;
					while (end < rows.Count && same(i, end, j))
					{
						end++;
					}
					Emit(headers[j], rows[i], rows.GetRange(i, end - i));
				}
				List<object> detailScope = headers.Count == 0 ? rows : rows.GetRange(starts[headers.Count - 1], i + 1 - starts[headers.Count - 1]);
				foreach (DetailBand detail in level.Bands.OfType<DetailBand>())
				{
					Emit(detail, rows[i], detailScope);
				}
				foreach (DetailReportBand detailReport in level.Bands.OfType<DetailReportBand>().Where(d => d.Visible).OrderBy(d => d.Level))
				{
					RenderLevel(detailReport, ChildRows(detailReport, rows[i]));
				}
			}
			if (rows.Count > 0)
			{
				closeGroups(0, rows.Count);
			}

			Emit<ReportFooterBand>(level, last, rows);
			Emit<PageFooterBand>(level, last, rows);
			Emit<BottomMarginBand>(level, last, rows);
			allRows = savedRows;
		}

		private void Emit<T>(XtraReportBase level, object current, List<object> rows) where T : Band
		{
			foreach (T band in level.Bands.OfType<T>())
			{
				Emit(band, current, rows);
			}
		}

		/// <summary>Writes one band: a text line per distinct top, each control at the column of its left edge.</summary>
		private void Emit(Band band, object current, List<object> rows)
		{
			row = current;
			scope = rows;
			items.Clear();
			band.Collect(this, 0, 0);
			foreach (var line in items.GroupBy(i => (i.Top, i.Sub)).OrderBy(g => g.Key.Top).ThenBy(g => g.Key.Sub))
			{
				StringBuilder sb = new StringBuilder();
				foreach (var item in line.Where(i => i.Text.Length > 0).OrderBy(i => i.Left))
				{
					int column = (int)(item.Left / CharWidth), room = (int)(item.Width / CharWidth) - item.Text.Length;
					string align = item.Align.ToString();
					column += align.EndsWith("Right") ? Math.Max(0, room) : align.EndsWith("Center") ? Math.Max(0, room / 2) : 0;
					sb.Append(' ', sb.Length > 0 && sb.Length >= column ? 1 : column - sb.Length);
					sb.Append(item.Text);
				}
				if (sb.ToString().Trim().Length > 0)
				{
					text.AppendLine(sb.ToString().TrimEnd());
				}
			}
		}

		internal void Add(float top, float left, float width, TextAlignment align, string value)
		{
			if (value == null)
			{
				return;
			}
			string[] parts = value.Replace("\r\n", "\n").Split('\n');
			for (int i = 0; i < parts.Length; i++)
			{
				items.Add((top, i, left, width, align, parts[i]));
			}
		}

		internal object Value(XRBinding binding)
		{
			string member = binding.DataMember ?? "";
			Parameter parameter = binding.DataSource as Parameter ?? (member.StartsWith("Parameters.") ? report.Parameters[member.Substring(11)] : null);
			return parameter != null ? parameter.Value : GetValue(row, member);
		}

		internal object Summarise(XRSummary summary, XRBinding binding)
		{
			// Page running summaries cover the whole level here, unlike DevExpress, which totals
			// each page on its own.
			List<object> values = (summary.Running == SummaryRunning.Group ? scope : allRows)
				.Select(r => GetValue(r, binding.DataMember)).Where(v => v != null && !(v is DBNull)).ToList();
			switch (summary.Func)
			{
				case SummaryFunc.Count:
					return values.Count;
				case SummaryFunc.Min:
					return values.Count == 0 ? null : values.Aggregate((a, b) => Compare(a, b) <= 0 ? a : b);
				case SummaryFunc.Max:
					return values.Count == 0 ? null : values.Aggregate((a, b) => Compare(a, b) >= 0 ? a : b);
				case SummaryFunc.Avg:
					return values.Count == 0 ? null : (object)(values.Sum(v => Convert.ToDecimal(v)) / values.Count);
				// Any function other than Count, Min, Max and Avg sums here, unlike DevExpress,
				// which computes each one as named.
				default:
					return values.Sum(v => Convert.ToDecimal(v));
			}
		}

		/// <summary>Formats a value with a format string such as "{0:d}" or "n2"; null and DBNull give "".</summary>
		internal static string Format(object value, string format)
		{
			if (value == null || value is DBNull)
			{
				return "";
			}
			if (string.IsNullOrEmpty(format))
			{
				return Convert.ToString(value, CultureInfo.CurrentCulture);
			}
			return string.Format(CultureInfo.CurrentCulture, format.Contains("{") ? format : "{0:" + format + "}", value);
		}

		/// <summary>A field of a DataRow, DataRowView or object; "Table.Column" falls back to "Column".</summary>
		internal static object GetValue(object row, string field)
		{
			if (row is DataRowView view)
			{
				row = view.Row;
			}
			if (row == null || string.IsNullOrEmpty(field))
			{
				return null;
			}
			string last = field.Substring(field.LastIndexOf('.') + 1);
			if (row is DataRow dataRow)
			{
				DataColumnCollection columns = dataRow.Table.Columns;
				string name = columns.Contains(field) ? field : columns.Contains(last) ? last : null;
				return name == null || dataRow.RowState == DataRowState.Deleted ? null : dataRow[name];
			}
			return TypeDescriptor.GetProperties(row)[last]?.GetValue(row);
		}

		/// <summary>The rows of a DataTable, DataView, DataSet (+ member), BindingSource, list or enumerable; one empty row without a source.</summary>
		private static List<object> GetRows(object source, string member)
		{
			if (source == null)
			{
				return new List<object> { null };
			}
			if (source is BindingSource binding && string.IsNullOrEmpty(binding.DataMember) && binding.DataSource is DataSet)
			{
				source = binding.DataSource;
			}
			if (source is DataSet dataSet)
			{
				string table = string.IsNullOrEmpty(member) ? null : member.Split('.')[0];
				source = table != null && dataSet.Tables.Contains(table) ? dataSet.Tables[table] : dataSet.Tables[0];
			}
			if (source is IListSource listSource)
			{
				source = listSource.GetList();
			}
			return ((IEnumerable)source).Cast<object>().ToList();
		}

		private static List<object> ChildRows(DetailReportBand detailReport, object master)
		{
			DataRow masterRow = master as DataRow ?? (master as DataRowView)?.Row;
			string member = detailReport.DataMember ?? "";
			string relation = member.Substring(member.LastIndexOf('.') + 1);
			if (masterRow != null && masterRow.Table.ChildRelations.Contains(relation))
			{
				return masterRow.GetChildRows(relation).Cast<object>().ToList();
			}
			return GetRows(detailReport.DataSource, member);
		}

		private static int Compare(object a, object b)
		{
			bool noA = a == null || a is DBNull, noB = b == null || b is DBNull;
			if (noA || noB)
			{
				return (noB ? 1 : 0) - (noA ? 1 : 0);
			}
			return a.GetType() == b.GetType() && a is IComparable comparable ? comparable.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}
	}
}
