/*
 * Holds one recording's path, the date taken from its file name and the path of its NMEA info
 * file, all set in the constructor. GetEventName classifies the recording by its parent folder
 * name, and DcfDateSort orders recordings by date and then by path.
 */
using System;
using System.Globalization;
using System.IO;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer.DataClass
{
    /// <summary>
    /// 録画ファイル(動画・静止画)の情報
    /// </summary>
    public class DCFInfo
    {
        /// <summary>
        /// ファイルパスから情報を作成 (ファイル名 YYMMDDhhmmss から日時を取得)
        /// </summary>
        /// <param name="path">動画・静止画のパス</param>
        public DCFInfo(string path)
        {
            FilePath = path;
            string name = System.IO.Path.GetFileNameWithoutExtension(path);
            // The twelve-digit name YYMMDDhhmmss gets a "20" prefix so it matches the
            // four-digit-year pattern; any other name, including one with a suffix or extra
            // characters, fails to parse.
            if (!DateTime.TryParseExact("20" + name, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
            {
                date = StringParse.ToDateTime(ConstC.INVALID_DATE);
            }
            FileDate = date;
            // The constant uses backslashes, which are replaced with the platform separator before
            // the path is combined.
            string infoDirectory = ConstC.DIRECTORY_INFO_FILE_400.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            // The info file lies in that folder, relative to the recording's own directory, and is
            // named after the recording plus INFO_FILE_EXT_400. GetFullPath resolves any relative
            // segments.
            InfoFilePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(path), infoDirectory, name + ConstC.INFO_FILE_EXT_400));
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 録画日時
        /// </summary>
        public DateTime FileDate { get; set; }

        /// <summary>
        /// 情報ファイル(NMEA)のパス
        /// </summary>
        public string InfoFilePath { get; set; }

        /// <summary>
        /// 格納フォルダからイベントの種類の名前を取得 (通常録画は空)
        /// </summary>
        /// <returns></returns>
        public string GetEventName()
        {
            // Only the immediate parent folder name is compared, case-insensitively through
            // ToUpperInvariant. Unknown folders return empty, which DataCreate treats as "not an
            // event".
            switch (System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(FilePath)).ToUpperInvariant())
            {
                case "EVENT":
                    return Resources.STRING_EVENT_EVENTREC;
                case "MANUAL":
                    return Resources.STRING_EVENT_MANUAL;
                case "PARKING":
                    return Resources.STRING_EVENT_PARKING;
                case "PICTURE":
                    return Resources.STRING_PICTURE;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 録画日時順、同じ日時ならパス順に並べる
        /// </summary>
        public static int DcfDateSort(DCFInfo a, DCFInfo b)
        {
            int result = a.FileDate.CompareTo(b.FileDate);
            // An ordinal path comparison breaks ties, so files with equal dates still get a fixed
            // order. For example, many files whose names failed to parse all share the invalid
            // date.
            return result != 0 ? result : string.Compare(a.FilePath, b.FilePath, StringComparison.Ordinal);
        }
    }
}
