//********************************************************************
// ファイル名      : SettingWindow.cs
// 作成日          : 2016/01/20
// 概要            : 設定画面
//********************************************************************
using MPlayer_FormVer.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using TrackBarCustom;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// Shows a tabbed dialog for editing a recorder's settings and reads and writes them as a
    /// fixed-layout binary file under a SYSTEM folder of the given directory. The nested
    /// SettingParam converts between typed properties and a 0x900-byte image whose fields sit at
    /// offsets from its paramDatas table, guarded by a header, a model ID and an XOR checksum. On
    /// construction the form fills its controls with defaults, then overlays values loaded from
    /// settings.old, or from settings.bin if that fails. Radio groups map to stored values by their
    /// position in the lists built in the constructor, and track bars by their Value. On OK the
    /// control state is packed into a new SettingParam and written to settings.bin, and
    /// settings.old is deleted so the next load reads the new file.
    /// </summary>
    public class SettingWindow : Form
    {
        /// <summary>
        /// Typed view of one settings file: LoadSetting fills the properties from a file image and
        /// SaveSetting writes them back, while an instance keeps readDataEndAddr across calls.
        /// </summary>
        [DataContract]
        public class SettingParam
        {
            /// <summary>
            /// Four ASCII bytes at offset 0; LoadSetting rejects any file whose first four bytes
            /// differ.
            /// </summary>
            protected readonly string headerID = "SETD";
            /// <summary>
            /// Exclusive end of the checksum region, which runs from the byte after CHECKSUM (0x10)
            /// up to 0xFF.
            /// </summary>
            protected readonly int headDataBlockSize = 0x100;//for checksum.
            /// <summary>
            /// Total size of a written file: the 0x100-byte head block plus the 2048-byte
            /// diagnostic field at 0x100, giving 0x900 = 2304 bytes.
            /// </summary>
            protected readonly int fileSize = 0x900;

            /// <summary>
            /// Written with BitConverter, so its byte order follows the machine; LoadSetting reads
            /// it back the same way and fails on any other ID.
            /// </summary>
            protected readonly ushort modelID = 0x0014;
            /// <summary>
            /// Written into the VERSION byte; LoadSetting does not compare it.
            /// </summary>
            protected readonly byte versionID = 0x00;
            /// <summary>
            /// Offset of the last settings byte written, WIFI_PASS_RESET at 0x2B; stored in
            /// DATA_END_ADDR so a reader knows every field up to 0x2B is present.
            /// </summary>
            protected readonly byte writeDataEndAddr = 0x2b;
            /// <summary>
            /// Highest offset LoadSetting takes settings from; it starts at 0x1D and is replaced by
            /// the file's DATA_END_ADDR when that is at least 0x10, and the new value stays on the
            /// instance for later loads.
            /// </summary>
            protected byte readDataEndAddr = 0x1d;

            /// <summary>
            /// Offset and byte length of each field in the file image; SaveSetting and LoadSetting
            /// address the buffer only through this table, so moving a field here moves it in both.
            /// Unlisted offsets such as 0x1B to 0x2A, 0x2C to 0x7F and 0x91 to 0xFF stay zero on
            /// save.
            /// </summary>
            private readonly Dictionary<PARAM_ID, PARAM> paramDatas = new Dictionary<PARAM_ID, PARAM>() {
            {PARAM_ID.HEADER,                   new PARAM(0x0000, 4)},
            {PARAM_ID.MODEL,                    new PARAM(0x0004, 2)},
            {PARAM_ID.VERSION,                  new PARAM(0x0006, 1)},
            {PARAM_ID.CREATION_DATE,            new PARAM(0x0007, 6)},
            {PARAM_ID.DATA_END_ADDR,            new PARAM(0x000D, 1)},
            {PARAM_ID.NO_VERIFY_CHECKSUM,       new PARAM(0x000E, 1)},
            {PARAM_ID.CHECKSUM,                 new PARAM(0x000F, 1)},

            {PARAM_ID.PARKREC_TIME,             new PARAM(0x0010, 1)},
            {PARAM_ID.PARKREC_OVERWRITE,        new PARAM(0x0011, 1)},
            {PARAM_ID.PARKREC_SENSIBILITY,      new PARAM(0x0012, 1)},
            {PARAM_ID.PARKREC_START,            new PARAM(0x0013, 1)},
            {PARAM_ID.PARKREC_END,              new PARAM(0x0014, 1)},
            {PARAM_ID.AUDIO_RECORD,             new PARAM(0x0015, 1)},
            {PARAM_ID.EVENTREC_SENSIBILITY,     new PARAM(0x0016, 1)},
            {PARAM_ID.MANUAL_OVERWRITE,         new PARAM(0x0017, 1)},
            {PARAM_ID.EVENT_OVERWRITE,          new PARAM(0x0018, 1)},
            {PARAM_ID.VIDEO_QUALITY,            new PARAM(0x0019, 1)},
            {PARAM_ID.GUIDANCE_VOLUME,          new PARAM(0x001a, 1)},
            {PARAM_ID.WIFI_PASS_RESET,          new PARAM(0x002B, 1)},
            {PARAM_ID.RECORDER_VERSION,         new PARAM(0x0080, 4)},
            {PARAM_ID.RECORDER_REVISION,        new PARAM(0x0084, 4)},
            {PARAM_ID.RECORDER_SUBCPU,          new PARAM(0x0088, 9)},
            {PARAM_ID.RECORDER_DIAGNOSTIC,      new PARAM(0x0100, 2048)}
        };


            /// <summary>
            /// Keys into paramDatas; only members with an entry in that table can be passed to the
            /// write and read helpers.
            /// </summary>
            private enum PARAM_ID
            {
                HEADER,
                MODEL,
                VERSION,
                CREATION_DATE,
                DATA_END_ADDR,
                NO_VERIFY_CHECKSUM,
                CHECKSUM,

                PARKREC_TIME,
                PARKREC_OVERWRITE,
                PARKREC_SENSIBILITY,
                PARKREC_START,
                PARKREC_END,
                AUDIO_RECORD,
                EVENTREC_SENSIBILITY,
                MANUAL_OVERWRITE,
                EVENT_OVERWRITE,
                VIDEO_QUALITY,
                GUIDANCE_VOLUME,
                WIFI_PASS_RESET,

                RECORDER_VERSION,
                RECORDER_REVISION,
                RECORDER_SUBCPU,
                RECORDER_DIAGNOSTIC,

                PARAMEND
            }

            /// <summary>
            /// A field's byte offset in the file image and its fixed length; a value is always
            /// copied as exactly Length bytes.
            /// </summary>
            private class PARAM
            {
                public PARAM(int addr_, int length_)
                {
                    Addr = addr_;
                    Length = length_;
                }

                public int Addr { get; set; }
                public int Length { get; set; }
            }

            /// <summary>
            /// Settings are indices into the form's radio lists or track-bar values, each cast to a
            /// single byte on save, so 256 would be stored as 0 and -1 as 0xFF.
            /// </summary>
            [DataMember]
            public int ParkRecTime { get; set; }
            [DataMember]
            public int ParkRecOverWrite { get; set; }
            [DataMember]
            public int ParkRecSense { get; set; }
            [DataMember]
            public int ParkRecStart { get; set; }
            [DataMember]
            public int ParkRecEnd { get; set; }
            [DataMember]
            public int RecordAudio { get; set; }
            [DataMember]
            public int EventRecSense { get; set; }
            [DataMember]
            public int ManualOverWrite { get; set; }
            [DataMember]
            public int EventOverWrite { get; set; }
            [DataMember]
            public int VideoQuality { get; set; }
            [DataMember]
            public int GuidanceVolume { get; set; }
            [DataMember]
            public int PlayVolume { get; set; }
            /// <summary>
            /// Stored as 0xFF for true and 0x00 for false; on load only 0xFF reads back as true.
            /// </summary>
            [DataMember]
            public bool WiFiPassReset { get; set; }

            /// <summary>
            /// Recorder identification texts, stored as zero-padded ASCII in 4-, 4- and 9-byte
            /// fields; on load every NUL character is removed.
            /// </summary>
            [DataMember]
            public string DrvVersion { get; set; }
            [DataMember]
            public string DrvRevision { get; set; }
            [DataMember]
            public string DrvSubCpu { get; set; }
            /// <summary>
            /// Raw block of up to 2048 bytes stored at offset 0x100; null is saved as all zeros.
            /// </summary>
            [DataMember]
            public byte[] Diagnoctic { get; set; }


            /// <summary>
            /// Values SetDefault copies into a SettingParam; each int is a radio-list index or a
            /// track-bar value, e.g. ParkRecTime 0 selects the first park-recording-time button and
            /// ParkRecSense 2 the middle of the 0 to 4 range.
            /// </summary>
            public class Defaults
            {
                public const int ParkRecTime = 0;
                public const int ParkRecOverWrite = 1;
                public const int ParkRecSense = 2;
                public const int ParkRecStartTime = 2;
                public const int ParkRecEndTime = 2;
                public const int RecordAudio = 1;
                public const int ManualRecOverwrite = 1;
                public const int EventRecOverwrite = 1;
                public const int VideoQuality = 1;
                public const int EventRecSense = 2;
                public const int GuidanceVolume = 0;
                public const bool WifiPassReset = false;
            }


            /// <summary>
            /// Builds the whole 0x900-byte image in memory, fills each field through paramDatas,
            /// computes the checksum last and writes the image in one call. Returns 0 on success
            /// and -1 if anything throws, including a text or diagnostic value too long for its
            /// field.
            /// </summary>
            public int SaveSetting(string filePath_)
            {
                try
                {
                    // The new file gets an access rule giving the Everyone account full control,
                    // applied when the stream creates the file.
                    var fileSecurity = new FileSecurity();
                    var rule = new FileSystemAccessRule(new NTAccount("Everyone"), FileSystemRights.FullControl, AccessControlType.Allow);
                    fileSecurity.AddAccessRule(rule);

                    // FileMode.Create replaces any existing file, and FileShare.None keeps other
                    // handles from opening it until the stream closes.
                    using (FileStream fs = new FileStream(filePath_, FileMode.Create, FileSystemRights.Write, FileShare.None, 0x3FBE, FileOptions.None, fileSecurity))
                    {
                        using (BinaryWriter bw = new BinaryWriter(fs))
                        {
                            // Zero-filled, so unlisted offsets and NO_VERIFY_CHECKSUM stay 0; a 0
                            // in NO_VERIFY_CHECKSUM makes LoadSetting verify the checksum.
                            byte[] dataBytes = new byte[fileSize];

                            // Copies the first Length bytes of the source to the field's offset; a
                            // source shorter than Length throws, which is why the text fields are
                            // first padded to full length.
                            Action<byte[], PARAM_ID> write = (bytes, id) =>
                            {
                                int addr = paramDatas[id].Addr;
                                int length = paramDatas[id].Length;
                                Array.Copy(bytes, 0, dataBytes, addr, length);
                            };

                            // The four header characters fill the 4-byte HEADER field exactly.
                            write(Encoding.ASCII.GetBytes(headerID), PARAM_ID.HEADER);  //ヘッダ
                            // GetBytes of a ushort yields two bytes in machine order, e.g. 0x14,
                            // 0x00 on a little-endian machine.
                            write(BitConverter.GetBytes(modelID), PARAM_ID.MODEL);
                            write(new byte[] { versionID }, PARAM_ID.VERSION);
                            write(new byte[] { writeDataEndAddr }, PARAM_ID.DATA_END_ADDR);

                            // Six bytes: year minus 2000, then month, day, hour, minute and
                            // second, each one byte, so years 2000 to 2255 fit without wrapping.
                            DateTime dt = DateTime.Now;
                            write(new byte[] { (byte)(dt.Year - 2000), (byte)dt.Month, (byte)dt.Day, (byte)dt.Hour, (byte)dt.Minute, (byte)dt.Second }, PARAM_ID.CREATION_DATE);

                            // Each setting is truncated to one byte by the cast.
                            write(new byte[] { (byte)ParkRecTime }, PARAM_ID.PARKREC_TIME);
                            write(new byte[] { (byte)ParkRecOverWrite }, PARAM_ID.PARKREC_OVERWRITE);
                            write(new byte[] { (byte)ParkRecSense }, PARAM_ID.PARKREC_SENSIBILITY);
                            write(new byte[] { (byte)ParkRecStart }, PARAM_ID.PARKREC_START);
                            write(new byte[] { (byte)ParkRecEnd }, PARAM_ID.PARKREC_END);
                            write(new byte[] { (byte)RecordAudio }, PARAM_ID.AUDIO_RECORD);
                            write(new byte[] { (byte)EventRecSense }, PARAM_ID.EVENTREC_SENSIBILITY);
                            write(new byte[] { (byte)ManualOverWrite }, PARAM_ID.MANUAL_OVERWRITE);
                            write(new byte[] { (byte)EventOverWrite }, PARAM_ID.EVENT_OVERWRITE);
                            write(new byte[] { (byte) VideoQuality }, PARAM_ID.VIDEO_QUALITY);
                            write(new byte[] { (byte)GuidanceVolume }, PARAM_ID.GUIDANCE_VOLUME);
                            // The checkbox state becomes 0xFF or 0x00, the only two values this
                            // field is written with.
                            write(new byte[] { WiFiPassReset ? (byte)0xff : (byte)0x00 }, PARAM_ID.WIFI_PASS_RESET);

                            // Text fields are padded: a zero buffer of the field's length receives
                            // the ASCII bytes, e.g. a three-character version fills three of four
                            // bytes and leaves the fourth 0; text longer than the field makes
                            // Array.Copy throw and the save return -1.
                            var emptyBytes_v = Enumerable.Repeat((byte)0x00, paramDatas[PARAM_ID.RECORDER_VERSION].Length).ToArray();
                            if (!string.IsNullOrEmpty(DrvVersion))
                            {
                                var drvVBytes = Encoding.ASCII.GetBytes(DrvVersion);
                                Array.Copy(drvVBytes, emptyBytes_v, drvVBytes.Length);
                            }
                            write(emptyBytes_v, PARAM_ID.RECORDER_VERSION);

                            var emptyBytes_rev = Enumerable.Repeat((byte)0x00, paramDatas[PARAM_ID.RECORDER_REVISION].Length).ToArray();
                            if (!string.IsNullOrEmpty(DrvRevision))
                            {
                                var drvRevBytes = Encoding.ASCII.GetBytes(DrvRevision);
                                Array.Copy(drvRevBytes, emptyBytes_rev, drvRevBytes.Length);
                            }
                            write(emptyBytes_rev, PARAM_ID.RECORDER_REVISION);

                            var emptyBytes_sub = Enumerable.Repeat((byte)0x00, paramDatas[PARAM_ID.RECORDER_SUBCPU].Length).ToArray();
                            if (!string.IsNullOrEmpty(DrvSubCpu))
                            {
                                var drvSubBytes = Encoding.ASCII.GetBytes(DrvSubCpu);
                                Array.Copy(drvSubBytes, emptyBytes_sub, drvSubBytes.Length);
                            }
                            write(emptyBytes_sub, PARAM_ID.RECORDER_SUBCPU);

                            // Same padding for the 2048-byte diagnostic block; null leaves it all
                            // zero, and a longer array makes the copy throw.
                            var emptyBytes_diag = Enumerable.Repeat((byte)0x00, paramDatas[PARAM_ID.RECORDER_DIAGNOSTIC].Length).ToArray();
                            if (Diagnoctic != null)
                            {
                                Array.Copy(Diagnoctic, 0, emptyBytes_diag, 0, Diagnoctic.Length);
                            }
                            write(emptyBytes_diag, PARAM_ID.RECORDER_DIAGNOSTIC);
                            
                            // XOR of bytes 0x10 through 0xFF, which covers the settings and the
                            // recorder texts but not the header or the diagnostic block; it must
                            // run after every field in that range is written. The CHECKSUM byte at
                            // 0x0F lies outside the range, so writing it afterwards does not
                            // change the sum.
                            byte checkSum = 0;
                            for (int i = paramDatas[PARAM_ID.CHECKSUM].Addr + 1; i < headDataBlockSize; i++)
                            {
                                checkSum ^= dataBytes[i];
                            }
                            write(new byte[] { checkSum }, PARAM_ID.CHECKSUM);
                            
                            bw.Write(dataBytes);
                        }
                    }
                }
                catch
                {
                    // Any exception ends here; the caller only sees -1.
                    return -1;
                }

                return 0;
            }

            /// <summary>
            /// Reads the whole file, rejects it on a wrong header, wrong model or checksum
            /// mismatch, then copies each setting only if it lies within the file's declared data
            /// range, so settings beyond that range keep whatever the caller put in the properties.
            /// Returns 0 on success, -1 on rejection or on any exception.
            /// </summary>
            public int LoadSetting(string filePath_)
            {
                try
                {
                    using (FileStream fs = File.OpenRead(filePath_))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // Buffer sized to the actual file; a field reaching past its end makes
                            // getBytes throw, which ends in -1.
                            byte[] dataBytes = new byte[fs.Length];
                            Func<PARAM_ID, byte[]> getBytes = (id) =>
                            {
                                int addr = paramDatas[id].Addr;
                                int length = paramDatas[id].Length;
                                byte[] buff = new byte[length];
                                Array.Copy(dataBytes, addr, buff, 0, length);
                                return buff;
                            };

                            // True when the field's last byte is at or below readDataEndAddr; e.g.
                            // with the default 0x1D, VIDEO_QUALITY at 0x19 is read but
                            // WIFI_PASS_RESET at 0x2B is not, while a file declaring 0x2B makes
                            // both readable.
                            Func<PARAM_ID, bool> inRange = (param_id) =>
                            {
                                return paramDatas[param_id].Addr + paramDatas[param_id].Length - 1 <= readDataEndAddr;
                            };

                            fs.Read(dataBytes, 0, dataBytes.Length);
                            // Header and model are checked before anything else; either mismatch
                            // returns -1 with no property changed.
                            if (Encoding.ASCII.GetString(getBytes(PARAM_ID.HEADER)) != headerID) { return -1; }
                            if (BitConverter.ToUInt16(getBytes(PARAM_ID.MODEL), 0) != modelID) { return -1; }

                            // The file's own end marker replaces readDataEndAddr only when it
                            // reaches into the settings area starting at 0x10; smaller values keep
                            // the current limit.
                            byte dataEndAddr = getBytes(PARAM_ID.DATA_END_ADDR)[0];
                            if (dataEndAddr >= 0x10)
                            {
                                readDataEndAddr = dataEndAddr;
                            }

                            // A value of 0xFF here skips checksum verification; SaveSetting always
                            // writes 0, so files it writes are checked.
                            if (getBytes(PARAM_ID.NO_VERIFY_CHECKSUM)[0] != 0xFF)
                            {
                                // Recomputes the XOR over the same 0x10 to 0xFF range SaveSetting
                                // uses and compares it with the stored byte.
                                byte checkSumIn = getBytes(PARAM_ID.CHECKSUM)[0];
                                byte checkSumOut = 0;
                                for (int i = paramDatas[PARAM_ID.CHECKSUM].Addr + 1; i < headDataBlockSize; i++)
                                {
                                    checkSumOut ^= dataBytes[i];
                                }

                                // A mismatch returns -1 before any setting property is changed,
                                // though readDataEndAddr may already have been replaced.
                                if (checkSumOut != checkSumIn) { return -1; }
                            }
                            // Each setting is copied only when inRange allows it; otherwise the
                            // property keeps its prior value, usually the default the caller set.
                            if (inRange(PARAM_ID.PARKREC_TIME))
                            {
                                ParkRecTime = getBytes(PARAM_ID.PARKREC_TIME)[0];
                            }
                            if (inRange(PARAM_ID.PARKREC_OVERWRITE))
                            {
                                ParkRecOverWrite = getBytes(PARAM_ID.PARKREC_OVERWRITE)[0];
                            }
                            if (inRange(PARAM_ID.PARKREC_SENSIBILITY))
                            {
                                ParkRecSense = getBytes(PARAM_ID.PARKREC_SENSIBILITY)[0];
                            }
                            if (inRange(PARAM_ID.PARKREC_START))
                            {
                                ParkRecStart = getBytes(PARAM_ID.PARKREC_START)[0];
                            }
                            if (inRange(PARAM_ID.PARKREC_END))
                            {
                                ParkRecEnd = getBytes(PARAM_ID.PARKREC_END)[0];
                            }
                            if (inRange(PARAM_ID.AUDIO_RECORD))
                            {
                                RecordAudio = getBytes(PARAM_ID.AUDIO_RECORD)[0];
                            }
                            if (inRange(PARAM_ID.EVENTREC_SENSIBILITY))
                            {
                                EventRecSense = getBytes(PARAM_ID.EVENTREC_SENSIBILITY)[0];
                            }
                            if (inRange(PARAM_ID.MANUAL_OVERWRITE))
                            {
                                ManualOverWrite = getBytes(PARAM_ID.MANUAL_OVERWRITE)[0];
                            }
                            if (inRange(PARAM_ID.EVENT_OVERWRITE))
                            {
                                EventOverWrite = getBytes(PARAM_ID.EVENT_OVERWRITE)[0];
                            }
                            if (inRange(PARAM_ID.VIDEO_QUALITY))
                            {
                                VideoQuality = getBytes(PARAM_ID.VIDEO_QUALITY)[0];
                            }
                            if (inRange(PARAM_ID.GUIDANCE_VOLUME))
                            {
                                GuidanceVolume = getBytes(PARAM_ID.GUIDANCE_VOLUME)[0];
                            }
                            if (inRange(PARAM_ID.WIFI_PASS_RESET))
                            {
                                // Only 0xFF counts as set; any other byte, including 0x01, reads
                                // as false.
                                WiFiPassReset = (getBytes(PARAM_ID.WIFI_PASS_RESET)[0] == 0xff) ? true : false;
                            }

                            // Read without a range check; the 2048-byte field ends at 0x8FF, so a
                            // file shorter than 0x900 bytes throws here and the method returns -1
                            // even though the settings above were already assigned.
                            Diagnoctic = getBytes(PARAM_ID.RECORDER_DIAGNOSTIC);
                            // ASCII decoding keeps the zero padding as NUL characters, which
                            // Replace removes, so an all-zero field becomes an empty string.
                            DrvVersion = Encoding.ASCII.GetString(getBytes(PARAM_ID.RECORDER_VERSION)).Replace("\0", string.Empty);
                            DrvRevision = Encoding.ASCII.GetString(getBytes(PARAM_ID.RECORDER_REVISION)).Replace("\0", string.Empty);
                            DrvSubCpu = Encoding.ASCII.GetString(getBytes(PARAM_ID.RECORDER_SUBCPU)).Replace("\0", string.Empty);
                        }
                    }
                }
                catch
                {
                    return -1;
                }

                return 0;
            }

            /// <summary>
            /// Loads from baseDirectory_\SYSTEM, trying settings.old first and falling back to
            /// settings.bin only when that fails; returns LoadSetting's 0 or -1. The form's
            /// constructor uses the same order.
            /// </summary>
            public int Read(string baseDirectory_)
            {
                string fileLocation = Path.Combine(baseDirectory_, "SYSTEM");
                string filePath = Path.Combine(fileLocation, "settings.bin");
                string filePath_old = Path.Combine(fileLocation, "settings.old");

                var res = LoadSetting(filePath_old);
                if (res == 0)
                    return res;

                return LoadSetting(filePath);
            }

            /// <summary>
            /// Returns the two bytes of year_ in machine order, reversed when little2big_ is true;
            /// on a little-endian machine 2016 (0x07E0) gives E0 07, reversed to 07 E0.
            /// </summary>
            private byte[] GetYearByte(ushort year_, bool little2big_ = true)
            {
                byte[] yearData = BitConverter.GetBytes(year_);
                if (little2big_) yearData = yearData.Reverse().ToArray();
                return yearData;
            }
        }

        /// <summary>
        /// Colors the constructor applies to the custom tab control, overriding the styling set in
        /// InitializeComponent.
        /// </summary>
        private readonly Color tabBgColor = Color.FromArgb(6, 6, 6);
        private readonly Color tabNormalColor = Color.FromArgb(6, 6, 6);
        private readonly Color tabNormalText = Color.FromArgb(160, 160, 160);
        private readonly Color tabSelectColor = Color.FromArgb(48, 48, 48);
        private readonly Color tabSelectText = Color.White;
        private Color borderActiveColor = Color.FromArgb(96, 96, 96);
        private float borderActiveWidth = 1;
        #region Parking Rec Setting

        /// <summary>
        /// Radio groups listed in stored-value order: the index of the checked button is the byte
        /// saved, and a loaded byte selects the button at that index, so reordering a list changes
        /// the meaning of existing files.
        /// </summary>
        private List<RadioButton> radiosParkRecTime;
        private List<RadioButton> radiosParkRecOverWrite;
        private List<RadioButton> radiosParkRecStart;
        private List<RadioButton> radiosParkRecEnd;

        #endregion Parking Rec Setting

        #region Video rec Setting

        private List<RadioButton> radiosRecordAudio;
        private List<RadioButton> radiosManualOverWrite;
        private List<RadioButton> radiosEventOverWrite;
        private List<RadioButton> radiosVideoQuality;

        #endregion Video rec Setting

        #region File Directory
        /// <summary>
        /// Paths under the constructor's directory: SYSTEM, SYSTEM\settings.bin and
        /// SYSTEM\settings.old.
        /// </summary>
        private string fileLocation;
        private string filePath;
        private string filePath_old;

        /// <summary>
        /// Recorder texts and diagnostic block from the last successful load; the form does not
        /// edit them and SaveConfig writes them back unchanged, or null if nothing was loaded.
        /// </summary>
        private string drvVersion;
        private string drvRevision;
        private string drvSubCpu;
        private byte[] diagnoctic;

        #endregion File Directory

        private Label labelEventSense;

        private Panel panel13;
        private RadioButton radio_ParkRecEnd_Off;
        private RadioButton radio_ParkRecEnd_b1m;
        private RadioButton radio_ParkRecEnd_b30s;
        private RadioButton radio_ParkRecEnd_b3m;
        private Panel panel18;
        private RadioButton radio_ParkRecStart_Off;
        private RadioButton radio_ParkRecStart_a1m;
        private RadioButton radio_ParkRecStart_a30s;
        private RadioButton radio_ParkRecStart_a3m;
        private Panel panel10;
        private RadioButton radio_ParkRecTime_Off;
        private RadioButton radio_ParkRecTime_15s;
        private RadioButton radio_ParkRecTime_30s;
        private RadioButton radio_ParkRecTime_1m;

        /// <summary>
        /// Shows the event sensitivity track-bar value plus one.
        /// </summary>
        private Label label_EventRecSenseValue;
        private TrackBarCustom.FakeTrackBar trackBar_EventRecSense;
        private Label label_EventRecSens_Low;
        private Label label_EventRecSens_High;

        private Panel panel4;
        private Label labelGuidanceVol;
        private TrackBarCustom.FakeTrackBar trackBar_Guidance;

        /// <summary>
        /// Shows the parking sensitivity track-bar value plus one.
        /// </summary>
        private Label label_ParkRecSenseValue;
        private TrackBarCustom.FakeTrackBar trackBar_ParkRecSense;
        private Label label_ParkEventSens_High;
        private Label label_ParkEventSens_Low;
        private Label labelDrvVersion;

        /// <summary>
        /// Builds the dialog for settings stored under settingDirectory_\SYSTEM. The radio lists
        /// must exist before DefaultSetting and LoadConfig index them, and track-bar ranges are set
        /// before any value is assigned.
        /// </summary>
        public SettingWindow(string settingDirectory_)
        {
            InitializeComponent();

            // List order defines the stored values, e.g. ParkRecTime 0 is Off, 1 is 15 s, 2 is 30
            // s and 3 is 1 min; VideoQuality 0 is High, 1 Standard and 2 Long.
            radiosParkRecTime = new List<RadioButton>() { radio_ParkRecTime_Off, radio_ParkRecTime_15s, radio_ParkRecTime_30s, radio_ParkRecTime_1m };
            radiosParkRecOverWrite = new List<RadioButton>() { radio_ParkOverWrite_Off, radio_ParkOverWrite_On };
            radiosParkRecStart = new List<RadioButton>() { radio_ParkRecStart_Off, radio_ParkRecStart_a30s, radio_ParkRecStart_a1m, radio_ParkRecStart_a3m };
            radiosParkRecEnd = new List<RadioButton>() { radio_ParkRecEnd_Off, radio_ParkRecEnd_b30s, radio_ParkRecEnd_b1m, radio_ParkRecEnd_b3m };
            radiosRecordAudio = new List<RadioButton>() { radioAudioRec_Off, radioAudioRec_On };
            radiosManualOverWrite = new List<RadioButton>() { radio_ManualRecOverWrite_Off, radio_ManualRecOverWrite_On };
            radiosEventOverWrite = new List<RadioButton>() { radio_EventRecOverWrite_Off, radio_EventRecOverWrite_On };
            radiosVideoQuality = new List<RadioButton>() { radio_VideoQuality_High, radio_VideoQuality_Standard, radio_VideoQuality_Long };

            // Replaces the designer's English texts with strings from the resources.
            this.Text = Resources.STRING_TITLE_DRV_SETTING;
            tabPageParkining.Text = Resources.STRING_PARKREC_SETTING;
            labelParkRecTime.Text = Resources.STRING_PARKREC_TIME;
            radio_ParkRecTime_Off.Text = Resources.STRING_PARKREC_TIME_OFF;
            radio_ParkRecTime_15s.Text = Resources.STRING_PARKREC_TIME_15;
            radio_ParkRecTime_30s.Text = Resources.STRING_PARKREC_TIME_30;
            radio_ParkRecTime_1m.Text = Resources.STRING_PARKREC_TIME_60;
            labelParkOverWrite.Text = Resources.STRING_PARKREC_OVERWRITE;
            radio_ParkOverWrite_Off.Text = Resources.STRING_PARKREC_OVERWRITE_OFF;
            radio_ParkOverWrite_On.Text = Resources.STRING_PARKREC_OVERWRITE_ON;
            labelParkSense.Text = Resources.STRING_PARKREC_SENSIBILITY;
            label_ParkEventSens_Low.Text = Resources.STRING_SENSE_LOW;
            label_ParkEventSens_High.Text = Resources.STRING_SENSE_HIGH;
            labelParkStart.Text = Resources.STRING_PARKREC_START;
            radio_ParkRecStart_Off.Text = Resources.STRING_PARKREC_START_OFF;
            radio_ParkRecStart_a30s.Text = Resources.STRING_PARKREC_START_30;
            radio_ParkRecStart_a1m.Text = Resources.STRING_PARKREC_START_60;
            radio_ParkRecStart_a3m.Text = Resources.STRING_PARKREC_START_180;
            labelParkEnd.Text = Resources.STRING_PARKREC_END;
            radio_ParkRecEnd_Off.Text = Resources.STRING_PARKREC_END_OFF;
            radio_ParkRecEnd_b30s.Text = Resources.STRING_PARKREC_END_30;
            radio_ParkRecEnd_b1m.Text = Resources.STRING_PARKREC_END_60;
            radio_ParkRecEnd_b3m.Text = Resources.STRING_PARKREC_END_180;

            tabPageVideo.Text = Resources.STRING_VIDEOREC_SETTING;
            labelAudioRec.Text = Resources.STRING_VIDEO_AUDIOREC;
            radioAudioRec_Off.Text = Resources.STRING_VIDEO_AUDIOREC_OFF;
            radioAudioRec_On.Text = Resources.STRING_VIDEO_AUDIOREC_ON;
            labelOverWriteManual.Text = Resources.STRING_MANUALREC_OVERWRITE;
            radio_ManualRecOverWrite_Off.Text = Resources.STRING_MANUALREC_OVERWRITE_OFF;
            radio_ManualRecOverWrite_On.Text = Resources.STRING_MANUALREC_OVERWRITE_ON;
            labelOverWriteEvent.Text = Resources.STRING_EVENTREC_OVERWRITE;
            radio_EventRecOverWrite_Off.Text = Resources.STRING_EVENTREC_OVERWRITE_OFF;
            radio_EventRecOverWrite_On.Text = Resources.STRING_EVENTREC_OVERWRITE_ON;

            labelVideoQuality.Text = Resources.STRING_VIDEOQUALITY;
            radio_VideoQuality_High.Text = Resources.STRING_VIDEOQUALITY_HIGH;
            radio_VideoQuality_Standard.Text = Resources.STRING_VIDEOQUALITY_NORMAL;
            radio_VideoQuality_Long.Text = Resources.STRING_VIDEOQUALITY_LONG;

            labelEventSense.Text = Resources.STRING_EVENTREC_SENSE;
            label_EventRecSens_Low.Text = Resources.STRING_SENSE_LOW;
            label_EventRecSens_High.Text = Resources.STRING_SENSE_HIGH;

            tabPageSystem.Text = Resources.STRING_SYSTEM_SETTING;
            labelGuideVolume.Text = Resources.STRING_GUIDANCE_VOLUME;

            tabPageWiFi.Text = Resources.STRING_SET_WIFI;
            labelWiFi_PassReset.Text = Resources.STRING_SET_WIFI_RESET_PASS;
            labelWifi_Info.Text = Resources.STRING_SET_WIFI_RESET_PASS_INFO;
            chBoxWiFi_PassReset.Text = Resources.STRING_SET_WIFI_RESET_PASSWORD;

            buttonDefault.Text = Resources.STRING_RESET_SETTING;
            buttonCancel.Text = Resources.STRING_CANCEL;
            // Tool Tip
            addToolTip(picBox_ParkRecTime, Resources.STRING_PARKREC_TIME_INFO);
            // Each help icon, and the two audio radio buttons, get their tooltip text from the
            // resources.
            addToolTip(picBox_ParkOverWrite, Resources.STRING_PARKREC_OVERWRITE_INFO);


            addToolTip(picBox_ParkRecSense, Resources.STRING_PARKREC_SENSIBILITY_INFO);

            addToolTip(picBox_ParkRecStart, Resources.STRING_PARKREC_START_INFO);
            addToolTip(picBox_ParkRecEnd, Resources.STRING_PARKREC_END_INFO);

            addToolTip(picBox_RecordAudio, Resources.STRING_VIDEO_AUDIOREC_INFO);
            addToolTip(radioAudioRec_Off, Resources.STRING_VIDEO_AUDIOREC_OFF_INFO);
            addToolTip(radioAudioRec_On, Resources.STRING_VIDEO_AUDIOREC_ON_INFO);

            addToolTip(picBox_ManualRecOverWrite, Resources.STRING_MANUALREC_OVERWRITE_INFO);

            addToolTip(picBox_EventRecOverWrite, Resources.STRING_EVENTREC_OVERWRITE_INFO);

            addToolTip(picBox_VideoQuality, Resources.STRING_VIDEOQUALITY_INFO);

            addToolTip(picBox_EventRecSens, Resources.STRING_EVENTREC_SENSE_INFO);
            addToolTip(picBox_GuideVolume, Resources.STRING_GUIDANCE_VOLUME_INFO);

            #region Design

            // Tab colors and borders overwrite those set in InitializeComponent; normal tabs get
            // no border and the active tab a 1-pixel one.
            tabControl.NormalTabs.BackColor = tabNormalColor;
                tabControl.NormalTabs.TextColor = tabNormalText;
                tabControl.ActiveTabs.BackColor = tabSelectColor;
                tabControl.ActiveTabs.TextColor = tabSelectText;
                tabControl.BgColor = tabBgColor;

                tabControl.NormalTabs.Border.Width = 0;
                tabControl.ActiveTabs.Border.Color = borderActiveColor;
                tabControl.ActiveTabs.Border.Width = borderActiveWidth;

                // The parking, video and system pages take the selected-tab color; the Wi-Fi page
                // is not part of this chain.
                tabPageParkining.BackColor =
                tabPageVideo.BackColor =
                tabPageSystem.BackColor =
                    tabSelectColor;
            #endregion

            #region FakeTrackBar Settions

            // Sets Maximum, then Minimum, then Value on a track bar, skipping a null one.
            Action<FakeTrackBar, int, int, int> setMaxMin = (ftb, max, min, std) =>
            {
                if (ftb != null)
                {
                    ftb.Maximum = max;
                    ftb.Minimum = min;
                    ftb.Value = std;
                }
            };

            // Both sensitivity bars run 0 to 4 starting at 2; guidance volume runs 0 to 5 starting
            // at 0.
            setMaxMin(trackBar_ParkRecSense, 4, 0, 2);
            setMaxMin(trackBar_EventRecSense, 4, 0, 2);
            setMaxMin(trackBar_Guidance, 5, 0, 0);


            #endregion

            // Defaults go in first, so if neither file loads the controls still show default
            // values.
            DefaultSetting();

            this.fileLocation = Path.Combine(settingDirectory_, "SYSTEM");
            this.filePath = Path.Combine(fileLocation, "settings.bin");
            this.filePath_old = Path.Combine(fileLocation, "settings.old");
            // settings.old takes priority; settings.bin is read only when it fails, and a message
            // appears only when both fail.
            if (!LoadConfig(this.filePath_old))
            {
                if (!LoadConfig(this.filePath))
                {
                    MessageBox.Show(Resources.STRING_SET_FILE_NONREAD);
                }
            }

            // Shows "----" when no recorder version was loaded.
            labelDrvVersion.Text = Resources.STRING_DRV_VERSION + (string.IsNullOrEmpty(drvVersion) ? ("----") : drvVersion);

            #region font adjust
            // Each listed control gets a new font of the same family with its size multiplied by
            // MainForm.Instance.FontMulti, e.g. 10 pt with a factor of 1.2 becomes 12 pt; this
            // runs once per window in the constructor.
            List<Control> myPageFontAdjusts = new List<Control>() { tabPageParkining, tabPageVideo, tabPageSystem };
            foreach (Control c in myPageFontAdjusts)
            {
                c.Font = new Font(c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti);
            }

            List<Control> bottomFontAdjusts = new List<Control>() { buttonOK, buttonCancel, buttonDefault, labelDrvVersion };
            foreach (Control c in bottomFontAdjusts)
            {
                c.Font = new Font(c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti);
            }

            List<Control> parkFontAdjusts = new List<Control>() 
            { 
                panelParkRecTime, labelParkSense, panelParkSense, labelParkOverWrite, panelParkOverWrite, labelParkStart, panelParkStart, labelParkEnd, panelParkEnd
            };
            foreach (Control c in parkFontAdjusts)
            {
                c.Font = new Font(c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti);
            }

            List<Control> videoFontAdjusts = new List<Control>() { 
                labelAudioRec, panelAudioRec, 
                labelOverWriteEvent, panelOverWriteEvent, 
                labelOverWriteManual, panelOverWriteManual, 
                labelVideoQuality, panelVideoQuality, 
                labelEventSense, panelEventSense
            };
            foreach (Control c in videoFontAdjusts)
            {
                c.Font = new Font(c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti);
            }
            List<Control> systemFontAdjusts = new List<Control>() { labelGuideVolume, labelGuidanceVol, panelGuideVolume };
            foreach (Control c in systemFontAdjusts)
            {
                c.Font = new Font(c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti);
            }

            List<Control> wifiFontAdjusts = new List<Control>() { labelWifi_Info, labelWiFi_PassReset, chBoxWiFi_PassReset };
            foreach (Control c in wifiFontAdjusts)
            {
                c.Font = new Font(c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti);
            }
            #endregion
        }

        /// <summary>
        /// Creates a separate ToolTip per control; an AutoPopDelay of 10000 ms keeps the text up
        /// for 10 seconds.
        /// </summary>
        private void addToolTip(Control bg, string str)
        {
            //ToolTipのインスタンス化
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 10000;
            //SetToolTipでツールチップのウィンドウとToolTipに表示するテキストを関連づける
            toolTip1.SetToolTip(bg, str);
        }

        /// <summary>
        /// Resets every editable control to SettingParam.Defaults by indexing the radio lists with
        /// the default values; the recorder texts and diagnostic fields are left as they are, and
        /// nothing is written to disk.
        /// </summary>
        private void DefaultSetting()
        {
            SettingParam sp = new SettingParam();
            SetDefault(ref sp);

            #region Pegin Rec Setting
            radiosParkRecTime[sp.ParkRecTime].Checked = true;
            radiosParkRecOverWrite[sp.ParkRecOverWrite].Checked = true;
            trackBar_ParkRecSense.Value = sp.ParkRecSense;
            radiosParkRecStart[sp.ParkRecStart].Checked = true;
            radiosParkRecEnd[sp.ParkRecEnd].Checked = true;
            #endregion

            #region Video Rec Setting
            radiosRecordAudio[sp.RecordAudio].Checked = true;
            trackBar_EventRecSense.Value = sp.EventRecSense;
            radiosManualOverWrite[sp.ManualOverWrite].Checked = true;
            radiosEventOverWrite[sp.EventOverWrite].Checked = true;
            radiosVideoQuality[sp.VideoQuality].Checked = true;

            #endregion

            #region System Setting
            trackBar_Guidance.Value = sp.GuidanceVolume;
            #endregion

            #region Wifi Setting
            chBoxWiFi_PassReset.Checked = sp.WiFiPassReset;
            #endregion
        }

        //レイアウトの微調整
        private void SettingWindow_Load(object sender, EventArgs e)
        {
            // The labels are AutoSize, so their width depends on the localized text and scaled
            // font set in the constructor; each help icon is moved to start at its label's right
            // edge once the form loads.
            picBox_ParkRecTime.Left = labelParkRecTime.Right;
            picBox_ParkOverWrite.Left = labelParkOverWrite.Right;
            picBox_ParkRecSense.Left = labelParkSense.Right;
            picBox_ParkRecStart.Left = labelParkStart.Right;
            picBox_ParkRecEnd.Left = labelParkEnd.Right;

            picBox_RecordAudio.Left = labelAudioRec.Right;
            picBox_ManualRecOverWrite.Left = labelOverWriteManual.Right;
            picBox_EventRecOverWrite.Left = labelOverWriteEvent.Right;
            picBox_VideoQuality.Left = labelVideoQuality.Right;
            picBox_EventRecSens.Left = labelEventSense.Right;

            picBox_VideoQuality.Left = labelVideoQuality.Right;
            picBox_RecordAudio.Left = labelAudioRec.Right;
            picBox_GuideVolume.Left = labelGuideVolume.Right;
        }

        /// <summary>
        /// Shows the bar's 0 to 4 value as 1 to 5, e.g. the default 2 appears as 3.
        /// </summary>
        private void TrackBar_ParkRecSense_ValueChanged(object sender, EventArgs e)
        {
            label_ParkRecSenseValue.Text = (trackBar_ParkRecSense.Value + 1).ToString();
            switch (trackBar_ParkRecSense.Value)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Same 1-to-5 display for the event sensitivity bar.
        /// </summary>
        private void TrackBar_EventRecSense_ValueChanged(object sender, EventArgs e)
        {
            label_EventRecSenseValue.Text = (trackBar_EventRecSense.Value + 1).ToString();
            switch (trackBar_EventRecSense.Value)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                default:
                    break;
            }
        }

        private void TrackBarBuzzer_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Value 0 shows the resource text for off; 1 to 5 show the number itself.
        /// </summary>
        private void TrackBarGuidance_ValueChanged(object sender, EventArgs e)
        {
            if (trackBar_Guidance.Value == 0)
            {
                labelGuidanceVol.Text = Resources.STRING_GUIDANCE_VOLUME_OFF;
                return;
            }
            labelGuidanceVol.Text = trackBar_Guidance.Value.ToString();
        }

        #region Button Events

        /// <summary>
        /// Asks for confirmation, then resets only the controls; the file changes only if OK is
        /// used afterwards.
        /// </summary>
        private void ButtonDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.STRING_RESET_SETTING_CONFIRM, Resources.STRING_COMFIRM, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DefaultSetting();
            }
        }

        /// <summary>
        /// After a Yes the window closes whatever SaveToFile reports, since SaveToFile shows its
        /// own message.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.STRING_SET_CONFIRM_SAVE, Resources.STRING_COMFIRM, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SaveToFile();
                this.Close();
            }
        }

        /// <summary>
        /// Saves the controls to settings.bin, creating the SYSTEM folder if needed. A drive that
        /// is not ready, or a folder that cannot be created, shows the write-error message and
        /// closes the form.
        /// </summary>
        private void SaveToFile()
        {
            DriveInfo drive = new DriveInfo(fileLocation);
            if (!drive.IsReady)
            {
                MessageBox.Show(Resources.STRING_SET_NONWRITE);
                this.Close();
                return;
            }
            try
            {
                if (!Directory.Exists(fileLocation))
                {
                    Directory.CreateDirectory(fileLocation);
                }
            }
            catch
            {
                MessageBox.Show(Resources.STRING_SET_NONWRITE);
                this.Close();
                return;
            }

            // settings.old is deleted only after a successful save: loading prefers settings.old,
            // so leaving it would make the next open show the older values. A failed delete is
            // logged and the save still counts as done.
            if (SaveConfig(this.filePath))
            {
                if (File.Exists(filePath_old))
                {
                    try
                    {
                        File.Delete(filePath_old);
                    }
                    catch (Exception ex_)
                    {
                        MainForm.Log.Write(ex_.ToString());
                    }
                }
                MessageBox.Show(Resources.STRING_SET_SAVE);
                return;
            }
            // Reached when SaveConfig fails; settings.old is kept, so the previous settings still
            // load next time.
            MessageBox.Show(Resources.STRING_SET_NONWRITE);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Button Events


        /// <summary>
        /// Loads filePath_ into a defaulted SettingParam and copies the result into the controls
        /// and the recorder fields. Returns false if the file is rejected or anything throws, e.g.
        /// a stored index of 4 for a two-button group makes the list indexer throw; controls set
        /// before the throw keep their new state.
        /// </summary>
        private bool LoadConfig(string filePath_)
        {
            try
            {
                SettingParam sp = new SettingParam();
                SetDefault(ref sp);
                if (sp.LoadSetting(filePath_) == -1)
                {
                    //Load Error
                    return false;
                }

                #region Pegin Rec Setting
                // Each stored byte indexes its radio list directly.
                radiosParkRecTime[sp.ParkRecTime].Checked = true;
                radiosParkRecOverWrite[sp.ParkRecOverWrite].Checked = true;
                trackBar_ParkRecSense.Value = sp.ParkRecSense;
                radiosParkRecStart[sp.ParkRecStart].Checked = true;
                radiosParkRecEnd[sp.ParkRecEnd].Checked = true;
                #endregion

                #region Video Rec Setting
                radiosRecordAudio[sp.RecordAudio].Checked = true;
                trackBar_EventRecSense.Value = sp.EventRecSense;
                radiosManualOverWrite[sp.ManualOverWrite].Checked = true;
                radiosEventOverWrite[sp.EventOverWrite].Checked = true;
                radiosVideoQuality[sp.VideoQuality].Checked = true;

                #endregion

                #region System Setting
                trackBar_Guidance.Value = sp.GuidanceVolume;
                #endregion

                #region Wifi Setting
                chBoxWiFi_PassReset.Checked = sp.WiFiPassReset;
                #endregion

                #region Drive Recorder Setting
                // Kept so SaveConfig can write them back unchanged.
                drvVersion = sp.DrvVersion;
                drvRevision = sp.DrvRevision;
                drvSubCpu = sp.DrvSubCpu;
                diagnoctic = sp.Diagnoctic;
                #endregion
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts SettingParam.Defaults into every setting property and sets the recorder texts and
        /// diagnostic block to null.
        /// </summary>
        private void SetDefault(ref SettingParam sp)
        {
            sp.ParkRecTime = SettingParam.Defaults.ParkRecTime;
            sp.ParkRecOverWrite = SettingParam.Defaults.ParkRecOverWrite;
            sp.ParkRecSense = SettingParam.Defaults.ParkRecSense;
            sp.ParkRecStart = SettingParam.Defaults.ParkRecStartTime;
            sp.ParkRecEnd = SettingParam.Defaults.ParkRecEndTime;
            sp.RecordAudio = SettingParam.Defaults.RecordAudio;
            sp.EventRecSense = SettingParam.Defaults.EventRecSense;
            sp.ManualOverWrite = SettingParam.Defaults.ManualRecOverwrite;
            sp.EventOverWrite = SettingParam.Defaults.EventRecOverwrite;
            sp.VideoQuality = SettingParam.Defaults.VideoQuality;
            sp.GuidanceVolume = SettingParam.Defaults.GuidanceVolume;
            sp.WiFiPassReset = SettingParam.Defaults.WifiPassReset;
            sp.DrvVersion = null;
            sp.DrvRevision = null;
            sp.DrvSubCpu = null;
            sp.Diagnoctic = null;
        }

        /// <summary>
        /// Collects the current control state into a new SettingParam and writes it with
        /// SaveSetting; returns false on a nonzero result or any exception.
        /// </summary>
        private bool SaveConfig(string filePath_)
        {
            // Index of the first checked button in a list, or -1 if none is checked; -1 later
            // becomes 0xFF in SaveSetting's byte cast.
            Func<List<RadioButton>, int> getIndexOfRadioButton = (radios) =>
            {
                var ans = from item in radios.Select((radio, index) => new { radio, index })
                          where item.radio.Checked
                          select item.index;
                if (ans.Count() != 0)
                {
                    return ans.First();
                }
                return -1;
            };

            try
            {
                // Recorder texts and diagnostic block come from the last load, so a save keeps
                // what the file held.
                SettingParam sp = new SettingParam()
                {
                    ParkRecTime = getIndexOfRadioButton(radiosParkRecTime),
                    ParkRecOverWrite = getIndexOfRadioButton(radiosParkRecOverWrite),
                    ParkRecSense = trackBar_ParkRecSense.Value,
                    ParkRecStart = getIndexOfRadioButton(radiosParkRecStart),
                    ParkRecEnd =  getIndexOfRadioButton(radiosParkRecEnd),
                    RecordAudio = getIndexOfRadioButton(radiosRecordAudio),
                    EventRecSense = trackBar_EventRecSense.Value,
                    ManualOverWrite = getIndexOfRadioButton(radiosManualOverWrite),
                    EventOverWrite = getIndexOfRadioButton(radiosEventOverWrite),
                    VideoQuality = getIndexOfRadioButton(radiosVideoQuality),
                    GuidanceVolume = trackBar_Guidance.Value,
                    WiFiPassReset = chBoxWiFi_PassReset.Checked,
                    DrvVersion = drvVersion,
                    DrvRevision = drvRevision,
                    DrvSubCpu = drvSubCpu,
                    Diagnoctic = diagnoctic
                };

                if (sp.SaveSetting(filePath_) != 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        #region デストラクタ

        // 関数 dispose: 使用中/未使用のリソースのクリーンアップ
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // 基本クラス inherited formdispose 関数を実行
            base.Dispose(disposing);
        }
        #endregion

        #region Designer

        // 関数initializeComponent
        private void InitializeComponent()
        {
            OriginalTabControl.TabProperties tabProperties1 = new OriginalTabControl.TabProperties();
            OriginalTabControl.Borders borders1 = new OriginalTabControl.Borders();
            OriginalTabControl.TabProperties tabProperties2 = new OriginalTabControl.TabProperties();
            OriginalTabControl.Borders borders2 = new OriginalTabControl.Borders();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingWindow));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDrvVersion = new System.Windows.Forms.Label();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.tabControl = new MPlayer_FormVer.OriginalTabControl();
            this.tabPageParkining = new System.Windows.Forms.TabPage();
            this.picBox_ParkRecEnd = new System.Windows.Forms.PictureBox();
            this.labelParkEnd = new System.Windows.Forms.Label();
            this.panelParkEnd = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.radio_ParkRecEnd_Off = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecEnd_b1m = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecEnd_b30s = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecEnd_b3m = new System.Windows.Forms.RadioButton();
            this.labelParkOverWrite = new System.Windows.Forms.Label();
            this.picBox_ParkOverWrite = new System.Windows.Forms.PictureBox();
            this.panelParkOverWrite = new System.Windows.Forms.Panel();
            this.radio_ParkOverWrite_On = new System.Windows.Forms.RadioButton();
            this.radio_ParkOverWrite_Off = new System.Windows.Forms.RadioButton();
            this.picBox_ParkRecStart = new System.Windows.Forms.PictureBox();
            this.picBox_ParkRecSense = new System.Windows.Forms.PictureBox();
            this.labelParkStart = new System.Windows.Forms.Label();
            this.picBox_ParkRecTime = new System.Windows.Forms.PictureBox();
            this.panelParkStart = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.radio_ParkRecStart_Off = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecStart_a1m = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecStart_a30s = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecStart_a3m = new System.Windows.Forms.RadioButton();
            this.labelParkRecTime = new System.Windows.Forms.Label();
            this.panelParkRecTime = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.radio_ParkRecTime_Off = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecTime_15s = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecTime_30s = new System.Windows.Forms.RadioButton();
            this.radio_ParkRecTime_1m = new System.Windows.Forms.RadioButton();
            this.labelParkSense = new System.Windows.Forms.Label();
            this.panelParkSense = new System.Windows.Forms.Panel();
            this.label_ParkRecSenseValue = new System.Windows.Forms.Label();
            this.trackBar_ParkRecSense = new TrackBarCustom.FakeTrackBar();
            this.label_ParkEventSens_High = new System.Windows.Forms.Label();
            this.label_ParkEventSens_Low = new System.Windows.Forms.Label();
            this.tabPageVideo = new System.Windows.Forms.TabPage();
            this.labelOverWriteEvent = new System.Windows.Forms.Label();
            this.picBox_EventRecOverWrite = new System.Windows.Forms.PictureBox();
            this.panelOverWriteEvent = new System.Windows.Forms.Panel();
            this.radio_EventRecOverWrite_On = new System.Windows.Forms.RadioButton();
            this.radio_EventRecOverWrite_Off = new System.Windows.Forms.RadioButton();
            this.labelOverWriteManual = new System.Windows.Forms.Label();
            this.picBox_ManualRecOverWrite = new System.Windows.Forms.PictureBox();
            this.panelOverWriteManual = new System.Windows.Forms.Panel();
            this.radio_ManualRecOverWrite_On = new System.Windows.Forms.RadioButton();
            this.radio_ManualRecOverWrite_Off = new System.Windows.Forms.RadioButton();
            this.labelAudioRec = new System.Windows.Forms.Label();
            this.picBox_RecordAudio = new System.Windows.Forms.PictureBox();
            this.panelAudioRec = new System.Windows.Forms.Panel();
            this.radioAudioRec_On = new System.Windows.Forms.RadioButton();
            this.radioAudioRec_Off = new System.Windows.Forms.RadioButton();
            this.labelVideoQuality = new System.Windows.Forms.Label();
            this.picBox_VideoQuality = new System.Windows.Forms.PictureBox();
            this.panelVideoQuality = new System.Windows.Forms.Panel();
            this.radio_VideoQuality_Long = new System.Windows.Forms.RadioButton();
            this.radio_VideoQuality_Standard = new System.Windows.Forms.RadioButton();
            this.radio_VideoQuality_High = new System.Windows.Forms.RadioButton();
            this.labelEventSense = new System.Windows.Forms.Label();
            this.picBox_EventRecSens = new System.Windows.Forms.PictureBox();
            this.panelEventSense = new System.Windows.Forms.Panel();
            this.label_EventRecSenseValue = new System.Windows.Forms.Label();
            this.trackBar_EventRecSense = new TrackBarCustom.FakeTrackBar();
            this.label_EventRecSens_Low = new System.Windows.Forms.Label();
            this.label_EventRecSens_High = new System.Windows.Forms.Label();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.picBox_GuideVolume = new System.Windows.Forms.PictureBox();
            this.labelGuideVolume = new System.Windows.Forms.Label();
            this.panelGuideVolume = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.trackBar_Guidance = new TrackBarCustom.FakeTrackBar();
            this.labelGuidanceVol = new System.Windows.Forms.Label();
            this.tabPageWiFi = new System.Windows.Forms.TabPage();
            this.labelWiFi_PassReset = new System.Windows.Forms.Label();
            this.panelWiFi_PassReset = new System.Windows.Forms.Panel();
            this.chBoxWiFi_PassReset = new System.Windows.Forms.CheckBox();
            this.labelWifi_Info = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageParkining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecEnd)).BeginInit();
            this.panelParkEnd.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkOverWrite)).BeginInit();
            this.panelParkOverWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecSense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecTime)).BeginInit();
            this.panelParkStart.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panelParkRecTime.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelParkSense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ParkRecSense)).BeginInit();
            this.tabPageVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_EventRecOverWrite)).BeginInit();
            this.panelOverWriteEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ManualRecOverWrite)).BeginInit();
            this.panelOverWriteManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_RecordAudio)).BeginInit();
            this.panelAudioRec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_VideoQuality)).BeginInit();
            this.panelVideoQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_EventRecSens)).BeginInit();
            this.panelEventSense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_EventRecSense)).BeginInit();
            this.tabPageSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_GuideVolume)).BeginInit();
            this.panelGuideVolume.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Guidance)).BeginInit();
            this.tabPageWiFi.SuspendLayout();
            this.panelWiFi_PassReset.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(441, 525);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(347, 525);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 17;
            this.buttonOK.Text = "ＯＫ";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // labelDrvVersion
            // 
            this.labelDrvVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDrvVersion.AutoSize = true;
            this.labelDrvVersion.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDrvVersion.Location = new System.Drawing.Point(4, 533);
            this.labelDrvVersion.Name = "labelDrvVersion";
            this.labelDrvVersion.Size = new System.Drawing.Size(162, 17);
            this.labelDrvVersion.TabIndex = 100;
            this.labelDrvVersion.Text = "ドライブレコーダーのバージョン:";
            // 
            // buttonDefault
            // 
            this.buttonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDefault.Font = new System.Drawing.Font("メイリオ", 9.5F);
            this.buttonDefault.Location = new System.Drawing.Point(239, 525);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(105, 30);
            this.buttonDefault.TabIndex = 101;
            this.buttonDefault.Text = "Default Setting";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
            // 
            // tabControl
            // 
            tabProperties1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            borders1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            borders1.Width = 0F;
            tabProperties1.Border = borders1;
            tabProperties1.TextColor = System.Drawing.Color.White;
            this.tabControl.ActiveTabs = tabProperties1;
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.BgColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(6)))), ((int)(((byte)(6)))));
            this.tabControl.Controls.Add(this.tabPageParkining);
            this.tabControl.Controls.Add(this.tabPageVideo);
            this.tabControl.Controls.Add(this.tabPageSystem);
            this.tabControl.Controls.Add(this.tabPageWiFi);
            this.tabControl.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl.ItemSize = new System.Drawing.Size(130, 30);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            tabProperties2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(6)))), ((int)(((byte)(6)))));
            borders2.Color = System.Drawing.Color.Empty;
            borders2.Width = 1F;
            tabProperties2.Border = borders2;
            tabProperties2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.tabControl.NormalTabs = tabProperties2;
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(535, 521);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 99;
            this.tabControl.TabSize = new System.Drawing.Size(130, 30);
            // 
            // tabPageParkining
            // 
            this.tabPageParkining.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageParkining.Controls.Add(this.picBox_ParkRecEnd);
            this.tabPageParkining.Controls.Add(this.labelParkEnd);
            this.tabPageParkining.Controls.Add(this.panelParkEnd);
            this.tabPageParkining.Controls.Add(this.labelParkOverWrite);
            this.tabPageParkining.Controls.Add(this.picBox_ParkOverWrite);
            this.tabPageParkining.Controls.Add(this.panelParkOverWrite);
            this.tabPageParkining.Controls.Add(this.picBox_ParkRecStart);
            this.tabPageParkining.Controls.Add(this.picBox_ParkRecSense);
            this.tabPageParkining.Controls.Add(this.labelParkStart);
            this.tabPageParkining.Controls.Add(this.picBox_ParkRecTime);
            this.tabPageParkining.Controls.Add(this.panelParkStart);
            this.tabPageParkining.Controls.Add(this.labelParkRecTime);
            this.tabPageParkining.Controls.Add(this.panelParkRecTime);
            this.tabPageParkining.Controls.Add(this.labelParkSense);
            this.tabPageParkining.Controls.Add(this.panelParkSense);
            this.tabPageParkining.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPageParkining.Location = new System.Drawing.Point(4, 34);
            this.tabPageParkining.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageParkining.Name = "tabPageParkining";
            this.tabPageParkining.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageParkining.Size = new System.Drawing.Size(527, 483);
            this.tabPageParkining.TabIndex = 1;
            this.tabPageParkining.Text = "PARKING";
            // 
            // picBox_ParkRecEnd
            // 
            this.picBox_ParkRecEnd.BackColor = System.Drawing.Color.Transparent;
            this.picBox_ParkRecEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_ParkRecEnd.Image = ((System.Drawing.Image)(resources.GetObject("picBox_ParkRecEnd.Image")));
            this.picBox_ParkRecEnd.Location = new System.Drawing.Point(205, 184);
            this.picBox_ParkRecEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_ParkRecEnd.Name = "picBox_ParkRecEnd";
            this.picBox_ParkRecEnd.Size = new System.Drawing.Size(30, 18);
            this.picBox_ParkRecEnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_ParkRecEnd.TabIndex = 73;
            this.picBox_ParkRecEnd.TabStop = false;
            // 
            // labelParkEnd
            // 
            this.labelParkEnd.AutoSize = true;
            this.labelParkEnd.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelParkEnd.Location = new System.Drawing.Point(35, 182);
            this.labelParkEnd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParkEnd.Name = "labelParkEnd";
            this.labelParkEnd.Size = new System.Drawing.Size(170, 21);
            this.labelParkEnd.TabIndex = 74;
            this.labelParkEnd.Text = "Parking Rec end timing";
            // 
            // panelParkEnd
            // 
            this.panelParkEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParkEnd.Controls.Add(this.panel13);
            this.panelParkEnd.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelParkEnd.Location = new System.Drawing.Point(17, 194);
            this.panelParkEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelParkEnd.Name = "panelParkEnd";
            this.panelParkEnd.Size = new System.Drawing.Size(490, 80);
            this.panelParkEnd.TabIndex = 50;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.radio_ParkRecEnd_Off);
            this.panel13.Controls.Add(this.radio_ParkRecEnd_b1m);
            this.panel13.Controls.Add(this.radio_ParkRecEnd_b30s);
            this.panel13.Controls.Add(this.radio_ParkRecEnd_b3m);
            this.panel13.Location = new System.Drawing.Point(5, 5);
            this.panel13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(467, 75);
            this.panel13.TabIndex = 71;
            // 
            // radio_ParkRecEnd_Off
            // 
            this.radio_ParkRecEnd_Off.AutoSize = true;
            this.radio_ParkRecEnd_Off.Location = new System.Drawing.Point(20, 9);
            this.radio_ParkRecEnd_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecEnd_Off.Name = "radio_ParkRecEnd_Off";
            this.radio_ParkRecEnd_Off.Size = new System.Drawing.Size(55, 25);
            this.radio_ParkRecEnd_Off.TabIndex = 1;
            this.radio_ParkRecEnd_Off.Text = "OFF";
            this.radio_ParkRecEnd_Off.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecEnd_b1m
            // 
            this.radio_ParkRecEnd_b1m.AutoSize = true;
            this.radio_ParkRecEnd_b1m.Location = new System.Drawing.Point(20, 39);
            this.radio_ParkRecEnd_b1m.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecEnd_b1m.Name = "radio_ParkRecEnd_b1m";
            this.radio_ParkRecEnd_b1m.Size = new System.Drawing.Size(112, 25);
            this.radio_ParkRecEnd_b1m.TabIndex = 3;
            this.radio_ParkRecEnd_b1m.Text = "Before 1min";
            this.radio_ParkRecEnd_b1m.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecEnd_b30s
            // 
            this.radio_ParkRecEnd_b30s.AutoSize = true;
            this.radio_ParkRecEnd_b30s.Checked = true;
            this.radio_ParkRecEnd_b30s.Location = new System.Drawing.Point(230, 8);
            this.radio_ParkRecEnd_b30s.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecEnd_b30s.Name = "radio_ParkRecEnd_b30s";
            this.radio_ParkRecEnd_b30s.Size = new System.Drawing.Size(122, 25);
            this.radio_ParkRecEnd_b30s.TabIndex = 2;
            this.radio_ParkRecEnd_b30s.TabStop = true;
            this.radio_ParkRecEnd_b30s.Text = "Before 30 sec";
            this.radio_ParkRecEnd_b30s.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecEnd_b3m
            // 
            this.radio_ParkRecEnd_b3m.AutoSize = true;
            this.radio_ParkRecEnd_b3m.Location = new System.Drawing.Point(230, 39);
            this.radio_ParkRecEnd_b3m.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecEnd_b3m.Name = "radio_ParkRecEnd_b3m";
            this.radio_ParkRecEnd_b3m.Size = new System.Drawing.Size(117, 25);
            this.radio_ParkRecEnd_b3m.TabIndex = 4;
            this.radio_ParkRecEnd_b3m.Text = "Before 3 min";
            this.radio_ParkRecEnd_b3m.UseVisualStyleBackColor = true;
            // 
            // labelParkOverWrite
            // 
            this.labelParkOverWrite.AutoSize = true;
            this.labelParkOverWrite.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelParkOverWrite.Location = new System.Drawing.Point(35, 282);
            this.labelParkOverWrite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParkOverWrite.Name = "labelParkOverWrite";
            this.labelParkOverWrite.Size = new System.Drawing.Size(78, 21);
            this.labelParkOverWrite.TabIndex = 71;
            this.labelParkOverWrite.Text = "Overwrite";
            // 
            // picBox_ParkOverWrite
            // 
            this.picBox_ParkOverWrite.BackColor = System.Drawing.Color.Transparent;
            this.picBox_ParkOverWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_ParkOverWrite.Image = ((System.Drawing.Image)(resources.GetObject("picBox_ParkOverWrite.Image")));
            this.picBox_ParkOverWrite.Location = new System.Drawing.Point(114, 284);
            this.picBox_ParkOverWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_ParkOverWrite.Name = "picBox_ParkOverWrite";
            this.picBox_ParkOverWrite.Size = new System.Drawing.Size(30, 18);
            this.picBox_ParkOverWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_ParkOverWrite.TabIndex = 72;
            this.picBox_ParkOverWrite.TabStop = false;
            // 
            // panelParkOverWrite
            // 
            this.panelParkOverWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParkOverWrite.Controls.Add(this.radio_ParkOverWrite_On);
            this.panelParkOverWrite.Controls.Add(this.radio_ParkOverWrite_Off);
            this.panelParkOverWrite.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelParkOverWrite.Location = new System.Drawing.Point(17, 294);
            this.panelParkOverWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelParkOverWrite.Name = "panelParkOverWrite";
            this.panelParkOverWrite.Size = new System.Drawing.Size(490, 50);
            this.panelParkOverWrite.TabIndex = 20;
            // 
            // radio_ParkOverWrite_On
            // 
            this.radio_ParkOverWrite_On.AutoSize = true;
            this.radio_ParkOverWrite_On.Checked = true;
            this.radio_ParkOverWrite_On.Location = new System.Drawing.Point(236, 14);
            this.radio_ParkOverWrite_On.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkOverWrite_On.Name = "radio_ParkOverWrite_On";
            this.radio_ParkOverWrite_On.Size = new System.Drawing.Size(76, 25);
            this.radio_ParkOverWrite_On.TabIndex = 2;
            this.radio_ParkOverWrite_On.TabStop = true;
            this.radio_ParkOverWrite_On.Text = "Record";
            this.radio_ParkOverWrite_On.UseVisualStyleBackColor = true;
            // 
            // radio_ParkOverWrite_Off
            // 
            this.radio_ParkOverWrite_Off.AutoSize = true;
            this.radio_ParkOverWrite_Off.Location = new System.Drawing.Point(25, 14);
            this.radio_ParkOverWrite_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkOverWrite_Off.Name = "radio_ParkOverWrite_Off";
            this.radio_ParkOverWrite_Off.Size = new System.Drawing.Size(113, 25);
            this.radio_ParkOverWrite_Off.TabIndex = 1;
            this.radio_ParkOverWrite_Off.Text = "Don\'t record";
            this.radio_ParkOverWrite_Off.UseVisualStyleBackColor = true;
            // 
            // picBox_ParkRecStart
            // 
            this.picBox_ParkRecStart.BackColor = System.Drawing.Color.Transparent;
            this.picBox_ParkRecStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_ParkRecStart.Image = ((System.Drawing.Image)(resources.GetObject("picBox_ParkRecStart.Image")));
            this.picBox_ParkRecStart.Location = new System.Drawing.Point(217, 84);
            this.picBox_ParkRecStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_ParkRecStart.Name = "picBox_ParkRecStart";
            this.picBox_ParkRecStart.Size = new System.Drawing.Size(30, 18);
            this.picBox_ParkRecStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_ParkRecStart.TabIndex = 63;
            this.picBox_ParkRecStart.TabStop = false;
            // 
            // picBox_ParkRecSense
            // 
            this.picBox_ParkRecSense.BackColor = System.Drawing.Color.Transparent;
            this.picBox_ParkRecSense.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_ParkRecSense.Image = ((System.Drawing.Image)(resources.GetObject("picBox_ParkRecSense.Image")));
            this.picBox_ParkRecSense.Location = new System.Drawing.Point(116, 354);
            this.picBox_ParkRecSense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_ParkRecSense.Name = "picBox_ParkRecSense";
            this.picBox_ParkRecSense.Size = new System.Drawing.Size(30, 18);
            this.picBox_ParkRecSense.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_ParkRecSense.TabIndex = 62;
            this.picBox_ParkRecSense.TabStop = false;
            // 
            // labelParkStart
            // 
            this.labelParkStart.AutoSize = true;
            this.labelParkStart.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelParkStart.Location = new System.Drawing.Point(35, 82);
            this.labelParkStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParkStart.Name = "labelParkStart";
            this.labelParkStart.Size = new System.Drawing.Size(181, 21);
            this.labelParkStart.TabIndex = 64;
            this.labelParkStart.Text = "Parking Rec Start timimg";
            // 
            // picBox_ParkRecTime
            // 
            this.picBox_ParkRecTime.BackColor = System.Drawing.Color.Transparent;
            this.picBox_ParkRecTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_ParkRecTime.Image = global::MPlayer_FormVer.Properties.Resources.helpMark;
            this.picBox_ParkRecTime.Location = new System.Drawing.Point(149, 14);
            this.picBox_ParkRecTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_ParkRecTime.Name = "picBox_ParkRecTime";
            this.picBox_ParkRecTime.Size = new System.Drawing.Size(30, 18);
            this.picBox_ParkRecTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_ParkRecTime.TabIndex = 67;
            this.picBox_ParkRecTime.TabStop = false;
            // 
            // panelParkStart
            // 
            this.panelParkStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParkStart.Controls.Add(this.panel18);
            this.panelParkStart.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelParkStart.Location = new System.Drawing.Point(17, 94);
            this.panelParkStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelParkStart.Name = "panelParkStart";
            this.panelParkStart.Size = new System.Drawing.Size(490, 80);
            this.panelParkStart.TabIndex = 40;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.radio_ParkRecStart_Off);
            this.panel18.Controls.Add(this.radio_ParkRecStart_a1m);
            this.panel18.Controls.Add(this.radio_ParkRecStart_a30s);
            this.panel18.Controls.Add(this.radio_ParkRecStart_a3m);
            this.panel18.Location = new System.Drawing.Point(5, 5);
            this.panel18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(458, 75);
            this.panel18.TabIndex = 61;
            // 
            // radio_ParkRecStart_Off
            // 
            this.radio_ParkRecStart_Off.AutoSize = true;
            this.radio_ParkRecStart_Off.Location = new System.Drawing.Point(20, 11);
            this.radio_ParkRecStart_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecStart_Off.Name = "radio_ParkRecStart_Off";
            this.radio_ParkRecStart_Off.Size = new System.Drawing.Size(55, 25);
            this.radio_ParkRecStart_Off.TabIndex = 1;
            this.radio_ParkRecStart_Off.Text = "OFF";
            this.radio_ParkRecStart_Off.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecStart_a1m
            // 
            this.radio_ParkRecStart_a1m.AutoSize = true;
            this.radio_ParkRecStart_a1m.Location = new System.Drawing.Point(20, 40);
            this.radio_ParkRecStart_a1m.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecStart_a1m.Name = "radio_ParkRecStart_a1m";
            this.radio_ParkRecStart_a1m.Size = new System.Drawing.Size(106, 25);
            this.radio_ParkRecStart_a1m.TabIndex = 3;
            this.radio_ParkRecStart_a1m.Text = "After 1 min";
            this.radio_ParkRecStart_a1m.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecStart_a30s
            // 
            this.radio_ParkRecStart_a30s.AutoSize = true;
            this.radio_ParkRecStart_a30s.Checked = true;
            this.radio_ParkRecStart_a30s.Location = new System.Drawing.Point(230, 11);
            this.radio_ParkRecStart_a30s.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecStart_a30s.Name = "radio_ParkRecStart_a30s";
            this.radio_ParkRecStart_a30s.Size = new System.Drawing.Size(111, 25);
            this.radio_ParkRecStart_a30s.TabIndex = 2;
            this.radio_ParkRecStart_a30s.TabStop = true;
            this.radio_ParkRecStart_a30s.Text = "After 30 sec";
            this.radio_ParkRecStart_a30s.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecStart_a3m
            // 
            this.radio_ParkRecStart_a3m.AutoSize = true;
            this.radio_ParkRecStart_a3m.Location = new System.Drawing.Point(230, 40);
            this.radio_ParkRecStart_a3m.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecStart_a3m.Name = "radio_ParkRecStart_a3m";
            this.radio_ParkRecStart_a3m.Size = new System.Drawing.Size(106, 25);
            this.radio_ParkRecStart_a3m.TabIndex = 4;
            this.radio_ParkRecStart_a3m.Text = "After 3 min";
            this.radio_ParkRecStart_a3m.UseVisualStyleBackColor = true;
            // 
            // labelParkRecTime
            // 
            this.labelParkRecTime.AutoSize = true;
            this.labelParkRecTime.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelParkRecTime.Location = new System.Drawing.Point(35, 12);
            this.labelParkRecTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParkRecTime.Name = "labelParkRecTime";
            this.labelParkRecTime.Size = new System.Drawing.Size(114, 21);
            this.labelParkRecTime.TabIndex = 68;
            this.labelParkRecTime.Text = "Recording time";
            // 
            // panelParkRecTime
            // 
            this.panelParkRecTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParkRecTime.Controls.Add(this.panel10);
            this.panelParkRecTime.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelParkRecTime.Location = new System.Drawing.Point(17, 24);
            this.panelParkRecTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelParkRecTime.Name = "panelParkRecTime";
            this.panelParkRecTime.Size = new System.Drawing.Size(490, 50);
            this.panelParkRecTime.TabIndex = 10;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.radio_ParkRecTime_Off);
            this.panel10.Controls.Add(this.radio_ParkRecTime_15s);
            this.panel10.Controls.Add(this.radio_ParkRecTime_30s);
            this.panel10.Controls.Add(this.radio_ParkRecTime_1m);
            this.panel10.Location = new System.Drawing.Point(5, 5);
            this.panel10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(458, 45);
            this.panel10.TabIndex = 61;
            // 
            // radio_ParkRecTime_Off
            // 
            this.radio_ParkRecTime_Off.AutoSize = true;
            this.radio_ParkRecTime_Off.Location = new System.Drawing.Point(20, 9);
            this.radio_ParkRecTime_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecTime_Off.Name = "radio_ParkRecTime_Off";
            this.radio_ParkRecTime_Off.Size = new System.Drawing.Size(55, 25);
            this.radio_ParkRecTime_Off.TabIndex = 1;
            this.radio_ParkRecTime_Off.Text = "OFF";
            this.radio_ParkRecTime_Off.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecTime_15s
            // 
            this.radio_ParkRecTime_15s.AutoSize = true;
            this.radio_ParkRecTime_15s.Location = new System.Drawing.Point(120, 9);
            this.radio_ParkRecTime_15s.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecTime_15s.Name = "radio_ParkRecTime_15s";
            this.radio_ParkRecTime_15s.Size = new System.Drawing.Size(73, 25);
            this.radio_ParkRecTime_15s.TabIndex = 2;
            this.radio_ParkRecTime_15s.Text = "15 sec";
            this.radio_ParkRecTime_15s.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecTime_30s
            // 
            this.radio_ParkRecTime_30s.AutoSize = true;
            this.radio_ParkRecTime_30s.Checked = true;
            this.radio_ParkRecTime_30s.Location = new System.Drawing.Point(230, 9);
            this.radio_ParkRecTime_30s.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecTime_30s.Name = "radio_ParkRecTime_30s";
            this.radio_ParkRecTime_30s.Size = new System.Drawing.Size(73, 25);
            this.radio_ParkRecTime_30s.TabIndex = 3;
            this.radio_ParkRecTime_30s.TabStop = true;
            this.radio_ParkRecTime_30s.Text = "30 sec";
            this.radio_ParkRecTime_30s.UseVisualStyleBackColor = true;
            // 
            // radio_ParkRecTime_1m
            // 
            this.radio_ParkRecTime_1m.AutoSize = true;
            this.radio_ParkRecTime_1m.Location = new System.Drawing.Point(344, 9);
            this.radio_ParkRecTime_1m.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ParkRecTime_1m.Name = "radio_ParkRecTime_1m";
            this.radio_ParkRecTime_1m.Size = new System.Drawing.Size(68, 25);
            this.radio_ParkRecTime_1m.TabIndex = 4;
            this.radio_ParkRecTime_1m.Text = "1 min";
            this.radio_ParkRecTime_1m.UseVisualStyleBackColor = true;
            // 
            // labelParkSense
            // 
            this.labelParkSense.AutoSize = true;
            this.labelParkSense.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelParkSense.Location = new System.Drawing.Point(35, 352);
            this.labelParkSense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParkSense.Name = "labelParkSense";
            this.labelParkSense.Size = new System.Drawing.Size(81, 21);
            this.labelParkSense.TabIndex = 61;
            this.labelParkSense.Text = "Sensibility";
            // 
            // panelParkSense
            // 
            this.panelParkSense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelParkSense.Controls.Add(this.label_ParkRecSenseValue);
            this.panelParkSense.Controls.Add(this.trackBar_ParkRecSense);
            this.panelParkSense.Controls.Add(this.label_ParkEventSens_High);
            this.panelParkSense.Controls.Add(this.label_ParkEventSens_Low);
            this.panelParkSense.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelParkSense.Location = new System.Drawing.Point(17, 364);
            this.panelParkSense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelParkSense.Name = "panelParkSense";
            this.panelParkSense.Size = new System.Drawing.Size(490, 70);
            this.panelParkSense.TabIndex = 30;
            // 
            // label_ParkRecSenseValue
            // 
            this.label_ParkRecSenseValue.Location = new System.Drawing.Point(214, 43);
            this.label_ParkRecSenseValue.Name = "label_ParkRecSenseValue";
            this.label_ParkRecSenseValue.Size = new System.Drawing.Size(58, 24);
            this.label_ParkRecSenseValue.TabIndex = 94;
            this.label_ParkRecSenseValue.Text = "3";
            this.label_ParkRecSenseValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar_ParkRecSense
            // 
            this.trackBar_ParkRecSense.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
            this.trackBar_ParkRecSense.BarColorUnselected = System.Drawing.Color.DimGray;
            this.trackBar_ParkRecSense.Location = new System.Drawing.Point(61, 17);
            this.trackBar_ParkRecSense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackBar_ParkRecSense.Maximum = 4;
            this.trackBar_ParkRecSense.Name = "trackBar_ParkRecSense";
            this.trackBar_ParkRecSense.Size = new System.Drawing.Size(362, 29);
            this.trackBar_ParkRecSense.TabIndex = 93;
            this.trackBar_ParkRecSense.TabStop = false;
            this.trackBar_ParkRecSense.Thick = 5;
            this.trackBar_ParkRecSense.ThickSelected = 0;
            this.trackBar_ParkRecSense.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
            this.trackBar_ParkRecSense.ThumbSize = new System.Drawing.Size(19, 19);
            this.trackBar_ParkRecSense.Value = 2;
            this.trackBar_ParkRecSense.ValueChanged += new System.EventHandler(this.TrackBar_ParkRecSense_ValueChanged);
            // 
            // label_ParkEventSens_High
            // 
            this.label_ParkEventSens_High.Location = new System.Drawing.Point(425, 18);
            this.label_ParkEventSens_High.Name = "label_ParkEventSens_High";
            this.label_ParkEventSens_High.Size = new System.Drawing.Size(50, 26);
            this.label_ParkEventSens_High.TabIndex = 4;
            this.label_ParkEventSens_High.Text = "High";
            this.label_ParkEventSens_High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ParkEventSens_Low
            // 
            this.label_ParkEventSens_Low.Location = new System.Drawing.Point(15, 18);
            this.label_ParkEventSens_Low.Name = "label_ParkEventSens_Low";
            this.label_ParkEventSens_Low.Size = new System.Drawing.Size(50, 26);
            this.label_ParkEventSens_Low.TabIndex = 2;
            this.label_ParkEventSens_Low.Text = "Low";
            this.label_ParkEventSens_Low.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageVideo
            // 
            this.tabPageVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageVideo.Controls.Add(this.labelOverWriteEvent);
            this.tabPageVideo.Controls.Add(this.picBox_EventRecOverWrite);
            this.tabPageVideo.Controls.Add(this.panelOverWriteEvent);
            this.tabPageVideo.Controls.Add(this.labelOverWriteManual);
            this.tabPageVideo.Controls.Add(this.picBox_ManualRecOverWrite);
            this.tabPageVideo.Controls.Add(this.panelOverWriteManual);
            this.tabPageVideo.Controls.Add(this.labelAudioRec);
            this.tabPageVideo.Controls.Add(this.picBox_RecordAudio);
            this.tabPageVideo.Controls.Add(this.panelAudioRec);
            this.tabPageVideo.Controls.Add(this.labelVideoQuality);
            this.tabPageVideo.Controls.Add(this.picBox_VideoQuality);
            this.tabPageVideo.Controls.Add(this.panelVideoQuality);
            this.tabPageVideo.Controls.Add(this.labelEventSense);
            this.tabPageVideo.Controls.Add(this.picBox_EventRecSens);
            this.tabPageVideo.Controls.Add(this.panelEventSense);
            this.tabPageVideo.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPageVideo.ForeColor = System.Drawing.Color.White;
            this.tabPageVideo.Location = new System.Drawing.Point(4, 34);
            this.tabPageVideo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageVideo.Name = "tabPageVideo";
            this.tabPageVideo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageVideo.Size = new System.Drawing.Size(527, 483);
            this.tabPageVideo.TabIndex = 0;
            this.tabPageVideo.Text = "VIDEO";
            // 
            // labelOverWriteEvent
            // 
            this.labelOverWriteEvent.AutoSize = true;
            this.labelOverWriteEvent.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOverWriteEvent.Location = new System.Drawing.Point(35, 277);
            this.labelOverWriteEvent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOverWriteEvent.Name = "labelOverWriteEvent";
            this.labelOverWriteEvent.Size = new System.Drawing.Size(122, 21);
            this.labelOverWriteEvent.TabIndex = 40;
            this.labelOverWriteEvent.Text = "Overwrite Event";
            // 
            // picBox_EventRecOverWrite
            // 
            this.picBox_EventRecOverWrite.BackColor = System.Drawing.Color.Transparent;
            this.picBox_EventRecOverWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_EventRecOverWrite.Image = ((System.Drawing.Image)(resources.GetObject("picBox_EventRecOverWrite.Image")));
            this.picBox_EventRecOverWrite.Location = new System.Drawing.Point(158, 279);
            this.picBox_EventRecOverWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_EventRecOverWrite.Name = "picBox_EventRecOverWrite";
            this.picBox_EventRecOverWrite.Size = new System.Drawing.Size(30, 18);
            this.picBox_EventRecOverWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_EventRecOverWrite.TabIndex = 41;
            this.picBox_EventRecOverWrite.TabStop = false;
            // 
            // panelOverWriteEvent
            // 
            this.panelOverWriteEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOverWriteEvent.Controls.Add(this.radio_EventRecOverWrite_On);
            this.panelOverWriteEvent.Controls.Add(this.radio_EventRecOverWrite_Off);
            this.panelOverWriteEvent.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelOverWriteEvent.Location = new System.Drawing.Point(17, 289);
            this.panelOverWriteEvent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelOverWriteEvent.Name = "panelOverWriteEvent";
            this.panelOverWriteEvent.Size = new System.Drawing.Size(490, 50);
            this.panelOverWriteEvent.TabIndex = 30;
            // 
            // radio_EventRecOverWrite_On
            // 
            this.radio_EventRecOverWrite_On.AutoSize = true;
            this.radio_EventRecOverWrite_On.Checked = true;
            this.radio_EventRecOverWrite_On.Location = new System.Drawing.Point(270, 14);
            this.radio_EventRecOverWrite_On.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_EventRecOverWrite_On.Name = "radio_EventRecOverWrite_On";
            this.radio_EventRecOverWrite_On.Size = new System.Drawing.Size(76, 25);
            this.radio_EventRecOverWrite_On.TabIndex = 2;
            this.radio_EventRecOverWrite_On.TabStop = true;
            this.radio_EventRecOverWrite_On.Text = "Record";
            this.radio_EventRecOverWrite_On.UseVisualStyleBackColor = true;
            // 
            // radio_EventRecOverWrite_Off
            // 
            this.radio_EventRecOverWrite_Off.AutoSize = true;
            this.radio_EventRecOverWrite_Off.Location = new System.Drawing.Point(25, 14);
            this.radio_EventRecOverWrite_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_EventRecOverWrite_Off.Name = "radio_EventRecOverWrite_Off";
            this.radio_EventRecOverWrite_Off.Size = new System.Drawing.Size(113, 25);
            this.radio_EventRecOverWrite_Off.TabIndex = 1;
            this.radio_EventRecOverWrite_Off.Text = "Don\'t record";
            this.radio_EventRecOverWrite_Off.UseVisualStyleBackColor = true;
            // 
            // labelOverWriteManual
            // 
            this.labelOverWriteManual.AutoSize = true;
            this.labelOverWriteManual.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOverWriteManual.Location = new System.Drawing.Point(35, 197);
            this.labelOverWriteManual.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOverWriteManual.Name = "labelOverWriteManual";
            this.labelOverWriteManual.Size = new System.Drawing.Size(133, 21);
            this.labelOverWriteManual.TabIndex = 37;
            this.labelOverWriteManual.Text = "Overwrite Manual";
            // 
            // picBox_ManualRecOverWrite
            // 
            this.picBox_ManualRecOverWrite.BackColor = System.Drawing.Color.Transparent;
            this.picBox_ManualRecOverWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_ManualRecOverWrite.Image = ((System.Drawing.Image)(resources.GetObject("picBox_ManualRecOverWrite.Image")));
            this.picBox_ManualRecOverWrite.Location = new System.Drawing.Point(169, 200);
            this.picBox_ManualRecOverWrite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_ManualRecOverWrite.Name = "picBox_ManualRecOverWrite";
            this.picBox_ManualRecOverWrite.Size = new System.Drawing.Size(30, 18);
            this.picBox_ManualRecOverWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_ManualRecOverWrite.TabIndex = 38;
            this.picBox_ManualRecOverWrite.TabStop = false;
            // 
            // panelOverWriteManual
            // 
            this.panelOverWriteManual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOverWriteManual.Controls.Add(this.radio_ManualRecOverWrite_On);
            this.panelOverWriteManual.Controls.Add(this.radio_ManualRecOverWrite_Off);
            this.panelOverWriteManual.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelOverWriteManual.Location = new System.Drawing.Point(17, 209);
            this.panelOverWriteManual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelOverWriteManual.Name = "panelOverWriteManual";
            this.panelOverWriteManual.Size = new System.Drawing.Size(490, 50);
            this.panelOverWriteManual.TabIndex = 20;
            // 
            // radio_ManualRecOverWrite_On
            // 
            this.radio_ManualRecOverWrite_On.AutoSize = true;
            this.radio_ManualRecOverWrite_On.Checked = true;
            this.radio_ManualRecOverWrite_On.Location = new System.Drawing.Point(270, 13);
            this.radio_ManualRecOverWrite_On.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ManualRecOverWrite_On.Name = "radio_ManualRecOverWrite_On";
            this.radio_ManualRecOverWrite_On.Size = new System.Drawing.Size(76, 25);
            this.radio_ManualRecOverWrite_On.TabIndex = 2;
            this.radio_ManualRecOverWrite_On.TabStop = true;
            this.radio_ManualRecOverWrite_On.Text = "Record";
            this.radio_ManualRecOverWrite_On.UseVisualStyleBackColor = true;
            // 
            // radio_ManualRecOverWrite_Off
            // 
            this.radio_ManualRecOverWrite_Off.AutoSize = true;
            this.radio_ManualRecOverWrite_Off.Location = new System.Drawing.Point(25, 12);
            this.radio_ManualRecOverWrite_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_ManualRecOverWrite_Off.Name = "radio_ManualRecOverWrite_Off";
            this.radio_ManualRecOverWrite_Off.Size = new System.Drawing.Size(113, 25);
            this.radio_ManualRecOverWrite_Off.TabIndex = 1;
            this.radio_ManualRecOverWrite_Off.Text = "Don\'t record";
            this.radio_ManualRecOverWrite_Off.UseVisualStyleBackColor = true;
            // 
            // labelAudioRec
            // 
            this.labelAudioRec.AutoSize = true;
            this.labelAudioRec.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAudioRec.Location = new System.Drawing.Point(35, 117);
            this.labelAudioRec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAudioRec.Name = "labelAudioRec";
            this.labelAudioRec.Size = new System.Drawing.Size(119, 21);
            this.labelAudioRec.TabIndex = 34;
            this.labelAudioRec.Text = "Audio recording";
            // 
            // picBox_RecordAudio
            // 
            this.picBox_RecordAudio.BackColor = System.Drawing.Color.Transparent;
            this.picBox_RecordAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_RecordAudio.Image = ((System.Drawing.Image)(resources.GetObject("picBox_RecordAudio.Image")));
            this.picBox_RecordAudio.Location = new System.Drawing.Point(155, 119);
            this.picBox_RecordAudio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_RecordAudio.Name = "picBox_RecordAudio";
            this.picBox_RecordAudio.Size = new System.Drawing.Size(30, 18);
            this.picBox_RecordAudio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_RecordAudio.TabIndex = 35;
            this.picBox_RecordAudio.TabStop = false;
            // 
            // panelAudioRec
            // 
            this.panelAudioRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAudioRec.Controls.Add(this.radioAudioRec_On);
            this.panelAudioRec.Controls.Add(this.radioAudioRec_Off);
            this.panelAudioRec.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelAudioRec.Location = new System.Drawing.Point(17, 129);
            this.panelAudioRec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelAudioRec.Name = "panelAudioRec";
            this.panelAudioRec.Size = new System.Drawing.Size(490, 50);
            this.panelAudioRec.TabIndex = 10;
            // 
            // radioAudioRec_On
            // 
            this.radioAudioRec_On.AutoSize = true;
            this.radioAudioRec_On.Checked = true;
            this.radioAudioRec_On.Location = new System.Drawing.Point(270, 13);
            this.radioAudioRec_On.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioAudioRec_On.Name = "radioAudioRec_On";
            this.radioAudioRec_On.Size = new System.Drawing.Size(76, 25);
            this.radioAudioRec_On.TabIndex = 4;
            this.radioAudioRec_On.TabStop = true;
            this.radioAudioRec_On.Text = "Record";
            this.radioAudioRec_On.UseVisualStyleBackColor = true;
            // 
            // radioAudioRec_Off
            // 
            this.radioAudioRec_Off.AutoSize = true;
            this.radioAudioRec_Off.Location = new System.Drawing.Point(25, 13);
            this.radioAudioRec_Off.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioAudioRec_Off.Name = "radioAudioRec_Off";
            this.radioAudioRec_Off.Size = new System.Drawing.Size(113, 25);
            this.radioAudioRec_Off.TabIndex = 1;
            this.radioAudioRec_Off.Text = "Don\'t record";
            this.radioAudioRec_Off.UseVisualStyleBackColor = true;
            // 
            // labelVideoQuality
            // 
            this.labelVideoQuality.AutoSize = true;
            this.labelVideoQuality.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelVideoQuality.Location = new System.Drawing.Point(35, 12);
            this.labelVideoQuality.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVideoQuality.Name = "labelVideoQuality";
            this.labelVideoQuality.Size = new System.Drawing.Size(101, 21);
            this.labelVideoQuality.TabIndex = 31;
            this.labelVideoQuality.Text = "Video quality";
            // 
            // picBox_VideoQuality
            // 
            this.picBox_VideoQuality.BackColor = System.Drawing.Color.Transparent;
            this.picBox_VideoQuality.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_VideoQuality.Image = ((System.Drawing.Image)(resources.GetObject("picBox_VideoQuality.Image")));
            this.picBox_VideoQuality.Location = new System.Drawing.Point(138, 14);
            this.picBox_VideoQuality.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_VideoQuality.Name = "picBox_VideoQuality";
            this.picBox_VideoQuality.Size = new System.Drawing.Size(30, 18);
            this.picBox_VideoQuality.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_VideoQuality.TabIndex = 32;
            this.picBox_VideoQuality.TabStop = false;
            // 
            // panelVideoQuality
            // 
            this.panelVideoQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVideoQuality.Controls.Add(this.radio_VideoQuality_Long);
            this.panelVideoQuality.Controls.Add(this.radio_VideoQuality_Standard);
            this.panelVideoQuality.Controls.Add(this.radio_VideoQuality_High);
            this.panelVideoQuality.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelVideoQuality.Location = new System.Drawing.Point(17, 24);
            this.panelVideoQuality.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelVideoQuality.Name = "panelVideoQuality";
            this.panelVideoQuality.Size = new System.Drawing.Size(490, 80);
            this.panelVideoQuality.TabIndex = 40;
            // 
            // radio_VideoQuality_Long
            // 
            this.radio_VideoQuality_Long.AutoSize = true;
            this.radio_VideoQuality_Long.Location = new System.Drawing.Point(25, 44);
            this.radio_VideoQuality_Long.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_VideoQuality_Long.Name = "radio_VideoQuality_Long";
            this.radio_VideoQuality_Long.Size = new System.Drawing.Size(144, 25);
            this.radio_VideoQuality_Long.TabIndex = 44;
            this.radio_VideoQuality_Long.Text = "Low (1280x720)";
            this.radio_VideoQuality_Long.UseVisualStyleBackColor = true;
            // 
            // radio_VideoQuality_Standard
            // 
            this.radio_VideoQuality_Standard.AutoSize = true;
            this.radio_VideoQuality_Standard.Checked = true;
            this.radio_VideoQuality_Standard.Location = new System.Drawing.Point(270, 14);
            this.radio_VideoQuality_Standard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_VideoQuality_Standard.Name = "radio_VideoQuality_Standard";
            this.radio_VideoQuality_Standard.Size = new System.Drawing.Size(174, 25);
            this.radio_VideoQuality_Standard.TabIndex = 43;
            this.radio_VideoQuality_Standard.TabStop = true;
            this.radio_VideoQuality_Standard.Text = "Normal (1920x1080)";
            this.radio_VideoQuality_Standard.UseVisualStyleBackColor = true;
            // 
            // radio_VideoQuality_High
            // 
            this.radio_VideoQuality_High.AutoSize = true;
            this.radio_VideoQuality_High.Location = new System.Drawing.Point(25, 14);
            this.radio_VideoQuality_High.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radio_VideoQuality_High.Name = "radio_VideoQuality_High";
            this.radio_VideoQuality_High.Size = new System.Drawing.Size(156, 25);
            this.radio_VideoQuality_High.TabIndex = 42;
            this.radio_VideoQuality_High.Text = "High (1920x1080)";
            this.radio_VideoQuality_High.UseVisualStyleBackColor = true;
            // 
            // labelEventSense
            // 
            this.labelEventSense.AutoSize = true;
            this.labelEventSense.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEventSense.Location = new System.Drawing.Point(35, 352);
            this.labelEventSense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEventSense.Name = "labelEventSense";
            this.labelEventSense.Size = new System.Drawing.Size(128, 21);
            this.labelEventSense.TabIndex = 17;
            this.labelEventSense.Text = "Sensibility settng";
            // 
            // picBox_EventRecSens
            // 
            this.picBox_EventRecSens.BackColor = System.Drawing.Color.Transparent;
            this.picBox_EventRecSens.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_EventRecSens.Image = ((System.Drawing.Image)(resources.GetObject("picBox_EventRecSens.Image")));
            this.picBox_EventRecSens.Location = new System.Drawing.Point(163, 354);
            this.picBox_EventRecSens.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_EventRecSens.Name = "picBox_EventRecSens";
            this.picBox_EventRecSens.Size = new System.Drawing.Size(30, 18);
            this.picBox_EventRecSens.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_EventRecSens.TabIndex = 20;
            this.picBox_EventRecSens.TabStop = false;
            // 
            // panelEventSense
            // 
            this.panelEventSense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEventSense.Controls.Add(this.label_EventRecSenseValue);
            this.panelEventSense.Controls.Add(this.trackBar_EventRecSense);
            this.panelEventSense.Controls.Add(this.label_EventRecSens_Low);
            this.panelEventSense.Controls.Add(this.label_EventRecSens_High);
            this.panelEventSense.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelEventSense.Location = new System.Drawing.Point(17, 364);
            this.panelEventSense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEventSense.Name = "panelEventSense";
            this.panelEventSense.Size = new System.Drawing.Size(490, 70);
            this.panelEventSense.TabIndex = 50;
            // 
            // label_EventRecSenseValue
            // 
            this.label_EventRecSenseValue.Location = new System.Drawing.Point(214, 43);
            this.label_EventRecSenseValue.Name = "label_EventRecSenseValue";
            this.label_EventRecSenseValue.Size = new System.Drawing.Size(58, 25);
            this.label_EventRecSenseValue.TabIndex = 95;
            this.label_EventRecSenseValue.Text = "3";
            this.label_EventRecSenseValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar_EventRecSense
            // 
            this.trackBar_EventRecSense.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
            this.trackBar_EventRecSense.BarColorUnselected = System.Drawing.Color.DimGray;
            this.trackBar_EventRecSense.Location = new System.Drawing.Point(61, 17);
            this.trackBar_EventRecSense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackBar_EventRecSense.Maximum = 4;
            this.trackBar_EventRecSense.Name = "trackBar_EventRecSense";
            this.trackBar_EventRecSense.Size = new System.Drawing.Size(362, 29);
            this.trackBar_EventRecSense.TabIndex = 93;
            this.trackBar_EventRecSense.TabStop = false;
            this.trackBar_EventRecSense.Thick = 5;
            this.trackBar_EventRecSense.ThickSelected = 0;
            this.trackBar_EventRecSense.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
            this.trackBar_EventRecSense.ThumbSize = new System.Drawing.Size(19, 19);
            this.trackBar_EventRecSense.Value = 2;
            this.trackBar_EventRecSense.ValueChanged += new System.EventHandler(this.TrackBar_EventRecSense_ValueChanged);
            // 
            // label_EventRecSens_Low
            // 
            this.label_EventRecSens_Low.Location = new System.Drawing.Point(15, 18);
            this.label_EventRecSens_Low.Name = "label_EventRecSens_Low";
            this.label_EventRecSens_Low.Size = new System.Drawing.Size(50, 26);
            this.label_EventRecSens_Low.TabIndex = 2;
            this.label_EventRecSens_Low.Text = "Low";
            this.label_EventRecSens_Low.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_EventRecSens_High
            // 
            this.label_EventRecSens_High.Location = new System.Drawing.Point(425, 18);
            this.label_EventRecSens_High.Name = "label_EventRecSens_High";
            this.label_EventRecSens_High.Size = new System.Drawing.Size(50, 26);
            this.label_EventRecSens_High.TabIndex = 4;
            this.label_EventRecSens_High.Text = "High";
            this.label_EventRecSens_High.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageSystem.Controls.Add(this.picBox_GuideVolume);
            this.tabPageSystem.Controls.Add(this.labelGuideVolume);
            this.tabPageSystem.Controls.Add(this.panelGuideVolume);
            this.tabPageSystem.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPageSystem.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPageSystem.Location = new System.Drawing.Point(4, 34);
            this.tabPageSystem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Size = new System.Drawing.Size(527, 483);
            this.tabPageSystem.TabIndex = 2;
            this.tabPageSystem.Text = "SYSTEM";
            // 
            // picBox_GuideVolume
            // 
            this.picBox_GuideVolume.BackColor = System.Drawing.Color.Transparent;
            this.picBox_GuideVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBox_GuideVolume.Image = ((System.Drawing.Image)(resources.GetObject("picBox_GuideVolume.Image")));
            this.picBox_GuideVolume.Location = new System.Drawing.Point(149, 14);
            this.picBox_GuideVolume.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBox_GuideVolume.Name = "picBox_GuideVolume";
            this.picBox_GuideVolume.Size = new System.Drawing.Size(30, 18);
            this.picBox_GuideVolume.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_GuideVolume.TabIndex = 26;
            this.picBox_GuideVolume.TabStop = false;
            // 
            // labelGuideVolume
            // 
            this.labelGuideVolume.AutoSize = true;
            this.labelGuideVolume.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGuideVolume.Location = new System.Drawing.Point(36, 12);
            this.labelGuideVolume.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGuideVolume.Name = "labelGuideVolume";
            this.labelGuideVolume.Size = new System.Drawing.Size(113, 21);
            this.labelGuideVolume.TabIndex = 22;
            this.labelGuideVolume.Text = "Voice guidance";
            // 
            // panelGuideVolume
            // 
            this.panelGuideVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGuideVolume.Controls.Add(this.panel4);
            this.panelGuideVolume.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelGuideVolume.Location = new System.Drawing.Point(17, 24);
            this.panelGuideVolume.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelGuideVolume.Name = "panelGuideVolume";
            this.panelGuideVolume.Size = new System.Drawing.Size(490, 70);
            this.panelGuideVolume.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.trackBar_Guidance);
            this.panel4.Controls.Add(this.labelGuidanceVol);
            this.panel4.Location = new System.Drawing.Point(18, 8);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(446, 54);
            this.panel4.TabIndex = 14;
            // 
            // trackBar_Guidance
            // 
            this.trackBar_Guidance.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
            this.trackBar_Guidance.BarColorUnselected = System.Drawing.Color.DimGray;
            this.trackBar_Guidance.Location = new System.Drawing.Point(64, 13);
            this.trackBar_Guidance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trackBar_Guidance.Maximum = 5;
            this.trackBar_Guidance.Name = "trackBar_Guidance";
            this.trackBar_Guidance.Size = new System.Drawing.Size(362, 29);
            this.trackBar_Guidance.TabIndex = 92;
            this.trackBar_Guidance.TabStop = false;
            this.trackBar_Guidance.Thick = 5;
            this.trackBar_Guidance.ThickSelected = 0;
            this.trackBar_Guidance.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
            this.trackBar_Guidance.ThumbSize = new System.Drawing.Size(19, 19);
            this.trackBar_Guidance.Value = 3;
            this.trackBar_Guidance.ValueChanged += new System.EventHandler(this.TrackBarGuidance_ValueChanged);
            // 
            // labelGuidanceVol
            // 
            this.labelGuidanceVol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGuidanceVol.Location = new System.Drawing.Point(4, 13);
            this.labelGuidanceVol.Name = "labelGuidanceVol";
            this.labelGuidanceVol.Size = new System.Drawing.Size(58, 32);
            this.labelGuidanceVol.TabIndex = 93;
            this.labelGuidanceVol.Text = "3";
            this.labelGuidanceVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageWiFi
            // 
            this.tabPageWiFi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageWiFi.Controls.Add(this.labelWiFi_PassReset);
            this.tabPageWiFi.Controls.Add(this.panelWiFi_PassReset);
            this.tabPageWiFi.Location = new System.Drawing.Point(4, 34);
            this.tabPageWiFi.Name = "tabPageWiFi";
            this.tabPageWiFi.Size = new System.Drawing.Size(527, 483);
            this.tabPageWiFi.TabIndex = 3;
            this.tabPageWiFi.Text = "Wi-Fi";
            // 
            // labelWiFi_PassReset
            // 
            this.labelWiFi_PassReset.AutoSize = true;
            this.labelWiFi_PassReset.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelWiFi_PassReset.Location = new System.Drawing.Point(36, 12);
            this.labelWiFi_PassReset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelWiFi_PassReset.Name = "labelWiFi_PassReset";
            this.labelWiFi_PassReset.Size = new System.Drawing.Size(156, 21);
            this.labelWiFi_PassReset.TabIndex = 26;
            this.labelWiFi_PassReset.Text = "Wi-Fi password reset";
            // 
            // panelWiFi_PassReset
            // 
            this.panelWiFi_PassReset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWiFi_PassReset.Controls.Add(this.chBoxWiFi_PassReset);
            this.panelWiFi_PassReset.Controls.Add(this.labelWifi_Info);
            this.panelWiFi_PassReset.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelWiFi_PassReset.Location = new System.Drawing.Point(17, 24);
            this.panelWiFi_PassReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelWiFi_PassReset.Name = "panelWiFi_PassReset";
            this.panelWiFi_PassReset.Size = new System.Drawing.Size(490, 129);
            this.panelWiFi_PassReset.TabIndex = 25;
            // 
            // chBoxWiFi_PassReset
            // 
            this.chBoxWiFi_PassReset.AutoSize = true;
            this.chBoxWiFi_PassReset.Location = new System.Drawing.Point(38, 91);
            this.chBoxWiFi_PassReset.Name = "chBoxWiFi_PassReset";
            this.chBoxWiFi_PassReset.Size = new System.Drawing.Size(211, 25);
            this.chBoxWiFi_PassReset.TabIndex = 26;
            this.chBoxWiFi_PassReset.Text = "Reset the Wi-Fi password.";
            this.chBoxWiFi_PassReset.UseVisualStyleBackColor = true;
            // 
            // labelWifi_Info
            // 
            this.labelWifi_Info.Location = new System.Drawing.Point(11, 17);
            this.labelWifi_Info.Name = "labelWifi_Info";
            this.labelWifi_Info.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelWifi_Info.Size = new System.Drawing.Size(464, 71);
            this.labelWifi_Info.TabIndex = 25;
            this.labelWifi_Info.Text = "If checked, the Wi-Fi password is reset.\r\nPlease use smartphone application to ch" +
                "ange the password.";
            // 
            // SettingWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(536, 562);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.labelDrvVersion);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Recorder setting";
            this.Load += new System.EventHandler(this.SettingWindow_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageParkining.ResumeLayout(false);
            this.tabPageParkining.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecEnd)).EndInit();
            this.panelParkEnd.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkOverWrite)).EndInit();
            this.panelParkOverWrite.ResumeLayout(false);
            this.panelParkOverWrite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecSense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ParkRecTime)).EndInit();
            this.panelParkStart.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panelParkRecTime.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panelParkSense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ParkRecSense)).EndInit();
            this.tabPageVideo.ResumeLayout(false);
            this.tabPageVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_EventRecOverWrite)).EndInit();
            this.panelOverWriteEvent.ResumeLayout(false);
            this.panelOverWriteEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_ManualRecOverWrite)).EndInit();
            this.panelOverWriteManual.ResumeLayout(false);
            this.panelOverWriteManual.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_RecordAudio)).EndInit();
            this.panelAudioRec.ResumeLayout(false);
            this.panelAudioRec.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_VideoQuality)).EndInit();
            this.panelVideoQuality.ResumeLayout(false);
            this.panelVideoQuality.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_EventRecSens)).EndInit();
            this.panelEventSense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_EventRecSense)).EndInit();
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_GuideVolume)).EndInit();
            this.panelGuideVolume.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Guidance)).EndInit();
            this.tabPageWiFi.ResumeLayout(false);
            this.tabPageWiFi.PerformLayout();
            this.panelWiFi_PassReset.ResumeLayout(false);
            this.panelWiFi_PassReset.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer

        private IContainer components;
        private Panel panelOverWriteEvent;
        private RadioButton radio_EventRecOverWrite_On;
        private RadioButton radio_EventRecOverWrite_Off;
        private Label labelOverWriteManual;
        private PictureBox picBox_ManualRecOverWrite;
        private Panel panelOverWriteManual;
        private RadioButton radio_ManualRecOverWrite_On;
        private RadioButton radio_ManualRecOverWrite_Off;
        private Label labelAudioRec;
        private PictureBox picBox_RecordAudio;
        private Panel panelAudioRec;
        private RadioButton radioAudioRec_Off;
        private RadioButton radioAudioRec_On;
        private Label labelVideoQuality;
        private PictureBox picBox_VideoQuality;
        private Panel panelVideoQuality;
        private RadioButton radio_VideoQuality_Long;
        private RadioButton radio_VideoQuality_Standard;
        private RadioButton radio_VideoQuality_High;
        private Panel panelGuideVolume;

        private Button buttonCancel;
        private Button buttonOK;
        private Button buttonDefault;
        /// <summary>
        /// Custom tab control whose NormalTabs, ActiveTabs and BgColor the constructor restyles.
        /// </summary>
        private OriginalTabControl tabControl;
        private TabPage tabPageVideo;
        private TabPage tabPageParkining;
        private TabPage tabPageSystem;

        private Label labelGuideVolume;
        private PictureBox picBox_ParkRecSense;
        private PictureBox picBox_GuideVolume;

        private Label labelOverWriteEvent;
        private PictureBox picBox_EventRecOverWrite;
        private PictureBox picBox_ParkRecStart;
        private PictureBox picBox_EventRecSens;
        private Label labelParkStart;
        private PictureBox picBox_ParkRecTime;
        private Panel panelParkStart;
        private Panel panelEventSense;

        private Label labelParkRecTime;
        private Panel panelParkRecTime;

        private Label labelParkSense;
        private Panel panelParkSense;
        private PictureBox picBox_ParkRecEnd;
        private Label labelParkEnd;
        private Panel panelParkEnd;

        private Label labelParkOverWrite;
        private PictureBox picBox_ParkOverWrite;
        private Panel panelParkOverWrite;
        private RadioButton radio_ParkOverWrite_On;
        private RadioButton radio_ParkOverWrite_Off;

        private TabPage tabPageWiFi;
        private Label labelWiFi_PassReset;
        private Panel panelWiFi_PassReset;

        /// <summary>
        /// Its Checked state is saved as WIFI_PASS_RESET, 0xFF when checked and 0x00 otherwise.
        /// </summary>
        private CheckBox chBoxWiFi_PassReset;
        private Label labelWifi_Info;
    }   
}
