using System;
using System.Collections.Generic;

namespace MPlayer_FormVer.DataClass
{
    /// <summary>
    /// GPSの1件分の位置情報
    /// </summary>
    public class LocationData
    {
        /// <summary>
        /// All numbers start at 0 and all validity flags at false. The NMEA reader creates entries
        /// this way and fills them field by field.
        /// </summary>
        public LocationData()
        { }

        /// <summary>
        /// 値を指定して位置情報を作成
        /// </summary>
        /// <param name="dateTime">日時</param>
        /// <param name="lon">経度</param>
        /// <param name="lat">緯度</param>
        /// <param name="tripId">TripID</param>
        /// <param name="speed">速度</param>
        /// <param name="dir">方位</param>
        /// <param name="dateValid">日時が有効か</param>
        /// <param name="lonLatValid">緯度経度が有効か</param>
        /// <param name="dop">精度低下率</param>
        /// <param name="satCount">衛星数</param>
        /// <param name="speedDirValid">速度と方位が有効か</param>
        public LocationData(DateTime dateTime, double lon, double lat, string tripId, double speed, double dir,
            bool dateValid, bool lonLatValid, double dop, int satCount, bool speedDirValid)
        {
            DateTime = dateTime;
            Lon = lon;
            Lat = lat;
            TripID = tripId;
            Speed = speed;
            Dir = dir;
            DateValid = dateValid;
            LonLatValid = lonLatValid;
            DOP = dop;
            SatCount = satCount;
            // One flag sets both speed and direction validity. Set SpeedValid or DirValid
            // afterwards if they must differ.
            SpeedValid = DirValid = speedDirValid;
        }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// 日時が有効か
        /// </summary>
        public bool DateValid { get; set; }

        /// <summary>
        /// 緯度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 経度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 緯度経度が有効か
        /// </summary>
        public bool LonLatValid { get; set; }

        /// <summary>
        /// TripID
        /// </summary>
        public string TripID { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 速度が有効か
        /// </summary>
        public bool SpeedValid { get; set; }

        /// <summary>
        /// 方位[度]
        /// </summary>
        public double Dir { get; set; }

        /// <summary>
        /// 方位が有効か
        /// </summary>
        public bool DirValid { get; set; }

        /// <summary>
        /// 衛星数
        /// </summary>
        public int SatCount { get; set; }

        /// <summary>
        /// 精度低下率
        /// </summary>
        public double DOP { get; set; }
    }

    /// <summary>
    /// 1つの情報ファイル(NMEA)から読み込んだ位置情報
    /// </summary>
    public class LocationDataSet
    {
        /// <summary>
        /// Datas starts as an empty list, never null, so a set with no readable data can still be
        /// enumerated.
        /// </summary>
        public LocationDataSet()
        {
            Datas = new List<LocationData>();
        }

        /// <summary>
        /// 情報ファイルのパス
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 情報ファイルの日時(最初の有効なGPS日時、なければ動画の日時)
        /// </summary>
        public DateTime InfoFileDate { get; set; }

        /// <summary>
        /// 位置情報
        /// </summary>
        public List<LocationData> Datas { get; set; }
    }
}
