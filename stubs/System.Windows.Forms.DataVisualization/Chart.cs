// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart (not usable under Mono): a
// control holding chart areas and series that draws each series' points as columns, stacked to
// 100 % per X value for StackedColumn100 and side by side otherwise.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public partial class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ChartAreas = new List<ChartArea>();
            Series = new SeriesCollection(this);
        }

        /// <summary>
        /// A plain list here, with no indexer by area name, which the Charting ChartAreaCollection
        /// has.
        /// </summary>
        public List<ChartArea> ChartAreas { get; }

        public SeriesCollection Series { get; }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        /// <summary>
        /// Draws only line series, one doughnut or columns: Point series and other types come out
        /// as columns, and no axes, labels, legends or titles are drawn, unlike the Charting
        /// control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            if (DrawLines(e.Graphics)) return;
            if (PaintDoughnut(e.Graphics)) return;
            List<object> xs = Series.SelectMany(s => s.Points).Select(p => p.XKey).Distinct().ToList();
            if (xs.Count == 0) return;
            Rectangle area = new Rectangle(4, 4, Width - 8, Height - 8);
            float colWidth = area.Width / (float)xs.Count;
            for (int x = 0; x < xs.Count; x++)
            {
                var bars = Series.Select(s => new { s, p = s.Points.FirstOrDefault(p => Equals(p.XKey, xs[x])) }).Where(b => b.p != null).ToList();
                bool stacked = bars.Any(b => b.s.ChartType == SeriesChartType.StackedColumn100);
                double total = stacked ? bars.Sum(b => Math.Max(0, b.p.YValues[0])) : bars.Max(b => Math.Max(0, b.p.YValues[0]));
                if (total <= 0) continue;
                float bottom = area.Bottom;
                for (int i = 0; i < bars.Count; i++)
                {
                    float h = (float)(Math.Max(0, bars[i].p.YValues[0]) / total * area.Height);
                    float left = area.Left + x * colWidth + colWidth * 0.1f;
                    float w = colWidth * 0.8f;
                    RectangleF r = stacked ? new RectangleF(left, bottom - h, w, h) : new RectangleF(left + i * w / bars.Count, area.Bottom - h, w / bars.Count, h);
                    using (var b = new SolidBrush(bars[i].s.Color)) e.Graphics.FillRectangle(b, r);
                    if (stacked) bottom -= h;
                }
            }
        }
    }

    public partial class ChartArea
    {
        public string Name { get; set; }
    }

    public enum SeriesChartType
    {
        Point,
        Column,
        StackedColumn100,
        Line,
        StepLine,
        FastLine,
        Doughnut
    }

    public partial class Series
    {
        public Series() : this("") { }

        public Series(string name)
        {
            Name = name;
            Points = new List<DataPoint>();
            ChartType = SeriesChartType.Column;
            // The colour starts as SteelBlue here, whereas a Charting Series starts with
            // Color.Empty and takes a palette colour when drawn.
            Color = Color.SteelBlue;
        }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public Color Color { get; set; }
        public List<DataPoint> Points { get; }
    }

    public class SeriesCollection : List<Series>
    {
        readonly Chart m_chart;

        internal SeriesCollection(Chart chart) { m_chart = chart; }

        public new Series Add(Series series)
        {
            base.Add(series);
            m_chart.Invalidate();
            return series;
        }

        public Series Add(string name)
        {
            return Add(new Series(name));
        }

        public Series this[string name]
        {
            get
            {
                Series s = Find(x => x.Name == name);
                if (s == null) throw new ArgumentException("No series named " + name);
                return s;
            }
        }
    }

    public partial class DataPoint
    {
        /// <summary>The X value as given (a category name or a number), by which columns are grouped.</summary>
        internal object XKey { get; private set; }
        /// <summary>The X value as a number: a date's OLE date, a number itself, 0 for a category name.</summary>
        public double XValue { get; private set; }
        public double[] YValues { get; private set; } = new double[] { 0 };

        public void SetValueXY(object xValue, params object[] yValue)
        {
            XKey = xValue;
            XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate()
                : xValue is string ? 0 : Convert.ToDouble(xValue, System.Globalization.CultureInfo.InvariantCulture);
            YValues = yValue.Select(y => Convert.ToDouble(y, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
