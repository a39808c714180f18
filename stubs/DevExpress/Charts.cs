// Stands in for DevExpress.XtraCharts: a chart control that draws its bar series from a data table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public enum ViewType { Bar, Line, Pie, Area, Point }

	public class ChartTitle { public string Text { get; set; } = ""; }
	public class ChartTitleCollection : Collection<ChartTitle> { }
	public class Legend
	{
		public string Name { get; set; }
		public DefaultBoolean Visibility { get; set; }
	}
	public class ValueDataMemberCollection : Collection<string> { public void AddRange(string[] members) { foreach (var m in members) Add(m); } }

	public class Series
	{
		public Series(string name, ViewType view) { Name = name; View = view; }
		public string Name { get; set; }
		public ViewType View { get; }
		/// <summary>
		/// DataSource takes only a DataTable here, where the library accepts any object.
		/// </summary>
		public DataTable DataSource { get; set; }
		public string ArgumentDataMember { get; set; }
		public string ColorDataMember { get; set; }
		public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();

		internal IEnumerable<(string arg, double value, Color color)> Points()
		{
			if (DataSource == null || ValueDataMembers.Count == 0) yield break;
			foreach (DataRow r in DataSource.Rows)
			{
				object v = r[ValueDataMembers[0]];
				object c = string.IsNullOrEmpty(ColorDataMember) || !DataSource.Columns.Contains(ColorDataMember) ? null : r[ColorDataMember];
				Color color = c is Color cc ? cc : c is int argb ? Color.FromArgb(argb) : c is string s && s != "" ? ColorTranslator.FromHtml(s) : Color.SteelBlue;
				if (color.A == 0) color = Color.FromArgb(255, color);
				yield return (Convert.ToString(r[ArgumentDataMember]), v == DBNull.Value ? 0 : Convert.ToDouble(v), color);
			}
		}
	}
	public class SeriesCollection : Collection<Series> { internal event EventHandler Changed; protected override void InsertItem(int i, Series s) { base.InsertItem(i, s); Changed?.Invoke(this, EventArgs.Empty); } }

	public class ChartControl : Control, ISupportInitialize
	{
		public ChartControl() { DoubleBuffered = true; Series.Changed += (s, e) => Invalidate(); }
		public SeriesCollection Series { get; } = new SeriesCollection();
		public Series[] SeriesSerializable { get { return Series.ToArray(); } set { Series.Clear(); foreach (var s in value) Series.Add(s); } }
		public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
		public Legend Legend { get; } = new Legend();
		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(Color.White);
			float top = 4;
			foreach (var t in Titles) { g.DrawString(t.Text, Font, Brushes.Black, 4, top); top += Font.Height + 4; }
			// Every series is drawn as bars here whatever its ViewType, with the points of all
			// series side by side in one row. Legend is never drawn, unlike in DevExpress.
			var points = Series.SelectMany(s => s.Points()).ToList();
			if (points.Count == 0) return;
			double max = Math.Max(points.Max(p => p.value), 1);
			float bottom = Height - Font.Height - 8, width = (Width - 8f) / points.Count;
			for (int i = 0; i < points.Count; i++)
			{
				float h = (float)(points[i].value / max * (bottom - top - Font.Height));
				var bar = new RectangleF(4 + i * width + width * 0.1f, bottom - h, width * 0.8f, h);
				using (var b = new SolidBrush(points[i].color)) g.FillRectangle(b, bar);
				g.DrawString(points[i].value.ToString("0.##"), Font, Brushes.Black, bar.X, bar.Y - Font.Height);
				g.DrawString(points[i].arg, Font, Brushes.Black, new RectangleF(4 + i * width, bottom + 2, width, Font.Height + 4));
			}
		}
	}
}
