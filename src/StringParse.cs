/*
 * Wraps the framework parse methods with the invariant culture, so results do not depend on the
 * user's regional settings. The Try methods report success, while the extension methods return the
 * out parameter's default on failure.
 */
using System;
using System.Globalization;

namespace MPlayer_FormVer
{
    /// <summary>
    /// 文字列を数値・日時に変換する
    /// </summary>
    public static class StringParse
    {
        /// <summary>
        /// 文字列を整数に変換
        /// </summary>
        /// <returns>変換できたか</returns>
        public static bool TryInt32(string value, out int result)
        {
            // NumberStyles.Integer accepts surrounding whitespace and a leading sign but no
            // decimal point or group separators, so "12.5" fails.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 文字列を実数に変換
        /// </summary>
        /// <returns>変換できたか</returns>
        public static bool TryDouble(string value, out double result)
        {
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// 文字列を整数に変換 (変換できなければ0)
        /// </summary>
        public static int ToInt32(this string value)
        {
            // On failure, including null input, the out value is 0, and that is what is returned.
            TryInt32(value, out int result);
            return result;
        }

        /// <summary>
        /// 文字列("yyyy/M/d H:m:s")を日時に変換 (変換できなければ DateTime.MinValue)
        /// </summary>
        public static DateTime ToDateTime(this string value)
        {
            // A failed parse leaves result at default(DateTime), which is DateTime.MinValue.
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result);
            return result;
        }
    }
}
