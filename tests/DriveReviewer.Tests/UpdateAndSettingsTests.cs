/*
 * Serves a version list from a local HTTP listener and checks what UpdateChecker reports for it,
 * then round-trips the form's settings through XmlParser. Each update test subscribes to
 * CheckCompleted, starts Checkupdate and blocks on an event until the handler has stored the
 * result, because the check finishes off the test thread. OneFileServer answers every request with
 * the same text until it is disposed.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MPlayer_FormVer;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>The update check and the program's own settings.xml.</summary>
    [Collection("App")]
    public class UpdateAndSettingsTests
    {
        private readonly AppFixture app;

        public UpdateAndSettingsTests(AppFixture app)
        {
            this.app = app;
        }

        [Theory]
        [InlineData("RF2", "99.0.0", true)]
        [InlineData("RF2", null, false)]
        [InlineData("RF9", "99.0.0", false)]
        public void UpdateCheckerReportsANewerVersionOfItsModel(string code, string version, bool expected)
        {
            // A null version becomes the program's own version, which is not newer, so that row
            // expects false; RF9 fails because the checker asks for RF2.
            version = version ?? Application.ProductVersion;
            string xml = "<?xml version=\"1.0\"?><VerList><VerEntry Code=\"" + code + "\" URL=\"http://127.0.0.1/dl\">" + version + "</VerEntry></VerList>";
            using (var server = new OneFileServer(xml))
            using (var checker = new UpdateChecker())
            using (var done = new ManualResetEventSlim())
            {
                RunWorkerCompletedEventArgs result = null;
                // The handler stores the result before setting the event, so the result is visible
                // once Wait returns.
                checker.CheckCompleted += (s, e) => { result = e; done.Set(); };
                checker.Checkupdate(server.Url, "RF2");
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
                Assert.Equal(expected, (bool)result.Result);
                if (expected)
                {
                    // Ver and SupportUrl come from the matching entry's text and its URL
                    // attribute.
                    Assert.Equal(new Version(99, 0, 0), checker.Ver);
                    Assert.True(checker.HasSupportUrl);
                    Assert.Equal("http://127.0.0.1/dl", checker.SupportUrl);
                }
            }
        }

        [Fact]
        public void UpdateCheckerWithoutAListReportsNothing()
        {
            using (var checker = new UpdateChecker())
            using (var done = new ManualResetEventSlim())
            {
                RunWorkerCompletedEventArgs result = null;
                checker.CheckCompleted += (s, e) => { result = e; done.Set(); };
                // FreePort gives a port nothing listens on, so the download fails, and the test
                // expects a plain false result rather than an error.
                checker.Checkupdate("http://127.0.0.1:" + OneFileServer.FreePort() + "/none.xml", "RF2");
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
                Assert.Null(result.Error);
                Assert.False((bool)result.Result);
            }
        }

        [Fact]
        public void SettingsXmlKeepsTheChosenVolumeAcrossARestart()
        {
            var settings = app.Ui(() =>
            {
                app.Form.SetMediaPlayerVolume(37);
                // Writes the form's settings and reads them into a fresh object, as a restart
                // would.
                new XmlParser().WriteXml(app.Form.Settings);
                var read = new XmlParser.Settings();
                new XmlParser().ReadXml(ref read);
                return read;
            });
            Assert.Equal(37, settings.Volume);
            Assert.Equal(app.Form.Settings.BackupPath, settings.BackupPath);
            Assert.Equal(app.Form.Settings.MaxThumbCache, settings.MaxThumbCache);
        }

        /// <summary>Serves one text on 127.0.0.1 until disposed.</summary>
        private sealed class OneFileServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            public OneFileServer(string body)
            {
                Url = "http://127.0.0.1:" + FreePort() + "/ver.xml";
                // The prefix is the URL up to and including its last slash, the form HttpListener
                // needs, so any path on that port reaches this server.
                listener.Prefixes.Add(Url.Substring(0, Url.LastIndexOf('/') + 1));
                listener.Start();
                byte[] data = Encoding.UTF8.GetBytes(body);
                new Thread(() =>
                {
                    try
                    {
                        // Every request gets the same bytes whatever its path; closing the
                        // listener makes GetContext throw, which ends the loop.
                        while (listener.IsListening)
                        {
                            var context = listener.GetContext();
                            context.Response.OutputStream.Write(data, 0, data.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public string Url { get; }

            public static int FreePort()
            {
                // Binding to port 0 lets the system pick a free port, which is read and then
                // released for the caller.
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                return port;
            }

            public void Dispose()
            {
                // Closing the listener also ends the serving thread.
                listener.Close();
            }
        }
    }
}
