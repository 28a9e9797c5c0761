// Stand-in for Microsoft's chart control (System.Windows.Forms.DataVisualization.Charting), written for this
// project because Mono's copy throws NotImplementedException from Chart.BeginInit(). It holds only what
// MainForm uses; the behaviour follows MainForm's calls.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The chart areas of a chart; adding or removing one repaints the chart.
    /// </summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        /// <summary>
        /// Makes the area list of a chart.
        /// </summary>
        /// <param name="chart">chart the areas belong to</param>
        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Adds an area; an unnamed one is named "ChartAreaN" with the first free N.
        /// </summary>
        protected override void InsertItem(int index, ChartArea item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            if (item.Name.Length == 0)
                item.Name = FreeName();
            base.InsertItem(index, item);
            item.Chart = chart;
            chart.Invalidate();
        }

        /// <summary>
        /// Replaces an area.
        /// </summary>
        protected override void SetItem(int index, ChartArea item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            this[index].Chart = null;
            if (item.Name.Length == 0)
                item.Name = FreeName();
            base.SetItem(index, item);
            item.Chart = chart;
            chart.Invalidate();
        }

        /// <summary>
        /// Removes an area.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            chart.Invalidate();
        }

        /// <summary>
        /// Removes every area.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (ChartArea area in this)
                area.Chart = null;
            base.ClearItems();
            chart.Invalidate();
        }

        /// <summary>
        /// First name "ChartAreaN" not yet taken.
        /// </summary>
        private string FreeName()
        {
            for (int n = 1; ; n++)
            {
                string candidate = "ChartArea" + n;
                bool taken = false;
                foreach (ChartArea area in this)
                    taken |= area.Name == candidate;
                if (!taken)
                    return candidate;
            }
        }
    }

    /// <summary>
    /// The series of a chart; adding or removing one repaints the chart.
    /// </summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        /// <summary>
        /// Makes the series list of a chart.
        /// </summary>
        /// <param name="chart">chart the series belong to</param>
        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Adds a series; an unnamed one is named "SeriesN" with the first free N.
        /// </summary>
        protected override void InsertItem(int index, Series item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            if (item.Name.Length == 0)
                item.Name = FreeName();
            base.InsertItem(index, item);
            item.Chart = chart;
            chart.Invalidate();
        }

        /// <summary>
        /// Replaces a series.
        /// </summary>
        protected override void SetItem(int index, Series item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            this[index].Chart = null;
            if (item.Name.Length == 0)
                item.Name = FreeName();
            base.SetItem(index, item);
            item.Chart = chart;
            chart.Invalidate();
        }

        /// <summary>
        /// Removes a series.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            chart.Invalidate();
        }

        /// <summary>
        /// Removes every series.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (Series series in this)
                series.Chart = null;
            base.ClearItems();
            chart.Invalidate();
        }

        /// <summary>
        /// First name "SeriesN" not yet taken.
        /// </summary>
        private string FreeName()
        {
            for (int n = 1; ; n++)
            {
                string candidate = "Series" + n;
                bool taken = false;
                foreach (Series series in this)
                    taken |= series.Name == candidate;
                if (!taken)
                    return candidate;
            }
        }
    }
}
