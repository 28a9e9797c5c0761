using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MPlayer_FormVer;
using MPlayer_FormVer.Properties;
using TrackBarCustom;
using Xunit;
using PlayState = DsPlayer.VideoPlayer.PLAYSTATE;

namespace DriveReviewer.Tests
{
    /// <summary>Playback through MainForm, the play controls and seek bar, and the capture's EXIF tags.</summary>
    [Collection("App")]
    public class PlaybackTests
    {
        private readonly AppFixture app;

        public PlaybackTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ClipListPlaysPausesSeeksAndGoesOnToTheNextClip()
        {
            string card = Card.New(app.Root);
            string first = Card.Clip(card, "NORMAL", "240501120000", 3);
            // Each clip is 3 s long, and the second is named 3 s after the first.
            string second = Card.Clip(card, "NORMAL", "240501120003", 3);
            var form = app.Form;
            var player = app.Ui(() => AppFixture.Field<DsPlayer.VideoPlayer>(form, "player"));
            var time = app.Ui(() => AppFixture.Field<Label>(form, "labelTimeDisplay"));
            var status = app.Ui(() => AppFixture.Field<Label>(form, "label_PlayState"));
            var seekBar = app.Ui(() => AppFixture.Field<FakeTrackBar>(form, "trackBarPlayPosition"));

            app.Ui(() => form.RefreshPlayList(card));
            app.UiWaitFor(() => player.PlayState == PlayState.PLAYING && player.FilePath[0] == first);
            Assert.Equal(Resources.STRING_MEDIA_PLAYING, app.Ui(() => status.Text));
            // the slider timer moves the seek bar, which writes position/length
            app.UiWaitFor(() => time.Text == "00:00:01/00:00:03");

            // ▶ on a playing clip pauses it; the clock stands still
            app.Ui(() => AppFixture.Call(form, "Button_Play_Click", null, EventArgs.Empty));
            Assert.Equal(PlayState.PAUSE, app.Ui(() => player.PlayState));
            Assert.Equal(Resources.STRING_MEDIA_PAUSE, app.Ui(() => status.Text));
            double paused = app.Ui(() => player.PlayPosition);
            // While paused, the position must not move during 300 ms.
            Thread.Sleep(300);
            Assert.Equal(paused, app.Ui(() => player.PlayPosition));

            // releasing the seek bar seeks to its value (ms)
            app.Ui(() =>
            {
                var left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // MouseDown comes first so that MouseUp is handled as the end of a drag. The value
                // is in ms, so 2500 seeks to 2.5 s, which the clock shows truncated as 00:00:02.
                AppFixture.Call(form, "TrackBar_MouseDown", seekBar, left);
                seekBar.Value = 2500;
                AppFixture.Call(form, "TrackBar_MouseUp", seekBar, left);
            });
            Assert.Equal(2.5, app.Ui(() => player.PlayPosition));
            Assert.Equal("00:00:02/00:00:03", app.Ui(() => time.Text));

            // ▶ on a paused clip resumes it, and at its end the next clip plays
            app.Ui(() => AppFixture.Call(form, "Button_Play_Click", null, EventArgs.Empty));
            Assert.Equal(PlayState.PLAYING, app.Ui(() => player.PlayState));
            app.UiWaitFor(() => player.PlayState == PlayState.PLAYING && player.FilePath[0] == second);
            Assert.Equal(second, app.Ui(() => AppFixture.Field<ToolStripStatusLabel>(form, "labelFileName").Text));

            // ■ stops; a stopped clip is not captured (no dialog)
            app.Ui(() => AppFixture.Call(form, "Button_Stop_Click", null, EventArgs.Empty));
            Assert.Equal(PlayState.STOP, app.Ui(() => player.PlayState));
            Assert.Equal(Resources.STRING_MEDIA_STOP, app.Ui(() => status.Text));
            Assert.Equal("--:--:--/--:--:--", app.Ui(() => time.Text));
            // CaptureImage returns false on a stopped clip before any dialog opens.
            Assert.False(app.Ui(() => (bool)AppFixture.Call(form, "CaptureImage")));
        }

