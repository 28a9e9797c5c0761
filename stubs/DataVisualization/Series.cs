// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// One point of a series: an X value and a Y value.
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// Makes a point.
        /// </summary>
        /// <param name="xValue">X value; when every point of the chart area has X = 0 the points are placed by their index 1..n</param>
        /// <param name="yValue">Y value</param>
        public DataPoint(double xValue, double yValue)
        {
            X = xValue;
            Y = yValue;
        }

        /// <summary>X value given to the constructor.</summary>
        internal double X { get; }

        /// <summary>Y value given to the constructor.</summary>
        internal double Y { get; }
    }

    /// <summary>
    /// The points of a series; every change repaints the chart.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        /// <summary>
        /// Makes the point list of a series.
        /// </summary>
        /// <param name="series">series the points belong to</param>
        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point and repaints.
        /// </summary>
        protected override void InsertItem(int index, DataPoint item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            series.Changed();
        }

        /// <summary>
        /// Replaces a point and repaints.
        /// </summary>
        protected override void SetItem(int index, DataPoint item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            base.SetItem(index, item);
            series.Changed();
        }

        /// <summary>
        /// Removes a point and repaints.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        /// <summary>
        /// Removes every point and repaints.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    /// <summary>
    /// A line of data drawn in a chart area.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private string chartArea = string.Empty;
        private SeriesChartType chartType = SeriesChartType.FastLine;
        private AxisType yAxisType = AxisType.Primary;
        private Color color = Color.Empty;

        /// <summary>
        /// Makes an empty series.
        /// </summary>
        public Series()
        {
            Points = new DataPointCollection(this);
            IsVisibleInLegend = true;
            LegendText = string.Empty;
        }

        /// <summary>Name of the chart area the series is drawn in; when no area has that name, the first area.</summary>
        public string ChartArea
        {
            get { return chartArea; }
            set { chartArea = value ?? string.Empty; Changed(); }
        }

        /// <summary>How the series is drawn.</summary>
        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Changed(); }
        }

        /// <summary>Whether the series is scaled against the left (primary) or right (secondary) Y axis.</summary>
        public AxisType YAxisType
        {
            get { return yAxisType; }
            set { yAxisType = value; Changed(); }
        }

        /// <summary>Line colour; when empty a colour is picked by the series' place in the chart.</summary>
        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        /// <summary>Whether a legend would list the series (this chart draws no legend; the value is kept).</summary>
        public bool IsVisibleInLegend { get; set; }

        /// <summary>Text a legend would show (this chart draws no legend; the value is kept).</summary>
        public string LegendText { get; set; }

        /// <summary>The points of the series.</summary>
        public DataPointCollection Points { get; }
    }
}
