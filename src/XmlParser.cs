/*
 * Loads and saves a Settings object as settings.xml in the application's files folder using
 * DataContractSerializer. The constructor builds the path from MainForm.Instance, so that instance
 * and its AppFilesPath must be ready before an XmlParser is created. ReadXml swaps in the
 * deserialized object through its ref argument, and both methods catch every exception, print a
 * console message and return normally.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
namespace MPlayer_FormVer
{
    public class XmlParser
    {
        private readonly string xmlFilePath;
        private readonly string xmlFileName = "settings.xml";
        public XmlParser()
        {
            // The path is fixed once here, so later changes to AppFilesPath do not affect this
            // parser.
            xmlFilePath = Path.Combine(MainForm.Instance.AppFilesPath, xmlFileName);
        }
        public void ReadXml(ref Settings sp)
        {
            try
            {
                var ds = new System.Runtime.Serialization.DataContractSerializer(typeof(Settings));
                using (FileStream fs = File.OpenRead(xmlFilePath))
                {
                    // The caller's reference is replaced only after a full read succeeds; on any
                    // failure sp keeps what it held before, such as a freshly constructed
                    // Settings.
                    sp = (Settings)ds.ReadObject(fs);
                }
            }
            catch
            {
                System.Console.WriteLine("アプリケーション設定の読み取りに失敗");
            }
        }
        public void WriteXml(Settings sp)
        {
            try
            {
                var ds = new System.Runtime.Serialization.DataContractSerializer(typeof(Settings));
                // The written file gets an access rule granting the Everyone account full control.
                var accessRule = new FileSystemAccessRule(new NTAccount("Everyone"), FileSystemRights.FullControl, AccessControlType.Allow);
                var security = new FileSecurity();
                security.AddAccessRule(accessRule);
                // FileMode.Create truncates an existing file, FileShare.None blocks other opens
                // during the write, and 0x4000 sets a 16384-byte buffer.
                using (var fs = new FileStream(xmlFilePath, FileMode.Create, FileSystemRights.Write,
                                FileShare.None, 0x4000, FileOptions.None, security))
                {
                    ds.WriteObject(fs, sp);
                }
            }
            catch
            {
                System.Console.WriteLine("アプリケーション設定の保存に失敗");
            }
        }
        [DataContract]
        public class Settings
        {
            /// <summary>
            /// Never assigned, so this and defaultVRender stay 0.
            /// </summary>
            private readonly int defaultDebugOut;
            private readonly int defaultVRender;
            readonly int defaultMapZoomLV = ConstC.MAP_INIT_ZOOM;
            readonly int defaultMaxThumbCache = ConstC.MAX_THUMB_CACHE;
            readonly bool defaultSpeedUnit = Convert.ToBoolean(ConstC.SPEED_IS_MILE);
            readonly int defaultVolume = 50;
            /// <summary>
            /// DataContractSerializer does not run this constructor when reading, so these defaults
            /// apply only to objects created with new; members missing from the file keep their
            /// type defaults.
            /// </summary>
            public Settings()
            {
                MapURL = OpenLayersTileURL = IndirectFileURL = string.Empty;
                MapZoomLv = defaultMapZoomLV;
                MaxThumbCache = defaultMaxThumbCache;
                BackupPath = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                LCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
                SpeedUnit = defaultSpeedUnit;
                Volume = defaultVolume;
                DebugOut = defaultDebugOut;
                VRender = defaultVRender;
            }
            [DataMember]
            public string IndirectFileURL { get; set; }
            [DataMember]
            public string MapURL { get; set; }
            [DataMember]
            public string OpenLayersTileURL { get; set; }
            [DataMember]
            public int MapZoomLv { get; set; }
            [DataMember]
            public int MaxThumbCache { get; set; }
            [DataMember]
            public string BackupPath { get; set; }
            [DataMember]
            public int LCID { get; set; }
            [DataMember]
            public bool SpeedUnit { get; set; }
            [DataMember]
            public int Volume { get; set; }
            [DataMember]
            public int DebugOut { get; set; }
            [DataMember]
            public int VRender { get; set; }
            /// <summary>
            /// Not set in the constructor, so a new Settings starts with 0 here.
            /// </summary>
            [DataMember]
            public int CheckDate { get; set; }
        }

        public struct XmlSettings
        {
            public string KeyName;
            public string KeyValue;
        }
    }
}
