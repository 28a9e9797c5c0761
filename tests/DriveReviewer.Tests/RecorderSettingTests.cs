/*
 * Builds byte images of the recorder's settings file in a card's SYSTEM folder and checks how
 * SettingWindow and its SettingParam read, refuse and rewrite them. Image lays out the header,
 * model, stamp, data-end address, no-checksum flag, XOR checksum, values, version text and a
 * patterned tail, and Write puts it on disk. Each test then opens the window on the UI thread or
 * calls LoadSetting directly. The save test reads the written bytes back to check that edited
 * values, a fresh stamp and a new checksum go in while the versions and everything from 0x100 pass
 * through unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MPlayer_FormVer.ChildForms;
using TrackBarCustom;
using Xunit;

namespace DriveReviewer.Tests
{
    /// <summary>The recorder's SYSTEM/settings.bin, read, edited and saved through SettingWindow.</summary>
    [Collection("App")]
    public class RecorderSettingTests
    {
        // parking time, overwrite, sense, start, end, audio, event sense, manual/event overwrite, quality, guidance (0x10–0x1A), Wi-Fi reset (0x2B)
        private static readonly byte[] Sample = { 3, 0, 4, 1, 3, 0, 0, 0, 0, 2, 4, 0xFF };

        private readonly AppFixture app;

        public RecorderSettingTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void WindowLoadsChangesAndSavesTheCardsSettings()
        {
            string card = Card.New(app.Root);
            string bin = Write(card, "settings.bin", Image(Sample));
            app.Ui(() =>
            {
                using (var win = new SettingWindow(card))
                {
                    // Sample's 3 at 0x10, 0 at 0x11, 3 at 0x14 and 2 at 0x19 show as these four
                    // radio buttons, and 0xFF at 0x2B ticks the Wi-Fi check box.
                    Assert.True(Radio(win, "radio_ParkRecTime_1m").Checked);
                    Assert.True(Radio(win, "radio_ParkOverWrite_Off").Checked);
                    Assert.True(Radio(win, "radio_ParkRecEnd_b3m").Checked);
                    Assert.True(Radio(win, "radio_VideoQuality_Long").Checked);
                    Assert.Equal(4, AppFixture.Field<FakeTrackBar>(win, "trackBar_ParkRecSense").Value);
                    Assert.Equal(4, AppFixture.Field<FakeTrackBar>(win, "trackBar_Guidance").Value);
                    Assert.True(AppFixture.Field<CheckBox>(win, "chBoxWiFi_PassReset").Checked);
                    // The version text at 0x80 begins with 1.23, and the label must end with it.
                    Assert.EndsWith("1.23", AppFixture.Field<Label>(win, "labelDrvVersion").Text);

                    // Below, these edits must come back as 1 at 0x10 for 15s, 0 at 0x19 for High,
                    // 5 at 0x1A and 0 at 0x2B for the cleared check box, while the other values
                    // keep Sample's bytes.
                    Radio(win, "radio_ParkRecTime_15s").Checked = true;
                    Radio(win, "radio_VideoQuality_High").Checked = true;
                    AppFixture.Field<FakeTrackBar>(win, "trackBar_Guidance").Value = 5;
                    AppFixture.Field<CheckBox>(win, "chBoxWiFi_PassReset").Checked = false;
                    // 保存 after its confirmation, below SaveToFile's message boxes
                    Assert.True((bool)AppFixture.Call(win, "SaveConfig", bin));
                }
            });

            byte[] d = File.ReadAllBytes(bin);
            // The saved file keeps the full 0x900 size of the image it replaced.
            Assert.Equal(0x900, d.Length);
            Assert.Equal("SETD", Encoding.ASCII.GetString(d, 0, 4));
            Assert.Equal(new byte[] { 0x14, 0x00, 0x00 }, d.Skip(4).Take(3));
            // Bytes 7–12 hold year minus 2000, month, day, hour, minute and second; the save
            // writes the current time there, so the stamp must fall within a minute of now.
            var created = new DateTime(2000 + d[7], d[8], d[9], d[10], d[11], d[12]);
            Assert.InRange((DateTime.Now - created).TotalMinutes, -1, 1);
            // The data-end address is written as 0x2B, the position of the Wi-Fi reset byte.
            Assert.Equal(0x2B, d[0x0D]);
            // After the edits, the checksum at 0x0F must again equal the XOR of all 0xF0 bytes
            // from 0x10 to 0xFF.
            Assert.Equal(d.Skip(0x10).Take(0xF0).Aggregate((byte)0, (x, b) => (byte)(x ^ b)), d[0x0F]);
            Assert.Equal(new byte[] { 1, 0, 4, 1, 3, 0, 0, 0, 0, 0, 5 }, d.Skip(0x10).Take(11));
            Assert.Equal(0, d[0x2B]);
            Assert.Equal("1.23R045SUB-0.9.1", Encoding.ASCII.GetString(d, 0x80, 17));
            // Bytes from 0x100 lie outside both the settings and the checksum, and the save must
            // copy the input's pattern through unchanged.
            Assert.Equal(Image(Sample).Skip(0x100), d.Skip(0x100));

            // A second window on the same card proves that the saved file reads back with the
            // edits.
            app.Ui(() =>
            {
                using (var win = new SettingWindow(card))
                {
                    Assert.True(Radio(win, "radio_ParkRecTime_15s").Checked);
                    Assert.True(Radio(win, "radio_VideoQuality_High").Checked);
                    Assert.Equal(5, AppFixture.Field<FakeTrackBar>(win, "trackBar_Guidance").Value);
                    Assert.False(AppFixture.Field<CheckBox>(win, "chBoxWiFi_PassReset").Checked);
                }
            });
        }

        /// <summary>A valid settings.old is read before settings.bin; a bad one is passed over.</summary>
        [Theory]
        [InlineData(false, "radio_ParkRecTime_30s")]
        [InlineData(true, "radio_ParkRecTime_1m")]
        public void WindowReadsAValidSettingsOldFirst(bool oldBad, string shown)
        {
            string card = Card.New(app.Root);
            Write(card, "settings.bin", Image(Sample));
            var old = (byte[])Sample.Clone();
            old[0] = 2;
            // The old copy differs only at 0x10 (2, shown as 30s), so the checked button tells
            // which file was used; with a bad checksum the window falls back to settings.bin's 3,
            // shown as 1m.
            Write(card, "settings.old", Image(old, badSum: oldBad));
            app.Ui(() =>
            {
                using (var win = new SettingWindow(card))
                {
                    Assert.True(Radio(win, shown).Checked);
                }
            });
        }

        /// <summary>A missing file is refused; header, model and checksum decide whether the file is taken; 0xFF at 0x0E skips the checksum.</summary>
        [Theory]
        [InlineData(null, 0x0014, 0x00, false, -1)]
        [InlineData("SETD", 0x0014, 0x00, false, 0)]
        [InlineData("SETX", 0x0014, 0x00, false, -1)]
        [InlineData("SETD", 0x0015, 0x00, false, -1)]
        [InlineData("SETD", 0x0014, 0x00, true, -1)]
        [InlineData("SETD", 0x0014, 0xFF, true, 0)]
        public void LoadSettingChecksHeaderModelAndChecksum(string header, int model, int noVerify, bool badSum, int result)
        {
            // A null header writes no file, so LoadSetting gets a path that does not exist.
            string card = Card.New(app.Root);
            string path = header == null
                ? Path.Combine(card, "SYSTEM", "settings.bin")
                : Write(card, "settings.bin", Image(Sample, header: header, model: (ushort)model, noVerify: (byte)noVerify, badSum: badSum));
            var sp = new SettingWindow.SettingParam();
            Assert.Equal(result, sp.LoadSetting(path));
            // ParkRecTime takes the file's 3 only when the file is accepted, and a refused file
            // leaves it at 0.
            Assert.Equal(result == 0 ? 3 : 0, sp.ParkRecTime);
        }

        /// <summary>Only values up to the file's data-end address are read (0x1D when it gives less than 0x10).</summary>
        [Theory]
        [InlineData(0x00, true, true, false)]
        [InlineData(0x15, true, false, false)]
        [InlineData(0x2B, true, true, true)]
        public void LoadSettingReadsUpToTheDataEndAddress(int end, bool audioRead, bool guidanceRead, bool wifiRead)
        {
            string card = Card.New(app.Root);
            var values = (byte[])Sample.Clone();
            // Setting audio at 0x15 to 1 makes a nonzero RecordAudio proof that 0x15 was read.
            values[5] = 1;
            // With end 0x15, audio is read but guidance at 0x1A is not, so the address is
            // inclusive; end 0x00 falls back to 0x1D, which covers 0x1A but not 0x2B.
            string path = Write(card, "settings.bin", Image(values, end: (byte)end));
            var sp = new SettingWindow.SettingParam();
            Assert.Equal(0, sp.LoadSetting(path));
            Assert.Equal(audioRead ? 1 : 0, sp.RecordAudio);
            Assert.Equal(guidanceRead ? 4 : 0, sp.GuidanceVolume);
            Assert.Equal(wifiRead, sp.WiFiPassReset);
            // The sub-CPU version is taken from the text at 0x80 whatever the data-end address.
            Assert.Equal("SUB-0.9.1", sp.DrvSubCpu);
        }

        /// <summary>
        /// Looks up a private RadioButton field of the window by its name.
        /// </summary>
        private static RadioButton Radio(SettingWindow win, string name)
        {
            return AppFixture.Field<RadioButton>(win, name);
        }

        /// <summary>
        /// A settings.bin image: header, model 0x0014, creation date, data-end address, no-checksum flag, XOR checksum
        /// over 0x10–0xFF; values from 0x10 (the last at 0x2B), recorder versions at 0x80, diagnostics from 0x100.
        /// </summary>
        private static byte[] Image(byte[] values, byte end = 0x2B, string header = "SETD", ushort model = 0x0014,
            byte noVerify = 0, bool badSum = false)
        {
            var d = new byte[0x900];
            Encoding.ASCII.GetBytes(header).CopyTo(d, 0);
            // The model's two bytes go to 4–5 in BitConverter's byte order, and byte 6 stays 0.
            BitConverter.GetBytes(model).CopyTo(d, 4);
            // Fixed stamp bytes 7–12, in the layout the save test reads as year minus 2000, month,
            // day, hour, minute, second.
            new byte[] { 20, 5, 6, 7, 8, 9 }.CopyTo(d, 7);
            d[0x0D] = end;
            d[0x0E] = noVerify;
            // All but the last value fill 0x10 upward (11 bytes, up to 0x1A, for Sample); the last
            // goes alone to 0x2B, which leaves 0x1B–0x2A zero.
            Array.Copy(values, 0, d, 0x10, values.Length - 1);
            d[0x2B] = values[values.Length - 1];
            Encoding.ASCII.GetBytes("1.23R045SUB-0.9.1").CopyTo(d, 0x80);
            // Each byte from 0x100 holds the low byte of its index, a pattern the save test can
            // compare.
            for (int i = 0x100; i < d.Length; i++)
            {
                d[i] = (byte)i;
            }
            // Computed last so that it covers the values and the version text at 0x80; badSum
            // flips bit 0 so the sum no longer matches.
            d[0x0F] = (byte)(d.Skip(0x10).Take(0xF0).Aggregate((byte)0, (x, b) => (byte)(x ^ b)) ^ (badSum ? 1 : 0));
            return d;
        }

        /// <summary>
        /// Creates the card's SYSTEM folder if needed, writes the image there and returns its path.
        /// </summary>
        private static string Write(string card, string name, byte[] image)
        {
            string dir = Path.Combine(card, "SYSTEM");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, image);
            return path;
        }
    }
}
