/*
 * Parses a log of comma-separated NMEA-style lines into two parallel lists, LocDatas and
 * ChartDatas, which grow in blocks of five entries for each $GPRMC line. Read loads every line
 * through File2StringList. Each $GPRMC line appends a fresh block, and the Add* helpers fill in
 * its date, position, speed and direction. Later $GSENS lines fill the X/Y/Z values of that block
 * one entry at a time, and $GPGGA overwrites its satellite count and DOP. Every helper writes only
 * the last five entries, so a line only affects the block opened by the most recent $GPRMC.
 * ReadTripID is a separate scan that extracts only the trip ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MPlayer_FormVer.DataClass
{
    public class NMEA
    {
       
        /// <summary>
        /// Thresholds for the final pass in Read: an entry with at most sateliteMin satellites and
        /// a DOP above dopMin gets its speed zeroed and flagged invalid.
        /// </summary>
        private readonly double dopMin = 2.0;
        private readonly int sateliteMin = 5;

        public NMEA()
        { }

        /// <summary>
        /// Parses the file at once. The parameterless constructor leaves LocDatas and ChartDatas
        /// null until Read is called.
        /// </summary>
        public NMEA(string filePath)
        {
            Read(filePath);
        }

        /// <summary>
        /// LocationData 리스트
        /// </summary>
        public LocationDataSet LocDatas { get; set; }

        /// <summary>
        /// ChartData 리스트
        /// </summary>
        public ChartDataSet ChartDatas { get; set; }

        /// <summary>
        /// TripID
        /// </summary>
        public string TripID { get; set; }

        #region GPS 로그 파일 읽기
        /// <summary>
        /// 로그 파일에서 Trip ID 만 찾아서 반환
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string ReadTripID(string filePath)
        {
            // A missing file, a file with no usable $GTRIP line and any read exception all give an
            // empty string, so callers cannot tell these cases apart.
            if (!File.Exists(filePath))
            {
                return string.Empty;
            }

            try
            {
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                using (var sr = new StreamReader(fs))
                {
                    string log;
                    string[] gTRIP;

                    while ((log = sr.ReadLine()) != null)
                    {
                        // Matches "$GTRIP" anywhere in the line, unlike Read, which requires it as
                        // the first field. The first matching line with at least two fields wins,
                        // while Read keeps the last one.
                        if (log.IndexOf("$GTRIP") >= 0)
                        {
                            gTRIP = log.Split(',');
                            if (gTRIP.Count() >= 2)
                            {
                                return gTRIP[1];
                            }
                        }
                    }
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region NMEA 읽기
        /// <summary>
        /// NMEA 파일에서 Data 읽기
        /// </summary>
        /// <param name="filePath"></param>
        public void Read(string filePath)
        {
            // Both sets are replaced before the file check, so a missing file leaves empty sets
            // rather than data from an earlier Read.
            LocDatas = new LocationDataSet();
            ChartDatas = new ChartDataSet();

            var allLog = File2StringList(filePath);

            if (!File.Exists(filePath))
            {
                return;
            }

            // Completion flags for the block opened by the latest $GPRMC. They are reset there,
            // and after the loop they decide whether the final block is kept.
            bool gpgga = false;
            bool gpvtg = false;
            bool gprmc = false;
            bool gpgll = false;

            // Counts how many of the current block's five entries still await a $GSENS line. 0
            // means the block is full and further $GSENS lines are ignored.
            int satelitePositioningCount = 5;

            foreach (var log in allLog)
            {
                var logSplit = log.Split(',');

                if (logSplit.Count() == 0)
                {
                    continue;
                }

                string type = logSplit[0];

                switch (type)
                {
                    case "$GTRIP":
                        if (logSplit.Count() < 2)
                        {
                            continue;
                        }

                        this.TripID = logSplit[1];
                        break;

                    case "$GPRMC":
                        if (logSplit.Count() < 13)
                        {
                            continue;
                        }

                        // Opens a new block of five entries in each list. The Add* helpers and the
                        // $GSENS and $GPGGA cases locate it as the last five items, so both lists
                        // must stay the same length.
                        var newLocationData = new LocationData[5];
                        for (int i = 0; i < newLocationData.Length; i++)
                        {
                            newLocationData[i] = new LocationData();
                        }

                        LocDatas.Datas.AddRange(newLocationData);

                        var newChartData = new ChartData[5];
                        for (int i = 0; i < newChartData.Length; i++)
                        {
                            newChartData[i] = new ChartData();
                        }

                        ChartDatas.Datas.AddRange(newChartData);

                        satelitePositioningCount = 5;

                        gpgga = gpvtg = gpgll = gprmc = false;

                        // Per the NMEA RMC layout, field 1 is the UTC time and field 9 the date.
                        // An unparsable pair falls back to 1900/1/1.
                        if (!DataTransform.ToDateTime(logSplit[1], logSplit[9], out DateTime date))
                        {
                            date = StringParse.ToDateTime("1900/1/1 0:0:0"); // 잘못된 시간
                        }

                        double lat;
                        double lon;
                        // Fields 3 to 6 are latitude, N/S, longitude and E/W. -999.0 marks an
                        // unusable coordinate, and AddLatLon derives LonLatValid from
                        // Maps.IsInRange.
                        if (string.IsNullOrEmpty(logSplit[3])
                            || string.IsNullOrEmpty(logSplit[4])
                            || string.IsNullOrEmpty(logSplit[5])
                            || string.IsNullOrEmpty(logSplit[6]))
                        {
                            lat = lon = -999.0;
                        }
                        else if (!DataTransform.Dmm2Degree(logSplit[3], logSplit[4], out lat)
                            | !DataTransform.Dmm2Degree(logSplit[5], logSplit[6], out lon))
                        {
                            lat = lon = -999.0; // 잘못된 좌표
                        }

                        double speed;
                        // Field 7 is speed over ground in knots. -1 marks it missing. Once scaled
                        // by a positive ratio it stays below zero, so AddSpeedAndDirection stores
                        // 0 and SpeedValid false.
                        if (string.IsNullOrEmpty(logSplit[7]))
                        {
                            speed = -1;
                        }
                        else if (!StringParse.TryDouble(logSplit[7], out speed))
                        {
                            speed = -1;
                        }

                        double direction;
                        // Field 8 is the course. -1 falls outside the 0 to 360 range that
                        // AddSpeedAndDirection accepts, so it is stored as 0 with DirValid false.
                        if (string.IsNullOrEmpty(logSplit[8]))
                        {
                            direction = -1;
                        }
                        else if (!StringParse.TryDouble(logSplit[8], out direction))
                        {
                            direction = -1;
                        }

                        bool isValid = true;
                        // Field 2 is the RMC status. Only "A" counts as valid, and this result
                        // also sets the gpgga flag below.
                        if (String.IsNullOrEmpty(logSplit[2]))
                        {
                            isValid = false;
                        }
                        else if (logSplit[2] != "A")
                        {
                            isValid = false;
                        }

                        AddDate(date.ToLocalTime(), isValid);
                        AddLatLon(lat, lon);
                        // SpeedUnit true selects the mph ratio; otherwise the knots are converted
                        // with the km/h ratio.
                        if (MainForm.Instance.Settings.SpeedUnit)
                        {
                            AddSpeedAndDirection(speed * ConstC.KNOT_MPH_RATIO, direction);
                        }
                        else
                        {
                            AddSpeedAndDirection(speed * ConstC.KNOT_KMH_RATIO, direction);
                        }

                        gpgga = isValid;
                        gprmc = gpvtg = true;
                        break;

                    case "$GSENS":
                        // Skips $GSENS lines that come before the first $GPRMC (fewer than five
                        // entries) and any beyond the fifth in a block.
                        if (logSplit.Count() < 4 || LocDatas.Datas.Count < 5 || satelitePositioningCount == 0)
                        {
                            continue;
                        }

                        // The non-short-circuit & makes all three parses run, so every out value
                        // is assigned before use.
                        if (StringParse.TryDouble(logSplit[1], out double xValue)
                            & StringParse.TryDouble(logSplit[2], out double yValue)
                            & !StringParse.TryDouble(logSplit[3], out double zValue))
                        {
                            xValue = yValue = zValue = 0.00;
                        }

                        // Readings above 999.0 are stored as 0.
                        if (xValue > 999.0)
                        {
                            xValue = 0.00;
                        }

                        if (yValue > 999.0)
                        {
                            yValue = 0.00;
                        }

                        if (zValue > 999.0)
                        {
                            zValue = 0.00;
                        }

                        // Count minus the counter walks the block front to back. With Count 10,
                        // counter values 5 to 1 write indices 5, 6, 7, 8 and 9.
                        ChartDatas.Datas[ChartDatas.Datas.Count - satelitePositioningCount].XValue = xValue;
                        ChartDatas.Datas[ChartDatas.Datas.Count - satelitePositioningCount].YValue = yValue;
                        ChartDatas.Datas[ChartDatas.Datas.Count - satelitePositioningCount].ZValue = zValue;
                        satelitePositioningCount--;

                        // The fifth $GSENS line completes the block's sensor data.
                        if (satelitePositioningCount == 0)
                        {
                            gpgll = true;
                        }
                        break;

                    case "$GPGGA":
                        // Per the GGA layout, field 7 is the satellite count and field 8 the
                        // horizontal DOP. Lines with fewer than 15 fields are ignored.
                        if (logSplit.Count() >= 15)
                        {
                            int satCount = 0;
                            var dop = 99.0; // 정밀도 저하율 : 1 에 가까울수록 정밀도가 높음

                            StringParse.TryInt32(logSplit[7], out satCount);
                            StringParse.TryDouble(logSplit[8], out dop);

                            // Overwrites the SatCount 30 and DOP 0.0 set by AddSpeedAndDirection
                            // for the current block.
                            AddGpsAccuracy(satCount, dop);
                        }
                        break;

                    default:
                        break;
                }
            }

            // Only the final block is checked, because the flags are reset at every $GPRMC. If the
            // last $GPRMC was not status "A" or got fewer than five $GSENS lines, its five entries
            // are removed from both lists. Earlier blocks are kept either way.
            if (!gprmc || !gpgll || !gpvtg || !gpgga)
            {
                if (LocDatas.Datas.Count >= 5)
                {
                    LocDatas.Datas.RemoveRange(LocDatas.Datas.Count - 5, 5);
                }

                if(ChartDatas.Datas.Count >= 5)
                {
                    ChartDatas.Datas.RemoveRange(ChartDatas.Datas.Count - 5, 5);
                }
            }

            // DOP 2 초과 이고 Satelite 5개 이하일 경우 속도는 0
            for (int i = 0; i < LocDatas.Datas.Count; i++)
            {
                // ChartDatas is indexed with the LocDatas index, which relies on both lists
                // growing and shrinking by five together. Example: 4 satellites with DOP 3.5
                // zeroes the speed, while 6 satellites or a DOP of 2.0 leaves it.
                if(LocDatas.Datas[i].SatCount <= sateliteMin && LocDatas.Datas[i].DOP > dopMin)
                {
                    ChartDatas.Datas[i].SpeedValid = LocDatas.Datas[i].SpeedValid = false;
                    ChartDatas.Datas[i].Speed = LocDatas.Datas[i].Speed = 0;
                }
            }
        }

        /// <summary>
        /// NMEA 파일을 StringList 형으로 읽기
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private List<string> File2StringList(string filePath)
        {
            // Reads the whole file into memory before parsing. On a read error the exception goes
            // to the console and an empty list is returned, so no partial lines are kept.
            List<string> strList = new List<string>();

            if (!File.Exists(filePath))
            {
                return strList;
            }

            try
            {
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                using (var sr = new StreamReader(fs))
                {
                    string buffer;
                    while ((buffer = sr.ReadLine()) != null)
                    {
                        strList.Add(buffer);
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err);
                return new List<string>();
            }

            return strList;
        }

        /// <summary>
        /// LocationData 와 ChartData 에 GPS DateTime 추가
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool AddDate(DateTime date, bool isDateValid_ = true)
        {
            int locDataCount = LocDatas.Datas.Count;
            int chartDataCount = ChartDatas.Datas.Count;
            // Returns false, changing nothing, until a $GPRMC has opened a block. The same guard
            // appears in each Add* helper.
            if (locDataCount < 5 || chartDataCount < 5)
            {
                return false;
            }

            for (int i = 5; i > 0; i--)
            {
                // Sets the timestamp on all five entries of the block in both lists. DateValid
                // exists only on the location entries.
                LocDatas.Datas[locDataCount - i].DateTime = ChartDatas.Datas[chartDataCount - i].Date = date;
                LocDatas.Datas[locDataCount - i].DateValid = isDateValid_;
            }

            return true;
        }

        /// <summary>
        /// LocationData 와 ChartData 에 위성 수신 개수와 정밀도 저하율 추가
        /// </summary>
        /// <param name="satCount_"></param>
        /// <param name="dop_"></param>
        /// <returns></returns>
        private bool AddGpsAccuracy(int satCount_ = 0, double dop_ = 99.9)
        {
            int locDataCount = LocDatas.Datas.Count;
            if (locDataCount < 5)
            {
                return false;
            }

            // Writes only to the location entries. ChartData gets no accuracy values.
            for (int i = 5; i > 0; i--)
            {
                LocDatas.Datas[locDataCount - i].SatCount = satCount_;
                LocDatas.Datas[locDataCount - i].DOP = dop_;
            }

            return true;
        }

        /// <summary>
        /// LocationData 와 ChartData 에 속도 및 방향 추가
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private bool AddSpeedAndDirection(double speed, double direction)
        {
            int locDataCount = LocDatas.Datas.Count;
            int chartDataCount = ChartDatas.Datas.Count;
            if (locDataCount < 5 || chartDataCount < 5)
            {
                return false;
            }

            for (int i = 5; i > 0; i--)
            {
                // GPS 가 인식된 상태에서만 값을 입력 받으므로, 해당 위성 급수를 강제로 지정
                LocDatas.Datas[locDataCount - i].SatCount = 30;
                LocDatas.Datas[locDataCount - i].DOP = 0.0;

                // A negative speed, such as the -1 sentinel from Read, becomes 0 with SpeedValid
                // false in both lists.
                if (speed >= 0.0)
                {
                    LocDatas.Datas[locDataCount - i].Speed = ChartDatas.Datas[chartDataCount - i].Speed = speed;
                    LocDatas.Datas[locDataCount - i].SpeedValid = ChartDatas.Datas[chartDataCount - i].SpeedValid = true;
                }
                else
                {
                    LocDatas.Datas[locDataCount - i].Speed = ChartDatas.Datas[chartDataCount - i].Speed = 0.0;
                    LocDatas.Datas[locDataCount - i].SpeedValid = ChartDatas.Datas[chartDataCount - i].SpeedValid = false;
                }

                // Both ends are inclusive, so 0 and 360 are both accepted as valid directions.
                if (0.0 <= direction && direction <= 360.0)
                {
                    LocDatas.Datas[locDataCount - i].Dir = direction;
                    LocDatas.Datas[locDataCount - i].DirValid = true;
                }
                else // 잘못된 방위값 수정
                {
                    LocDatas.Datas[locDataCount - i].Dir = 0.0;
                    LocDatas.Datas[locDataCount - i].DirValid = false;
                }
            }

            return true;
        }

        /// <summary>
        /// LocationData 에 위도 경도 추가
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lon"></param>
        /// <returns></returns>
        private bool AddLatLon(double lat, double lon)
        {
            int locDataCount = LocDatas.Datas.Count;
            if (locDataCount < 5)
            {
                return false;
            }

            for (int i = 5; i > 0; i--)
            {
                // 유효하지 않은 위도 경도인 경우 지도에 표시되지 않도록 추가 처리
                LocDatas.Datas[locDataCount - i].Lat = lat;
                LocDatas.Datas[locDataCount - i].Lon = lon;
                // The raw values are stored even when invalid, including the -999.0 sentinel.
                // LonLatValid is the flag that separates usable coordinates.
                LocDatas.Datas[locDataCount - i].LonLatValid = Maps.IsInRange(lon, lat);
            }

            return true;
        }
        #endregion
    }
}
