/*
 * Builds the HTML map page around OpenLayers and drives it from the host form. GetUrlFromServer
 * reads the script URL, tile template and credit from a small text file. CreateOpenLayers embeds
 * the center, zoom, tile template and credit as script globals ahead of a fixed page script. After
 * the page loads, the host calls RemoveLayers, CreatePositionLayers, AddLayersToMap,
 * LoadCurrentMarker and SetMapCenter through InvokeScript; each does nothing when there is no
 * browser or document, and swallows script errors. Data enters the page as JSON built by hand with
 * JsString and Number, whose escaping and invariant formatting keep the script valid.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
    /// <summary>
    /// 地図ページ(OpenLayers 4)の作成と、ページ上のスクリプトの呼び出し
    /// 
    /// ページ → プログラム : window.external (MapWindow が ObjectForScripting)
    ///   OnEventMarkerClick("イベントのインデックス")
    ///   OnFileMarkerClick("ファイル先頭のインデックス")
    ///   OnMapMoved("E139.754813,N35.677730")
    /// プログラム → ページ : WebBrowser.Document.InvokeScript
    ///   RemoveLayers() / CreatePositionLayers() / SetMapCenter(lon, lat, index, valid)
    ///   AddLayersToMap(json) / LoadCurrentMarker(markersJson, disabledMarkersJson)
    /// </summary>
    public static class Maps
    {
        #region 定数
        /// <summary>
        /// 位置マーカー画像の分割数 (5°ごとに1枚)
        /// </summary>
        private const int MarkerDivide = 72;

        /// <summary>
        /// 既定のズームレベル (設定値が不正な場合)
        /// </summary>
        private const int DefaultZoomLv = ConstC.MAP_INIT_ZOOM;

        /// <summary>
        /// 既定の中心 (中心が不正な場合)
        /// </summary>
        private const double DefaultLon = ConstC.MAP_INIT_X;
        /// <summary>
        /// The default center is used whenever the requested one is null or fails IsInRange.
        /// </summary>
        private const double DefaultLat = ConstC.MAP_INIT_Y;

        /// <summary>
        /// 地図参照ファイル取得のタイムアウト[ms]
        /// </summary>
        private const int DownloadTimeout = 5000;

        /// <summary>
        /// 地図参照ファイルとして読む最大文字数
        /// </summary>
        private const int MaxReferenceChars = 64 * 1024;

        /// <summary>
        /// イベントの種類 (EventMarkerB64 のインデックス)
        /// </summary>
        private const int KindManual = 1;
        /// <summary>
        /// These kind numbers are also indexes into the event image list the page receives, so
        /// their values and that list's order must match.
        /// </summary>
        private const int KindEvent = 2;
        private const int KindParking = 3;
        #endregion

        #region 座標
        /// <summary>
        /// 実在する座標か (NMEAの不正値 -999、写真の位置なし -360 などは範囲外)
        /// </summary>
        /// <param name="lon">経度</param>
        /// <param name="lat">緯度</param>
        /// <returns>経度 -180～180、緯度 -90～90 の範囲内ならtrue</returns>
        public static bool IsInRange(double lon, double lat)
        {
            // The bounds are inclusive, so 180 and -90 pass. Sentinels such as the -999 used for a
            // missing fix fall outside, so callers skip that point or fall back to the default
            // center.
            return lon >= -180.0 && lon <= 180.0 && lat >= -90.0 && lat <= 90.0;
        }
        #endregion

        #region 地図参照ファイル
        /// <summary>
        /// 地図参照ファイルをサーバーから取得する
        /// 
        /// 形式(テキスト、1行に1項目):
        ///   1行目 : OpenLayersスクリプトのURL
        ///   2行目 : タイルURLのテンプレート ({z}/{x}/{y})
        ///   3行目 : クレジット (省略可)
        /// </summary>
        /// <param name="url">地図参照ファイルのURL</param>
        /// <param name="api">OpenLayersスクリプトのURL</param>
        /// <param name="tile">タイルURLのテンプレート</param>
        /// <param name="copyright">クレジット (無ければ空文字)</param>
        /// <returns>取得でき、1行目と2行目が揃っていればtrue</returns>
        public static bool GetUrlFromServer(string url, out string api, out string tile, out string copyright)
        {
            // All outputs are emptied first, so every false return leaves them empty rather than
            // holding partial data.
            api = tile = copyright = string.Empty;

            // A null or blank URL is rejected before any request is made.
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }

            string text;
            try
            {
                // Any failure of the request or the read, including a timeout or a malformed URL,
                // becomes a false result instead of an exception.
                text = Download(url.Trim());
            }
            catch
            {
                return false;
            }

            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            // Line endings are normalized, so files with CRLF, lone CR or LF endings all split the
            // same way.
            string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            // A leading byte-order mark that survived decoding is stripped from the first line so
            // the URL still parses.
            string apiLine = lines.Length > 0 ? lines[0].Trim().TrimStart('\uFEFF') : string.Empty;
            string tileLine = lines.Length > 1 ? lines[1].Trim() : string.Empty;
            // A missing third line simply gives an empty credit. Lines after the third are
            // ignored.
            string creditLine = lines.Length > 2 ? lines[2].Trim() : string.Empty;

            // The first line must be an absolute URI and the second a tile template. The credit
            // line is optional and is not checked.
            if (!Uri.TryCreate(apiLine, UriKind.Absolute, out Uri apiUri) || !IsTileTemplate(tileLine))
            {
                return false;
            }

            api = apiLine;
            tile = tileLine;
            copyright = creditLine;
            return true;
        }

        /// <summary>
        /// URLの内容を文字列で取得する (タイムアウト短め、UTF-8 / BOM判定)
        /// </summary>
        private static string Download(string url)
        {
            // WebRequest.Create picks the handler by URL scheme. The HTTP-only read timeout,
            // redirect and user-agent settings apply only when the handler is an HttpWebRequest.
            WebRequest request = WebRequest.Create(url);
            // Timeout limits GetResponse. The HTTP ReadWriteTimeout below limits the later stream
            // reads.
            request.Timeout = DownloadTimeout;
            if (request is HttpWebRequest http)
            {
                http.ReadWriteTimeout = DownloadTimeout;
                http.AllowAutoRedirect = true;
                http.UserAgent = "DriveReviewer";
            }

            // The reader defaults to UTF-8 without needing a BOM. The detection flag still lets a
            // BOM switch it to another Unicode encoding.
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream, new UTF8Encoding(false), true))
            {
                // At most MaxReferenceChars characters are kept, and a longer response is cut off
                // silently. Only the first three lines are used afterward anyway.
                var buffer = new char[MaxReferenceChars];
                int total = 0;
                int read;
                // Read may return fewer characters than asked for, so the loop continues until the
                // buffer is full or Read returns 0 at the end of the stream.
                while (total < buffer.Length && (read = reader.Read(buffer, total, buffer.Length - total)) > 0)
                {
                    total += read;
                }
                return new string(buffer, 0, total);
            }
        }

        /// <summary>
        /// タイルURLのテンプレートか ({z}、{x}、{y} または {-y} を含む)
        /// </summary>
        private static bool IsTileTemplate(string tile)
        {
            // Placeholders are matched ordinally and case-sensitively, so "{Z}" does not count.
            // "{-y}" is accepted in place of "{y}" for reversed row numbering.
            return !string.IsNullOrEmpty(tile)
                && tile.IndexOf("{z}", StringComparison.Ordinal) >= 0
                && tile.IndexOf("{x}", StringComparison.Ordinal) >= 0
                && (tile.IndexOf("{y}", StringComparison.Ordinal) >= 0 || tile.IndexOf("{-y}", StringComparison.Ordinal) >= 0);
        }
        #endregion

        #region ページ作成
        /// <summary>
        /// ネットワークが無い時に表示するページ
        /// </summary>
        public static string CreateBlank()
        {
            // This page has the same background color as the map page and contains no script, so
            // calls made through InvokeScript against it fail and are swallowed.
            return "<!DOCTYPE html>\r\n"
                + "<html><head><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\"><meta charset=\"utf-8\">"
                + "<title>Map</title></head>"
                + "<body style=\"margin:0;background-color:#e8e8e8;\"></body></html>\r\n";
        }

        /// <summary>
        /// 地図ページを作成する
        /// (スクリプトURL、タイルURL、クレジットは MainForm、ズームレベルは設定値)
        /// </summary>
        /// <param name="center">地図の中心 (不正な座標なら既定の中心)</param>
        /// <returns>HTML</returns>
        public static string CreateOpenLayers(LocationData center)
        {
            // Values come from the running MainForm. When it is null, the URLs and credit are
            // empty and the zoom uses the default, so the page gets a script tag with an empty src
            // and draws no map.
            MainForm main = MainForm.Instance;
            string apiUrl = main != null ? main.MapApiUrl : string.Empty;
            string tileUrl = main != null ? main.MapTileUrl : string.Empty;
            string copyRight = main != null ? main.CopyRightText : string.Empty;
            // Settings is checked separately because a form may exist before its settings are
            // loaded.
            int zoomLv = main != null && main.Settings != null ? main.Settings.MapZoomLv : DefaultZoomLv;

            double lon = DefaultLon;
            double lat = DefaultLat;
            // A null center, or one outside the valid range such as the -999 sentinel, keeps the
            // default center.
            if (center != null && IsInRange(center.Lon, center.Lat))
            {
                lon = center.Lon;
                lat = center.Lat;
            }
            // Zoom outside 1 to 22 is replaced. For example, a stored 0 or 25 becomes
            // DefaultZoomLv.
            if (zoomLv <= 0 || zoomLv > 22)
            {
                zoomLv = DefaultZoomLv;
            }

            apiUrl = apiUrl ?? string.Empty;
            // A "{s}" subdomain placeholder is rewritten to the "{a-c}" range form that
            // ol.source.XYZ expands, so templates written with {s} still load tiles.
            tileUrl = (tileUrl ?? string.Empty).Replace("{s}", "{a-c}");
            copyRight = copyRight ?? string.Empty;

            var sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">");
            sb.AppendLine("<meta charset=\"utf-8\">");
            sb.AppendLine("<title>Map</title>");
            // The stylesheet link is written only when a .css URL can be derived from the script
            // URL.
            string cssUrl = GetCssUrl(apiUrl);
            if (cssUrl.Length > 0)
            {
                sb.AppendLine("<link rel=\"stylesheet\" href=\"" + HtmlAttribute(cssUrl) + "\">");
            }
            sb.AppendLine("<style>");
            sb.AppendLine("html, body { margin: 0; padding: 0; width: 100%; height: 100%; overflow: hidden; background-color: #e8e8e8; }");
            sb.AppendLine("#map { position: absolute; left: 0; top: 0; right: 0; bottom: 0; }");
            sb.AppendLine(".ol-attribution { position: absolute; right: 0; bottom: 0; font-size: 11px; background-color: rgba(255,255,255,0.7); }");
            sb.AppendLine(".ol-attribution ul { margin: 0; padding: 1px 4px; list-style: none; }");
            sb.AppendLine("</style>");
            // The script URL goes into an HTML attribute, so it is entity-escaped. The values
            // below go inside script and are escaped as JavaScript strings instead.
            sb.AppendLine("<script type=\"text/javascript\" src=\"" + HtmlAttribute(apiUrl) + "\"></script>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");
            sb.AppendLine("<div id=\"map\"></div>");
            sb.AppendLine("<script type=\"text/javascript\">");
            // Numbers use the invariant culture and six decimals, so a culture with comma decimals
            // cannot break the array literal. For example, 139.7548131 becomes 139.754813.
            sb.AppendLine("var MAP_CENTER = [" + Number(lon) + ", " + Number(lat) + "];");
            sb.AppendLine("var MAP_ZOOM = " + zoomLv.ToString(CultureInfo.InvariantCulture) + ";");
            sb.AppendLine("var TILE_URL = " + JsString(tileUrl) + ";");
            sb.AppendLine("var COPYRIGHT = " + JsString(copyRight) + ";");
            // The page script builds the map at load only if ol is defined. Every exported
            // function returns early while map is null, so a failed script load makes all later
            // calls no-ops. Layers stack by z-index: tiles 0, route 1, file markers 2, event
            // markers 3, position 4. A click on an event or file marker sends its stored
            // markerIndex to window.external as a string. moveend reports the center as E/W and
            // N/S text, with longitude wrapped into -180..180, so 190 becomes W170.000000.
            sb.Append(PageScript);
            sb.AppendLine("</script>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }

        /// <summary>
        /// ol.js と同じ場所の ol.css のURL (求められなければ空文字)
        /// </summary>
        private static string GetCssUrl(string apiUrl)
        {
            if (string.IsNullOrEmpty(apiUrl))
            {
                return string.Empty;
            }
            // The query or fragment is cut before the extension test, so "lib/ol.js?v=1" gives
            // "lib/ol.css" without the query. A URL whose path does not end in .js gets no
            // stylesheet.
            int query = apiUrl.IndexOfAny(new char[] { '?', '#' });
            string path = query >= 0 ? apiUrl.Substring(0, query) : apiUrl;
            if (!path.EndsWith(".js", StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            return path.Substring(0, path.Length - 3) + ".css";
        }

        /// <summary>
        /// ページのスクリプト (ES5、IE11でも動くこと)
        /// </summary>
        private const string PageScript = @"var map = null;
var routeLayer = null;
var fileLayer = null;
var eventLayer = null;
var positionLayer = null;
var positionFeature = null;
var currentPosition = null;
var currentMarkerStyles = [];
var disabledMarkerStyles = [];

function callExternal(name, value) {
    try {
        var ext = window.external;
        if (!ext) { return; }
        if (name === 'OnEventMarkerClick') { ext.OnEventMarkerClick(value); }
        else if (name === 'OnFileMarkerClick') { ext.OnFileMarkerClick(value); }
        else if (name === 'OnMapMoved') { ext.OnMapMoved(value); }
    } catch (e) { }
}

function notifyMoved() {
    if (!map) { return; }
    var center = ol.proj.toLonLat(map.getView().getCenter());
    var lon = ((center[0] + 180) % 360 + 360) % 360 - 180;
    var lat = center[1];
    var text = (lon < 0 ? 'W' : 'E') + Math.abs(lon).toFixed(6) + ',' + (lat < 0 ? 'S' : 'N') + Math.abs(lat).toFixed(6);
    callExternal('OnMapMoved', text);
}

function findMarker(pixel) {
    var found = null;
    map.forEachFeatureAtPixel(pixel, function (feature) {
        var kind = feature.get('markerKind');
        if (kind === 'event' || kind === 'file') {
            found = feature;
            return true;
        }
        return false;
    }, { hitTolerance: 2 });
    return found;
}

function onMapClick(evt) {
    var marker = findMarker(evt.pixel);
    if (!marker) { return; }
    var index = '' + marker.get('markerIndex');
    callExternal(marker.get('markerKind') === 'event' ? 'OnEventMarkerClick' : 'OnFileMarkerClick', index);
}

function onPointerMove(evt) {
    if (evt.dragging) { return; }
    map.getTargetElement().style.cursor = findMarker(evt.pixel) ? 'pointer' : '';
}

function createMap() {
    if (typeof ol === 'undefined') { return; }
    var tileSource = new ol.source.XYZ({
        url: TILE_URL,
        attributions: COPYRIGHT ? COPYRIGHT : undefined
    });
    var tileLayer = new ol.layer.Tile({ source: tileSource });
    tileLayer.setZIndex(0);
    map = new ol.Map({
        target: 'map',
        layers: [tileLayer],
        controls: ol.control.defaults({ attributionOptions: { collapsible: false, collapsed: false } }).extend([new ol.control.ScaleLine()]),
        view: new ol.View({ center: ol.proj.fromLonLat(MAP_CENTER), zoom: MAP_ZOOM })
    });
    map.on('moveend', notifyMoved);
    map.on('singleclick', onMapClick);
    map.on('pointermove', onPointerMove);
}

function removeLayer(layer) {
    if (map && layer) { map.removeLayer(layer); }
    return null;
}

function RemoveLayers() {
    if (!map) { return; }
    routeLayer = removeLayer(routeLayer);
    fileLayer = removeLayer(fileLayer);
    eventLayer = removeLayer(eventLayer);
    positionLayer = removeLayer(positionLayer);
    positionFeature = null;
    currentPosition = null;
}

function positionStyle(feature, resolution) {
    if (!currentPosition) { return null; }
    var styles = currentPosition.valid ? currentMarkerStyles : disabledMarkerStyles;
    if (styles.length === 0) { return null; }
    var index = ((currentPosition.index % styles.length) + styles.length) % styles.length;
    return styles[index];
}

function CreatePositionLayers() {
    if (!map) { return; }
    positionLayer = removeLayer(positionLayer);
    positionFeature = new ol.Feature({ markerKind: 'position' });
    positionLayer = new ol.layer.Vector({
        source: new ol.source.Vector({ features: [positionFeature] }),
        style: positionStyle,
        updateWhileAnimating: true,
        updateWhileInteracting: true
    });
    positionLayer.setZIndex(4);
    map.addLayer(positionLayer);
    updatePositionMarker();
}

function updatePositionMarker() {
    if (!positionFeature || !currentPosition) { return; }
    positionFeature.setGeometry(new ol.geom.Point(currentPosition.coord));
    positionFeature.changed();
}

function SetMapCenter(lon, lat, index, valid) {
    if (!map) { return; }
    lon = parseFloat(lon);
    lat = parseFloat(lat);
    index = parseInt(index, 10);
    valid = (valid === true || valid === 'true' || valid === 'True' || valid === 1);
    var keepIndex = isNaN(index) || index < 0;
    if (valid && isFinite(lon) && isFinite(lat)) {
        var coord = ol.proj.fromLonLat([lon, lat]);
        currentPosition = { coord: coord, index: keepIndex ? (currentPosition ? currentPosition.index : 0) : index, valid: true };
        map.getView().setCenter(coord);
    } else if (currentPosition) {
        currentPosition = { coord: currentPosition.coord, index: keepIndex ? currentPosition.index : index, valid: false };
    } else {
        return;
    }
    updatePositionMarker();
}

function iconStyle(b64, anchor) {
    return new ol.style.Style({
        image: new ol.style.Icon({ src: 'data:image/png;base64,' + b64, anchor: anchor })
    });
}

function circleStyle(color) {
    return new ol.style.Style({
        image: new ol.style.Circle({
            radius: 6,
            fill: new ol.style.Fill({ color: color }),
            stroke: new ol.style.Stroke({ color: '#ffffff', width: 2 })
        })
    });
}

function pointFeature(lon, lat, kind, index) {
    return new ol.Feature({
        geometry: new ol.geom.Point(ol.proj.fromLonLat([lon, lat])),
        markerKind: kind,
        markerIndex: index
    });
}

function AddLayersToMap(json) {
    if (!map) { return; }
    var data = (typeof json === 'string') ? JSON.parse(json) : json;
    var i, j;
    routeLayer = removeLayer(routeLayer);
    fileLayer = removeLayer(fileLayer);
    eventLayer = removeLayer(eventLayer);

    var routeSource = new ol.source.Vector();
    var routes = data.routes || [];
    for (i = 0; i < routes.length; i++) {
        var coords = [];
        for (j = 0; j < routes[i].length; j++) {
            coords.push(ol.proj.fromLonLat(routes[i][j]));
        }
        if (coords.length >= 2) {
            routeSource.addFeature(new ol.Feature({ geometry: new ol.geom.LineString(coords), markerKind: 'route', markerIndex: i }));
        }
    }
    routeLayer = new ol.layer.Vector({
        source: routeSource,
        style: [
            new ol.style.Style({ stroke: new ol.style.Stroke({ color: 'rgba(255,255,255,0.9)', width: 7 }) }),
            new ol.style.Style({ stroke: new ol.style.Stroke({ color: '#1f5fd6', width: 4 }) })
        ]
    });
    routeLayer.setZIndex(1);
    map.addLayer(routeLayer);

    var fileSource = new ol.source.Vector();
    var fileStyle = data.fileImage ? iconStyle(data.fileImage, [0.5, 1]) : circleStyle('#2e9e3e');
    var files = data.files || [];
    for (i = 0; i < files.length; i++) {
        var fileFeature = pointFeature(files[i][0], files[i][1], 'file', files[i][2]);
        fileFeature.setStyle(fileStyle);
        fileSource.addFeature(fileFeature);
    }
    fileLayer = new ol.layer.Vector({ source: fileSource });
    fileLayer.setZIndex(2);
    map.addLayer(fileLayer);

    var eventImages = data.eventImages || [];
    var eventStyles = [];
    for (i = 0; i < eventImages.length; i++) {
        eventStyles.push(eventImages[i] ? iconStyle(eventImages[i], [0.5, 1]) : circleStyle('#d62f1f'));
    }
    var eventSource = new ol.source.Vector();
    var events = data.events || [];
    for (i = 0; i < events.length; i++) {
        var eventFeature = pointFeature(events[i][0], events[i][1], 'event', events[i][3]);
        eventFeature.setStyle(eventStyles[events[i][2]] || circleStyle('#d62f1f'));
        eventSource.addFeature(eventFeature);
    }
    eventLayer = new ol.layer.Vector({ source: eventSource });
    eventLayer.setZIndex(3);
    map.addLayer(eventLayer);
}

function LoadCurrentMarker(markersJson, disabledMarkersJson) {
    var markers = (typeof markersJson === 'string') ? JSON.parse(markersJson) : (markersJson || []);
    var disabledMarkers = (typeof disabledMarkersJson === 'string') ? JSON.parse(disabledMarkersJson) : (disabledMarkersJson || []);
    var i;
    if (typeof ol === 'undefined') { return; }
    currentMarkerStyles = [];
    for (i = 0; i < markers.length; i++) {
        currentMarkerStyles.push(iconStyle(markers[i], [0.5, 0.5]));
    }
    disabledMarkerStyles = [];
    for (i = 0; i < disabledMarkers.length; i++) {
        disabledMarkerStyles.push(iconStyle(disabledMarkers[i], [0.5, 0.5]));
    }
    updatePositionMarker();
    if (positionLayer) { positionLayer.changed(); }
}

createMap();
";
        #endregion

        #region ページの操作
        /// <summary>
        /// 現在ロードされている全てのレイヤー(軌跡、マーカー、再生位置)を削除する
        /// </summary>
        public static void RemoveLayers(WebBrowser browser)
        {
            // Also forgets the current position in the page. Until a valid location arrives,
            // SetMapCenter with an invalid one has nothing to keep and is ignored.
            InvokeScript(browser, "RemoveLayers");
        }

        /// <summary>
        /// 再生位置マーカーのレイヤーを作成する
        /// </summary>
        public static void CreatePositionLayers(WebBrowser browser)
        {
            // Replaces the position layer with one holding a single feature, styled from the
            // current position. Call it after RemoveLayers; SetMapCenter only moves that feature
            // and draws nothing while it is absent.
            InvokeScript(browser, "CreatePositionLayers");
        }

        /// <summary>
        /// 軌跡、イベントマーカー、ファイル先頭マーカーのレイヤーを追加する
        /// </summary>
        /// <param name="routeSets">軌跡 (1セット1本、有効な点のみを通る)</param>
        /// <param name="eventDatas">イベント (クリックでインデックスを OnEventMarkerClick へ)</param>
        /// <param name="startFileDatas">ファイル先頭 (クリックでインデックスを OnFileMarkerClick へ)</param>
        /// <param name="browser">地図のブラウザ</param>
        public static void AddLayersToMap(List<LocationDataSet> routeSets, List<EventData> eventDatas, List<EventData> startFileDatas, WebBrowser browser)
        {
            // Without a document, the method returns before building the JSON, which for long
            // routes holds every valid point.
            if (GetDocument(browser) == null)
            {
                return;
            }

            MainForm main = MainForm.Instance;
            // Marker images come from MainForm. When the form or its images are null, the page
            // falls back to plain colored circles.
            string json = CreateLayersJson(routeSets, eventDatas, startFileDatas,
                main != null ? main.EventMarkerB64 : null,
                main != null ? main.FileStartMarkerB64 : null);
            // The JSON is passed as a single string argument, and the page parses it with
            // JSON.parse. The call replaces the route, file and event layers but leaves the
            // position layer alone.
            InvokeScript(browser, "AddLayersToMap", json);
        }

        /// <summary>
        /// 再生位置マーカーの画像(回転済み72枚、無効時72枚)をページに渡す
        /// </summary>
        /// <param name="markers">有効な位置の画像 (Base64、5°ごと)</param>
        /// <param name="disabledMarkers">無効な位置の画像 (Base64、5°ごと)</param>
        /// <param name="browser">地図のブラウザ</param>
        public static void LoadCurrentMarker(List<string> markers, List<string> disabledMarkers, WebBrowser browser)
        {
            if (GetDocument(browser) == null)
            {
                return;
            }

            // Both lists travel as JSON strings. The page turns each into an array of styles and
            // indexes it modulo its length, so with 36 images index 40 shows image 4.
            InvokeScript(browser, "LoadCurrentMarker", JsonStringArray(markers), JsonStringArray(disabledMarkers));
        }

        /// <summary>
        /// 再生位置マーカーを移動し(方位に合わせて回転、無効な位置なら無効の画像)、有効な位置なら地図の中心にする
        /// </summary>
        /// <param name="location">再生位置</param>
        /// <param name="browser">地図のブラウザ</param>
        public static void SetMapCenter(LocationData location, WebBrowser browser)
        {
            // A null location is ignored, so the marker stays where it was.
            if (location == null || GetDocument(browser) == null)
            {
                return;
            }

            object[] args = GetCenterArguments(location);
            // For an invalid position, the page keeps the marker at its last coordinate, switches
            // to the disabled images and does not move the view. An index of -1 keeps the previous
            // image index.
            InvokeScript(browser, "SetMapCenter", args);
        }

        /// <summary>
        /// SetMapCenter に渡す引数 (経度, 緯度, 画像インデックス(方位不明なら-1), 位置が有効か)
        /// </summary>
        internal static object[] GetCenterArguments(LocationData location)
        {
            // A position counts as valid only if it is flagged valid and in range. Otherwise 0,0
            // is sent, and the page ignores those coordinates because valid is false.
            bool valid = location.LonLatValid && IsInRange(location.Lon, location.Lat);
            return new object[]
            {
                valid ? location.Lon : 0.0,
                valid ? location.Lat : 0.0,
                GetMarkerIndex(location),
                valid
            };
        }

        /// <summary>
        /// 方位から位置マーカー画像のインデックスを求める (5°ごと、方位が無効なら -1)
        /// </summary>
        internal static int GetMarkerIndex(LocationData location)
        {
            double dir = location.Dir;
            // An invalid flag, NaN, or a value outside [0, 360) gives -1, so the page keeps the
            // previous heading image.
            if (!location.DirValid || double.IsNaN(dir) || dir < 0.0 || dir >= 360.0)
            {
                return -1;
            }
            // Each image covers 5 degrees centered on its multiple. For example, 12.5 gives 2.5,
            // which rounds away from zero to 3. 357.6 gives 71.52, which rounds to 72, and the
            // modulo wraps it to 0.
            return (int)Math.Round(dir / (360.0 / MarkerDivide), MidpointRounding.AwayFromZero) % MarkerDivide;
        }

        /// <summary>
        /// AddLayersToMap に渡すJSON
        /// {"routes":[[[lon,lat],...],...],"events":[[lon,lat,kind,index],...],"files":[[lon,lat,index],...],"eventImages":[...],"fileImage":"..."}
        /// </summary>
        internal static string CreateLayersJson(List<LocationDataSet> routeSets, List<EventData> eventDatas, List<EventData> startFileDatas,
            List<string> eventImages, string fileImage)
        {
            // The JSON is assembled by hand. The first and count flags decide when commas are
            // written, so no trailing or leading commas appear.
            var sb = new StringBuilder();
            sb.Append("{\"routes\":[");
            bool firstRoute = true;
            if (routeSets != null)
            {
                foreach (LocationDataSet set in routeSets)
                {
                    // Null sets, and sets with no Datas, add nothing.
                    if (set == null || set.Datas == null)
                    {
                        continue;
                    }
                    var points = new StringBuilder();
                    int count = 0;
                    foreach (LocationData data in set.Datas)
                    {
                        // Invalid or out-of-range points are dropped without splitting the line,
                        // so the route joins the valid points on either side directly.
                        if (data == null || !data.LonLatValid || !IsInRange(data.Lon, data.Lat))
                        {
                            continue;
                        }
                        if (count > 0)
                        {
                            points.Append(',');
                        }
                        points.Append('[').Append(Number(data.Lon)).Append(',').Append(Number(data.Lat)).Append(']');
                        count++;
                    }
                    // A set with fewer than two valid points is left out entirely, because a line
                    // needs two points. The page applies the same minimum.
                    if (count < 2)
                    {
                        continue;
                    }
                    if (!firstRoute)
                    {
                        sb.Append(',');
                    }
                    sb.Append('[').Append(points).Append(']');
                    firstRoute = false;
                }
            }

            sb.Append("],\"events\":[");
            bool first = true;
            if (eventDatas != null)
            {
                // The index written out is the position in eventDatas, not in the JSON array, so
                // skipped entries do not shift the indexes that OnEventMarkerClick reports back.
                for (int i = 0; i < eventDatas.Count; i++)
                {
                    EventData ev = eventDatas[i];
                    // Events without a real location, such as the -999 sentinel from a video
                    // without a fix, get no marker.
                    if (ev == null || !IsInRange(ev.Lon, ev.Lat))
                    {
                        continue;
                    }
                    if (!first)
                    {
                        sb.Append(',');
                    }
                    sb.Append('[').Append(Number(ev.Lon)).Append(',').Append(Number(ev.Lat)).Append(',')
                        .Append(GetEventKind(ev).ToString(CultureInfo.InvariantCulture)).Append(',')
                        .Append(i.ToString(CultureInfo.InvariantCulture)).Append(']');
                    first = false;
                }
            }

            sb.Append("],\"files\":[");
            first = true;
            if (startFileDatas != null)
            {
                // File markers follow the same rule: the index is the position in startFileDatas,
                // and entries without a real location are skipped.
                for (int i = 0; i < startFileDatas.Count; i++)
                {
                    EventData file = startFileDatas[i];
                    if (file == null || !IsInRange(file.Lon, file.Lat))
                    {
                        continue;
                    }
                    if (!first)
                    {
                        sb.Append(',');
                    }
                    sb.Append('[').Append(Number(file.Lon)).Append(',').Append(Number(file.Lat)).Append(',')
                        .Append(i.ToString(CultureInfo.InvariantCulture)).Append(']');
                    first = false;
                }
            }

            // The page indexes event images by kind number, so entry 0 is never used by a marker.
            // A missing image, or an empty one, makes the page draw a red circle.
            sb.Append("],\"eventImages\":").Append(JsonStringArray(eventImages));
            // An empty fileImage string is falsy in the page script, so file markers then become
            // green circles.
            sb.Append(",\"fileImage\":").Append(JsString(fileImage ?? string.Empty));
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// イベントの種類 (EventMarkerB64 のインデックス : 1 手動録画、2 イベント記録、3 駐車監視記録)
        /// 種類名で判定し、判定できなければフォルダ名(MANUAL / EVENT / PARKING)で判定する
        /// </summary>
        internal static int GetEventKind(EventData ev)
        {
            string name = (ev.Event ?? string.Empty).Trim();
            if (name.Length > 0)
            {
                // Names are compared exactly and case-sensitively after trimming both sides. An
                // exception while reading the resources falls through to the folder check.
                try
                {
                    if (name == (Properties.Resources.STRING_EVENT_MANUAL ?? string.Empty).Trim())
                    {
                        return KindManual;
                    }
                    if (name == (Properties.Resources.STRING_EVENT_PARKING ?? string.Empty).Trim())
                    {
                        return KindParking;
                    }
                    if (name == (Properties.Resources.STRING_EVENT_EVENTREC ?? string.Empty).Trim())
                    {
                        return KindEvent;
                    }
                }
                catch
                {
                    // リソースが読めない場合はフォルダ名で判定
                }
            }

            string folder = string.Empty;
            try
            {
                // Trailing separators are removed before the parent folder name is taken. Any path
                // error leaves the folder empty.
                string dir = Path.GetDirectoryName(ev.Path ?? string.Empty);
                folder = string.IsNullOrEmpty(dir) ? string.Empty : Path.GetFileName(dir.TrimEnd('\\', '/'));
            }
            catch
            {
                folder = string.Empty;
            }
            if (string.Equals(folder, "MANUAL", StringComparison.OrdinalIgnoreCase))
            {
                return KindManual;
            }
            if (string.Equals(folder, "PARKING", StringComparison.OrdinalIgnoreCase))
            {
                return KindParking;
            }
            // Everything else, including an empty name and folders other than MANUAL and PARKING,
            // counts as an event recording.
            return KindEvent;
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// ブラウザのドキュメント (ブラウザ、ドキュメントが無ければnull)
        /// </summary>
        private static HtmlDocument GetDocument(WebBrowser browser)
        {
            // A disposed browser returns null without touching Document.
            if (browser == null || browser.IsDisposed)
            {
                return null;
            }
            try
            {
                // Reading Document can throw, and any exception yields null, just like a missing
                // browser.
                return browser.Document;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// ページのスクリプト関数を呼び出す (ブラウザ、ドキュメントが無ければ何もしない)
        /// </summary>
        private static object InvokeScript(WebBrowser browser, string name, params object[] args)
        {
            HtmlDocument document = GetDocument(browser);
            if (document == null)
            {
                return null;
            }
            try
            {
                // Any exception from the call is swallowed and gives null, so callers cannot tell
                // a failed call from a function that returned nothing.
                return document.InvokeScript(name, args);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 数値をJavaScript/JSONの表記に (小数点以下6桁)
        /// </summary>
        private static string Number(double value)
        {
            // Trailing zeros are kept, so 35.6 becomes 35.600000. Values are rounded to six
            // decimals, roughly ten centimetres of latitude.
            return value.ToString("0.000000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 文字列のリストをJSON配列に
        /// </summary>
        private static string JsonStringArray(List<string> values)
        {
            var sb = new StringBuilder();
            sb.Append('[');
            if (values != null)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.Append(',');
                    }
                    // A null entry becomes an empty string, which the page treats as no image.
                    sb.Append(JsString(values[i] ?? string.Empty));
                }
            }
            sb.Append(']');
            return sb.ToString();
        }

        /// <summary>
        /// 文字列をJavaScript/JSONの文字列リテラルに ("..."、&lt;script&gt; 内にも置ける)
        /// </summary>
        private static string JsString(string value)
        {
            // The capacity covers the quotes and unescaped text. Escapes only make the builder
            // grow.
            var sb = new StringBuilder(value.Length + 2);
            sb.Append('"');
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    // Angle brackets are escaped so that a value containing "</script>" cannot
                    // close the enclosing script element.
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    // U+2028 and U+2029 end lines inside ES5 string literals, so leaving them raw
                    // would break the generated script.
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default:
                        if (c < 0x20)
                        {
                            sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// HTML属性値のエスケープ
        /// </summary>
        private static string HtmlAttribute(string value)
        {
            // The ampersand is replaced first, so the entities produced by the later replacements
            // are not escaped a second time.
            return (value ?? string.Empty).Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
        #endregion
    }
}
