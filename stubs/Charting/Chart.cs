// Stand-in for the chart control of System.Windows.Forms.DataVisualization. Mono's copy of that
// assembly is an empty shell (ChartAreas.Add throws NotImplementedException) and no package
// registry serves a working one, so this keeps what the time chart sets and paints it simply:
// the first chart area's axes, its series as lines or steps, the custom labels, the X title and
// line annotations. It holds only the members the time chart calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, StepLine }
    public enum ChartValueType { Double, Int32 }
    public enum MarkerStyle { None }
    public enum ChartDashStyle { NotSet, Dash }

    /// <summary>
    /// This stub's paint event arguments carry nothing, while the library's give the handler the
    /// chart, the element being painted and its graphics.
    /// </summary>
    public class ChartPaintEventArgs : EventArgs { }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();
        public event EventHandler<ChartPaintEventArgs> PostPaint;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count > 0)
            {
                DrawArea(e.Graphics, ChartAreas[0]);
            }
            PostPaint?.Invoke(this, new ChartPaintEventArgs());
            // Only annotations tied to two valid axes are drawn here, while the library also draws
            // an annotation that has no axes, placing it by its X and Y in percent of the chart.
            foreach (var line in Annotations.Where(a => a.AxisX != null && a.AxisY != null && a.AxisX.IsValid && a.AxisY.IsValid))
            {
                var x = line.AxisX.ValueToPosition(line.AnchorX);
                var y = line.AxisY.ValueToPosition(line.AnchorY);
                using (var pen = new Pen(line.LineColor, line.LineWidth))
                {
                    e.Graphics.DrawLine(pen, ToPixels(x, y), ToPixels(x + line.Width, y + line.Height));
                }
            }
        }

        private PointF ToPixels(double xPercent, double yPercent)
        {
            return new PointF((float)(xPercent * Width / 100), (float)(yPercent * Height / 100));
        }

        private void DrawArea(Graphics g, ChartArea area)
        {
            var axisX = area.AxisX;
            var axisY = area.AxisY;
            if (!axisX.IsValid || !axisY.IsValid)
            {
                return;
            }

            // The plot area leaves room for the Y labels on the left, and for two lines of X labels
            // and the X title below.
            var labelWidth = axisY.CustomLabels.Select(l => g.MeasureString(l.Text, axisY.LabelStyle.Font).Width).DefaultIfEmpty(0).Max();
            var left = labelWidth + 8;
            var top = axisY.LabelStyle.Font.Height;
            var bottom = Height - 2 * axisX.LabelStyle.Font.Height - axisX.TitleFont.Height - 12;
            var right = Width - 16;
            if (right <= left || bottom <= top)
            {
                return;
            }
            area.Position = RectangleF.FromLTRB(left * 100f / Width, top * 100f / Height, right * 100f / Width, bottom * 100f / Height);
            var plot = RectangleF.FromLTRB(left, top, right, bottom);

            var state = g.Save();
            g.SetClip(plot);
            foreach (var series in Series)
            {
                var color = series.Color.IsEmpty ? Color.RoyalBlue : series.Color;
                for (int i = 1; i < series.Points.Count; i++)
                {
                    var from = ToPixels(axisX.ValueToPosition(series.Points[i - 1].XValue), axisY.ValueToPosition(series.Points[i - 1].YValues[0]));
                    var to = ToPixels(axisX.ValueToPosition(series.Points[i].XValue), axisY.ValueToPosition(series.Points[i].YValues[0]));
                    using (var pen = new Pen(color, series.Points[i].BorderWidth))
                    {
                        pen.DashStyle = series.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid;
                        if (series.ChartType == SeriesChartType.StepLine)
                        {
                            g.DrawLines(pen, new[] { from, new PointF(to.X, from.Y), to });
                        }
                        else
                        {
                            g.DrawLine(pen, from, to);
                        }
                    }
                }
            }
            g.Restore(state);

            g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
            var rightAligned = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            foreach (var label in axisY.CustomLabels)
            {
                var middle = (label.FromPosition + label.ToPosition) / 2;
                if (axisY.Minimum <= middle && middle <= axisY.Maximum)
                {
                    g.DrawString(label.Text, axisY.LabelStyle.Font, Brushes.Black, left - 4, ToPixels(0, axisY.ValueToPosition(middle)).Y, rightAligned);
                }
            }

            var centred = new StringFormat { Alignment = StringAlignment.Center };
            var xLabels = axisX.CustomLabels.Select(l => new KeyValuePair<double, string>((l.FromPosition + l.ToPosition) / 2, l.Text));
            // With Interval at 0 and no custom labels, this stub gives the X axis no labels, while
            // the library then chooses an interval itself.
            if (axisX.CustomLabels.Count == 0 && axisX.Interval > 0)
            {
                var first = Math.Ceiling(axisX.Minimum / axisX.Interval);
                var count = (int)Math.Floor(axisX.Maximum / axisX.Interval - first) + 1;
                xLabels = Enumerable.Range(0, Math.Max(count, 0)).Select(i => (first + i) * axisX.Interval).Select(v => new KeyValuePair<double, string>(v, v.ToString()));
            }
            foreach (var label in xLabels.Where(l => axisX.Minimum <= l.Key && l.Key <= axisX.Maximum))
            {
                g.DrawString(label.Value, axisX.LabelStyle.Font, Brushes.Black, ToPixels(axisX.ValueToPosition(label.Key), 0).X, bottom + 2, centred);
            }
            g.DrawString(axisX.Title, axisX.TitleFont, Brushes.Black, (left + right) / 2, bottom + 2 * axisX.LabelStyle.Font.Height + 6, centred);
        }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        /// <summary>
        /// The name is dropped in this stub, whereas the library gives the new area that name;
        /// SeriesCollection.Add drops series names in the same way.
        /// </summary>
        public ChartArea Add(string name)
        {
            var area = new ChartArea(chart);
            Add(area);
            return area;
        }
    }

    public class ChartArea
    {
        internal ChartArea(Chart chart)
        {
            AxisX = new Axis(chart, this, false);
            AxisY = new Axis(chart, this, true);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }

        // The plot area in percent of the chart, set when the chart is painted.
        internal RectangleF Position { get; set; } = RectangleF.FromLTRB(10, 5, 95, 85);
    }

    public class Axis
    {
        private readonly Chart chart;
        private readonly ChartArea area;
        private readonly bool vertical;
        private double minimum = double.NaN;
        private double maximum = double.NaN;

        internal Axis(Chart chart, ChartArea area, bool vertical)
        {
            this.chart = chart;
            this.area = area;
            this.vertical = vertical;
            CustomLabels = new CustomLabelsCollection(chart);
        }

        public double Minimum { get { return minimum; } set { minimum = value; chart.Invalidate(); } }
        public double Maximum { get { return maximum; } set { maximum = value; chart.Invalidate(); } }
        public double Interval { get; set; }
        public double Crossing { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        /// <summary>
        /// The grids and tick marks keep only Enabled, which the painting here never reads, so none
        /// are drawn; the library draws them when they are enabled.
        /// </summary>
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public Grid MajorTickMark { get; } = new Grid();
        public Grid MinorTickMark { get; } = new Grid();
        public CustomLabelsCollection CustomLabels { get; }

        internal bool IsValid { get { return Maximum > Minimum; } }

        // The position in percent of the chart: from the left for X, from the top for Y.
        public double ValueToPosition(double value)
        {
            var p = area.Position;
            var f = (value - Minimum) / (Maximum - Minimum);
            return vertical ? p.Bottom - f * p.Height : p.Left + f * p.Width;
        }
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public bool IsStaggered { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class CustomLabelsCollection : List<CustomLabel>
    {
        private readonly Chart chart;

        internal CustomLabelsCollection(Chart chart) { this.chart = chart; }

        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            var label = new CustomLabel(chart) { FromPosition = fromPosition, ToPosition = toPosition, Text = text };
            Add(label);
            return label;
        }
    }

    public class CustomLabel
    {
        private readonly Chart chart;
        private string text;

        internal CustomLabel(Chart chart) { this.chart = chart; }

        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get { return text; } set { text = value; chart.Invalidate(); } }
    }

    public class SeriesCollection : List<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public Series Add(string name)
        {
            var series = new Series();
            Add(series);
            return series;
        }

        public new void Clear()
        {
            base.Clear();
            chart.Invalidate();
        }
    }

    public class Series
    {
        public Series() { Points = new DataPointCollection(this); }

        /// <summary>
        /// A new series is a Line here, as the first value of the enum, while the library starts a
        /// series as a Column chart.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        public void AddXY(double xValue, double yValue)
        {
            // Each point copies the series width when it is added, so later changes to
            // Series.BorderWidth leave existing points as they were; in the library, a point with
            // no width of its own follows its series.
            Add(new DataPoint(xValue, yValue) { BorderWidth = series.BorderWidth });
        }

        public void InsertXY(int index, double xValue, double yValue)
        {
            Insert(index, new DataPoint(xValue, yValue) { BorderWidth = series.BorderWidth });
        }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        // The width of the segment that ends at this point.
        public int BorderWidth { get; set; }
    }

    public class AnnotationCollection : List<LineAnnotation> { }

    public class LineAnnotation
    {
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public double AnchorX { get; set; }
        public double AnchorY { get; set; }
        // Width and Height in percent of the chart.
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
