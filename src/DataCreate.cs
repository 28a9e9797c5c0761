/*
 * Turns each video's NMEA info file into the map, chart and marker data the player uses.
 * GetDatasFromAllCed walks the videos once. For each video that has an info file, it reads the
 * file through NMEA and stores a raw track, a finer track from FillLocationDatas and the raw chart
 * data. Every video also gets a start-point record. GetChartDatas refines chart data separately.
 * Both refining methods first clean the speeds with FillSpeeds, then split each 200 ms NMEA entry
 * into StepsPerEntry linearly interpolated entries, stamped DATA_ENTRY_INTERVAL apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
    /// <summary>
    /// 情報ファイル(NMEA)から地図・チャート・イベントのデータを作成する
    /// </summary>
    public class DataCreate
    {
        #region 定数
        /// <summary>
        /// NMEAのデータ間隔[ms] (1秒に5件)
        /// </summary>
        private const double NMEA_ENTRY_INTERVAL = 200d;
        #endregion

        #region メソッド
        /// <summary>
        /// 全動画の情報ファイルからデータを作成
        /// </summary>
        /// <param name="videos">動画一覧 (キーは動画のパス)</param>
        /// <param name="initLocationDatas">地図・KML用の軌跡 (動画ごと)</param>
        /// <param name="locationDataList">再生位置に対応する位置情報 (情報ファイルのパスがキー、100ms刻み)</param>
        /// <param name="chartDataList">チャートデータ (情報ファイルのパスがキー)</param>
        /// <param name="eventDatas">イベント動画の地点 (イベント一覧の順)</param>
        /// <param name="startFileDatas">動画先頭の地点 (ファイル一覧の順)</param>
        public void GetDatasFromAllCed(ref Dictionary<string, DCFInfo> videos,
            out List<LocationDataSet> initLocationDatas, out List<LocationDataSet> locationDataList,
            out List<ChartDataSet> chartDataList, out List<EventData> eventDatas, out List<EventData> startFileDatas)
        {
            // Every output is a new list, so data from an earlier call is never mixed in.
            initLocationDatas = new List<LocationDataSet>();
            locationDataList = new List<LocationDataSet>();
            chartDataList = new List<ChartDataSet>();
            eventDatas = new List<EventData>();
            startFileDatas = new List<EventData>();

            foreach (var video in videos.Values)
            {
                List<LocationData> locations = new List<LocationData>();
                // A video without an info file adds nothing to the three per-file lists. It still
                // gets a start record, built from an empty location list.
                if (File.Exists(video.InfoFilePath))
                {
                    var nmea = new NMEA(video.InfoFilePath);
                    // The list read by NMEA is stored as is in initLocationDatas, without a copy.
                    locations = nmea.LocDatas.Datas;

                    // The first entry with a valid GPS time dates both sets. When there is none,
                    // the time from the video's file name is used.
                    var firstDate = locations.FirstOrDefault(d => d.DateValid);
                    initLocationDatas.Add(new LocationDataSet
                    {
                        Path = video.InfoFilePath,
                        InfoFileDate = firstDate != null ? firstDate.DateTime : video.FileDate,
                        Datas = locations
                    });
                    locationDataList.Add(new LocationDataSet
                    {
                        Path = video.InfoFilePath,
                        InfoFileDate = firstDate != null ? firstDate.DateTime : video.FileDate,
                        Datas = FillLocationDatas(locations)
                    });
                    // Chart data is stored at the NMEA rate as read, without passing through
                    // GetChartDatas.
                    chartDataList.Add(new ChartDataSet { Path = video.InfoFilePath, Datas = nmea.ChartDatas.Datas });
                }

                var startData = CreateEventData(video, locations);
                startFileDatas.Add(startData);
                // Only videos whose folder GetEventName recognizes also go into eventDatas. The
                // same EventData object is then held by both lists.
                if (startData.Event != string.Empty)
                {
                    eventDatas.Add(startData);
                }
            }
        }

        /// <summary>
        /// NMEAのチャートデータ(200ms刻み)を再生位置に対応する100ms刻みのデータにする
        /// 無効な速度・補完上限を超える速度は前後の値で置き換える
        /// </summary>
        /// <param name="chartDatas">NMEAのチャートデータ</param>
        /// <returns>100ms刻みのチャートデータ</returns>
        public List<ChartData> GetChartDatas(List<ChartData> chartDatas)
        {
            // Speeds are cleaned first so that interpolation never blends toward an invalid speed
            // or one over the limit.
            var speeds = FillSpeeds(chartDatas.Select(d => d.Speed).ToList(),
                chartDatas.Select(d => d.SpeedValid).ToList());
            int steps = StepsPerEntry;
            var result = new List<ChartData>();
            for (int i = 0; i < chartDatas.Count; i++)
            {
                var current = chartDatas[i];
                // The last entry has no successor, so it interpolates toward itself and all its
                // steps repeat its values.
                var next = i + 1 < chartDatas.Count ? chartDatas[i + 1] : current;
                double nextSpeed = i + 1 < chartDatas.Count ? speeds[i + 1] : speeds[i];
                for (int s = 0; s < steps; s++)
                {
                    // rate runs 0, 1/steps, and so on, staying below 1. Each group starts exactly
                    // at the current entry and never reaches the next; with 2 steps the values are
                    // the entry and the midpoint.
                    double rate = (double)s / steps;
                    result.Add(new ChartData
                    {
                        XValue = Interpolate(current.XValue, next.XValue, rate),
                        YValue = Interpolate(current.YValue, next.YValue, rate),
                        ZValue = Interpolate(current.ZValue, next.ZValue, rate),
                        Speed = Interpolate(speeds[i], nextSpeed, rate),
                        SpeedValid = current.SpeedValid,
                        Date = current.Date.AddMilliseconds(ConstC.DATA_ENTRY_INTERVAL * s)
                    });
                }
            }
            return result;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// NMEAの1件を何件の100ms刻みのデータにするか
        /// </summary>
        private static int StepsPerEntry
        {
            // Integer division of NMEA_ENTRY_INTERVAL by DATA_ENTRY_INTERVAL, with truncation. For
            // example, an interval of 100 gives 2 steps. An interval above 200 would give 0, and
            // both refining methods would then return empty lists.
            get { return (int)(NMEA_ENTRY_INTERVAL / ConstC.DATA_ENTRY_INTERVAL); }
        }

        /// <summary>
        /// NMEAの位置情報(200ms刻み)を100ms刻みの位置情報にする
        /// </summary>
        /// <param name="locations">NMEAの位置情報</param>
        /// <returns>100ms刻みの位置情報</returns>
        private List<LocationData> FillLocationDatas(List<LocationData> locations)
        {
            var speeds = FillSpeeds(locations.Select(d => d.Speed).ToList(),
                locations.Select(d => d.SpeedValid).ToList());
            int steps = StepsPerEntry;
            var result = new List<LocationData>();
            for (int i = 0; i < locations.Count; i++)
            {
                var current = locations[i];
                var next = i + 1 < locations.Count ? locations[i + 1] : current;
                double nextSpeed = i + 1 < locations.Count ? speeds[i + 1] : speeds[i];
                // Position is interpolated only when both ends have a fix. Otherwise each step
                // repeats the current coordinates, so the track never slides toward or away from a
                // point without a fix.
                bool lonLatValid = current.LonLatValid && next.LonLatValid;
                for (int s = 0; s < steps; s++)
                {
                    double rate = (double)s / steps;
                    result.Add(new LocationData
                    {
                        DateTime = current.DateTime.AddMilliseconds(ConstC.DATA_ENTRY_INTERVAL * s),
                        DateValid = current.DateValid,
                        Lat = lonLatValid ? Interpolate(current.Lat, next.Lat, rate) : current.Lat,
                        Lon = lonLatValid ? Interpolate(current.Lon, next.Lon, rate) : current.Lon,
                        LonLatValid = current.LonLatValid,
                        TripID = current.TripID,
                        Speed = Interpolate(speeds[i], nextSpeed, rate),
                        SpeedValid = current.SpeedValid,
                        Dir = current.Dir,
                        DirValid = current.DirValid,
                        SatCount = current.SatCount,
                        DOP = current.DOP
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// 無効な速度、補完上限を超える速度を直前(なければ直後)の有効な速度で置き換える
        /// </summary>
        /// <param name="speeds">速度</param>
        /// <param name="valids">速度が有効か</param>
        /// <returns>置き換えた速度</returns>
        private List<double> FillSpeeds(List<double> speeds, List<bool> valids)
        {
            // A speed is usable when its valid flag is set and it does not exceed
            // INTERPORATE_SPEED_LIMIT. valids is indexed in step with speeds, so it must be at
            // least as long.
            var usable = speeds.Select((s, i) => valids[i] && s <= ConstC.INTERPORATE_SPEED_LIMIT).ToList();
            var result = new List<double>(speeds);
            for (int i = 0; i < result.Count; i++)
            {
                if (usable[i])
                {
                    continue;
                }
                // usable[i] is false here, so LastIndexOf, searching backward from i, finds the
                // nearest earlier usable speed, and IndexOf finds the nearest later one. For
                // usable [F, T, F, T], index 0 takes speed 1 through the forward search, and index
                // 2 takes speed 1 through the backward search.
                int prev = usable.LastIndexOf(true, i);
                int next = usable.IndexOf(true, i);
                // The earlier neighbour wins when both exist. When no usable speed exists at all,
                // the original value stays.
                if (prev >= 0)
                {
                    result[i] = speeds[prev];
                }
                else if (next >= 0)
                {
                    result[i] = speeds[next];
                }
            }
            return result;
        }

        /// <summary>
        /// 動画の最初の有効な位置・速度・方位から地点情報を作成
        /// </summary>
        /// <param name="video">動画</param>
        /// <param name="locations">動画の位置情報</param>
        /// <returns>地点情報 (有効な値がなければ 緯度経度 -999、速度・方位 -1)</returns>
        private EventData CreateEventData(DCFInfo video, List<LocationData> locations)
        {
            // Each field comes from the first entry whose own flag is valid, so position, speed
            // and direction may come from different entries. Missing values become -999 for
            // coordinates and -1 for speed and direction.
            var fix = locations.FirstOrDefault(d => d.LonLatValid);
            var speed = locations.FirstOrDefault(d => d.SpeedValid);
            var dir = locations.FirstOrDefault(d => d.DirValid);
            return new EventData
            {
                Path = video.FilePath,
                Date = video.FileDate,
                Lat = fix != null ? fix.Lat : -999.0,
                Lon = fix != null ? fix.Lon : -999.0,
                Speed = speed != null ? speed.Speed : -1,
                Dir = dir != null ? dir.Dir : -1,
                Event = video.GetEventName()
            };
        }

        /// <summary>
        /// 2つの値の間を補完
        /// </summary>
        private static double Interpolate(double from, double to, double rate)
        {
            // Linear blend: rate 0 returns from. For example, from 10 to 20 at rate 0.5 gives 15.
            return from + (to - from) * rate;
        }
        #endregion
    }
}
