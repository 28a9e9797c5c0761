/*
 * Checks, on the UI thread, that the shared main form as the fixture started it carries the
 * application title and joins its playlist, chart, player and picture window.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MPlayer_FormVer;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.Properties;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>The main window as Program.Main builds it.</summary>
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void MainWindowJoinsPlaylistChartAndPlayer()
        {
            app.Ui(() =>
            {
                var form = app.Form;
                Assert.Equal(Resources.STRING_APPNAME, form.Text);
                var playlist = AppFixture.Field<PlayListWindow>(form, "playlistWindow");
                // The playlist window must hold the very same player instance as the form, not a
                // separate one.
                Assert.Same(AppFixture.Field<DsPlayer.VideoPlayer>(form, "player"), AppFixture.Field<DsPlayer.VideoPlayer>(playlist, "mediaPlayer"));
                Assert.Equal(3, playlist.TabControl.TabPages.Count);
                var chart = AppFixture.Field<Chart>(form, "chartAccel");
                Assert.Equal(4, chart.Series.Count);
                // The fourth series is plotted against the secondary Y axis.
                Assert.Equal(AxisType.Secondary, chart.Series[3].YAxisType);
                Assert.NotNull(form.PicWindow);
            });
        }
    }
}
