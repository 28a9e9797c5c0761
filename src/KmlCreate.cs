/*
 * Builds a KML document from recorded location logs and event records, then writes it either as a
 * zip archive holding a single data.kml entry or as plain XML. CreateKml first emits shared
 * StyleMaps (tracksN for lines, EventsN for icons). It then adds one Folder per run of consecutive
 * log sets sharing a date, each holding a thinned track Placemark, followed by an events Folder
 * with one Placemark per event whose HTML description embeds a thumbnail. Every element goes
 * through CreateTag, and thumbnails are turned into Base64 text by Bin2Base64.
 */
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Xml;

namespace MPlayer_FormVer
{
    public class KmlCreate
    {
        /// <summary>
        /// Entry i becomes the line colour of the StyleMap with id tracks{i}, which track
        /// Placemarks pick by folder count.
        /// </summary>
        private readonly Color[] lineColors = new[]
        {
            // 0
            Color.Blue,
			// 1
			Color.Red,
			// 2
			Color.Green,
			// 3
			Color.White,
			// 4
			Color.Magenta,
			// 5
			Color.Aqua,
			// 6
			Color.Yellow,
			// 7
			Color.Black
        };

        /// <summary>
        /// Entry i becomes the icon colour of the StyleMap with id Events{i}; the index is chosen
        /// from the event type near the end of CreateKml.
        /// </summary>
        private readonly Color[] eventColors = new[]
        {
            Color.Red,
			Color.Yellow,
			Color.White,
			Color.White
        };

