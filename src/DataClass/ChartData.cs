using System;
using System.Collections.Generic;

namespace MPlayer_FormVer.DataClass
{
    /// <summary>
    /// Gセンサーと速度の1件分のデータ
    /// </summary>
    public class ChartData
    {
        /// <summary>
        /// 左右方向のG
        /// </summary>
        public double XValue { get; set; }

        /// <summary>
        /// 上下方向のG
        /// </summary>
        public double YValue { get; set; }

        /// <summary>
        /// 前後方向のG
        /// </summary>
        public double ZValue { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 速度が有効か
        /// </summary>
        public bool SpeedValid { get; set; }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 水平面のGベクトルの大きさ(前後Zと左右Xの合成)
        /// </summary>
        public double VectorValue
        {
            // Only the horizontal components count: the vertical Y value is left out. Example: X =
            // 0.3 and Z = 0.4 give 0.5.
            get { return Math.Sqrt(XValue * XValue + ZValue * ZValue); }
        }

        /// <summary>
        /// 水平面のGベクトルの角度[rad] (前方向が0、cosが前後、sinが左右)
        /// </summary>
        public double VectorAngle
        {
            // Atan2(X, Z) puts Z on the cosine axis, so straight ahead (X = 0, Z > 0) is 0 and
            // pure positive X is π/2. The result lies in (-π, π].
            get { return Math.Atan2(XValue, ZValue); }
        }
    }

    /// <summary>
    /// 1つの情報ファイル(NMEA)から読み込んだチャートデータ
    /// </summary>
    public class ChartDataSet
    {
        public ChartDataSet()
        {
            // The list starts empty, never null, so readers can append or enumerate without a
            // check.
            Datas = new List<ChartData>();
        }

        /// <summary>
        /// 情報ファイルのパス
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// チャートデータ
        /// </summary>
        public List<ChartData> Datas { get; set; }
    }
}
