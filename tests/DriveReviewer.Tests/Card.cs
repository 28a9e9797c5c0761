using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace DriveReviewer.Tests
{
    /// <summary>
    /// Makes test input laid out like the recorder's SD card: NORMAL/EVENT/… clips (made with ffmpeg's testsrc),
    /// PICTURE stills, and SYSTEM/NMEA/&lt;name&gt;.NMEA files with $GPRMC, $GPGGA and $GSENS lines.
    /// </summary>
    internal static class Card
    {
        /// <summary>A new empty card folder under the given root.</summary>
        public static string New(string root)
        {
            // Eight GUID hex digits keep cards apart when one Root holds several of them.
            string card = Path.Combine(root, "card_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(card);
            return card;
        }

        /// <summary>A clip of the given length at card/folder/name.MP4.</summary>
        public static string Clip(string card, string folder, string name, int seconds)
        {
            string dir = Path.Combine(card, folder);
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name + ".MP4");
            // -nostdin keeps ffmpeg off the test host's stdin, and -y overwrites an existing clip.
            // The clip runs at 10 frames a second.
            Run("ffmpeg", string.Format("-nostdin -y -loglevel error -f lavfi -i testsrc=duration={0}:size=320x180:rate=10 -pix_fmt yuv420p \"{1}\"", seconds, path));
            return path;
        }

        /// <summary>A still at card/PICTURE/name.JPG.</summary>
        public static string Picture(string card, string name)
        {
            string dir = Path.Combine(card, "PICTURE");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name + ".JPG");
            Run("ffmpeg", string.Format("-nostdin -y -loglevel error -f lavfi -i testsrc=size=320x180 -frames:v 1 \"{0}\"", path));
            return path;
        }

        /// <summary>
        /// card/SYSTEM/NMEA/name.NMEA with one $GPRMC + $GPGGA + five $GSENS lines a second, starting at utcStart,
        /// moving north-east from (lat, lon); G values rise by 0.01 each line from g0.
        /// </summary>
        public static string Nmea(string card, string name, DateTime utcStart, int seconds, double lat, double lon,
            double knots, double dir, bool valid = true, double g0 = 0.0)
        {
            string dirPath = Path.Combine(card, "SYSTEM", "NMEA");
            Directory.CreateDirectory(dirPath);
            var sb = new StringBuilder();
            double g = g0;
            for (int s = 0; s < seconds; s++)
            {
                DateTime t = utcStart.AddSeconds(s);
                // The fraction is always ".000". NmeaTimeFractionIsPartOfTheSecond rewrites it by
                // matching ".000,".
                string time = t.ToString("HHmmss", CultureInfo.InvariantCulture) + ".000";
                string date = t.ToString("ddMMyy", CultureInfo.InvariantCulture);
                // Each second moves 0.0001° north and east. For example, s = 2 from 35.68 gives
                // 35.6802.
                string la = Dmm(lat + s * 0.0001, 2);
                string lo = Dmm(lon + s * 0.0001, 3);
                // Fields are time, status (A valid, V void), lat, N, lon, E, knots, course, date,
                // two empty fields, and mode. The date is field 9, which NoFixAtStart keeps.
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "$GPRMC,{0},{1},{2},N,{3},E,{4:F1},{5:F1},{6},,,A",
                    time, valid ? "A" : "V", la, lo, knots, dir, date));
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "$GPGGA,{0},{1},N,{2},E,1,10,0.8,30.0,M,39.0,M,,", time, la, lo));
                // Five $GSENS lines a second make seven lines a second in all, which NoFixAtStart
                // counts on. g carries over between seconds.
                for (int i = 0; i < 5; i++, g += 0.01)
                {
                    sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "$GSENS,{0:F2},{1:F2},{2:F2}", g, -g, g / 2));
                }
            }
            string path = Path.Combine(dirPath, name + ".NMEA");
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        /// <summary>
        /// ddmm.mmmm form: 35.68 at width 2 gives "35" plus 0.68 × 60 = 40.8, so "3540.8000". The
        /// cast truncates, so only positive coordinates come out right.
        /// </summary>
        private static string Dmm(double degree, int width)
        {
            int d = (int)degree;
            double m = (degree - d) * 60;
            return d.ToString(new string('0', width), CultureInfo.InvariantCulture) + m.ToString("00.0000", CultureInfo.InvariantCulture);
        }

        private static void Run(string file, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                // A failed ffmpeg run fails the test here rather than leaving a missing or broken
                // file for later asserts.
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException(file + " " + args + " failed");
                }
            }
        }
    }
}
