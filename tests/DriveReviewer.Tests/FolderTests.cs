/*
 * Tests that opening a recording folder fills the file, event and picture lists, builds one event
 * record per clip with its first usable position, and turns each clip's NMEA log into 100 ms chart
 * and location series. Each test builds a new card under the fixture root with the Card helpers.
 * It then runs the main form or DataCreate directly and checks private fields, which it reads by
 * name through AppFixture. Form work goes through app.Ui. The "App" collection stops xUnit from
 * running these tests in parallel with the other classes that share the one form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MPlayer_FormVer;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>Opening a recording folder — the lists, the events and the driving data of each clip.</summary>
    [Collection("App")]
    public class FolderTests
    {
        /// <summary>
        /// UTC because NMEA times are read as UTC. Info-file dates are compared with Start
        /// converted to local time, while event dates come from the clip name and get no
        /// conversion.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Shared fixture that owns the single application form; xUnit injects the same instance
        /// into every class in the "App" collection.
        /// </summary>
        private readonly AppFixture app;

        public FolderTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void RefreshPlayListListsTheCardAndPlaysTheFirstClipWithItsData()
        {
            // The card has four clips in NORMAL, EVENT and MANUAL and one picture. Only the first
            // and the EVENT clip get an NMEA log, so the second and MANUAL clips have no driving
            // data.
            string card = Card.New(app.Root);
            string first = Card.Clip(card, "NORMAL", "240501100000", 5);
            string second = Card.Clip(card, "NORMAL", "240501100100", 2);
            string ev = Card.Clip(card, "EVENT", "240501100200", 2);
            string manual = Card.Clip(card, "MANUAL", "240501100300", 2);
            string picture = Card.Picture(card, "240501100400");
            Card.Nmea(card, "240501100000", Start, 5, 35.0, 139.0, 10, 90);
            Card.Nmea(card, "240501100200", Start.AddMinutes(2), 2, 35.1, 139.1, 20, 180);
            // A second card with only an empty NORMAL folder, used at the end to check that a
            // reload clears everything.
            string empty = Card.New(app.Root);
            Directory.CreateDirectory(Path.Combine(empty, "NORMAL"));

            app.Ui(() =>
            {
                var form = app.Form;
                var playlist = AppFixture.Field<PlayListWindow>(form, "playlistWindow");
                var player = AppFixture.Field<DsPlayer.VideoPlayer>(form, "player");
                var status = AppFixture.Field<ToolStripStatusLabel>(form, "labelDCFNo");
                var chart = AppFixture.Field<Chart>(form, "chartAccel");
                // Called on the UI thread, so the lists are checked right after the call returns.
                form.RefreshPlayList(card);

                // The file list holds every clip, in the order NORMAL, EVENT, MANUAL. The event
                // list holds only the EVENT and MANUAL clips.
                Assert.Equal(new[] { first, second, ev, manual }, playlist.FilePaths);
                Assert.Equal(new[] { ev, manual }, playlist.EventPaths);
                Assert.Equal(new[] { picture }, playlist.PicturePaths);
                // Grid row counts must match the path lists: 4 files, 2 events, 1 picture.
                Assert.Equal(new[] { 4, 2, 1 }, new[] { playlist.FileList.RowCount, playlist.EventList.RowCount, playlist.PictureList.RowCount });
                var events = AppFixture.Field<List<EventData>>(form, "eventDatas");
                // Each event's text is the resource string for the folder it came from.
                Assert.Equal(new[] { Resources.STRING_EVENT_EVENTREC, Resources.STRING_EVENT_MANUAL }, events.Select(e => e.Event));
                // The date comes from the clip name: 240501100200 → 2024-05-01 10:02:00, with an
                // unspecified kind.
                Assert.Equal(new DateTime(2024, 5, 1, 10, 2, 0), events[0].Date);
                // 35.1 is the starting latitude written to the EVENT clip's NMEA log.
                Assert.Equal(35.1, events[0].Lat, 6);
                // startFileDatas has a record for all four clips, including the two without NMEA.
                Assert.Equal(4, AppFixture.Field<List<EventData>>(form, "startFileDatas").Count);

                // the first clip plays with its 100 ms series: 5 s → 50 entries, speed 10 kn in km/h
                Assert.Equal(DsPlayer.VideoPlayer.PLAYSTATE.PLAYING, player.PlayState);
                Assert.Equal(first, player.FilePath[0]);
                // The status label names the NMEA file derived from the playing clip and says
                // whether it was found.
                Assert.Equal("240501100000.NMEA Found", status.Text);
                var data = AppFixture.Field<ChartData[]>(form, "chartData");
                Assert.Equal(50, data.Length);
                Assert.Equal(50, AppFixture.Field<LocationData[]>(form, "locationData").Length);
                // Every chart series gets one point per chart entry.
                Assert.All(chart.Series, s => Assert.Equal(50, s.Points.Count));
                // Worked example: 10 kn × 1.852 = 18.52 km/h, the default unit.
                Assert.Equal(18.52, data[10].Speed, 6);
                Assert.Equal(0.05, data[10].XValue, 6);

                // a clip without NMEA
                player.Play(1, 0, false, false);
                // Clip index 1 has no NMEA. The chart data and every series are emptied, so points
                // from the previous clip do not linger.
                Assert.Equal("240501100100.NMEA Not Found", status.Text);
                Assert.Empty(AppFixture.Field<ChartData[]>(form, "chartData"));
                Assert.All(chart.Series, s => Assert.Empty(s.Points));

                // a click in イベント plays that clip from the event's time
                AppFixture.Call(playlist, "DGridEvent_CellMouseClick", null,
                    new DataGridViewCellMouseEventArgs(0, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                // Event row 0 is the EVENT clip. Its event time equals the clip start, so playback
                // begins within the first second.
                Assert.Equal(ev, player.FilePath[0]);
                Assert.True(player.PlayPosition < 1);
                Assert.Equal("240501100200.NMEA Found", status.Text);
                // The EVENT clip's log is 2 s long: 2 × 10 entries per second = 20.
                Assert.Equal(20, AppFixture.Field<ChartData[]>(form, "chartData").Length);

                // a folder without recordings
                form.RefreshPlayList(empty);
                // A reload with a folder that has no recordings empties all three grids and the
                // event list.
                Assert.Equal(new[] { 0, 0, 0 }, new[] { playlist.FileList.RowCount, playlist.EventList.RowCount, playlist.PictureList.RowCount });
                Assert.Empty(AppFixture.Field<List<EventData>>(form, "eventDatas"));
            });
        }

        [Fact]
        public void EventsTakeTheFirstValidFixAndClipsWithoutNmeaHaveNoData()
        {
            string card = Card.New(app.Root);
            // Only paths are built here; no video file is written, and DCFInfo is made from the
            // path alone.
            string ev = Path.Combine(card, "EVENT", "240501100000.MP4");
            string parking = Path.Combine(card, "PARKING", "240501100100.MP4");
            // The EVENT clip's log has no position for its first 2 of 4 seconds. The PARKING clip
            // gets no log at all.
            NoFixAtStart(Card.Nmea(card, "240501100000", Start, 4, 35.0, 139.0, 20, 90), 2);
            var videos = new[] { ev, parking }.ToDictionary(p => p, p => new DCFInfo(p));

            // Route, location and chart sets are filled only for clips that have an NMEA file.
            // Events and start records are filled for every clip.
            new DataCreate().GetDatasFromAllCed(ref videos, out var route, out var locations, out var charts, out var events, out var starts);

            string nmea = videos[ev].InfoFilePath;
            // The NMEA file is looked up under card/SYSTEM/NMEA with the clip's base name.
            Assert.Equal(Path.Combine(card, "SYSTEM", "NMEA", "240501100000.NMEA"), nmea);
            Assert.Equal(new[] { nmea }, route.Select(r => r.Path));
            Assert.Equal(new[] { nmea }, locations.Select(r => r.Path));
            Assert.Equal(new[] { nmea }, charts.Select(r => r.Path));
            // The route starts at the first second with a valid position, 2 s after Start, shown
            // in local time.
            Assert.Equal(Start.AddSeconds(2).ToLocalTime(), route[0].InfoFileDate);
            Assert.Equal(new[] { ev, parking }, events.Select(e => e.Path));
            Assert.Equal(new[] { ev, parking }, starts.Select(e => e.Path));

            var fix = events[0];
            // Worked example: the position moves 0.0001° a second, so 35.0 + 2 × 0.0001 = 35.0002
            // at the first valid second.
            Assert.Equal(35.0002, fix.Lat, 6);
            Assert.Equal(139.0002, fix.Lon, 6);
            // 20 kn converted to km/h: 37.04.
            Assert.Equal(20 * 1.852, fix.Speed, 6);
            Assert.Equal(90, fix.Dir);
            // The event date still comes from the clip name, not from the later position time.
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), fix.Date);

            var none = events[1];
            // A clip without NMEA gets −999 for latitude and longitude and −1 for speed and
            // direction. Its date, 10:01, comes from its name.
            Assert.Equal(new object[] { Resources.STRING_EVENT_PARKING, -999.0, -999.0, -1.0, -1.0, new DateTime(2024, 5, 1, 10, 1, 0) },
                new object[] { none.Event, none.Lat, none.Lon, none.Speed, none.Dir, none.Date });
        }

        [Theory]
        [InlineData(false, 1.852)]
        [InlineData(true, 1.15103)]
        public void SpeedsAreInTheChosenUnitAndTheSeriesHasOneEntryPer100Ms(bool mph, double perKnot)
        {
            string card = Card.New(app.Root);
            string clip = Path.Combine(card, "NORMAL", "240501100000.MP4");
            Card.Nmea(card, "240501100000", Start, 3, 35.0, 139.0, 10, 90);
            var videos = new Dictionary<string, DCFInfo> { { clip, new DCFInfo(clip) } };
            // SpeedUnit lives on the shared form's settings, so it is put back in finally even if
            // the call throws.
            var settings = app.Form.Settings;
            bool before = settings.SpeedUnit;
            List<LocationDataSet> route, locations;
            List<ChartDataSet> charts;
            settings.SpeedUnit = mph;
            try
            {
                new DataCreate().GetDatasFromAllCed(ref videos, out route, out locations, out charts, out _, out _);
            }
            finally
            {
                settings.SpeedUnit = before;
            }

            // For a 3 s log the location series has one entry per 100 ms (30). The route holds 15.
            Assert.Equal(15, route[0].Datas.Count);
            Assert.Equal(30, locations[0].Datas.Count);
            // Worked example: 10 kn is 18.52 km/h, or 11.5103 mph with the mph setting.
            Assert.All(charts[0].Datas, d => Assert.Equal(10 * perKnot, d.Speed, 6));
            Assert.All(locations[0].Datas, d => Assert.Equal(10 * perKnot, d.Speed, 6));
            // the position moves 0.0001° a second: the step between two seconds is filled in 100 ms
            Assert.Equal(35.00005, locations[0].Datas[9].Lat, 6);
        }

        [Fact]
        public void ChartSeriesFillsTheStepsAndReplacesInvalidOrTooHighSpeeds()
        {
            // Raw samples every 200 ms. Speeds at 0.0 and 0.6 are marked invalid, and the one at
            // 0.4 is above INTERPORATE_SPEED_LIMIT.
            var raw = new List<ChartData>
            {
                new ChartData { XValue = 0.0, Speed = 0, SpeedValid = false },
                new ChartData { XValue = 0.2, Speed = 20, SpeedValid = true },
                new ChartData { XValue = 0.4, Speed = ConstC.INTERPORATE_SPEED_LIMIT + 50, SpeedValid = true },
                new ChartData { XValue = 0.6, Speed = 0, SpeedValid = false },
                new ChartData { XValue = 0.8, Speed = 40, SpeedValid = true },
            };

            var series = new DataCreate().GetChartDatas(raw);

            // A 100 ms step is inserted between each pair of raw samples, and the last raw sample
            // appears twice at the end.
            Assert.Equal(new[] { 0.0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.8 }, series.Select(d => Math.Round(d.XValue, 6)));
            // Traced: the leading invalid sample takes the next valid 20. The value at 0.4 is over
            // the limit and, like the invalid one at 0.6, takes the previous 20. The value at 0.7
            // lies halfway between 20 and 40, giving 30.
            Assert.Equal(new[] { 20.0, 20, 20, 20, 20, 20, 20, 30, 40, 40 }, series.Select(d => Math.Round(d.Speed, 6)));
        }

        [Fact]
        public void NmeaTimeFractionIsPartOfTheSecond()
        {
            string card = Card.New(app.Root);
            string clip = Path.Combine(card, "NORMAL", "240501100000.MP4");
            string nmea = Card.Nmea(card, "240501100000", Start, 2, 35.0, 139.0, 10, 90);
            // Every ".000," time fraction in the log becomes ".50,".
            File.WriteAllText(nmea, File.ReadAllText(nmea).Replace(".000,", ".50,"));
            var videos = new Dictionary<string, DCFInfo> { { clip, new DCFInfo(clip) } };

            new DataCreate().GetDatasFromAllCed(ref videos, out var route, out _, out _, out _, out _);

            // ".50" is read as half a second (500 ms), not as 50 ms.
            Assert.Equal(Start.AddMilliseconds(500).ToLocalTime(), route[0].InfoFileDate);
        }

        [Fact]
        public void ThumbnailSearchLeftBehindByAReloadStopsAndStartsNoOther()
        {
            string card = Card.New(app.Root);
            Card.Clip(card, "NORMAL", "240501100000", 1);
            Card.Clip(card, "EVENT", "240501100100", 1);
            var playlist = AppFixture.Field<PlayListWindow>(app.Form, "playlistWindow");
            // The test waits until all three list searches started by the reload have finished, so
            // none runs alongside the hand-made calls below.
            app.Ui(() => app.Form.RefreshPlayList(card));
            app.UiWaitFor(() => new[] { "bgWorkerFile", "bgWorkerEvent", "bgWorkerPicture" }
                .All(n => AppFixture.Field<BackgroundWorker>(playlist, n)?.IsBusy != true));

            app.Ui(() =>
            {
                // a search cancelled by a reload that gave up waiting for it; the fields hold the new searches
                var stale = new BackgroundWorker { WorkerSupportsCancellation = true };
                // Cancellation is requested before DoWork runs, so CancellationPending is already
                // true when the handlers see this worker.
                stale.CancelAsync();
                foreach (string doWork in new[] { "BGFileDoWork", "BGEventDoWork" })
                {
                    var args = new DoWorkEventArgs(null);
                    // The sender is a worker that is not held in any field; the handler must leave
                    // no result.
                    AppFixture.Call(playlist, doWork, stale, args);
                    Assert.Null(args.Result);
                }
                var events = AppFixture.Field<BackgroundWorker>(playlist, "bgWorkerEvent");
                var pictures = AppFixture.Field<BackgroundWorker>(playlist, "bgWorkerPicture");
                // Completions from that worker must not replace the event or picture workers with
                // new searches.
                AppFixture.Call(playlist, "BGFileWorkCompleted", stale, new RunWorkerCompletedEventArgs(null, null, false));
                AppFixture.Call(playlist, "BGWorkerEventCompleted", stale, new RunWorkerCompletedEventArgs(null, null, false));
                Assert.Same(events, AppFixture.Field<BackgroundWorker>(playlist, "bgWorkerEvent"));
                Assert.Same(pictures, AppFixture.Field<BackgroundWorker>(playlist, "bgWorkerPicture"));
            });
        }

        [Fact]
        public void ProtectAndDeleteWindowsLetApplicationExitThroughAndHideOnAUserClose()
        {
            app.Ui(() =>
            {
                var playlist = AppFixture.Field<PlayListWindow>(app.Form, "playlistWindow");
                foreach (string name in new[] { "protecWnd", "deleteWnd" })
                {
                    var window = AppFixture.Field<Form>(playlist, name);
                    // Closing for an application exit must not be cancelled, or the exit would be
                    // held up by this window.
                    var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                    AppFixture.Call(window, "OnFormClosing", exit);
                    Assert.False(exit.Cancel);
                    var user = new FormClosingEventArgs(CloseReason.UserClosing, false);
                    // A close by the user is cancelled, so the window instance stays in place for
                    // the next use.
                    AppFixture.Call(window, "OnFormClosing", user);
                    Assert.True(user.Cancel);
                }
            });
        }

        /// <summary>Card.Nmea の最初の seconds 秒を測位なし (V、座標・速度・方位なし、衛星0) の行にする</summary>
        private static void NoFixAtStart(string nmeaPath, int seconds)
        {
            var lines = File.ReadAllLines(nmeaPath);
            // Only lines inside the first seconds × 7 are touched. Among them, $GPRMC and $GPGGA
            // sentences are rewritten and all other sentences are kept.
            for (int i = 0; i < seconds * 7; i++)
            {
                var f = lines[i].Split(',');
                if (f[0] == "$GPRMC")
                {
                    // Keeps the time (field 1) and date (field 9), sets status V, and empties
                    // position, speed and course.
                    lines[i] = string.Join(",", "$GPRMC", f[1], "V", "", "", "", "", "", "", f[9], "", "", "N");
                }
                else if (f[0] == "$GPGGA")
                {
                    // Keeps the time, sets fix quality 0, 00 satellites and HDOP 99.9, and empties
                    // position and altitude.
                    lines[i] = string.Join(",", "$GPGGA", f[1], "", "", "", "", "0", "00", "99.9", "", "", "", "", "", "");
                }
            }
            File.WriteAllLines(nmeaPath, lines);
        }
    }
}
