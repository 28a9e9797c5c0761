// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The numbers written along an axis.
    /// </summary>
    public class LabelStyle
    {
        private readonly Axis axis;
        private bool enabled = true;
        private Color foreColor = Color.Black;
        private Font font = new Font("Microsoft Sans Serif", 8f);
        private double interval;

        /// <summary>
        /// Makes the label settings of an axis.
        /// </summary>
        /// <param name="axis">axis the labels belong to</param>
        internal LabelStyle(Axis axis)
        {
            this.axis = axis;
        }

        /// <summary>Whether the labels are drawn.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; axis.Changed(); }
        }

        /// <summary>Text colour of the labels.</summary>
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; axis.Changed(); }
        }

        /// <summary>Font of the labels.</summary>
        public Font Font
        {
            get { return font; }
            set { font = value ?? font; axis.Changed(); }
        }

        /// <summary>Distance between labels in axis values; 0 takes the axis' interval.</summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; axis.Changed(); }
        }
    }

    /// <summary>
    /// Lines drawn across the plot at every interval of an axis.
    /// </summary>
    public class Grid
    {
        private bool enabled = true;
        private double interval;
        private Color lineColor = Color.Black;
        private ChartDashStyle lineDashStyle = ChartDashStyle.NotSet;

        /// <summary>
        /// Makes the grid or tick settings of an axis.
        /// </summary>
        /// <param name="axis">axis they belong to</param>
        internal Grid(Axis axis)
        {
            Axis = axis;
        }

        /// <summary>Whether the lines are drawn.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Axis.Changed(); }
        }

        /// <summary>Distance between lines in axis values; 0 takes the axis' interval.</summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; Axis.Changed(); }
        }

        /// <summary>Colour of the lines.</summary>
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Axis.Changed(); }
        }

        /// <summary>Dash pattern of the lines.</summary>
        public ChartDashStyle LineDashStyle
        {
            get { return lineDashStyle; }
            set { lineDashStyle = value; Axis.Changed(); }
        }

        /// <summary>Axis the lines belong to.</summary>
        internal Axis Axis { get; }

        /// <summary>
        /// Distance between lines in axis values as drawn.
        /// </summary>
        internal double Step
        {
            get { return interval > 0 ? interval : Axis.Step; }
        }
    }

    /// <summary>
    /// Short marks on the axis line at every interval.
    /// </summary>
    public class TickMark : Grid
    {
        private TickMarkStyle tickMarkStyle = TickMarkStyle.OutsideArea;
        private float size = 1f;

        /// <summary>
        /// Makes the tick settings of an axis.
        /// </summary>
        /// <param name="axis">axis the marks belong to</param>
        internal TickMark(Axis axis)
            : base(axis)
        {
        }

        /// <summary>Which side of the axis line the marks are drawn on.</summary>
        public TickMarkStyle TickMarkStyle
        {
            get { return tickMarkStyle; }
            set { tickMarkStyle = value; Axis.Changed(); }
        }

        /// <summary>Length of a mark in percent of the chart area's size across the axis.</summary>
        public float Size
        {
            get { return size; }
            set { size = value; Axis.Changed(); }
        }
    }

    /// <summary>
    /// Scale break settings of an axis (kept; this chart never breaks its scale).
    /// </summary>
    public class AxisScaleBreakStyle
    {
        /// <summary>
        /// Makes the scale break settings.
        /// </summary>
        internal AxisScaleBreakStyle()
        {
            MaxNumberOfBreaks = 2;
        }

        /// <summary>Most breaks the axis may have (kept only).</summary>
        public int MaxNumberOfBreaks { get; set; }
    }

    /// <summary>
    /// Place and size of a chart area in percent of the chart.
    /// </summary>
    public class ElementPosition
    {
        private readonly ChartArea area;
        private float x, y, width, height;
        private bool auto = true;

        /// <summary>
        /// Makes the position of a chart area, automatic until a value is set.
        /// </summary>
        /// <param name="area">area it places</param>
        internal ElementPosition(ChartArea area)
        {
            this.area = area;
        }

        /// <summary>Left edge in percent of the chart's width; setting it turns Auto off.</summary>
        public float X
        {
            get { return x; }
            set { x = value; SetManual(); }
        }

        /// <summary>Top edge in percent of the chart's height; setting it turns Auto off.</summary>
        public float Y
        {
            get { return y; }
            set { y = value; SetManual(); }
        }

        /// <summary>Width in percent of the chart's width; setting it turns Auto off.</summary>
        public float Width
        {
            get { return width; }
            set { width = value; SetManual(); }
        }

        /// <summary>Height in percent of the chart's height; setting it turns Auto off.</summary>
        public float Height
        {
            get { return height; }
            set { height = value; SetManual(); }
        }

        /// <summary>True: the area fills the whole chart; false: X, Y, Width and Height place it.</summary>
        public bool Auto
        {
            get { return auto; }
            set { auto = value; area.Changed(); }
        }

        /// <summary>
        /// The area's rectangle in pixels for a chart of the given size.
        /// </summary>
        /// <param name="chartSize">client size of the chart</param>
        internal RectangleF ToPixels(Size chartSize)
        {
            if (auto)
                return new RectangleF(0, 0, chartSize.Width, chartSize.Height);
            return new RectangleF(x * chartSize.Width / 100f, y * chartSize.Height / 100f,
                                  width * chartSize.Width / 100f, height * chartSize.Height / 100f);
        }

        /// <summary>
        /// Turns Auto off after a value was set.
        /// </summary>
        private void SetManual()
        {
            auto = false;
            area.Changed();
        }
    }
}
