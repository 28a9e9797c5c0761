// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A rectangle of the chart with four axes, in which series are drawn.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        private Color backColor = Color.Empty;
        private Color backSecondaryColor = Color.Empty;
        private GradientStyle backGradientStyle = GradientStyle.None;

        /// <summary>True when every point of the area's series has X = 0: points are placed by index 1..n.</summary>
        private bool indexed = true;

        /// <summary>
        /// Makes an unnamed area that fills the chart.
        /// </summary>
        public ChartArea()
        {
            Position = new ElementPosition(this);
            AxisX = new Axis(this, false, false);
            AxisY = new Axis(this, true, false);
            AxisX2 = new Axis(this, false, true);
            AxisY2 = new Axis(this, true, true);
        }

        /// <summary>Colour of the plot background (the left end of a gradient); empty leaves it clear.</summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed(); }
        }

        /// <summary>Colour of the right end of a LeftRight gradient.</summary>
        public Color BackSecondaryColor
        {
            get { return backSecondaryColor; }
            set { backSecondaryColor = value; Changed(); }
        }

        /// <summary>How the plot background is filled.</summary>
        public GradientStyle BackGradientStyle
        {
            get { return backGradientStyle; }
            set { backGradientStyle = value; Changed(); }
        }

        /// <summary>Place and size of the area in percent of the chart.</summary>
        public ElementPosition Position { get; }

        /// <summary>Bottom axis: point index (or X value) of every series.</summary>
        public Axis AxisX { get; }

        /// <summary>Left axis: Y of the series with YAxisType Primary.</summary>
        public Axis AxisY { get; }

        /// <summary>Top axis (drawn by no series here, so hidden).</summary>
        public Axis AxisX2 { get; }

        /// <summary>Right axis: Y of the series with YAxisType Secondary, shown when there is one.</summary>
        public Axis AxisY2 { get; }

        /// <summary>Plot rectangle in chart pixels as last laid out: inside the room for labels and titles.</summary>
        internal RectangleF PlotRectangle { get; private set; }

        /// <summary>Area rectangle in chart pixels as last laid out.</summary>
        internal RectangleF AreaRectangle { get; private set; }

        /// <summary>
        /// Works out the axes' scales from the series and the plot rectangle from the chart's size.
        /// </summary>
        /// <param name="g">graphics to measure text with</param>
        internal void UpdateLayout(Graphics g)
        {
            List<Series> series = Chart != null ? Chart.SeriesIn(this) : new List<Series>();

            // X: by index 1..n when every point has X = 0, else by X value.
            int count = 0;
            double xMin = double.MaxValue, xMax = double.MinValue;
            indexed = true;
            foreach (Series s in series)
            {
                count = Math.Max(count, s.Points.Count);
                foreach (DataPoint point in s.Points)
                {
                    if (point.X != 0)
                        indexed = false;
                    if (IsNumber(point.X))
                    {
                        xMin = Math.Min(xMin, point.X);
                        xMax = Math.Max(xMax, point.X);
                    }
                }
            }
            if (indexed)
            {
                xMin = 1;
                xMax = count;
            }
            bool hasX = count > 0 && xMin <= xMax;
            AxisX.SetScale(hasX, xMin, xMax, false);
            AxisX2.SetScale(hasX, xMin, xMax, false);

            // Y: primary and secondary series; a secondary axis without series follows the primary data.
            bool hasSecondary = series.Exists(s => s.YAxisType == AxisType.Secondary);
            double yMin, yMax, y2Min, y2Max;
            bool hasY = ValueRange(series, AxisType.Primary, out yMin, out yMax);
            bool hasY2 = hasSecondary ? ValueRange(series, AxisType.Secondary, out y2Min, out y2Max)
                                      : ValueRange(series, AxisType.Primary, out y2Min, out y2Max);
            AxisY.SetScale(hasY, yMin, yMax, true);
            AxisY2.SetScale(hasY2, y2Min, y2Max, true);

            AxisX.Shown = AxisY.Shown = true;
            AxisY2.Shown = hasSecondary;
            AxisX2.Shown = false;

            // Room beside the plot for each shown axis' ticks, labels and title, and half an end label.
            Size size = Chart != null ? Chart.ClientSize : Size.Empty;
            RectangleF box = Position.ToPixels(size);
            float left = 0, right = 0, top = 0, bottom = 0;
            foreach (Axis axis in new[] { AxisX, AxisY, AxisX2, AxisY2 })
            {
                if (!axis.Shown)
                    continue;
                float room = axis.OuterSize(g, box);
                float overhang = axis.EndOverhang(g);
                if (axis.IsVertical)
                {
                    if (axis.IsSecondary)
                        right = Math.Max(right, room);
                    else
                        left = Math.Max(left, room);
                    top = Math.Max(top, overhang);
                    bottom = Math.Max(bottom, overhang);
                }
                else
                {
                    if (axis.IsSecondary)
                        top = Math.Max(top, room);
                    else
                        bottom = Math.Max(bottom, room);
                    left = Math.Max(left, overhang);
                    right = Math.Max(right, overhang);
                }
            }

            AreaRectangle = box;
            PlotRectangle = new RectangleF(box.Left + left, box.Top + top,
                                           Math.Max(0, box.Width - left - right), Math.Max(0, box.Height - top - bottom));
        }

        /// <summary>
        /// Paints the area: background, grid, series, then axes with their ticks, labels and titles.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        internal void Paint(Graphics g)
        {
            UpdateLayout(g);
            RectangleF plot = PlotRectangle;
            if (plot.Width < 1 || plot.Height < 1)
                return;

            PaintBackground(g, plot);

            foreach (Axis axis in new[] { AxisX, AxisY, AxisX2, AxisY2 })
            {
                if (axis.Shown)
                    axis.PaintGrid(g);
            }

            Region clip = g.Clip;
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            foreach (Series series in Chart.SeriesIn(this))
                PaintSeries(g, series);
            g.Clip = clip;

            if (AxisX.Shown)
                AxisX.PaintAxis(g, AreaRectangle, AxisY);
            if (AxisY.Shown)
                AxisY.PaintAxis(g, AreaRectangle, AxisX);
            if (AxisX2.Shown)
                AxisX2.PaintAxis(g, AreaRectangle, AxisY2);
            if (AxisY2.Shown)
                AxisY2.PaintAxis(g, AreaRectangle, AxisX2);
        }

        /// <summary>
        /// Fills the plot with BackColor, or with a left-to-right gradient into BackSecondaryColor.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        /// <param name="plot">plot rectangle</param>
        private void PaintBackground(Graphics g, RectangleF plot)
        {
            Color first = backColor.IsEmpty ? Color.Transparent : backColor;
            if (backGradientStyle == GradientStyle.LeftRight && !backSecondaryColor.IsEmpty)
            {
                // The brush is a little wider than the plot so its wrap-around never shows at the edges.
                RectangleF span = RectangleF.Inflate(plot, 1, 1);
                using (LinearGradientBrush brush = new LinearGradientBrush(span, first, backSecondaryColor, LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(brush, plot);
                }
            }
            else if (first.A > 0)
            {
                using (Brush brush = new SolidBrush(first))
                {
                    g.FillRectangle(brush, plot);
                }
            }
        }

        /// <summary>
        /// Draws a series as a line through its points against AxisX and its Y axis.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        /// <param name="series">series to draw</param>
        private void PaintSeries(Graphics g, Series series)
        {
            Axis yAxis = series.YAxisType == AxisType.Secondary ? AxisY2 : AxisY;
            List<PointF> points = new List<PointF>(series.Points.Count);
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                double x = indexed ? i + 1 : point.X;
                if (IsNumber(x) && IsNumber(point.Y))
                    points.Add(new PointF(AxisX.ToPixel(x), yAxis.ToPixel(point.Y)));
            }
            if (points.Count == 0)
                return;

            using (Pen pen = new Pen(Chart.LineColor(series)))
            {
                if (points.Count == 1)
                    g.DrawLine(pen, points[0], new PointF(points[0].X + 1, points[0].Y));
                else if (series.ChartType == SeriesChartType.Spline)
                    g.DrawCurve(pen, points.ToArray(), 0.5f);
                else
                    g.DrawLines(pen, points.ToArray());
            }
        }

        /// <summary>
        /// Lowest and highest Y of the series scaled against one Y axis.
        /// </summary>
        /// <param name="series">the area's series</param>
        /// <param name="type">which Y axis</param>
        /// <param name="min">lowest Y</param>
        /// <param name="max">highest Y</param>
        /// <returns>false when those series have no points</returns>
        private static bool ValueRange(List<Series> series, AxisType type, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            bool any = false;
            foreach (Series s in series)
            {
                if (s.YAxisType != type)
                    continue;
                foreach (DataPoint point in s.Points)
                {
                    if (!IsNumber(point.Y))
                        continue;
                    min = Math.Min(min, point.Y);
                    max = Math.Max(max, point.Y);
                    any = true;
                }
            }
            return any;
        }

        /// <summary>
        /// True for a finite number.
        /// </summary>
        private static bool IsNumber(double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value);
        }
    }
}
