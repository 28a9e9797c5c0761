// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// One of the four axes of a chart area: its scale, line, tick marks, labels, grid and title.
    /// </summary>
    public class Axis
    {
        /// <summary>Space in pixels between the parts drawn beside an axis.</summary>
        private const float Gap = 2f;

        /// <summary>Most steps an axis draws labels, ticks or grid lines for.</summary>
        private const int MaxSteps = 500;

        private readonly ChartArea area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;
        private double crossing = double.NaN;
        private Color lineColor = Color.Black;
        private string title = string.Empty;
        private Font titleFont = new Font("Microsoft Sans Serif", 8f);
        private Color titleForeColor = Color.Black;
        private StringAlignment titleAlignment = StringAlignment.Center;
        private AxisArrowStyle arrowStyle = AxisArrowStyle.None;
        private float maximumAutoSize = 75f;

        /// <summary>
        /// Makes an axis of a chart area.
        /// </summary>
        /// <param name="area">area the axis belongs to</param>
        /// <param name="vertical">true for a Y axis</param>
        /// <param name="secondary">true for the right Y or the top X axis</param>
        internal Axis(ChartArea area, bool vertical, bool secondary)
        {
            this.area = area;
            IsVertical = vertical;
            IsSecondary = secondary;
            LabelStyle = new LabelStyle(this);
            MajorGrid = new Grid(this);
            MajorTickMark = new TickMark(this);
            ScaleBreakStyle = new AxisScaleBreakStyle();
        }

        /// <summary>Lowest value shown; NaN (the default) scales to the data.</summary>
        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Changed(); }
        }

        /// <summary>Highest value shown; NaN (the default) scales to the data.</summary>
        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Changed(); }
        }

        /// <summary>Distance between labels, ticks and grid lines in axis values; 0 picks one.</summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; Changed(); }
        }

        /// <summary>
        /// Value of this axis where the axis across it is drawn (the X axis line for AxisY, the Y axis line for AxisX);
        /// NaN puts it at the near edge for a primary axis, the far edge for a secondary one; values beyond the
        /// scale put it at that end.
        /// </summary>
        public double Crossing
        {
            get { return crossing; }
            set { crossing = value; Changed(); }
        }

        /// <summary>Colour of the axis line.</summary>
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Changed(); }
        }

        /// <summary>Title written beside the axis (turned along a Y axis); empty for none.</summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? string.Empty; Changed(); }
        }

        /// <summary>Font of the title.</summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value ?? titleFont; Changed(); }
        }

        /// <summary>Text colour of the title.</summary>
        public Color TitleForeColor
        {
            get { return titleForeColor; }
            set { titleForeColor = value; Changed(); }
        }

        /// <summary>Where the title sits along the axis: Near is the low-value end (bottom or left).</summary>
        public StringAlignment TitleAlignment
        {
            get { return titleAlignment; }
            set { titleAlignment = value; Changed(); }
        }

        /// <summary>Arrow at the end of the axis line (kept; not drawn).</summary>
        public AxisArrowStyle ArrowStyle
        {
            get { return arrowStyle; }
            set { arrowStyle = value; Changed(); }
        }

        /// <summary>Most room, in percent of the chart area, that labels and title may take beside the plot.</summary>
        public float MaximumAutoSize
        {
            get { return maximumAutoSize; }
            set { maximumAutoSize = value; Changed(); }
        }

        /// <summary>The labels.</summary>
        public LabelStyle LabelStyle { get; }

        /// <summary>The grid lines.</summary>
        public Grid MajorGrid { get; }

        /// <summary>The tick marks.</summary>
        public TickMark MajorTickMark { get; }

        /// <summary>Scale break settings (kept only).</summary>
        public AxisScaleBreakStyle ScaleBreakStyle { get; }

        /// <summary>
        /// Pixel in the chart control where a value of this axis is drawn: the x pixel for an X axis, the y pixel
        /// for a Y axis. On an X axis whose points all have X = 0, point i (1..n) is at value i.
        /// </summary>
        /// <param name="value">axis value</param>
        /// <returns>pixel, relative to the chart control</returns>
        public double ValueToPixelPosition(double value)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                area.UpdateLayout(g);
            }
            return ToPixel(value);
        }

        /// <summary>True for AxisY and AxisY2.</summary>
        internal bool IsVertical { get; }

        /// <summary>True for AxisX2 and AxisY2.</summary>
        internal bool IsSecondary { get; }

        /// <summary>Whether the axis is drawn (set by the area's layout).</summary>
        internal bool Shown { get; set; }

        /// <summary>Lowest value of the scale as last laid out.</summary>
        internal double ScaleMin { get; private set; }

        /// <summary>Highest value of the scale as last laid out.</summary>
        internal double ScaleMax { get; private set; } = 1;

        /// <summary>Distance between labels in axis values as last laid out.</summary>
        internal double Step { get; private set; } = 1;

        /// <summary>
        /// Repaints the chart.
        /// </summary>
        internal void Changed()
        {
            area.Changed();
        }

        /// <summary>
        /// Sets the scale from the data range, the Minimum/Maximum set and the Interval.
        /// </summary>
        /// <param name="hasData">false when there is no data: the range is 0..1</param>
        /// <param name="dataMin">lowest data value</param>
        /// <param name="dataMax">highest data value</param>
        /// <param name="valueAxis">true for a Y axis: the range takes in 0 and its free ends are rounded to the interval</param>
        internal void SetScale(bool hasData, double dataMin, double dataMax, bool valueAxis)
        {
            double low = hasData ? dataMin : 0;
            double high = hasData ? dataMax : 1;
            if (valueAxis)
            {
                low = Math.Min(low, 0);
                high = Math.Max(high, 0);
            }

            bool autoMin = double.IsNaN(minimum) || double.IsInfinity(minimum);
            bool autoMax = double.IsNaN(maximum) || double.IsInfinity(maximum);
            if (!autoMin)
                low = minimum;
            if (!autoMax)
                high = maximum;
            double fixedStep = interval > 0 && !double.IsInfinity(interval) ? interval : 0;
            if (high <= low)
            {
                double span = fixedStep > 0 ? fixedStep : 1;
                if (autoMax)
                    high = low + span;
                else if (autoMin)
                    low = high - span;
                else
                    high = low + span;
            }

            double step = fixedStep > 0 ? fixedStep : NiceStep(high - low);
            if (valueAxis)
            {
                if (autoMin)
                    low = Math.Floor(low / step + 1e-9) * step;
                if (autoMax)
                    high = Math.Ceiling(high / step - 1e-9) * step;
                if (fixedStep <= 0)
                    step = NiceStep(high - low);
            }

            ScaleMin = low;
            ScaleMax = high;
            Step = step;
        }

        /// <summary>
        /// Pixel of a value along this axis, in the area's plot rectangle as last laid out.
        /// </summary>
        /// <param name="value">axis value</param>
        internal float ToPixel(double value)
        {
            RectangleF plot = area.PlotRectangle;
            double fraction = (value - ScaleMin) / (ScaleMax - ScaleMin);
            double pixel = IsVertical ? plot.Bottom - fraction * plot.Height : plot.Left + fraction * plot.Width;
            return (float)Math.Max(-1e6, Math.Min(1e6, pixel));
        }

        /// <summary>
        /// Room in pixels the axis needs beside the plot: outer tick marks, labels and title.
        /// </summary>
        /// <param name="g">graphics to measure text with</param>
        /// <param name="box">the chart area's rectangle</param>
        internal float OuterSize(Graphics g, RectangleF box)
        {
            float size = Gap;
            if (MajorTickMark.Enabled)
                size += TickLength(box);
            if (LabelStyle.Enabled)
            {
                float largest = 0;
                foreach (double value in Steps(LabelStyle.Interval > 0 ? LabelStyle.Interval : Step))
                {
                    SizeF text = g.MeasureString(Format(value), LabelStyle.Font);
                    largest = Math.Max(largest, IsVertical ? text.Width : text.Height);
                }
                size += Gap + largest;
            }
            if (title.Length > 0)
                size += Gap + titleFont.GetHeight(g);
            float limit = maximumAutoSize / 100f * (IsVertical ? box.Width : box.Height);
            return Math.Min(size, limit);
        }

        /// <summary>
        /// Room in pixels the end labels reach past the plot's edges along the axis (half a label).
        /// </summary>
        /// <param name="g">graphics to measure text with</param>
        internal float EndOverhang(Graphics g)
        {
            if (!LabelStyle.Enabled)
                return 0;
            if (IsVertical)
                return LabelStyle.Font.GetHeight(g) / 2f;
            float largest = 0;
            foreach (double value in Steps(LabelStyle.Interval > 0 ? LabelStyle.Interval : Step))
                largest = Math.Max(largest, g.MeasureString(Format(value), LabelStyle.Font).Width);
            return largest / 2f;
        }

        /// <summary>
        /// Draws the grid lines across the plot.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        internal void PaintGrid(Graphics g)
        {
            if (!MajorGrid.Enabled)
                return;
            RectangleF plot = area.PlotRectangle;
            using (Pen pen = new Pen(MajorGrid.LineColor))
            {
                if (MajorGrid.LineDashStyle == ChartDashStyle.Dash)
                    pen.DashStyle = DashStyle.Dash;
                foreach (double value in Steps(MajorGrid.Step))
                {
                    float p = ToPixel(value);
                    if (IsVertical)
                        g.DrawLine(pen, plot.Left, p, plot.Right, p);
                    else
                        g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                }
            }
        }

        /// <summary>
        /// Draws the axis line, tick marks, labels and title.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        /// <param name="box">the chart area's rectangle</param>
        /// <param name="across">the axis drawn across this one (its Crossing places this line)</param>
        internal void PaintAxis(Graphics g, RectangleF box, Axis across)
        {
            RectangleF plot = area.PlotRectangle;
            float line = LinePosition(across);
            float outward = (IsVertical != IsSecondary) ? -1f : 1f;   // Y: left, Y2: right, X: down, X2: up

            using (Pen pen = new Pen(lineColor))
            {
                if (IsVertical)
                    g.DrawLine(pen, line, plot.Top, line, plot.Bottom);
                else
                    g.DrawLine(pen, plot.Left, line, plot.Right, line);
            }

            float tick = 0;
            if (MajorTickMark.Enabled)
            {
                tick = TickLength(box);
                float inner = MajorTickMark.TickMarkStyle == TickMarkStyle.AcrossAxis ? line - outward * tick : line;
                float outer = line + outward * tick;
                using (Pen pen = new Pen(MajorTickMark.LineColor))
                {
                    foreach (double value in Steps(MajorTickMark.Step))
                    {
                        float p = ToPixel(value);
                        if (IsVertical)
                            g.DrawLine(pen, inner, p, outer, p);
                        else
                            g.DrawLine(pen, p, inner, p, outer);
                    }
                }
            }

            if (LabelStyle.Enabled)
                PaintLabels(g, line + outward * (tick + Gap), outward);

            if (title.Length > 0)
                PaintTitle(g, box, plot);
        }

        /// <summary>
        /// Draws the labels beside the axis line, leaving out some when they would overlap.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        /// <param name="edge">pixel across the axis where the labels start</param>
        /// <param name="outward">-1 when the labels grow towards lower pixels, +1 otherwise</param>
        private void PaintLabels(Graphics g, float edge, float outward)
        {
            List<double> values = Steps(LabelStyle.Interval > 0 ? LabelStyle.Interval : Step);
            if (values.Count == 0)
                return;

            float room = IsVertical ? LabelStyle.Font.GetHeight(g) : 0;
            if (!IsVertical)
            {
                foreach (double value in values)
                    room = Math.Max(room, g.MeasureString(Format(value), LabelStyle.Font).Width + Gap);
            }
            float spacing = values.Count > 1 ? Math.Abs(ToPixel(values[1]) - ToPixel(values[0])) : room;
            int every = spacing >= room || spacing <= 0 ? 1 : (int)Math.Ceiling(room / spacing);

            using (Brush brush = new SolidBrush(LabelStyle.ForeColor))
            {
                for (int i = 0; i < values.Count; i += every)
                {
                    string text = Format(values[i]);
                    SizeF size = g.MeasureString(text, LabelStyle.Font);
                    float p = ToPixel(values[i]);
                    PointF at;
                    if (IsVertical)
                        at = new PointF(outward < 0 ? edge - size.Width : edge, p - size.Height / 2f);
                    else
                        at = new PointF(p - size.Width / 2f, outward < 0 ? edge - size.Height : edge);
                    g.DrawString(text, LabelStyle.Font, brush, at);
                }
            }
        }

        /// <summary>
        /// Draws the title at the outer edge of the chart area, turned along a Y axis.
        /// </summary>
        /// <param name="g">graphics to draw on</param>
        /// <param name="box">the chart area's rectangle</param>
        /// <param name="plot">the plot rectangle</param>
        private void PaintTitle(Graphics g, RectangleF box, RectangleF plot)
        {
            float height = titleFont.GetHeight(g);
            using (Brush brush = new SolidBrush(titleForeColor))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                GraphicsState state = g.Save();
                if (!IsVertical)
                {
                    // Along X: Near is the left end.
                    format.Alignment = titleAlignment;
                    float top = IsSecondary ? box.Top : box.Bottom - height;
                    g.DrawString(title, titleFont, brush, new RectangleF(plot.Left, top, plot.Width, height), format);
                }
                else if (!IsSecondary)
                {
                    // Left side, read bottom to top: Near is the bottom end.
                    format.Alignment = titleAlignment;
                    g.TranslateTransform(box.Left, plot.Bottom);
                    g.RotateTransform(-90f);
                    g.DrawString(title, titleFont, brush, new RectangleF(0, 0, plot.Height, height), format);
                }
                else
                {
                    // Right side, read top to bottom: Near (the bottom end) is the far end of the text line.
                    format.Alignment = titleAlignment == StringAlignment.Near ? StringAlignment.Far
                                     : titleAlignment == StringAlignment.Far ? StringAlignment.Near : StringAlignment.Center;
                    g.TranslateTransform(box.Right, plot.Top);
                    g.RotateTransform(90f);
                    g.DrawString(title, titleFont, brush, new RectangleF(0, 0, plot.Height, height), format);
                }
                g.Restore(state);
            }
        }

        /// <summary>
        /// Pixel across this axis where its line is drawn, set by the other axis' Crossing.
        /// </summary>
        /// <param name="across">the axis drawn across this one</param>
        private float LinePosition(Axis across)
        {
            double value = across.Crossing;
            if (double.IsNaN(value))
                value = IsSecondary ? across.ScaleMax : across.ScaleMin;
            value = Math.Max(across.ScaleMin, Math.Min(across.ScaleMax, value));
            return across.ToPixel(value);
        }

        /// <summary>
        /// Length in pixels of the outer part of a tick mark.
        /// </summary>
        /// <param name="box">the chart area's rectangle</param>
        private float TickLength(RectangleF box)
        {
            return Math.Max(1f, MajorTickMark.Size / 100f * (IsVertical ? box.Width : box.Height));
        }

        /// <summary>
        /// The multiples of a step that lie in the scale (the step is widened when there would be too many).
        /// </summary>
        /// <param name="step">distance in axis values</param>
        private List<double> Steps(double step)
        {
            List<double> values = new List<double>();
            double range = ScaleMax - ScaleMin;
            if (!(step > 0) || double.IsInfinity(step) || !(range > 0) || double.IsInfinity(range))
                return values;
            if (range / step > MaxSteps)
                step *= Math.Ceiling(range / step / MaxSteps);
            double first = Math.Ceiling(ScaleMin / step - 1e-9) * step;
            for (int i = 0; ; i++)
            {
                double value = first + i * step;
                if (value > ScaleMax + step * 1e-9)
                    break;
                values.Add(value);
            }
            return values;
        }

        /// <summary>
        /// Text of a label value, without floating point noise.
        /// </summary>
        /// <param name="value">axis value</param>
        private static string Format(double value)
        {
            double rounded = Math.Round(value, 9);
            if (rounded == 0)
                rounded = 0;   // no "-0"
            return rounded.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A round step (1, 2 or 5 times a power of ten) giving about five intervals over a range.
        /// </summary>
        /// <param name="range">width of the range</param>
        private static double NiceStep(double range)
        {
            if (!(range > 0) || double.IsInfinity(range))
                return 1;
            double raw = range / 5;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / magnitude;
            double nice = norm <= 1 ? 1 : norm <= 2 ? 2 : norm <= 5 ? 5 : 10;
            return nice * magnitude;
        }
    }
}
