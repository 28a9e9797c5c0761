/*
 * Tests opening pictures from the picture list. A JPEG with GPS EXIF must show its position, and
 * the next, previous and stop buttons must step through and hide the picture. The quarter-position
 * menu must show one quarter of the picture enlarged. QuadrantJpeg draws a four-colour JPEG and
 * splices in a hand-written EXIF APP1 segment with GPS coordinates. Load refreshes the shared form
 * with the card and waits until the picture grid has a row for every picture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MPlayer_FormVer;
using MPlayer_FormVer.ChildForms;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>Pictures from the 画像 list and the screen position icons.</summary>
    [Collection("App")]
    public class PictureTests
    {
        private readonly AppFixture app;

        public PictureTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void PictureWithGpsExifChosenInListIsShownWithItsPosition()
        {
            string card = Card.New(app.Root);
            // 35°39′36″ N, 139°42′18″ E. The second picture has no EXIF position.
            string gps = QuadrantJpeg(card, "250101120000", 35, 39, 36, 'N', 139, 42, 18, 'E');
            Card.Picture(card, "250101120100");
            var (form, list, pic) = Load(card);

            app.Ui(() =>
            {
                // Row 0 is the EXIF picture, as the next assertion checks.
                Click(list, 0);
                Assert.True(pic.Visible);
                Assert.Equal(gps, list.PicturePaths[list.GetCurrentIndex(PlayListWindow.PLAY_TARGET.PICTURE)]);
                Assert.True(pic.Loc.LonLatValid);
                // Worked example: 35 + 39/60 + 36/3600 = 35.66, and 139 + 42/60 + 18/3600 =
                // 139.705.
                Assert.Equal(35.66, pic.Loc.Lat, 6);
                Assert.Equal(139.705, pic.Loc.Lon, 6);
                // The acceleration chart is hidden while a picture is shown.
                Assert.False(AppFixture.Field<Chart>(form, "chartAccel").Visible);

                // ⏭ steps to the next picture (no EXIF: no position); ■ hides it and brings the chart back
                AppFixture.Call(form, "Button_Next_Click", null, EventArgs.Empty);
                Assert.Equal(1, list.GetCurrentIndex(PlayListWindow.PLAY_TARGET.PICTURE));
                Assert.False(pic.Loc.LonLatValid);
                // ⏮ steps back, and only that row stays selected
                AppFixture.Call(form, "Button_Prev_Click", null, EventArgs.Empty);
                Assert.Equal(0, list.GetCurrentIndex(PlayListWindow.PLAY_TARGET.PICTURE));
                Assert.Single(list.PictureList.SelectedRows);
                AppFixture.Call(form, "Button_Stop_Click", null, EventArgs.Empty);
                Assert.False(pic.Visible);
                Assert.True(AppFixture.Field<Chart>(form, "chartAccel").Visible);
            });
        }

        [Fact]
        public void QuarterPositionEnlargesThatQuarterOfThePicture()
        {
            string card = Card.New(app.Root);
            QuadrantJpeg(card, "250101130000", 0, 0, 0, 'N', 0, 0, 0, 'E');
            var (form, list, pic) = Load(card);

            app.Ui(() =>
            {
                Click(list, 0);
                var box = AppFixture.Field<PictureBox>(pic, "pictureBoxImage");
                // At the full position the whole 320×180 image is shown.
                Assert.Equal(new Size(320, 180), box.Image.Size);

                // TR: the top-right (green) quarter, drawn 2× in the same box
                AppFixture.Call(form, "PosTRMenuItem_Click", AppFixture.Field<ToolStripMenuItem>(form, "PosTRMenuItem"), EventArgs.Empty);
                // The top-right quarter is 160×90. Its centre pixel (80, 45) must be green; the
                // thresholds are loose because JPEG colours are lossy.
                Assert.Equal(new Size(160, 90), box.Image.Size);
                Color c = ((Bitmap)box.Image).GetPixel(80, 45);
                Assert.True(c.G > 200 && c.R < 60 && c.B < 60, c.ToString());

                AppFixture.Call(form, "PosALLMenuItem_Click", AppFixture.Field<ToolStripMenuItem>(form, "PosALLMenuItem"), EventArgs.Empty);
                Assert.Equal(new Size(320, 180), box.Image.Size);
                AppFixture.Call(form, "Button_Stop_Click", null, EventArgs.Empty);
            });
        }

        private (MainForm, PlayListWindow, PictureWindow) Load(string card)
        {
            var form = app.Form;
            // The list window is read on the UI thread; its properties are then polled in
            // UiWaitFor.
            var list = app.Ui(() => AppFixture.Field<PlayListWindow>(form, "playlistWindow"));
            app.Ui(() => form.RefreshPlayList(card));
            // The picture grid fills in the background. Requiring at least one path stops the wait
            // from passing while both counts are still zero.
            app.UiWaitFor(() => list.PictureList.RowCount == list.PicturePaths.Count && list.PicturePaths.Count > 0);
            return (form, list, form.PicWindow);
        }

        /// <summary>A click on a row of the 画像 list, as the grid raises it.</summary>
        private static void Click(PlayListWindow list, int row)
        {
            // The grid itself is the sender, as for a real click.
            AppFixture.Call(list, "DGridPicture_CellMouseClick", list.PictureList,
                new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
        }

        /// <summary>
        /// card/PICTURE/name.JPG, 320×180 in four colours (TL red, TR green, BL blue, BR yellow), with an EXIF APP1
        /// holding GPS latitude/longitude (degrees, minutes, seconds) and their refs — libgdiplus cannot write EXIF.
        /// </summary>
        private static string QuadrantJpeg(string card, string name, int latD, int latM, int latS, char latRef,
            int lonD, int lonM, int lonS, char lonRef)
        {
            byte[] jpeg;
            using (var bmp = new Bitmap(320, 180))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                // Lime is pure green (0, 255, 0), which the pixel check at the centre of the
                // top-right quarter relies on.
                g.FillRectangle(Brushes.Red, 0, 0, 160, 90);
                g.FillRectangle(Brushes.Lime, 160, 0, 160, 90);
                g.FillRectangle(Brushes.Blue, 0, 90, 160, 90);
                g.FillRectangle(Brushes.Yellow, 160, 90, 160, 90);
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }

            // TIFF (little endian): IFD0 with the GPS IFD pointer at 26; GPS IFD with 4 entries; rationals at 80 and 104
            var tiff = new MemoryStream();
            var w = new BinaryWriter(tiff);
            // "II" marks little-endian byte order, 42 is the TIFF marker, and IFD0 starts at
            // offset 8.
            w.Write(Encoding.ASCII.GetBytes("II"));
            w.Write((ushort)42);
            w.Write(8u);
            w.Write((ushort)1);
            // GPS IFD pointer of type LONG. Worked offset: 8 + 2 (count) + 12 (one entry) + 4
            // (next-IFD link) = 26.
            Entry(w, 0x8825, 4, 1, 26u);
            w.Write(0u);
            w.Write((ushort)4);
            // ASCII ref of count 2: the letter plus a NUL fits inline in the value field.
            Entry(w, 1, 2, 2, (uint)latRef);
            // Three RATIONALs at offset 80: 26 + 2 + 4 × 12 + 4 = 80. Longitude follows at 80 + 3
            // × 8 = 104.
            Entry(w, 2, 5, 3, 80u);
            Entry(w, 3, 2, 2, (uint)lonRef);
            Entry(w, 4, 5, 3, 104u);
            w.Write(0u);
            foreach (int v in new[] { latD, latM, latS, lonD, lonM, lonS })
            {
                // Each degree, minute and second is written as v·100/100.
                w.Write((uint)(v * 100));
                w.Write(100u);
            }
            w.Flush();

            // TIFF offsets count from the "II" after the "Exif\0\0" header, not from the segment
            // start.
            byte[] body = Encoding.ASCII.GetBytes("Exif\0\0").Concat(tiff.ToArray()).ToArray();
            // The APP1 length counts its own two bytes and the body, but not the FF E1 marker.
            int len = body.Length + 2;
            byte[] app1 = new byte[] { 0xFF, 0xE1, (byte)(len >> 8), (byte)len }.Concat(body).ToArray();

            string dir = Path.Combine(card, "PICTURE");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name + ".JPG");
            // The APP1 segment goes right after the two-byte SOI marker, ahead of the rest of the
            // encoded image.
            File.WriteAllBytes(path, jpeg.Take(2).Concat(app1).Concat(jpeg.Skip(2)).ToArray());
            return path;
        }

        /// <summary>
        /// Writes one 12-byte IFD entry: tag, type, count and a 4-byte value or offset.
        /// </summary>
        private static void Entry(BinaryWriter w, ushort tag, ushort type, uint count, uint value)
        {
            w.Write(tag);
            w.Write(type);
            w.Write(count);
            w.Write(value);
        }
    }
}