        /// <summary>
        /// The XML tree is built fully in memory and only written at the end, so a failure while
        /// building throws out of this method, while a failure while saving is only logged and
        /// never reaches the caller.
        /// </summary>
        public void CreateKml(string filePath, List<LocationDataSet> gmDatas, List<EventData> evDatas, bool compress = true)
        {
            var doc_ = new XmlDocument();
            var xmlDec = doc_.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc_.AppendChild(xmlDec);
            var root = CreateTag(doc_, "kml");
            // The root carries the KML 2.2 namespace both as the default and under the kml prefix.
            root.SetAttribute("xmlns", "http://www.opengis.net/kml/2.2");
            root.SetAttribute("xmlns:kml", "http://www.opengis.net/kml/2.2");
            doc_.AppendChild(root);
            // root内tag作成
            var document = CreateTag(doc_, "Document", null, null, root);
            // The document name is the output file name without its extension, e.g. "trip.kmz"
            // gives "trip".
            CreateTag(doc_, "name", Path.GetFileNameWithoutExtension(filePath), null, document);

            // スタイルタグ作成
            void addStyle(int width, Color ev, string styleName, XmlElement parent)
            {
                // Each StyleMap gets a normal and a highlight Pair with the same colour; the
                // highlight width is two wider, so 6 becomes 8.
                var pair = CreateTag(doc_, "Pair", null, null, parent);
                CreateTag(doc_, "key", "normal", null, pair);
                var style = CreateTag(doc_, "Style", null, null, pair);
                var icon = CreateTag(doc_, styleName, null, null, style);
                // KML orders colour bytes as alpha, blue, green, red, so Color.Red (A255 R255 G0
                // B0) is written as FF0000FF.
                CreateTag(doc_, "color", string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", ev.A, ev.B, ev.G, ev.R), null, icon);
                CreateTag(doc_, "width", width.ToString(), null, icon);
                pair = CreateTag(doc_, "Pair", null, null, parent);
                CreateTag(doc_, "key", "highlight", null, pair);
                style = CreateTag(doc_, "Style", null, null, pair);
                icon = CreateTag(doc_, styleName, null, null, style);
                CreateTag(doc_, "color", string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", ev.A, ev.B, ev.G, ev.R), null, icon);
                CreateTag(doc_, "width", (width + 2).ToString(), null, icon);
            }

            // 軌跡色
            for (var i = 0; i < 7; i++)
            {
                // Builds StyleMaps tracks0 to tracks6 from the first seven entries of lineColors.
                var style = CreateTag(doc_, "StyleMap", null, null, document);
                style.SetAttribute("id", string.Format("tracks{0}", i));
                var ev = lineColors[i];
                addStyle(6, ev, "LineStyle", style);
            }

            // ArrowIconスタイル追加
            for (int i = 0; i < eventColors.Length; i++)
            {
                var style = CreateTag(doc_, "StyleMap", null, null, document);
                // Ids Events0 to Events3 match the icon index chosen for each event Placemark.
                style.SetAttribute("id", string.Format("Events{0}", i));
                var ev = eventColors[i];
                addStyle(6, ev, "IconStyle", style);
            }
            var localTimeZone = TimeZoneInfo.Local;
            XmlElement folder = null;
            XmlElement folderName = null;
            XmlElement placeMark = null;
            XmlElement stringElement = null;
            XmlElement track = null;
            // Counts folders created, starting at 1 for the first one, and picks the track colour;
            // the first date therefore uses tracks1.
            var countMarks = 0;
            for (int i = 0; i < gmDatas.Count; i++)
            {
                // The first log set always opens a folder named by its formatted date.
                if (folder == null)
                {
                    folder = CreateTag(doc_, "Folder", null, null, document);
                    folderName = CreateTag(doc_, "name", gmDatas[i].InfoFileDate.ToString(Resources.FORMAT_DATE), null, folder);
                    countMarks++;
                }
                else
                {
                    // Only the most recent folder is compared, so a date that returns after a
                    // different one opens a second folder with the same name.
                    if (folderName.InnerText != gmDatas[i].InfoFileDate.ToString(Resources.FORMAT_DATE))
                    {
                        folder = CreateTag(doc_, "Folder", null, null, document);
                        folderName = CreateTag(doc_, "name", gmDatas[i].InfoFileDate.ToString(Resources.FORMAT_DATE), null, folder);
                        countMarks++;
                    }
                }
                // 間引き&不正値削除
                var filteredLog = gmDatas[i].Datas.Where((dat, index) => index % 10 == 0)
                    .Where(d => d.DateTime.Year != StringParse.ToDateTime("1900/1/1 0:0:0").Year);
                // 有効マーク数以下ならば何もしない
                if (filteredLog.Where(d => Maps.IsInRange(d.Lon, d.Lat)).Count() >= 2)
                { // 軌跡のみmarksへ
                    placeMark = CreateTag(doc_, "Placemark", null, null, folder);
                    // Colour cycles with the folder count: counts 1 to 6 map to tracks1 to
                    // tracks6, and count 7 wraps to tracks0.
                    CreateTag(doc_, "styleUrl", string.Format("#tracks{0}", countMarks % 7), null, placeMark);
                    stringElement = CreateTag(doc_, "LineString", null, null, placeMark);
                    // Alongside the LineString, a Track in the extension namespace pairs every
                    // point with its time.
                    track = CreateTag(doc_, "Track", null, "http://www.google.com/kml/ext/2.2", placeMark);
                    var sb = new StringBuilder();
                    foreach (var data in filteredLog)
                    {
                        // Points failing Maps.IsInRange are left out of both the LineString and
                        // the Track, keeping the two in step.
                        if (Maps.IsInRange(data.Lon, data.Lat))
                        {
                            // Each point is written as "lon,lat,0.0" with six decimals and a
                            // trailing space separating tuples.
                            sb.Append(string.Format("{0:f6},{1:f6},{2:f1} ", data.Lon, data.Lat, 0));
                            var localOffset = localTimeZone.GetUtcOffset(data.DateTime);
                            // Log times are local; subtracting the local offset gives UTC, e.g.
                            // 12:00 at UTC+9 becomes 03:00, written with a literal Z.
                            var dtTrans = data.DateTime.Add(-localOffset);
                            CreateTag(doc_, "when", dtTrans.ToString("yyyy-MM-ddTHH:mm:ssZ"), null, track);
                            CreateTag(doc_, "coord", data.Lon + " " + data.Lat + " 0", "http://www.google.com/kml/ext/2.2", track);
                        }
                    }
                    CreateTag(doc_, "tessellate", "1", null, stringElement);
                    CreateTag(doc_, "coordinates", sb.ToString(), null, stringElement);
                }
            }
            var evMarks = CreateTag(doc_, "Folder", null, null, document);
            CreateTag(doc_, "name", Resources.STRING_EVENTS, null, evMarks);
            foreach (var evData in evDatas)
            {
                // Events failing Maps.IsInRange get no Placemark at all.
                if (Maps.IsInRange(evData.Lon, evData.Lat))
                {
                    // Converted to UTC the same way as track times, for the LookAt timestamp.
                    var localOffset = localTimeZone.GetUtcOffset(evData.Date);
                    var dtTrans = evData.Date.Add(-localOffset);
                    var detail_ = CreateTag(doc_, "Placemark", null, null, evMarks);

                    CreateTag(doc_, "name", evData.Event, null, detail_);
                    var look = CreateTag(doc_, "LookAt", null, null, detail_);
                    var ts = CreateTag(doc_, "TimeStamp", null, "http://www.google.com/kml/ext/2.2", look);
                    CreateTag(doc_, "when", dtTrans.ToString("yyyy-MM-ddTHH:mm:ssZ"), null, ts);
                    CreateTag(doc_, "longitude", string.Format("{0:f6}", evData.Lon), null, look);
                    CreateTag(doc_, "latitude", string.Format("{0:f6}", evData.Lat), null, look);
                    CreateTag(doc_, "altitude", "0", null, look);

                    var sb = new StringBuilder();
                    // A cached thumbnail is looked up under the app files folder in "thumbs",
                    // named by PlayListWindow.CreateThumbFileName for the event's path.
                    var thumbPath = Path.Combine(MainForm.Instance.AppFilesPath, "thumbs");
                    var thumbFile = PlayListWindow.CreateThumbFileName(evData.Path);
                    var binary = string.Empty;
                    if (File.Exists(Path.Combine(thumbPath, thumbFile)))
                    {
                        try
                        {
                            // Decoding the cached file with Image.FromStream throws if it is not a
                            // readable image, sending control to the catch that rebuilds the
                            // thumbnail from the video.
                            using (var fi = new FileStream(Path.Combine(thumbPath, thumbFile), FileMode.Open, FileAccess.Read))
                            {
                                using (var img = Image.FromStream(fi))
                                {
                                    Console.WriteLine(img.Size);
                                }
                            }
                            binary = Bin2Base64(Path.Combine(thumbPath, thumbFile));
                        }
                        catch
                        {
                            // GetTempFileName creates an empty file, so it is deleted to leave
                            // just a free path for CreateThumbVideo; if no file appears, binary
                            // stays empty.
                            var tmpFile = Path.GetTempFileName();
                            File.Delete(tmpFile);
                            ImageProcess.CreateThumbVideo(evData.Path, tmpFile);
                            if (File.Exists(tmpFile))
                            {
                                binary = Bin2Base64(tmpFile);
                                File.Delete(tmpFile);
                            }
                        }
                    }
                    else
                    {
                        // With no cached thumbnail, one is made from the video into a temp path in
                        // the same way.
                        var tmpFile = Path.GetTempFileName();
                        File.Delete(tmpFile);
                        ImageProcess.CreateThumbVideo(evData.Path, tmpFile);
                        if (File.Exists(tmpFile))
                        {
                            binary = Bin2Base64(tmpFile);
                            File.Delete(tmpFile);
                        }
                    }
                    // The thumbnail is inlined as a JPEG data URI so the description needs no
                    // external file.
                    sb.AppendLine(string.Format("<img src='data:image/jpeg;base64,{0}' /><br>\n", binary));
                    // An event dated exactly at the 1900 value is shown with the no-time text
                    // instead of a date.
                    if (evData.Date == StringParse.ToDateTime("1900/1/1 0:0:0"))
                    {
                        sb.AppendLine(string.Format(Resources.KML_DATE, Resources.STRING_NO_TIME_INFO));
                    }
                    else
                    {
                        sb.AppendLine(string.Format(Resources.KML_DATE, evData.Date.ToString(Resources.FORMAT_DATETIME)));
                    }
                    sb.AppendLine(string.Format(Resources.KML_EVENT, evData.Event));
                    sb.AppendLine(string.Format(Resources.KML_LATLON, evData.Lat, evData.Lon));
                    // A negative speed adds no line; Settings.SpeedUnit chooses between the two
                    // speed resource formats.
                    if (evData.Speed >= 0) { sb.AppendLine(string.Format(MainForm.Instance.Settings.SpeedUnit ? Resources.KML_SPEED_MILE : Resources.KML_SPEED, evData.Speed)); }
                    // A direction in the range 0 up to but not including 360 adds a description
                    // line and also sets the LookAt heading, rounded to whole degrees.
                    if (0 <= evData.Dir && evData.Dir < 360)
                    {
                        sb.AppendLine(string.Format(Resources.KML_DIRECTION, evData.Dir));
                        CreateTag(doc_, "heading", string.Format("{0:f0}", evData.Dir), null, look);
                    }
                    var descVideo = CreateTag(doc_, "description", null, null, detail_);
                    // The HTML goes into a CDATA section so its tags stay text and are not parsed
                    // as KML elements.
                    XmlCDataSection sec = doc_.CreateCDataSection(sb.ToString());
                    descVideo.AppendChild(sec);
                    // Event recording maps to Events0, manual to Events1, parking to Events2, and
                    // any other event keeps Events3.
                    int icon = 3;
                    if (evData.Event == Resources.STRING_EVENT_EVENTREC)
                    {
                        icon = 0;
                    }
                    if (evData.Event == Resources.STRING_EVENT_MANUAL)
                    {
                        icon = 1;
                    }
                    if (evData.Event == Resources.STRING_EVENT_PARKING)
                    {
                        icon = 2;
                    }
                    CreateTag(doc_, "styleUrl", "#Events" + icon, null, detail_);
                    var point = CreateTag(doc_, "Point", null, null, detail_);
                    // The Point is written as "lon,lat,0" with six decimals on both coordinates.
                    CreateTag(doc_, "coordinates", string.Format("{0:f6},{1:f6},{2}", evData.Lon, evData.Lat, 0), null, point);
                }
            }
            try
            {
                if (compress)
                {
                    // When compressing, the output file is created with an access rule granting
                    // the Everyone account full control and a 16 KB buffer.
                    FileSystemAccessRule pathRule = new FileSystemAccessRule(new NTAccount("Everyone"),
                                                                             FileSystemRights.FullControl, AccessControlType.Allow);
                    FileSecurity fInfo = new FileSecurity();
                    fInfo.AddAccessRule(pathRule);
                    const int BufferSize = 0x4000; //16384
                    FileOptions fl = new FileOptions();
                    using (FileStream fs = new FileStream(filePath, FileMode.Create, FileSystemRights.Write, FileShare.None, BufferSize, fl, fInfo))
                    using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create))
                    {
                        // The zip gets one entry named data.kml, and the XML is written straight
                        // into that entry's stream.
                        using (Stream str = archive.CreateEntry("data.kml", CompressionLevel.Optimal).Open())
                        {
                            doc_.Save(str);
                        }
                    }
                }
                else
                {
                    // Without compression the XML is saved to filePath as is.
                    doc_.Save(filePath);
                }
            }
            catch (Exception e_)
            {
                MainForm.Log.Write(e_.ToString());
            }
        }

        /// <summary>
        /// Creates an element, in nameSpace if given, sets its text (escaped as XML text) when
        /// tagValue is not null, appends it to addTo when given, and returns it so callers can nest
        /// further tags.
        /// </summary>
        private XmlElement CreateTag(XmlDocument doc_, string tagName, string tagValue = null, string nameSpace = null, XmlElement addTo = null)
        {
            XmlElement element = nameSpace == null ? doc_.CreateElement(tagName) : doc_.CreateElement(tagName, nameSpace);
            if (tagValue != null)
            {
                element.InnerText = tagValue;
            }
            if (addTo != null)
            {
                addTo.AppendChild(element);
            }
            return element;
        }

        /// <summary>
        /// Reads the whole file into a buffer sized by the stream length and returns it as a Base64
        /// string for the data URI.
        /// </summary>
        private string Bin2Base64(string filePath)
        {
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // ファイルをバイナリ値として読み込む
                byte[] bs = new byte[fs.Length];
                fs.Read(bs, 0, bs.Length);
                // Base64文字列に変換
                return Convert.ToBase64String(bs);
            }
        }

    }
}
