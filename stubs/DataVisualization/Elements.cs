// Stands in for System.Windows.Forms.DataVisualization (chart areas, series, points, legends, titles), which Mono does not implement.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Only three of the library's chart types exist here, with the same numeric values as in the
	/// library.
	/// </summary>
	public enum SeriesChartType { Line = 3, Column = 10, Pie = 17 }

	public abstract class ChartNamedElement
	{
		internal Chart Chart;
		public string Name { get; set; } = "";
	}

	public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
	{
		private readonly Chart chart;

		internal ChartNamedElementCollection(Chart chart) { this.chart = chart; }

		public T this[string name]
		{
			get
			{
				foreach (T item in this)
					if (item.Name == name) return item;
				throw new ArgumentException("No chart element named '" + name + "'.");
			}
		}

		protected override void InsertItem(int index, T item)
		{
			if (string.IsNullOrEmpty(item.Name)) item.Name = typeof(T).Name + (Count + 1);
			item.Chart = chart;
			base.InsertItem(index, item);
			chart.Invalidate();
		}

		protected override void SetItem(int index, T item) { item.Chart = chart; base.SetItem(index, item); chart.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); chart.Invalidate(); }
	}

	public class Grid
	{
		public int LineWidth { get; set; } = 1;
	}

	public class Axis
	{
		public double Interval { get; set; }
		public double Minimum { get; set; } = double.NaN;
		public string Title { get; set; } = "";
		public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8f);
		public Grid MajorGrid { get; } = new Grid();
	}

	public class ChartArea : ChartNamedElement
	{
		public ChartArea() { }
		public ChartArea(string name) { Name = name; }
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
	}

	public class Legend : ChartNamedElement
	{
		public bool Enabled { get; set; } = true;
	}

	public class Title : ChartNamedElement
	{
		public string Text { get; set; } = "";
		public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
	}

	public class Series : ChartNamedElement
	{
		public Series() { Points = new DataPointCollection(this); }
		public string ChartArea { get; set; } = "";
		public string Legend { get; set; } = "";
		public bool IsVisibleInLegend { get; set; } = true;
		public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
		public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
		public string Label { get; set; } = "";
		public int BorderWidth { get; set; } = 1;
		public DataPointCollection Points { get; }

		// The point's own label wins over the series' one; #VALX is the X label, #VAL the first Y value.
		internal string LabelOf(DataPoint point)
		{
			string text = string.IsNullOrEmpty(point.Label) ? Label : point.Label;
			// Other keywords the library expands, such as #PERCENT or #SERIESNAME, stay as plain
			// text here.
			return text.Replace("#VALX", point.AxisLabel).Replace("#VAL", point.YValue.ToString("0.##"));
		}
	}

	public class DataPoint
	{
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

		public double XValue { get; set; }
		public double[] YValues { get; set; } = new double[1];
		public string AxisLabel { get; set; } = "";
		public string Label { get; set; } = "";

		public string this[string name]
		{
			get { string value; return properties.TryGetValue(name, out value) ? value : ""; }
			set { properties[name] = value; }
		}

		internal double YValue { get { return YValues.Length > 0 ? YValues[0] : 0.0; } }
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		private readonly Series series;

		internal DataPointCollection(Series series) { this.series = series; }

		// Replaces the points: one per X value, its Y values taken from the same position of each Y list.
		public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
		{
			Clear();
			List<IEnumerator> ys = new List<IEnumerator>();
			foreach (IEnumerable y in yValues) ys.Add(y.GetEnumerator());
			foreach (object x in xValue)
			{
				DataPoint point = new DataPoint { YValues = new double[ys.Count] };
				point.AxisLabel = Convert.ToString(x);
				if (x != null && !(x is string)) point.XValue = Convert.ToDouble(x);
				for (int j = 0; j < ys.Count; j++)
					point.YValues[j] = ys[j].MoveNext() ? Convert.ToDouble(ys[j].Current) : 0.0;
				Add(point);
			}
			if (series.Chart != null) series.Chart.Invalidate();
		}
	}
}
