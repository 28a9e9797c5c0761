/*
 * Tests the map panel. It is opened through the map button with a reference file served by a
 * loopback HttpListener, then detached into its own window and docked back, hidden, and shown
 * again. Further tests build the map page and script arguments and check the coordinate range
 * test. OpenMap opens the map through the button only the first time; after that it shows the
 * existing MapWindow again, so state carries over between tests. The reference file is three
 * lines: script URL, tile URL and credit text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MPlayer_FormVer;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>The map panel, the map reference file and the map page.</summary>
    [Collection("App")]
    public class MapTests
    {
        /// <summary>
        /// Port 1 on loopback; these URLs are only compared as text.
        /// </summary>
        private const string Api = "http://127.0.0.1:1/ol/ol.js";
        private const string Tile = "http://127.0.0.1:1/tiles/{z}/{x}/{y}.png";
        private const string Credit = "Local tiles";
        /// <summary>
        /// CRLF-separated, with a trailing line break after the credit.
        /// </summary>
        private static readonly string RefFile = Api + "\r\n" + Tile + "\r\n" + Credit + "\r\n";

        private readonly AppFixture app;

        public MapTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void MapButtonOpensPanelWithMapFromReferenceFile()
        {
            var map = OpenMap();
            app.Ui(() =>
            {
                var form = app.Form;
                Assert.True(AppFixture.Field<Panel>(form, "panelMap").Visible);
                Assert.False(AppFixture.Field<Panel>(form, "panelButtonMap").Visible);
                // Once opened, the map window is docked to fill panelMap, and the form's
                // MapBrowser is the window's browser.
                Assert.Same(AppFixture.Field<Panel>(form, "panelMap"), map.Parent);
                Assert.Equal(DockStyle.Fill, map.Dock);
                Assert.Same(form.MapBrowser, map.Browser);
                // The URL check runs only when a network interface is reported available.
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    Assert.Equal(new[] { Api, Tile, Credit }, new[] { form.MapApiUrl, form.MapTileUrl, form.CopyRightText });
                }
            });
        }

        [Fact]
        public void DivideButtonDetachesMapIntoItsOwnWindowAndBack()
        {
            var map = OpenMap();
            app.Ui(() =>
            {
                var panelMap = AppFixture.Field<Panel>(app.Form, "panelMap");
                // The divide button toggles the window. The first call makes the map a sizable
                // top-level window, hides the panel and hides buttonHide.
                AppFixture.Call(map, "ButtonDivide_Click", map, EventArgs.Empty);
                Assert.True(map.TopLevel);
                Assert.Null(map.Parent);
                Assert.Equal(FormBorderStyle.Sizable, map.FormBorderStyle);
                Assert.False(panelMap.Visible);
                Assert.False(AppFixture.Field<Control>(map, "buttonHide").Visible);

                // The second call puts it back, borderless, inside panelMap.
                AppFixture.Call(map, "ButtonDivide_Click", map, EventArgs.Empty);
                Assert.False(map.TopLevel);
                Assert.Same(panelMap, map.Parent);
                Assert.Equal(FormBorderStyle.None, map.FormBorderStyle);
                Assert.True(panelMap.Visible);
            });
        }

        [Fact]
        public void MapLetsApplicationExitThrough()
        {
            var map = OpenMap();
            app.Ui(() =>
            {
                var e = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                AppFixture.Call(map, "OnFormClosing", e);
                Assert.False(e.Cancel);
            });
        }

        [Fact]
        public void MinimizeButtonBringsMapButtonBack()
        {
            var map = OpenMap();
            app.Ui(() =>
            {
                var panelMap = AppFixture.Field<Panel>(app.Form, "panelMap");
                var panelButtonMap = AppFixture.Field<Panel>(app.Form, "panelButtonMap");
                // Hiding the map swaps the panels, leaving only the map button visible.
                AppFixture.Call(map, "ButtonHide_Click", map, EventArgs.Empty);
                Assert.False(panelMap.Visible);
                Assert.True(panelButtonMap.Visible);

                AppFixture.Call(app.Form, "ButtonShowMap_Click", app.Form, EventArgs.Empty);
                Assert.True(panelMap.Visible);
                Assert.False(panelButtonMap.Visible);
                // Showing the map again reuses the same window instance rather than making a new
                // one.
                Assert.Same(map, AppFixture.Field<MapWindow>(app.Form, "mapWindow"));
            });
        }

        [Fact]
        public void LoadedCardRunsLoadPageWithoutEngine()
        {
            OpenMap();
            string card = Card.New(app.Root);
            var start = new DateTime(2025, 12, 10, 10, 0, 0);
            Card.Clip(card, "NORMAL", "251210100000", 2);
            Card.Nmea(card, "251210100000", start, 2, 35.67, 139.75, 30, 60);
            Card.Clip(card, "EVENT", "251210100010", 2);
            Card.Nmea(card, "251210100010", start.AddSeconds(10), 2, 35.68, 139.76, 30, 60);

            app.Ui(() =>
            {
                var form = app.Form;
                form.RefreshPlayList(card);
                // Both clips have NMEA, so there are two location sets. Only the EVENT clip
                // becomes an event.
                Assert.Equal(2, AppFixture.Field<List<LocationDataSet>>(form, "initLocationDatas").Count);
                Assert.Single(AppFixture.Field<List<EventData>>(form, "eventDatas"));
                form.LoadPage(1);
                // No page has been loaded into the browser, so its Document stays null.
                Assert.Null(form.MapBrowser.Document);
                // Passes as long as setting the centre with a null second argument does not throw.
                Maps.SetMapCenter(AppFixture.Field<List<LocationDataSet>>(form, "initLocationDatas")[0].Datas[0], null);
            });
        }

        [Theory]
        [InlineData("good", true, Api, Tile, Credit)]
        [InlineData("short", false, "", "", "")]
        [InlineData("missing", false, "", "", "")]
        public void GetUrlFromServerReadsReferenceFile(string name, bool ok, string api, string tile, string credit)
        {
            // "good" serves the full file and "short" only the first line. "missing" is not served
            // and gets a 404.
            using (var server = new RefServer(new Dictionary<string, string> { { "good", RefFile }, { "short", Api + "\r\n" } }))
            {
                // A short or missing file gives false, with all three outputs empty.
                Assert.Equal(ok, Maps.GetUrlFromServer(server.Url + name, out string gotApi, out string gotTile, out string gotCredit));
                Assert.Equal(new[] { api, tile, credit }, new[] { gotApi, gotTile, gotCredit });
            }
        }

        [Theory]
        [InlineData(139.75, 35.67, true)]
        [InlineData(-180.0, 90.0, true)]
        [InlineData(-999.0, -999.0, false)]
        [InlineData(-360.0, -360.0, false)]
        [InlineData(180.5, 35.0, false)]
        [InlineData(139.0, -90.5, false)]
        public void IsInRangeTellsRealCoordinates(double lon, double lat, bool expected)
        {
            // The bounds ±180 and ±90 count as inside. −999 is the value used for "no position".
            Assert.Equal(expected, Maps.IsInRange(lon, lat));
        }

        [Fact]
        public void PageNamesScriptTileUrlAndCentre()
        {
            app.Ui(() =>
            {
                var form = app.Form;
                // The form is shared, so the three map settings are saved and restored in finally.
                string[] saved = { form.MapApiUrl, form.MapTileUrl, form.CopyRightText };
                try
                {
                    form.MapApiUrl = Api;
                    form.MapTileUrl = Tile;
                    form.CopyRightText = Credit;
                    string page = Maps.CreateOpenLayers(Location(139.75, 35.67));
                    Assert.Contains("<script type=\"text/javascript\" src=\"" + Api + "\"></script>", page);
                    Assert.Contains("var TILE_URL = \"" + Tile + "\";", page);
                    // Coordinates are written with six decimals.
                    Assert.Contains("var MAP_CENTER = [139.750000, 35.670000];", page);
                    Assert.Contains("var MAP_ZOOM = " + form.Settings.MapZoomLv + ";", page);
                    // A location outside the range falls back to a fixed default centre.
                    Assert.Contains("var MAP_CENTER = [139.754813, 35.677730];", Maps.CreateOpenLayers(Location(-999, -999)));
                }
                finally
                {
                    form.MapApiUrl = saved[0];
                    form.MapTileUrl = saved[1];
                    form.CopyRightText = saved[2];
                }
            });
        }

        [Fact]
        public void ScriptArgumentsKeepListIndexesAndTurnMarker()
        {
            var events = new List<EventData>
            {
                new EventData { Lon = -999, Lat = -999, Path = "/c/EVENT/a.MP4" },
                new EventData { Lon = 139.76, Lat = 35.68, Path = "/c/PARKING/b.MP4" },
            };
            string json = Maps.CreateLayersJson(null, events, events, null, null);
            // The −999 event is left out of both lists. The kept entry carries its original list
            // index 1 as its last element, so the page can point back to the right row.
            Assert.Contains("\"events\":[[139.760000,35.680000,3,1]]", json);
            Assert.Contains("\"files\":[[139.760000,35.680000,1]]", json);

            // For a location in range, the first two elements are its longitude and latitude, and
            // the last is true.
            Assert.Equal(new object[] { 139.75, 35.67, 0, true }, Maps.GetCenterArguments(Location(139.75, 35.67, 357.6)));
            // For a location out of range, longitude and latitude are 0 and the last element is
            // false.
            Assert.Equal(new object[] { 0.0, 0.0, 12, false }, Maps.GetCenterArguments(Location(-999, -999, 60)));
        }

        /// <summary>
        /// Opens the map through the マップ button (once, with the reference file served on 127.0.0.1).
        /// </summary>
        private MapWindow OpenMap()
        {
            // The first call points IndirectFileURL at the local server and clicks the button
            // while the server is still running; later calls only click again.
            if (app.Ui(() => AppFixture.Field<MapWindow>(app.Form, "mapWindow")) == null)
            {
                using (var server = new RefServer(new Dictionary<string, string> { { "mapref.txt", RefFile } }))
                {
                    app.Ui(() => app.Form.Settings.IndirectFileURL = server.Url + "mapref.txt");
                    app.Ui(() => AppFixture.Call(app.Form, "ButtonShowMap_Click", app.Form, EventArgs.Empty));
                }
            }
            else
            {
                app.Ui(() => AppFixture.Call(app.Form, "ButtonShowMap_Click", app.Form, EventArgs.Empty));
            }
            return app.Ui(() => AppFixture.Field<MapWindow>(app.Form, "mapWindow"));
        }

        private static LocationData Location(double lon, double lat, double dir = 0)
        {
            // The validity flag follows IsInRange, so −999 builds an invalid location.
            bool valid = Maps.IsInRange(lon, lat);
            return new LocationData(DateTime.Now, lon, lat, string.Empty, 0, dir, true, valid, 1, 8, true);
        }

        /// <summary>Serves the given texts by name on 127.0.0.1; any other name is 404.</summary>
        private sealed class RefServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            public RefServer(Dictionary<string, string> files)
            {
                // Binding port 0 asks the OS for a free port. The probe is released so
                // HttpListener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // Background thread, so it never keeps the test process alive. It serves requests
                // until Dispose closes the listener.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var context = listener.GetContext();
                            // The file name is the request path without its leading slash.
                            string name = context.Request.Url.AbsolutePath.TrimStart('/');
                            if (files.TryGetValue(name, out string text))
                            {
                                byte[] body = Encoding.UTF8.GetBytes(text);
                                context.Response.OutputStream.Write(body, 0, body.Length);
                            }
                            else
                            {
                                context.Response.StatusCode = 404;
                            }
                            // Closing the response sends it, whether it has a body or a 404.
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // listener stopped
                    }
                }) { IsBackground = true }.Start();
            }

            public string Url { get; }

            public void Dispose()
            {
                // Closing the listener makes the blocked GetContext throw, which ends the serving
                // loop.
                listener.Close();
            }
        }
    }
}
