// Stands in for System.Windows.Forms.DataVisualization's Chart control, which Mono does not implement: draws its series with GDI+.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Chart : Control, ISupportInitialize
	{
		/// <summary>
		/// Series take their colours from this fixed list by series index, and pie slices by point
		/// index. The library's palettes and per-series colours have no counterpart here.
		/// </summary>
		private static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray, Color.Orchid, Color.Olive };
		private static readonly StringFormat Centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

		public Chart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
			Series = new ChartNamedElementCollection<Series>(this);
			Legends = new ChartNamedElementCollection<Legend>(this);
			Titles = new ChartNamedElementCollection<Title>(this);
			Printing = new PrintingManager(this);
		}

		public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
		public ChartNamedElementCollection<Series> Series { get; }
		public ChartNamedElementCollection<Legend> Legends { get; }
		public ChartNamedElementCollection<Title> Titles { get; }
		public PrintingManager Printing { get; }

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics, ClientRectangle);
			base.OnPaint(e);
		}

		internal void Draw(Graphics g, Rectangle bounds)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, bounds);
			Rectangle rest = Rectangle.Inflate(bounds, -4, -4);
			foreach (Title title in Titles)
			{
				if (string.IsNullOrEmpty(title.Text)) continue;
				int h = (int)Math.Ceiling(g.MeasureString(title.Text, title.Font, rest.Width).Height);
				g.DrawString(title.Text, title.Font, Brushes.Black, new RectangleF(rest.X, rest.Y, rest.Width, h), Centre);
				rest.Y += h;
				rest.Height -= h;
			}
			DrawLegends(g, ref rest);
			if (ChartAreas.Count == 0) return;
			int areaHeight = rest.Height / ChartAreas.Count;
			for (int i = 0; i < ChartAreas.Count; i++)
				DrawArea(g, ChartAreas[i], new Rectangle(rest.X, rest.Y + i * areaHeight, rest.Width, areaHeight));
		}

		// Pie series list their points, other series their own name; the legend takes the right-hand side.
		private void DrawLegends(Graphics g, ref Rectangle rest)
		{
			List<KeyValuePair<string, Color>> items = new List<KeyValuePair<string, Color>>();
			// Every enabled legend is drawn as one column on the right edge. The library's legend
			// Docking and alignment settings do not exist here.
			foreach (Legend legend in Legends)
			{
				if (!legend.Enabled) continue;
				for (int i = 0; i < Series.Count; i++)
				{
					Series s = Series[i];
					if (!s.IsVisibleInLegend || (s.Legend != legend.Name && !(s.Legend == "" && legend == Legends[0]))) continue;
					if (s.ChartType != SeriesChartType.Pie) items.Add(new KeyValuePair<string, Color>(s.Name, Palette[i % Palette.Length]));
					else for (int j = 0; j < s.Points.Count; j++) items.Add(new KeyValuePair<string, Color>(s.Points[j].AxisLabel, Palette[j % Palette.Length]));
				}
			}
			if (items.Count == 0) return;
			Font font = Font;
			float width = 0;
			foreach (KeyValuePair<string, Color> item in items) width = Math.Max(width, g.MeasureString(item.Key, font).Width);
			int legendWidth = (int)width + 24;
			float y = rest.Y + Math.Max(0, (rest.Height - items.Count * font.Height) / 2);
			foreach (KeyValuePair<string, Color> item in items)
			{
				using (Brush b = new SolidBrush(item.Value)) g.FillRectangle(b, rest.Right - legendWidth + 4, y + 2, 12, font.Height - 4);
				g.DrawString(item.Key, font, Brushes.Black, rest.Right - legendWidth + 20, y);
				y += font.Height;
			}
			rest.Width -= legendWidth;
		}

		private void DrawArea(Graphics g, ChartArea area, Rectangle r)
		{
			List<Series> list = new List<Series>();
			foreach (Series s in Series)
				if (s.ChartArea == area.Name || (s.ChartArea == "" && area == ChartAreas[0])) list.Add(s);
			if (list.Count == 0) return;
			if (list[0].ChartType == SeriesChartType.Pie) { DrawPie(g, list[0], r); return; }

			int n = 0;
			double max = 0.0, min = double.IsNaN(area.AxisY.Minimum) ? 0.0 : area.AxisY.Minimum;
			foreach (Series s in list)
			{
				n = Math.Max(n, s.Points.Count);
				foreach (DataPoint p in s.Points)
				{
					max = Math.Max(max, p.YValue);
					if (double.IsNaN(area.AxisY.Minimum)) min = Math.Min(min, p.YValue);
				}
			}
			if (n == 0) return;
			// AxisY.Interval has no effect here, unlike in the library: the Y step is always
			// derived from the data range as 1, 2 or 5 times a power of ten, and the axis top is
			// rounded up to a whole step.
			double step = Math.Pow(10, Math.Floor(Math.Log10(Math.Max((max - min) / 5, 1e-9))));
			if ((max - min) / step > 25) step *= 5; else if ((max - min) / step > 10) step *= 2;
			max = Math.Max(Math.Ceiling(max / step) * step, min + step);
			Font font = list[0].Font;
			int left = (int)g.MeasureString(max.ToString("0.##"), font).Width + 6;
			if (!string.IsNullOrEmpty(area.AxisY.Title))
			{
				int h = area.AxisY.TitleFont.Height;
				GraphicsState state = g.Save();
				g.TranslateTransform(r.X + h / 2f, r.Y + r.Height / 2f);
				g.RotateTransform(-90);
				g.DrawString(area.AxisY.Title, area.AxisY.TitleFont, Brushes.Black, new RectangleF(-r.Height / 2f, -h / 2f, r.Height, h), Centre);
				g.Restore(state);
				left += h;
			}
			Rectangle plot = new Rectangle(r.X + left, r.Y + 8, r.Width - left - 8, r.Height - font.Height - 14);
			if (plot.Width <= 0 || plot.Height <= 0) return;
			Func<double, float> yOf = v => plot.Bottom - (float)((v - min) / (max - min) * plot.Height);

			for (double v = min; v <= max + step / 2; v += step)
			{
				float y = yOf(v);
				if (area.AxisY.MajorGrid.LineWidth > 0)
					using (Pen pen = new Pen(Color.LightGray, area.AxisY.MajorGrid.LineWidth)) g.DrawLine(pen, plot.Left, y, plot.Right, y);
				g.DrawString(v.ToString("0.##"), font, Brushes.Black, new RectangleF(r.X + left - 200, y - font.Height / 2f, 198, font.Height), new StringFormat { Alignment = StringAlignment.Far });
			}
			float slot = plot.Width / (float)n;
			int every = area.AxisX.Interval > 0 ? (int)area.AxisX.Interval : Math.Max(1, (int)Math.Ceiling(n * 60 / (double)plot.Width));
			for (int i = 0; i < n; i++)
			{
				float x = plot.Left + slot * i + slot / 2;
				if (area.AxisX.MajorGrid.LineWidth > 0)
					using (Pen pen = new Pen(Color.LightGray, area.AxisX.MajorGrid.LineWidth)) g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
				if (i % every == 0 && i < list[0].Points.Count)
					g.DrawString(list[0].Points[i].AxisLabel, font, Brushes.Black, new RectangleF(x - slot * every / 2, plot.Bottom + 2, slot * every, font.Height + 4), Centre);
			}
			g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
			g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

			float zero = yOf(Math.Min(Math.Max(0.0, min), max));
			for (int k = 0; k < list.Count; k++)
			{
				Series s = list[k];
				Color colour = Palette[Series.IndexOf(s) % Palette.Length];
				PointF previous = PointF.Empty;
				for (int i = 0; i < s.Points.Count; i++)
				{
					DataPoint p = s.Points[i];
					float x = plot.Left + slot * i + slot / 2, y = yOf(p.YValue);
					if (s.ChartType == SeriesChartType.Column)
					{
						float w = slot * 0.8f / list.Count;
						x = plot.Left + slot * i + slot * 0.1f + w * k + w / 2;
						using (Brush b = new SolidBrush(colour)) g.FillRectangle(b, x - w / 2, Math.Min(y, zero), w, Math.Abs(zero - y));
					}
					else
					{
						if (i > 0) using (Pen pen = new Pen(colour, s.BorderWidth)) g.DrawLine(pen, previous, new PointF(x, y));
						previous = new PointF(x, y);
					}
					string text = s.LabelOf(p);
					if (text.Trim().Length > 0)
						g.DrawString(text, s.Font, Brushes.Black, new RectangleF(x - 100, y - s.Font.Height - 2, 200, s.Font.Height), Centre);
				}
			}
		}

		private void DrawPie(Graphics g, Series s, Rectangle r)
		{
			double total = 0.0;
			foreach (DataPoint p in s.Points) if (p.YValue > 0) total += p.YValue;
			if (total <= 0) return;
			int d = Math.Min(r.Width * 2 / 3, r.Height - 2 * s.Font.Height - 8);
			if (d <= 0) return;
			Rectangle pie = new Rectangle(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
			PointF centre = new PointF(pie.X + d / 2f, pie.Y + d / 2f);
			float start = -90f;
			for (int i = 0; i < s.Points.Count; i++)
			{
				DataPoint p = s.Points[i];
				if (p.YValue <= 0) continue;
				float sweep = (float)(p.YValue / total * 360.0);
				double mid = (start + sweep / 2) * Math.PI / 180.0;
				float cos = (float)Math.Cos(mid), sin = (float)Math.Sin(mid);
				Rectangle slice = pie;
				if (p["Exploded"] == "True") slice.Offset((int)(cos * d / 10), (int)(sin * d / 10));
				using (Brush b = new SolidBrush(Palette[i % Palette.Length])) g.FillPie(b, slice, start, sweep);
				g.DrawPie(Pens.White, slice, start, sweep);
				string text = s.LabelOf(p);
				if (text.Trim().Length > 0)
				{
					bool outside = p["PieLabelStyle"] == "Outside";
					float radius = d / 2f * (outside ? 1.15f : 0.6f);
					PointF at = new PointF(centre.X + cos * radius, centre.Y + sin * radius);
					if (outside && p["PieLineColor"] != "")
						using (Pen pen = new Pen(Color.FromName(p["PieLineColor"]))) g.DrawLine(pen, centre.X + cos * d / 2f, centre.Y + sin * d / 2f, at.X, at.Y);
					SizeF size = g.MeasureString(text, s.Font);
					float x = outside ? (cos >= 0 ? at.X : at.X - size.Width) : at.X - size.Width / 2;
					g.DrawString(text, s.Font, Brushes.Black, x, at.Y - size.Height / 2);
				}
				start += sweep;
			}
		}
	}

	/// <summary>
	/// Only the PrintDocument of the library's PrintingManager exists here; Print, PrintPreview and
	/// PageSetup are absent.
	/// </summary>
	public class PrintingManager
	{
		private readonly Chart chart;
		private PrintDocument document;

		internal PrintingManager(Chart chart) { this.chart = chart; }

		// Prints the chart across the page margins, keeping its on-screen proportions.
		public PrintDocument PrintDocument
		{
			get
			{
				if (document == null)
				{
					document = new PrintDocument();
					document.PrintPage += (sender, e) =>
					{
						Rectangle m = e.MarginBounds;
						chart.Draw(e.Graphics, new Rectangle(m.X, m.Y, m.Width, Math.Min(m.Height, m.Width * chart.Height / Math.Max(1, chart.Width))));
					};
				}
				return document;
			}
		}
	}
}
