using System;

namespace MPlayer_FormVer.DataClass
{
    /// <summary>
    /// イベント(またはファイル先頭)の地点情報
    /// </summary>
    public class EventData
    {
        /// <summary>
        /// 動画ファイルのパス
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 緯度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 経度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 方位[度]
        /// </summary>
        public double Dir { get; set; }

        /// <summary>
        /// イベントの種類の名前
        /// </summary>
        public string Event { get; set; }
    }
}
