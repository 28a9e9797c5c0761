// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Which parts of the chart are drawn smoothed.
    /// </summary>
    [Flags]
    public enum AntiAliasingStyles
    {
        /// <summary>Nothing is smoothed.</summary>
        None = 0,

        /// <summary>Lines and text are smoothed.</summary>
        All = 3,
    }

    /// <summary>
    /// How a series is drawn.
    /// </summary>
    public enum SeriesChartType
    {
        /// <summary>Straight lines from point to point, drawn in one stroke.</summary>
        FastLine,

        /// <summary>A smooth curve through the points.</summary>
        Spline,
    }

    /// <summary>
    /// Which of the two axes of a direction a series is scaled against.
    /// </summary>
    public enum AxisType
    {
        /// <summary>The primary axis (left Y, bottom X).</summary>
        Primary,

        /// <summary>The secondary axis (right Y, top X).</summary>
        Secondary,
    }

    /// <summary>
    /// How the background of a chart area is filled.
    /// </summary>
    public enum GradientStyle
    {
        /// <summary>One colour: BackColor.</summary>
        None,

        /// <summary>BackColor on the left fading into BackSecondaryColor on the right.</summary>
        LeftRight,
    }

    /// <summary>
    /// Dash pattern of a grid line.
    /// </summary>
    public enum ChartDashStyle
    {
        /// <summary>Not chosen: drawn solid.</summary>
        NotSet,

        /// <summary>Dashes.</summary>
        Dash,
    }

    /// <summary>
    /// Where the tick marks of an axis are drawn.
    /// </summary>
    public enum TickMarkStyle
    {
        /// <summary>On the outer side of the axis line, away from the plot.</summary>
        OutsideArea,

        /// <summary>Across the axis line, on both sides.</summary>
        AcrossAxis,
    }

    /// <summary>
    /// Arrow at the end of an axis line.
    /// </summary>
    public enum AxisArrowStyle
    {
        /// <summary>No arrow.</summary>
        None,

        /// <summary>An arrow head of two lines.</summary>
        Lines,
    }
}