        [Fact]
        public void CaptureTagsGpsSpeedAndDirectionAsExifRationals()
        {
            // libgdiplus keeps property items only on a decoded image (not on a new Bitmap), so the tags go onto a JPEG read from a file
            string still = Card.Picture(Card.New(app.Root), "240501120003");
            using (var img = Image.FromFile(still))
            {
                // the capture's template item; libgdiplus's JPEG has none to copy, so one is made
                PropertyItem sample = img.PropertyItems.FirstOrDefault()
                    ?? (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                var ascii = Encoding.ASCII;
                Exif.AddTag(img, sample, Exif.ID.GPS_VER, new byte[] { 2, 0, 0, 0 });
                // ASCII tags carry a trailing NUL, so the count is 2.
                Exif.AddTag(img, sample, Exif.ID.LAT_NorS, ascii.GetBytes("S" + "\0"));
                Exif.AddTag(img, sample, Exif.ID.LATITUDE, DataTransform.Degree2DmsRational(-33.8688));
                Exif.AddTag(img, sample, Exif.ID.LONGITUDE, DataTransform.Degree2DmsRational(151.2093));
                Exif.AddTag(img, sample, Exif.ID.SPEED, DataTransform.GetRational(74.08));
                Exif.AddTag(img, sample, Exif.ID.DIR, DataTransform.GetRational(359.5));

                // each tag keeps its own type and value although one item is reused for all
                Assert.Equal(new byte[] { 2, 0, 0, 0 }, Tag(img, Exif.ID.GPS_VER, 1).Value);
                Assert.Equal("S\0", ascii.GetString(Tag(img, Exif.ID.LAT_NorS, 2).Value));
                // degrees, minutes, seconds as 3 rationals (d/1, m/1, s/1000); a southern latitude is written unsigned
                byte[] lat = Tag(img, Exif.ID.LATITUDE, 5).Value;
                Assert.Equal(24, lat.Length);
                // 33.8688° → 33°, 0.8688 × 60 = 52.128', 0.128 × 60 = 7.68" = 7680/1000.
                Assert.Equal(new uint[] { 33, 1, 52, 1 }, new[] { U(lat, 0), U(lat, 4), U(lat, 8), U(lat, 12) });
                Assert.Equal(1000u, U(lat, 20));
                Assert.Equal(33.8688, Dms(lat), 5);
                Assert.Equal(151.2093, Dms(Tag(img, Exif.ID.LONGITUDE, 5).Value), 5);
                // speed and direction with 2 decimals (x/100)
                byte[] speed = Tag(img, Exif.ID.SPEED, 5).Value;
                // 74.08 → 7408/100 and 359.5 → 35950/100.
                Assert.Equal(new uint[] { 7408, 100 }, new[] { U(speed, 0), U(speed, 4) });
                byte[] dir = Tag(img, Exif.ID.DIR, 5).Value;
                Assert.Equal(new uint[] { 35950, 100 }, new[] { U(dir, 0), U(dir, 4) });
            }
        }

        private static PropertyItem Tag(Image img, Exif.ID id, short type)
        {
            PropertyItem item = img.GetPropertyItem((int)id);
            Assert.Equal(type, item.Type);
            // Len must agree with the value bytes, or readers of the tag would misread it.
            Assert.Equal(item.Value.Length, item.Len);
            return item;
        }

        private static uint U(byte[] value, int offset)
        {
            return BitConverter.ToUInt32(value, offset);
        }

        private static double Dms(byte[] value)
        {
            // Degrees + minutes/60 + seconds/3600, each taken from its rational.
            return (double)U(value, 0) / U(value, 4) + (double)U(value, 8) / U(value, 12) / 60 + (double)U(value, 16) / U(value, 20) / 3600;
        }
    }
}
