// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// What a chart's areas and series have in common: a name, and the chart they are in.
    /// </summary>
    public abstract class ChartNamedElement
    {
        private string name = string.Empty;

        /// <summary>Name (series refer to an area by it); an unnamed element is named when added to a chart.</summary>
        public string Name
        {
            get { return name; }
            set { name = value ?? string.Empty; Changed(); }
        }

        /// <summary>Chart the element is in, or null.</summary>
        internal Chart Chart { get; set; }

        /// <summary>
        /// Repaints the chart the element is in.
        /// </summary>
        internal void Changed()
        {
            Chart?.Invalidate();
        }
    }

    /// <summary>
    /// The areas or series of a chart; adding or clearing them repaints the chart.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;
        private readonly string namePrefix;

        /// <summary>
        /// Makes a list of a chart's elements.
        /// </summary>
        /// <param name="chart">chart the elements belong to</param>
        /// <param name="namePrefix">name given to an unnamed element, before its number</param>
        internal ChartNamedElementCollection(Chart chart, string namePrefix)
        {
            this.chart = chart;
            this.namePrefix = namePrefix;
        }

        /// <summary>
        /// Adds an element; an unnamed one is named prefix + the first free number.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            if (item.Name.Length == 0)
            {
                for (int n = 1; item.Name.Length == 0; n++)
                {
                    if (!this.Any(e => e.Name == namePrefix + n))
                        item.Name = namePrefix + n;
                }
            }
            base.InsertItem(index, item);
            item.Chart = chart;
            chart.Invalidate();
        }

        /// <summary>
        /// Removes every element.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (T item in this)
                item.Chart = null;
            base.ClearItems();
            chart.Invalidate();
        }
    }

    /// <summary>
    /// The chart areas of a chart.
    /// </summary>
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea")
        {
        }
    }

    /// <summary>
    /// The series of a chart.
    /// </summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series")
        {
        }
    }
}
