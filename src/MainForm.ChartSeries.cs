/*
 * Chart series identifiers; the enum's implicit values run 0 to 3 in declaration order.
 */
namespace MPlayer_FormVer
{
    public partial class MainForm
    {
        /// <summary>
        /// チャートの系列 (デザイナで追加する順)
        /// </summary>
        private enum ChartSeries
        {
            X,
            Y,
            Z,
            SPEED
        }
    }
}
