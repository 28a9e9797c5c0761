/*
 * Runs the program's KMZ/KML export and its backup copy against cards built with ffmpeg clips and
 * NMEA files, then checks the files they write. Every test shares one running main form through
 * the App collection fixture, and calls that touch the form or a child window go through app.Ui,
 * so they run on the form's own thread. Private fields of MainForm and BackupWindow are read and
 * set by reflection to reach the export and the copy without their dialogs. The KML is read by
 * local element name, so the KML namespace itself is never spelled out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using MPlayer_FormVer;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>KMZ export (KmlCreate) and backup (BackupWindow, FileTreat.ReplacePath).</summary>
    [Collection("App")]
    public class ExportBackupTests
    {
        /// <summary>
        /// Namespace of the gx:Track and gx:coord elements, which are matched by full name rather
        /// than by local name.
        /// </summary>
        private static readonly XNamespace Gx = "http://www.google.com/kml/ext/2.2";
        private readonly AppFixture app;

        /// <summary>
        /// xUnit hands in the single AppFixture created for the App collection, so every test here
        /// uses the same form and the same temporary Root.
        /// </summary>
        public ExportBackupTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void KmzExportOfLoadedCardHoldsDateFoldersRoutesAndEvents()
        {
            // Three 4-second clips: two on 2019/05/12 (one NORMAL, one EVENT) and one on
            // 2019/05/13, so the export should give two date folders followed by the events
            // folder.
            string card = Card.New(app.Root);
            Card.Clip(card, "NORMAL", "190512103000", 1);
            Card.Nmea(card, "190512103000", new DateTime(2019, 5, 12, 10, 30, 0), 4, 35.68, 139.76, 20, 45);
            Card.Clip(card, "EVENT", "190512103500", 1);
            Card.Nmea(card, "190512103500", new DateTime(2019, 5, 12, 10, 35, 0), 4, 35.70, 139.78, 30, 90);
            Card.Clip(card, "NORMAL", "190513090000", 1);
            Card.Nmea(card, "190513090000", new DateTime(2019, 5, 13, 9, 0, 0), 4, 34.70, 135.50, 10, 180);
            string kmz = Path.Combine(card, "route.kmz");

            app.Ui(() =>
            {
                var form = app.Form;
                // Loading the card fills initLocationDatas and eventDatas, the lists handed to
                // CreateKml below.
                form.RefreshPlayList(card);
                // ExportToKmz below its SaveFileDialog
                new KmlCreate().CreateKml(kmz, AppFixture.Field<List<LocationDataSet>>(form, "initLocationDatas"),
                    AppFixture.Field<List<EventData>>(form, "eventDatas"), Path.GetExtension(kmz) == ".kmz");
            });

            string unzipped = Path.Combine(card, "unzipped");
            ZipFile.ExtractToDirectory(kmz, unzipped);
            // A .kmz is a zip archive, and this test expects it to hold exactly one data.kml.
            Assert.Equal(new[] { "data.kml" }, Directory.GetFiles(unzipped).Select(Path.GetFileName));
            var doc = XDocument.Load(Path.Combine(unzipped, "data.kml")).Root.Elements().Single();
            Assert.Equal("route", Value(doc, "name"));
            var folders = doc.Elements().Where(e => e.Name.LocalName == "Folder").ToList();
            Assert.Equal(new[] { "2019/05/12", "2019/05/13", Resources.STRING_EVENTS }, folders.Select(f => Value(f, "name")));
            // 4 s = 20 entries: entries 0 and 10 (every 10th), one track per clip
            var tracks = folders[0].Elements().Where(e => e.Name.LocalName == "Placemark").ToList();
            Assert.Equal(2, tracks.Count);
            // Entry 10 is the third second (five entries a second), where Card.Nmea has moved the
            // fix by 2 × 0.0001 degrees: 35.68 + 0.0002 = 35.6802 and 139.76 + 0.0002 = 139.7602.
            Assert.Equal("139.760000,35.680000,0.0 139.760200,35.680200,0.0", Coordinates(tracks[0].Elements().Single(e => e.Name.LocalName == "LineString")));
            Assert.Equal(2, tracks[0].Element(Gx + "Track").Elements(Gx + "coord").Count());
            // The only event comes from the EVENT clip, so its point is that clip's first fix
            // (139.78, 35.70), and its LookAt heading is the 90 given to Card.Nmea.
            var ev = folders[2].Elements().Single(e => e.Name.LocalName == "Placemark");
            Assert.Equal(Resources.STRING_EVENT_EVENTREC, Value(ev, "name"));
            Assert.Equal("#Events0", Value(ev, "styleUrl"));
            Assert.Equal("139.780000,35.700000,0", Coordinates(ev.Elements().Single(e => e.Name.LocalName == "Point")));
            Assert.Equal("90", Value(ev.Elements().Single(e => e.Name.LocalName == "LookAt"), "heading"));
        }

        [Fact]
        public void KmlKeepsEveryTenthValidFixAndOneStyledPlacemarkPerEventInRange()
        {
            var day1 = new DateTime(2019, 5, 12, 10, 0, 0);
            // Stands for an entry with no usable time, as the comments below call it.
            var invalid = StringParse.ToDateTime("1900/1/1 0:0:0");
            // 40 entries: kept 0, 20; 10 has no time, 30 is out of range
            var first = Route(day1, 40, i => i == 10 ? invalid : day1.AddSeconds(i), i => i == 30 ? -999.0 : 139.0 + i * 0.001);
            // entries 0, 10 but 10 out of range: fewer than 2 fixes, no track
            var second = Route(day1, 15, i => day1.AddSeconds(i), i => i == 10 ? -999.0 : 139.5);
            // A lone route on the next day; its 11 entries keep entries 0 and 10, enough for a
            // track in the second date folder.
            var third = Route(day1.AddDays(1), 11, i => day1.AddDays(1).AddSeconds(i), i => 140.0);
            // Five events, one with an out-of-range latitude; the test expects the other four to
            // become placemarks styled #Events0 to #Events3 in list order.
            var events = new List<EventData>
            {
                Event(Resources.STRING_EVENT_EVENTREC, 35.0, 30.0, 90.0),
                Event(Resources.STRING_EVENT_MANUAL, 35.0, -1, -1),
                Event(Resources.STRING_EVENT_PARKING, -999.0, 0, 0),
                Event(Resources.STRING_EVENT_PARKING, 35.0, 0, 0),
                Event(string.Empty, 35.0, 0, 0),
            };
            string kml = Path.Combine(app.Root, "rules_" + Guid.NewGuid().ToString("N") + ".kml");

            // Called directly, off the UI thread, because no form state is involved; false writes
            // a plain .kml rather than a .kmz.
            new KmlCreate().CreateKml(kml, new List<LocationDataSet> { first, second, third }, events, false);

            var doc = XDocument.Load(kml).Root.Elements().Single();
            var folders = doc.Elements().Where(e => e.Name.LocalName == "Folder").ToList();
            Assert.Equal(new[] { "2019/05/12", "2019/05/13", Resources.STRING_EVENTS }, folders.Select(f => Value(f, "name")));
            var day1Tracks = folders[0].Elements().Where(e => e.Name.LocalName == "Placemark").ToList();
            Assert.Single(day1Tracks);
            // Entries 0 and 20 have longitudes 139.0 and 139.0 + 20 × 0.001 = 139.02, both at the
            // fixed latitude 35.0 from Route.
            Assert.Equal("139.000000,35.000000,0.0 139.020000,35.000000,0.0", Coordinates(day1Tracks[0].Elements().Single(e => e.Name.LocalName == "LineString")));
            Assert.Equal(new[] { "#tracks1" }, day1Tracks.Select(p => Value(p, "styleUrl")));
            Assert.Equal(new[] { "#tracks2" }, folders[1].Elements().Where(e => e.Name.LocalName == "Placemark").Select(p => Value(p, "styleUrl")));
            var marks = folders[2].Elements().Where(e => e.Name.LocalName == "Placemark").ToList();
            Assert.Equal(new[] { "#Events0", "#Events1", "#Events2", "#Events3" }, marks.Select(p => Value(p, "styleUrl")));
            // The speed text depends on the form's current unit setting, so the expected string is
            // built the same way.
            string speed = app.Form.Settings.SpeedUnit ? Resources.KML_SPEED_MILE : Resources.KML_SPEED;
            Assert.Contains(string.Format(speed, 30.0), Value(marks[0], "description"));
            // A speed of -1 is expected to leave the speed line out of the description.
            Assert.DoesNotContain(string.Format(speed, -1.0), Value(marks[1], "description"));
            // The direction of -1 on the second event is expected to drop its heading.
            Assert.Equal(new[] { true, false }, marks.Take(2).Select(p => p.Descendants().Any(e => e.Name.LocalName == "heading")));
        }

        [Fact]
        public void BackupCopiesClipsNmeaAndPicturesInTheCardLayoutWithTheirTimes()
        {
            string card = Card.New(app.Root);
            var sources = new List<string>
            {
                Card.Clip(card, "NORMAL", "190512103000", 1),
                Card.Nmea(card, "190512103000", new DateTime(2019, 5, 12, 10, 30, 0), 2, 35.68, 139.76, 20, 45),
                Card.Clip(card, "EVENT", "190512103500", 1),
                Card.Nmea(card, "190512103500", new DateTime(2019, 5, 12, 10, 35, 0), 2, 35.70, 139.78, 30, 90),
                Card.Picture(card, "190512104000"),
            };
            var time = new DateTime(2019, 5, 12, 11, 0, 0);
            // A fixed write time that differs from now, so the copies can be checked for keeping
            // the source time rather than getting the time of the copy.
            sources.ForEach(s => File.SetLastWriteTime(s, time));
            // The leaf folder name follows the yyyyMMddHHmmss shape of the time set above.
            string target = Path.Combine(app.Root, "backup_" + Guid.NewGuid().ToString("N"), "20190512110000");

            bool cancelled = app.Ui(() =>
            {
                var form = app.Form;
                form.RefreshPlayList(card);
                var videos = new List<DCFInfo>(AppFixture.Field<Dictionary<string, DCFInfo>>(form, "videoLists").Values);
                var pictures = new List<DCFInfo>(AppFixture.Field<Dictionary<string, DCFInfo>>(form, "pictureLists").Values);
                string baseFolder = AppFixture.Field<string>(form, "baseFolder");
                // The window is built and disposed on the UI thread inside app.Ui, since it is a
                // form.
                using (var window = new BackupWindow(videos, pictures, baseFolder))
                {
                    // the lists ButtonExec_Click makes after its confirmation, every row checked
                    var treat = new FileTreat();
                    var files = new List<string>();
                    foreach (var info in videos.Concat(pictures))
                    {
                        files.Add(new BackupWindow.BackupVideoInfo(info).Paths);
                        var ced = new BackupWindow.BackupCedInfo(info);
                        if (ced.Exists)
                        {
                            files.Add(ced.FilePath);
                        }
                    }
                    var destinations = files.Select(f => treat.ReplacePath(f, baseFolder, target)).ToList();
                    // a copy onto its own source would stop DoBackup on its error MessageBox
                    Assert.All(destinations, d => Assert.StartsWith(target + Path.DirectorySeparatorChar, d));
                    SetField(window, "sourceFiles", files);
                    SetField(window, "destinations", destinations);
                    // These fields are set by hand because DoBackup reads them in place of the
                    // lists and flag that ButtonExec_Click would set.
                    SetField(window, "isBackupWorking", true);
                    // BackgroundWorker.ReportProgress throws unless WorkerReportsProgress is true,
                    // and here the worker is never started.
                    AppFixture.Field<BackgroundWorker>(window, "backgroundWorker").WorkerReportsProgress = true;
                    var args = new DoWorkEventArgs(null);
                    // DoBackup runs synchronously with a null sender; afterwards args.Cancel tells
                    // whether it gave up.
                    AppFixture.Call(window, "DoBackup", null, args);
                    return args.Cancel;
                }
            });

            Assert.False(cancelled);
            foreach (string source in sources)
            {
                // Each copy keeps its path relative to the card: card/SYSTEM/NMEA/x.NMEA becomes
                // target/SYSTEM/NMEA/x.NMEA.
                string copy = Path.Combine(target, source.Substring(card.Length + 1));
                Assert.True(File.Exists(copy), copy);
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
                Assert.Equal(time, File.GetLastWriteTime(copy));
            }
            // Ordinal ordering keeps the comparison independent of culture.
            Assert.Equal(new[] { "EVENT", "NORMAL", "PICTURE", "SYSTEM" }, Directory.GetDirectories(target).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Theory]
        [InlineData("card/NORMAL/a.MP4", "card", "bk/f", "bk/f/NORMAL/a.MP4")]
        [InlineData("card/SYSTEM/NMEA/a.NMEA", "card/", "bk/f/", "bk/f/SYSTEM/NMEA/a.NMEA")]
        [InlineData("card/EVENT/../EVENT/a.MP4", "card", "bk", "bk/EVENT/a.MP4")]
        [InlineData("card2/NORMAL/a.MP4", "card", "bk", "card2/NORMAL/a.MP4")]
        public void ReplacePathPutsAFileOfTheSourceFolderUnderTheDestination(string file, string source, string destination, string expected)
        {
            // Maps the slash-separated test paths to full paths under Root with the platform
            // separator, so every case runs on absolute paths.
            Func<string, string> full = p => Path.Combine(app.Root, p.Replace('/', Path.DirectorySeparatorChar));
            Assert.Equal(full(expected), new FileTreat().ReplacePath(full(file), full(source), full(destination)));
        }

        /// <summary>
        /// Matches on local name only, ignoring the namespace, and throws if no child has that
        /// name.
        /// </summary>
        private static string Value(XElement parent, string localName)
        {
            return parent.Elements().First(e => e.Name.LocalName == localName).Value;
        }

        /// <summary>
        /// Trimmed because the coordinates text may carry surrounding whitespace.
        /// </summary>
        private static string Coordinates(XElement parent)
        {
            return Value(parent, "coordinates").Trim();
        }

        /// <summary>
        /// Every entry has latitude 35.0; only the time and the longitude vary by index, through
        /// the two delegates.
        /// </summary>
        private static LocationDataSet Route(DateTime date, int count, Func<int, DateTime> time, Func<int, double> lon)
        {
            return new LocationDataSet
            {
                Path = "route.NMEA",
                InfoFileDate = date,
                Datas = Enumerable.Range(0, count).Select(i => new LocationData(time(i), lon(i), 35.0, "1", 10, 0, true, true, 1, 8, true)).ToList()
            };
        }

        /// <summary>
        /// All events share one path, date and longitude; only the kind, latitude, speed and
        /// direction vary.
        /// </summary>
        private static EventData Event(string kind, double lat, double speed, double dir)
        {
            return new EventData { Path = "EVENT/190512103500.MP4", Date = new DateTime(2019, 5, 12, 10, 35, 0), Lat = lat, Lon = 139.0, Speed = speed, Dir = dir, Event = kind };
        }

        private static void SetField(object owner, string name, object value)
        {
            // Unlike AppFixture.Field, this looks only at the runtime type's own non-public
            // instance fields, without walking base types.
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }
    }
}
