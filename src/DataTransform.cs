/*
 * Converts between units and text formats: speed in km/h and knots, seconds to clock text, NMEA
 * date and time fields, dddmm.mmmm coordinates with hemisphere letters, decimal degrees,
 * degree-minute-second text, EXIF-style rational bytes, and Tokyo datum versus WGS84 positions.
 * Every member is static and keeps no state. The string parsers pick a sign from the hemisphere
 * letter and then hand the number to the double overloads of Dmm2Degree or Dms2Degree.
 * Degree2DmsRational packs its three parts through GetRational. The parsing members report failure
 * with a bool and a fallback out value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
    public static class DataTransform
    {
        /// <summary>
        /// 0.53996 is the number of knots in one km/h, so 100 km/h gives 53.996 knots.
        /// </summary>
        public static double Kmh2Knot(double kmh)
        {
            return 0.53996 * kmh;
        }

        /// <summary>
        /// Multiplies by ConstC.KNOT_KMH_RATIO rather than undoing the literal in Kmh2Knot, so a
        /// round trip returns the input only as closely as the two constants agree.
        /// </summary>
        public static double Knot2Kmh(double knot)
        {
            return ConstC.KNOT_KMH_RATIO * knot;
        }

        /// <summary>
        /// 引数で秒を渡し、[HH:mm:ss]の文字列を返す
        /// </summary>
        /// <param name="timeSecond_">秒数。負なら"0:00:00"</param>
        /// <returns></returns>
        public static string ToTimeString(this double timeSecond_)
        {
            try
            {
                // Adding the seconds to tick zero and formatting only HH:mm:ss gives the time of
                // day. For example, 3725 gives "01:02:05", while 90000 (25 hours) wraps to
                // "01:00:00".
                DateTime d = new DateTime(0);
                d = d.Add(TimeSpan.FromSeconds(timeSecond_));
                return d.ToString("HH:mm:ss");
            }
            catch
            {
                // A negative or NaN count makes Add or FromSeconds throw, which lands here; this
                // fallback has a one-digit hour, unlike the normal HH output.
                return "0:00:00";
            }
        }

        /// <summary>
        /// NMEAで記載された時刻[hhmmss]とUTCの時刻[DateTime]に変換
        /// </summary>
        /// <param name="nmeaTime">hhmmss + {ms optional}</param>
        /// <param name="nmeaDate">ddmmyy</param>
        /// <param name="result">UTCのDateTime</param>
        /// <returns></returns>
        public static bool ToDateTime(string nmeaTime, string nmeaDate, out DateTime result)
        {
            // Checked before the try, so fields shorter than six characters return false with the
            // fixed fallback value without any parsing; the fields must start with hhmmss and
            // ddmmyy.
            if (nmeaDate.Length < 6 || nmeaTime.Length < 6)
            {
                result = new DateTime(2000, 1, 1, 0, 0, 0);
                return false;
            }
            try
            {
                int day, month, yaer;
                int hour, minute, msec;
                day = StringParse.ToInt32(nmeaDate.Substring(0, 2));
                month = StringParse.ToInt32(nmeaDate.Substring(2, 2));
                // NMEA carries a two-digit year, so the century comes from the system clock:
                // "230516" yields day 23, month 5 and year (current century) + 16.
                yaer = DateTime.Now.Year / 100 * 100 + StringParse.ToInt32(nmeaDate.Substring(4, 2));
                hour = StringParse.ToInt32(nmeaTime.Substring(0, 2));
                minute = StringParse.ToInt32(nmeaTime.Substring(2, 2));
                int second = StringParse.ToInt32(nmeaTime.Substring(4, 2));

                string[] timeAry = nmeaTime.Split('.');
                // Digits after the dot are padded or cut to three and read as milliseconds:
                // "123456.5" gives 500 ms and "123456.78" gives 780 ms. With no dot, or with more
                // than one dot, the fraction is 0.
                msec = timeAry.Length == 2 ? StringParse.ToInt32(timeAry[1].PadRight(3, '0').Substring(0, 3)) : 0;
                // Out-of-range parts such as month 13 or hour 25 make the DateTime constructor
                // throw, so they reach the catch below and return false.
                result = new DateTime(yaer, month, day, hour, minute, second).AddMilliseconds(msec);
            }
            catch
            {
                result = new DateTime(2000, 1, 1, 0, 0, 0);
                return false;
            }
            return true;
        }

        public static bool ToNmeaDateAndTime(DateTime dt, out string timeResult, out string dateResult)
        {
            // NMEA fields are UTC, so the input is converted first; a DateTime already of Kind Utc
            // passes through unchanged.
            var result = dt.ToUniversalTime();
            // Years before 2000 cannot be written as the two-digit year below, so both strings
            // come back empty with false.
            if (result.Year < 2000)
            {
                timeResult = string.Empty;
                dateResult = string.Empty;
                return false;
            }

            // Writes ddmmyy with the year taken modulo 2000, the layout ToDateTime reads back.
            dateResult = string.Format("{0:D2}{1:D2}{2:D2}", result.Day, result.Month, result.Year % 2000);
            // A UTC time of 14:03:09 with 0 ms gives "140309.00".
            timeResult = String.Format("{0:D2}{1:D2}{2:D2}.{3:D2}", result.Hour, result.Minute, result.Second, result.Millisecond);

            return true;
        }

        /// <summary>
        /// dddda.[e|w],dddd.dd[n|s]を、座標[dd.dddd]に変換
        /// </summary>
        /// <param name="dmmString">dddda.[e|w], dddd.dd[n|s]</param>
        /// <param name="houi">比較判断用文字列。[E|W|N|S]</param>
        /// <param name="result">結果格納</param>
        /// <returns>変換成功でTrue, 失敗でFalse</returns>
        public static bool Dmm2Degree(string dmmString, string houi ,out double result)
        {
            double dPm;
            double dmm;
            // On a parse failure, result takes whatever TryDouble left in dmm.
            if (!StringParse.TryDouble(dmmString, out dmm))
            {
                result = dmm;
                return false;
            }
            // Only the exact upper-case letters E, N, W and S are accepted. Anything else,
            // including lower case or null, returns false with the unsigned number in result.
            switch (houi)
            {
                default: result = dmm; return false;
                case "E": case "N": dPm = 1.0; break;
                case "W": case "S": dPm = -1.0; break;
            }
            // The sign is applied before splitting, so "13945.0" with "W" becomes -13945.0 and
            // then -139.75 degrees.
            result = Dmm2Degree(dmm * dPm);
            return true;
        }

        /// <summary>
        /// ddddd.dd(dddddは180以下の整数part, ddは小数部95.5とか 小数部が6桁以下ならpartは3つ以下)[m]
        /// を[dd.dddd(ddは180以下, 分秒は60未満)[deg]に変換
        /// </summary>
        /// <param name="dmm"></param>
        /// <returns></returns>
        public static double Dmm2Degree(double dmm)
        {
            // The integer hundreds are whole degrees and the remainder is minutes: 3530.5 gives
            // part 35, p2 30.5 and 35 + 30.5/60 ≈ 35.5083. The cast truncates toward zero, so
            // -3530.5 gives part -35 and p2 -30.5, and the result is about -35.5083 with both
            // parts negative.
            int part = (int)(dmm / 100);
            double p2 = dmm - part * 100;
            return part + p2 / 60;
        }
        
        public static bool Degree2Dmm(double degree_, bool isLat_, out double result, out string houi)
        {
            houi = string.Empty;
            // houi stays empty when the value is beyond ±90 for latitude or ±180 for longitude, or
            // is NaN; the check below turns that into false with -999.
            if (isLat_)
            {
                if (Math.Abs(degree_) <= 90)
                {
                    houi = degree_ >= 0 ? "N" : "S";
                }
            }
            else
            {
                if (Math.Abs(degree_) <= 180)
                {
                    houi = degree_ >= 0 ? "E" : "W";
                }
            }
            if (houi == string.Empty)
            {
                result = -999;
                return false;
            }
            // The output is an unsigned dddmm.mmmm value and the sign survives only in houi: 35.5
            // gives 3530 with "N", and -139.75 as a longitude gives 13945 with "W".
            double abs = Math.Abs(degree_);
            int deg = (int)abs;
            double minSec = (abs - deg) * 60;
            result = deg * 100 + minSec;
            return true;
        }
        
        /// <summary>
        /// 度・分・秒を度に変換
        /// </summary>
        /// <param name="deg">度</param>
        /// <param name="min">分</param>
        /// <param name="sec">秒</param>
        /// <param name="result"></param>
        /// <returns>結果の絶対値が180以下の場合True</returns>
        public static bool Dms2Degree(double deg, double min, double sec, out double result)
        {            
            // 35, 30, 36 gives 35 + 0.5 + 0.01 = 35.51. result is set even when the bool reports
            // it out of range. The parts are added as given, so a negative deg needs negative min
            // and sec too.
            result = deg + min / 60 + sec / 60 / 60;
            return Math.Abs(result) <= 180;
        }
        /// <summary>
        /// [dd|ddd][mm][e|n|s|w] を度に変換
        /// </summary>
        /// <param name="dmsString"></param>
        /// <param name="houi"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool Dms2Degree(string dmsString, string houi, out double result)
        {
            double dPm;
            double dms;
            if(!StringParse.TryDouble(dmsString, out dms))
            {
                result = dms;
                return false;
            }
            // Uses the same parsing and hemisphere rules as the string Dmm2Degree; only the
            // numeric conversion differs, since Dms2Degree(double) removes the sign before
            // splitting.
            switch (houi)
            {
                default: result = dms; return false;
                case "E": case "N": dPm = 1.0; break;
                case "W": case "S": dPm = -1.0; break;
            }
            result = Dms2Degree(dms * dPm);
            return true;
        }

        /// <summary>
        /// dddmm.mmmm
        /// を ddd.ddddに変換
        /// </summary>
        /// <param name="dms_"></param>
        /// <returns></returns>
        public static double Dms2Degree(double dms_)
        {
            // The sign is removed before truncating and reapplied at the end: -13945.5 gives abs
            // 13945.5, part 139, minSec 45.5 and -(139 + 0.7583) ≈ -139.7583.
            int sign = dms_ >= 0 ? 1 : -1;
            double abs = Math.Abs(dms_);
            int part = (int)(abs / 100);
            double minSec = abs - part * 100;
            return sign * (part+minSec / 60);
        }
        /// <summary>
        /// 度を方位記号付きの度分秒文字列に変換
        /// </summary>
        /// <param name="degree"></param>
        /// <param name="isLat">真が緯度、偽が経度</param>
        /// <returns></returns>
        public static string Degree2Dms(double degree, bool isLat=true)
        {
            string symbol;
            // An exact 0 takes "S " or "W " here; the printed numbers come from the absolute
            // value.
            if (isLat) { symbol = degree > 0 ? "N " : "S "; }
            else { symbol = degree > 0 ? "E " : "W "; }
            int sgn, d, m;
            double s;
            Degree2Dms(degree, out sgn, out d, out m, out s);
            // 35.51 as a latitude prints "N 35度30分36.000秒"; the seconds format rounds to three
            // decimals, so a floating remainder such as 35.99999 still shows 36.000.
            return symbol + d.ToString("0") + "度" + m.ToString("00") + "分" + s.ToString("00.000") + "秒";
        }
        public static void Degree2Dms(double degree, out int sign, out int deg, out int min, out double sec)
        {
            // Takes whole degrees, then whole minutes from the fraction times 60, then seconds
            // from what is left times 60; sec keeps its fraction and stays below 60.
            sign = degree >= 0 ? 1 : -1;
            double _deg = Math.Abs(degree);

            deg = (int)_deg;
            _deg = (_deg - deg) * 60;
            min = (int)_deg;
            _deg = (_deg - min) * 60;
            sec = _deg;
        }
        /// <summary>
        /// 度を度・分・秒の有理数表記に変換
        /// </summary>
        /// <param name="degree"></param>
        /// <returns>度・分・秒の順に分子4バイト、分母4バイトが並ぶ24byte配列</returns>
        public static byte[] Degree2DmsRational(double degree)
        {
            // Holds three 8-byte rationals in degree, minute, second order. The sign of degree is
            // dropped, so the hemisphere has to be stored elsewhere.
            byte[] result = new byte[8 * 3];
            double _deg = Math.Abs(degree);

            int deg = (int)_deg;
            _deg = (_deg - deg) * 60;
            int min = (int)_deg;
            _deg = (_deg - min) * 60;
            double sec = _deg;

            // 度
            Array.Copy(GetRational(deg, 0), 0, result, 0, 8);
            // 分
            Array.Copy(GetRational(min, 0), 0, result, 8, 8);
            // 秒 小数以下3桁まで値を拾う
            Array.Copy(GetRational(sec, 3), 0, result, 16, 8);
            return result;
        }

        /// <summary>
        /// value*10^digitを分子、10^digitを分母とするサイズ8のbyte配列
        /// </summary>
        /// <param name="value"></param>
        /// <returns>8バイトの結果</returns>
        public static byte[] GetRational(double value, int digit = 2)
        {
            byte[] result = new byte[8];
            // den is 10^digit and num is value*den truncated, not rounded, to an unsigned 32-bit
            // count. GetRational(12.345) with the default digit 2 gives 1234/100, and seconds of
            // 35.99999 with digit 3 give 35999/1000.
            uint den = (uint)Math.Pow(10, digit);
            uint num = (uint)(value * den);
            // BitConverter writes the machine's byte order: the numerator goes into bytes 0-3 and
            // the denominator into bytes 4-7.
            Array.Copy(BitConverter.GetBytes(num), 0, result, 0, 4);
            Array.Copy(BitConverter.GetBytes(den), 0, result, 4, 4);
            return result;
        }

        /// <summary>
        /// 日本の旧測地座標系(東京測地系)を世界座標(WGS84)に変換
        /// </summary>
        /// <param name="lat_t">東京測地系 緯度</param>
        /// <param name="lon_t">東京測地系 経度</param>
        /// <param name="lat_w">WGS84準拠 緯度</param>
        /// <param name="lon_w">WGS84準拠 経度</param>
        public static void TKY2WGS(float lat_t, float lon_t,
         out float lat_w, out float lon_w)
        {
            // A fixed linear formula in latitude and longitude on floats. WGS2TKY uses nearly
            // opposite but not identical coefficients, so a round trip is only approximate.
            lat_w = (float)(lat_t - lat_t * 0.00010695 + lon_t * 0.000017464 + 0.0046017);
            lon_w = (float)(lon_t - lat_t * 0.000046038 - lon_t * 0.000083043 + 0.010040);
        }

        /// <summary>
        /// 世界座標(WGS84)を日本の旧測地座標系(東京測地系)に変換
        /// </summary>
        /// <param name="lat_w">WGS84準拠 緯度</param>
        /// <param name="lon_w">WGS84準拠 経度</param>
        /// <param name="lat_t">東京測地系 緯度</param>
        /// <param name="lon_t">東京測地系 経度</param>
        public static void WGS2TKY(float lat_w,float lon_w,
         out float lat_t,out float lon_t)
        {
            lat_t = (float)(lat_w + lat_w * 0.00010696 - lon_w * 0.000017467 - 0.004602);
            lon_t = (float)(lon_w + lat_w * 0.000046047 + lon_w * 0.000083049 - 0.010041);
        }
        /// <summary>
        /// [GPSLogger3.ctm]の256度表記をdegree表記に変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double From256ToDegree(int value)
        {
            // Computed in float precision: 921600 / 256 is 3600, times 1000 is 3600000, and
            // divided by 3600000 is exactly 1.0 degree.
            return value / 256f * 1000f / 3600000;
        }

        public static DateTime GetExactDate(List<LocationData> locDatas)
        {
            // Returns the first entry whose year differs from the year StringParse.ToDateTime
            // gives for the 1900 marker string; the marker is parsed again on every pass.
            foreach (var d in locDatas)
            {
                DateTime dt = d.DateTime;
                if (dt.Year != StringParse.ToDateTime("1900/1/1 0:0:0").Year)
                {
                    return dt;
                }
            }

            // Reached for an empty list or when every entry has the marker year; a null list
            // throws at the foreach.
            return new DateTime(2016, 1, 1);
        }
    }
}
