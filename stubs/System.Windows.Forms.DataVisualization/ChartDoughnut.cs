// Stands in for System.Windows.Forms.DataVisualization.Charting (see Chart.cs): the legend's colour, the
// point's own colour, label and legend text, and the doughnut chart, drawn as a ring of the points'
// shares starting at the series' PieStartAngle, with the legend texts listed to its right.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public partial class Chart
    {
        private bool PaintDoughnut(Graphics g)
        {
            Series series = Series.FirstOrDefault(s => s.ChartType == SeriesChartType.Doughnut);
            if (series == null) return false;
            double total = series.Points.Sum(p => Math.Max(0, p.YValues[0]));
            int size = Math.Max(0, Math.Min(Width / 2, Height) - 8);
            Rectangle ring = new Rectangle(4, (Height - size) / 2, size, size);
            float angle = series.PieStartAngle;
            Color[] palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod };
            int y = ring.Top;
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint p = series.Points[i];
                Color color = p.Color.IsEmpty ? palette[i % palette.Length] : p.Color;
                float sweep = total > 0 ? (float)(Math.Max(0, p.YValues[0]) / total * 360) : 0;
                using (var b = new SolidBrush(color))
                {
                    if (sweep > 0 && size > 0) g.FillPie(b, ring, angle, sweep);
                    g.FillRectangle(b, ring.Right + 12, y + 3, 10, 10);
                }
                g.DrawString(p.LegendText ?? string.Empty, Font, SystemBrushes.ControlText, ring.Right + 26, y);
                y += Font.Height + 4;
                angle += sweep;
            }
            // The hole is half the ring's width; a Charting doughnut sizes it by the
            // DoughnutRadius custom property, 60 percent by default, which this stub does not
            // read.
            int hole = size / 2;
            using (var b = new SolidBrush(BackColor)) g.FillEllipse(b, ring.Left + (size - hole) / 2, ring.Top + (size - hole) / 2, hole, hole);
            return true;
        }
    }

    public partial class Series
    {
        /// <summary>"Name=Value" pairs separated by commas; PieStartAngle is read when drawing.</summary>
        public string CustomProperties { get; set; }

        internal float PieStartAngle
        {
            get
            {
                foreach (string pair in (CustomProperties ?? string.Empty).Split(','))
                {
                    string[] kv = pair.Split('=');
                    float value;
                    if (kv.Length == 2 && kv[0].Trim() == "PieStartAngle" && float.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                        return value;
                }
                return 0;
            }
        }
    }

    public partial class DataPoint
    {
        public Color Color { get; set; }
        /// <summary>
        /// Never drawn by this stub.
        /// </summary>
        public string Label { get; set; }
        public string LegendText { get; set; }
    }
}
