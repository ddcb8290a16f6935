// Stands in for System.Windows.Forms.DataVisualization.Charting (not usable under Mono): the axes,
// grids, scale views, cursors, legends and line series the temperature tuning trend charts (313)
// set, and the drawing of line series: each enabled series as a polyline over the chart area's
// X scale view and its primary or secondary Y axis range.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }

    public enum AxisEnabled { Auto, True, False }

    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }

    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }

    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64 }

    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }

    [Flags]
    public enum ScrollBarButtonStyles { None = 0, ResetZoom = 1, SmallScroll = 2, All = 3 }

    [Flags]
    public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark : Grid
    {
        public float Size { get; set; } = 1;
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class AxisScaleView
    {
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;
        public DateTimeIntervalType SizeType { get; set; }
        public double MinSize { get; set; }
        public DateTimeIntervalType MinSizeType { get; set; }
        public double SmallScrollSize { get; set; }
        public DateTimeIntervalType SmallScrollSizeType { get; set; }
        public double SmallScrollMinSize { get; set; }
        public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
        public bool Zoomable { get; set; } = true;

        /// <summary>The view's size in axis units (an OLE-date span for the date-time size types).</summary>
        internal double SizeInAxisUnits
        {
            get
            {
                switch (SizeType)
                {
                    case DateTimeIntervalType.Seconds: return Size / 86400.0;
                    case DateTimeIntervalType.Minutes: return Size / 1440.0;
                    case DateTimeIntervalType.Hours: return Size / 24.0;
                    // Weeks, Months, Years and Milliseconds pass through as plain numbers here
                    // (Days happen to match OLE date units), whereas the Charting scale view
                    // converts each date-time size type.
                    default: return Size;
                }
            }
        }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; }
        public bool Enabled { get; set; } = true;
        public bool IsPositionedInside { get; set; } = true;
        public Color LineColor { get; set; }
        public double Size { get; set; } = 14;
    }

    public class AxisScaleBreakStyle
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class Axis
    {
        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public Color TitleForeColor { get; set; } = Color.Black;

        /// <summary>Pixel span of the axis at the last paint (start and length); none before.</summary>
        internal float PixelStart, PixelLength;
        internal double ViewMin, ViewMax;

        /// <summary>The axis value at a pixel position of the last drawn chart; NaN before the chart is drawn.</summary>
        public double PixelPositionToValue(double position)
        {
            if (PixelLength <= 0) return double.NaN;
            return ViewMin + (position - PixelStart) / PixelLength * (ViewMax - ViewMin);
        }
    }

    public class Cursor
    {
        public double Position { get; set; } = double.NaN;
        public bool IsUserEnabled { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public double SelectionEnd { get; set; } = double.NaN;
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
    }

    public partial class ChartArea
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Color BackColor { get; set; } = Color.Empty;
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public partial class Series
    {
        public bool Enabled { get; set; } = true;
        public AxisType YAxisType { get; set; }
        public AxisType XAxisType { get; set; }
        public Color MarkerColor { get; set; } = Color.Empty;
        public ChartValueType XValueType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public int BorderWidth { get; set; } = 1;
        public string Legend { get; set; } = "";
        public string ChartArea { get; set; } = "";
    }

    public partial class DataPoint
    {
        public DataPoint() { }

        public DataPoint(double xValue, double yValue) { SetValueXY(xValue, yValue); }

        /// <summary>An empty point is not drawn: the line breaks there.</summary>
        public bool IsEmpty { get; set; }
    }

    public partial class Chart
    {
        /// <summary>
        /// Ignored by this stub's drawing.
        /// </summary>
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;
        public Color BorderlineColor { get; set; }
        public List<Legend> Legends { get; } = new List<Legend>();

        /// <summary>Draws the line series of the first chart area; false when the chart holds none.</summary>
        private bool DrawLines(Graphics g)
        {
            if (!Series.Any(s => s.ChartType == SeriesChartType.Line || s.ChartType == SeriesChartType.StepLine || s.ChartType == SeriesChartType.FastLine))
                return false;
            // Only the first area is drawn and the series' ChartArea names are ignored, unlike the
            // Charting control.
            ChartArea area = ChartAreas[0];
            // A fixed layout that ignores the area's Position and InnerPlotPosition, which the
            // Charting control follows when Auto is false.
            Rectangle plot = new Rectangle(Width / 10, 4, Width * 8 / 10, Height - 24);
            if (plot.Width <= 0 || plot.Height <= 0) return true;
            if (!area.BackColor.IsEmpty) using (var b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);
            using (var pen = new Pen(area.AxisY.LineColor)) g.DrawRectangle(pen, plot);

            Axis x = area.AxisX;
            x.ViewMin = double.IsNaN(x.ScaleView.Position) ? x.Minimum : x.ScaleView.Position;
            x.ViewMax = double.IsNaN(x.ScaleView.Size) ? x.Maximum : x.ViewMin + x.ScaleView.SizeInAxisUnits;
            x.PixelStart = plot.Left;
            x.PixelLength = plot.Width;
            // With X Minimum or Maximum left NaN and no scale view, only the frame is drawn,
            // whereas the Charting axis would take its range from the data.
            if (double.IsNaN(x.ViewMin) || double.IsNaN(x.ViewMax) || x.ViewMax <= x.ViewMin) return true;

            g.SetClip(plot);
            // Grids, tick marks, axis labels, markers, legends and scroll bars are never drawn
            // here, unlike the Charting control.
            foreach (Series s in Series.Where(s => s.Enabled && s.Points.Count(p => !p.IsEmpty) > 1))
            {
                Axis y = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                // Each series takes its own range when the axis limits are NaN, so series sharing
                // an axis are scaled apart; a Charting axis takes one range over all its series.
                double min = double.IsNaN(y.Minimum) ? s.Points.Where(p => !p.IsEmpty).Min(p => p.YValues[0]) : y.Minimum;
                double max = double.IsNaN(y.Maximum) ? s.Points.Where(p => !p.IsEmpty).Max(p => p.YValues[0]) : y.Maximum;
                if (max <= min) max = min + 1;
                var pts = new List<PointF>();
                foreach (DataPoint p in s.Points)
                {
                    if (p.IsEmpty)
                    {
                        if (pts.Count > 1) using (var pen = new Pen(s.Color, s.BorderWidth)) g.DrawLines(pen, pts.ToArray());
                        pts.Clear();
                        continue;
                    }
                    float px = (float)(plot.Left + (p.XValue - x.ViewMin) / (x.ViewMax - x.ViewMin) * plot.Width);
                    float py = (float)(plot.Bottom - (p.YValues[0] - min) / (max - min) * plot.Height);
                    if (s.ChartType == SeriesChartType.StepLine && pts.Count > 0) pts.Add(new PointF(px, pts[pts.Count - 1].Y));
                    pts.Add(new PointF(px, py));
                }
                if (pts.Count > 1) using (var pen = new Pen(s.Color, s.BorderWidth)) g.DrawLines(pen, pts.ToArray());
            }
            // Only the cursor line is drawn; SelectionEnd and IsUserEnabled do nothing here,
            // unlike the Charting cursor, which shows a selection and follows clicks.
            if (!double.IsNaN(area.CursorX.Position))
            {
                float cx = (float)(plot.Left + (area.CursorX.Position - x.ViewMin) / (x.ViewMax - x.ViewMin) * plot.Width);
                using (var pen = new Pen(area.CursorX.LineColor)) g.DrawLine(pen, cx, plot.Top, cx, plot.Bottom);
            }
            g.ResetClip();
            return true;
        }
    }
}
