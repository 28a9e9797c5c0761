/*
 * Loads a chosen folder's recordings into the player, playlist, map and charts, and keeps the
 * removable-drive list in step with shell notifications. RefreshPlayList is the main path:
 * ResetDatas clears the shared state, a mapped drive letter is swapped for its UNC path, the file
 * lists are built, dataCreate turns them into location, chart and event lists, the playlist is
 * filled, and LoadPage redraws the map layers from those lists. GetDataOfCurrentCED swaps
 * locationData and chartData for one video and redraws the chart, and the labels, speed meter and
 * scope draw from those fields. WndProc handles the messages that RegisterChangeNotify subscribes
 * to, reloading when baseFolder vanishes and rebuilding the drive combo box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Diagnostics;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.ChildForms;
using DsPlayer;
using System.Drawing.Imaging;

namespace MPlayer_FormVer
{
    public partial class MainForm : Form, IMessageFilter
    {

        #region メソッド
        /// <summary>
        /// 地図を更新する
        /// </summary>
        /// <param name="loadNew">0 : リロード、 1 : フォルダ変更、 -1 : 他の動作(操作説明画面など)の後</param>
        public void LoadPage(int loadNew)
        {
            // ネットワーク接続が無い場合
            if (!NetworkInterface.GetIsNetworkAvailable() && loadNew != -1)
            {
                // With no network the map shows only the blank page and no layers are drawn;
                // loadNew -1 bypasses this check, so a redraw after another screen goes ahead even
                // offline.
                mapWindow.Browser.DocumentText = Maps.CreateBlank();
                return;
            }

            // Case 0 only refreshes the current page, case 1 replaces the document with a new
            // OpenLayers page built around a fixed location record, and -1 keeps the page as it
            // is.
            if (loadNew == 0) mapWindow.Browser.Refresh();                                  // リロード
            else if (loadNew == 1)                                                          // 新規
                mapWindow.Browser.DocumentText = Maps.CreateOpenLayers(new LocationData(    // ==現在地へ移動==で新規に読み込むための地域データ
                DateTime.Now, 139.754813, 35.67773, string.Empty, 0, 0, true, true, 99, 0, true));
            // Pumps the message loop so that the script calls below reach a loaded page; the loop
            // ends once the browser is not busy or reports Complete, and under Mono (where the
            // Mono.Runtime type exists) it runs only once.
            try { do Application.DoEvents(); while (mapWindow.Browser.IsBusy && mapWindow.Browser.ReadyState != WebBrowserReadyState.Complete && Type.GetType("Mono.Runtime") == null); }
            catch (Exception e) { Log.Write(e.ToString()); };

            // Removing every layer before adding new ones keeps repeated calls from stacking
            // duplicate markers.
            Maps.RemoveLayers(mapWindow.Browser);   // 現在ロードされている全てのレイヤーを削除

            // 地域データが存在した場合、レイヤーを描画
            if (initLocationDatas.Count > 0)
            {
                // Everything below runs only when at least one location data set was loaded; an
                // empty folder leaves a bare map.
                Maps.CreatePositionLayers(mapWindow.Browser);   // 再生マーカーを作成
                // Centering uses the first point of the first set; a set with no points skips
                // centering but still gets its layers.
                if (initLocationDatas[0].Datas.Count > 0)       // 地域データ読み込み + ==現在地へ移動==では、地域データがないのでセンター実行しない
                    Maps.SetMapCenter(initLocationDatas[0].Datas[0], mapWindow.Browser);

                // Marker layers come from the same three lists that RefreshPlayList filled, so
                // calling LoadPage before those lists exist draws nothing.
                Maps.AddLayersToMap(initLocationDatas, eventDatas, startFileDatas, mapWindow.Browser);  // 各種マーカー生成 (EventList有り、なしを引数で設定)
                // Restores the markers of the playing video after the rebuild, because
                // RemoveLayers above also removed them.
                Maps.LoadCurrentMarker(CurrentMarkers, CurrentMarkerGmap_Disable, mapWindow.Browser);       // 再生中動画の地域データがある場合はそのデータを参照して地図を更新する
            }
        }

        /// <summary>
        /// プレイリスト等を更新する
        /// </summary>
        /// <param name="baseFolder_">更新するドライブのパス(末尾無し)</param>
        public void RefreshPlayList(string baseFolder_)
        {
            // Clearing first means that a failure further down leaves empty video and data lists
            // rather than the previous folder's data.
            ResetDatas();

            #region ファイルパスリスト作成
            try
            {
                // Only paths like "Z:\..." are checked; WNetGetConnection returns 0 when the
                // letter is a mapped network drive and writes its remote name into sb.
                if (baseFolder_.Length > 2 && baseFolder_[1] == ':')
                {
                    StringBuilder sb = new StringBuilder(2048);
                    // size passes the buffer capacity in characters (2048) by ref.
                    int size = sb.Capacity;
                    if (WNetGetConnection(baseFolder_.Substring(0, 2), sb, ref size) == 0)
                    {
                        var root = Path.GetPathRoot(baseFolder_);
                        // GetFullPath normalizes before the root is stripped, so "Z:\rec\day1"
                        // gives "rec\day1", which is then joined under the remote name.
                        var path = Path.GetFullPath(baseFolder_).Substring(root.Length);
                        var unc = Path.Combine(sb.ToString().TrimEnd(), path);
                        baseFolder_ = unc;
                        Log.Write("指定フォルダをUNCパス{0}に置き換え", baseFolder_);
                    }
                }
                else
                    Log.Write("フォルダの長さが2未満のため処理をスキップ");

                // baseFolder is stored before listing, so BaseFolder and the existence check in
                // WndProc see the new folder even if listing throws.
                baseFolder = baseFolder_;
                // If either listing throws, the rest of this block is skipped, only a console
                // message is written, and processing goes on with the lists as they are.
                videoLists = fileTreat.GetFileLists(baseFolder, FileTreat.LIST_TARGET.VIDEO);
                pictureLists = fileTreat.GetFileLists(baseFolder, FileTreat.LIST_TARGET.PICTURE);
            }
            catch
            {
                Console.WriteLine(Properties.Resources.STRING_NO_FILE);
            }
            #endregion

            #region 各リストデータ生成
            // videoLists is passed by ref, so this call can change it before the playlist below is
            // built from it; every other data list is replaced through the out parameters.
            dataCreate.GetDatasFromAllCed(ref videoLists, out initLocationDatas, out locationDataList, out chartDataList, out eventDatas, out startFileDatas);
            #endregion

            #region プレイリスト作成
            try
            {
                // A failure here is logged, and the events and map are still loaded below.
                fileTreat.AddPlayList(ref player, ref videoLists, true);
                playlistWindow.LoadFiles(videoLists);
                playlistWindow.LoadPictures(pictureLists);
            }
            catch (Exception ex)
            {
                Log.Write("プレイリスト一覧への追加でエラー : {0}", ex);
            }
            #endregion

            playlistWindow.LoadEvents(eventDatas);

            // The map is redrawn only when its window exists and is not disposed; -1 keeps the
            // current page and skips the network check.
            if (mapWindow != default(MapWindow) && !mapWindow.IsDisposed)     // 先頭のGPSとFileEventの地点に移動 + ブックマーク(Event)にマーカー追加
                LoadPage(-1);

            player.Play();

            // Called with nulls to push the new play state to the controls.
            WMP_StatusChange(null, null);   // これがないと再生中でも再生停止のボタン(PlayToggle)が更新されない
        }

        #region Private Method
        /// <summary>
        /// 画像・動画に日時情報を追加
        /// </summary>
        private void ReviewDateTime()
        {
            // Sentinel date; any item whose date cannot be confirmed is given this value.
            DateTime invalid = "1900/1/1 0:0:0".ToDateTime();   // 読み込みができなかった場合の初期値

            // Each call to GetDataOfCurrentCED replaces locationData and chartData and redraws the
            // chart, so after these loops they hold the last checked file's data. A video keeps
            // its date only when the call returns 0, at least one record exists, and the first
            // record is DateValid and not the sentinel.
            foreach (var d in videoLists)
            {
                if (GetDataOfCurrentCED(d.Value.FilePath) == 0 && locationData.Length != 0)
                {
                    if (!locationData[0].DateValid || locationData[0].DateTime == invalid)
                        d.Value.FileDate = invalid;
                }
                else
                    d.Value.FileDate = invalid;
            }
            // Events follow the same rule as videos, keyed by the event's path.
            foreach (var e in eventDatas)
            {
                if (GetDataOfCurrentCED(e.Path) == 0 && locationData.Length != 0)
                {
                    if (!locationData[0].DateValid || locationData[0].DateTime == invalid)
                        e.Date = invalid;
                }
                else
                    e.Date = invalid;
            }
            // Start-file markers follow the same rule.
            foreach (var s in startFileDatas)
            {
                if (GetDataOfCurrentCED(s.Path) == 0 && locationData.Length != 0)
                {
                    if (!locationData[0].DateValid || locationData[0].DateTime == invalid)
                        s.Date = invalid;
                }
                else
                    s.Date = invalid;
            }

            // Pictures take their date check from EXIF instead of data files, so this loop leaves
            // the chart untouched.
            foreach (var i in pictureLists)
            {
                if (GetExifDateTime(i.Value.FilePath) == invalid)
                    i.Value.FileDate = invalid;
            }
        }

        /// <summary>
        /// 画像から情報に記された情報を取得
        /// https://stackoverflow.com/questions/15350045/read-video-taken-datetime-and-longitude-latitude-exif-metadata-from-video-c-sha
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>読み込みに失敗した場合は"1900/1/1 0:0:0"</returns>
        private DateTime GetExifDateTime(string filePath)
        {
            // Every failure path below ends by returning this sentinel.
            DateTime invalid = "1900/1/1 0:0:0".ToDateTime();

            try
            {
                // Image.FromStream with embedded color management and data validation turned off,
                // used here to read the property items.
                using (FileStream fs = File.OpenRead(filePath))
                using (Image img = Image.FromStream(fs, false, false))
                {
                    // The capture date is read only when GetGpsTime finds a valid GPS time tag;
                    // otherwise the sentinel is returned.
                    if (GetGpsTime(img) == 0)
                    {
                        // The tag value is ASCII with trailing NUL bytes, which are trimmed before
                        // parsing with the "yyyy:MM:dd HH:mm:ss" pattern; text that does not match
                        // makes ParseExact throw, which lands in the catch below.
                        int index = Array.IndexOf(img.PropertyIdList, (int)Exif.ID.RECORD_DATE);     // Time of original が含まれているかをチェック https://www.awaitsoft.com/en/exif_tiff_properties
                        if (index < 0)
                            Log.Write("画像に撮影日時が含まれていません : {0}", filePath);
                        else
                            return DateTime.ParseExact(Encoding.ASCII.GetString(img.PropertyItems[index].Value).Trim('\0'), "yyyy:MM:dd HH:mm:ss", null);
                    }
                    else
                        Log.Write("画像にGPS時間取得に失敗しました : {0}", filePath);
                }
            }
            catch
            {
                // Any exception from opening, decoding or parsing ends here.
                Log.Write("画像のGPS時間取得に失敗しました : {0}", filePath);
            }
            return invalid;
        }

        /// <summary>
        /// 画像から撮影日時を取得 https://www.awaitsoft.com/en/exif_gps_properties
        /// </summary>
        /// <param name="img">GPS時間を取得した画像</param>
        /// <returns></returns>
        private int GetGpsTime(Image img)
        {
            // Returns 0 only when the GPS time tag exists and its three rationals give an hour,
            // minute and second in range; otherwise it returns -1.
            int index = Array.IndexOf(img.PropertyIdList, (int)Exif.ID.GPS_TIME);     // GpsItem (GPSTime) が含まれているかをチェック
            if (index >= 0)
            {
                // The value holds three unsigned rationals of 4-byte numerator plus 4-byte
                // denominator: hours at bytes 0–7, minutes at 8–15, seconds at 16–23, read in
                // machine byte order.
                byte[] tmp = img.PropertyItems[index].Value;
                try
                {
                    uint nume; uint deno;
                    // 時
                    nume = BitConverter.ToUInt32(tmp, 0);
                    deno = BitConverter.ToUInt32(tmp, 4);
                    // The quotient is truncated toward zero, e.g. 23/2 = 11.5 gives hour 11, while
                    // 48/2 = 24 is rejected.
                    int hour = (int)((double)nume / deno);
                    if (hour < 0 || 24 <= hour) return -1;

                    // 分
                    nume = BitConverter.ToUInt32(tmp, 8);
                    deno = BitConverter.ToUInt32(tmp, 12);
                    // Example: 120/2 gives 60, which fails the range check, so the whole tag
                    // counts as invalid.
                    int min = (int)((double)nume / deno);
                    if (min < 0 || 60 <= min) return -1;

                    // 秒
                    nume = BitConverter.ToUInt32(tmp, 16);
                    deno = BitConverter.ToUInt32(tmp, 20);
                    int sec = (int)((double)nume / deno);
                    if (sec < 0 || 60 <= sec) return -1;
                }
                catch { return -1; }   // GetUInt32で配列外 (OutOfRangeException)
            }
            else return -1;

            return 0;
        }

        /// <summary>
        /// 読み込まれているデータを一通りリセットする (フォルダ選択が行われた時の処理)
        /// </summary>
        private void ResetDatas()
        {
            // 動画が再生中の場合は停止
            if (player.PlayState != VideoPlayer.PLAYSTATE.STOP || player.PlayState == VideoPlayer.PLAYSTATE.UNLOAD || picWindow.Visible)
                Button_Stop_Click(null, null);

            // プレイリストクリア
            player.ClearPlayList();
            previousFilePath = null;

            // リスト初期化
            playlistWindow.ExitToNormalMode();
            // videoLists is emptied in place, while the other collections get new empty instances.
            videoLists.Clear();
            chartData = new ChartData[0];
            locationData = new LocationData[0];
            initLocationDatas = new List<LocationDataSet>();
            eventDatas = new List<EventData>();
            startFileDatas = new List<EventData>();
            locationDataList = new List<LocationDataSet>();
            chartDataList = new List<ChartDataSet>();

            // グラフ初期化
            ClearChart();
            // Hides the chart's position line and blanks the speed meter and scope images until a
            // new file is loaded.
            lineOnChart.Visible = false;
            picBoxSpeedMeter.Image = null;
            picboxScope.Image = null;   // PositionInfo

            // Passing null clears all four value labels.
            SetLabelInfo(null); // Label初期化
        }

        /// <summary>
        /// 指定した動画に対応するデータを操作
        /// </summary>
        /// <param name="fileName_">MP4のファイルパス</param>
        /// <returns></returns>
        private int GetDataOfCurrentCED(string fileName_)
        {
            #region CEDへのパスを生成
            // The data file path comes from the video list entry; an unknown path returns -1 and
            // leaves locationData, chartData and the chart untouched.
            string infoFilePath;
            if (videoLists.ContainsKey(fileName_))
                infoFilePath = videoLists[fileName_].InfoFilePath;
            else
            {
                Console.WriteLine("infoファイルのパス取得失敗");
                return -1;
            }
            #endregion

            // From here on the previous video's arrays and chart are discarded even when the data
            // file turns out to be missing, so a -1 result leaves them empty.
            locationData = new LocationData[0];
            chartData = new ChartData[0];
            ClearChart();

            // Existence is checked on disk, but the data comes from the lists built in
            // RefreshPlayList, matched by path; a file that exists with no matching entry leaves
            // the arrays empty and still returns 0.
            if (File.Exists(infoFilePath))
            {
                labelDCFNo.Text = Path.GetFileName(infoFilePath) + " Found";
                var dat = locationDataList.FirstOrDefault(d => d.Path == infoFilePath);
                if (dat != default(LocationDataSet))
                    locationData = dat.Datas.ToArray();

                var dat2 = chartDataList.FirstOrDefault(d => d.Path == infoFilePath);
                if (dat2 != default(ChartDataSet))
                    chartData = dataCreate.GetChartDatas(dat2.Datas).ToArray();

                if (chartData.Count() > 0)  // 画像にはCEDが無いので、グラフが空であった場合はグラフ表示を行わない
                    DrawChart(chartData);
            }
            else
            {
                // A missing file shows "Not Found", clears the labels and sets the speed meter to
                // 0.
                labelDCFNo.Text = Path.GetFileName(infoFilePath) + " Not Found";
                labelGXInfo.Text = labelGYInfo.Text = labelGZInfo.Text = labelSpeedInfo.Text = string.Empty;    // Labelの値クリア
                DrawSpeedMeter(0, true);

                return -1;
            }
            return 0;
        }


        /// <summary>
        /// チャートデータからチャートを生成
        /// </summary>
        /// <param name="chDatas">チャートデータ</param>
        private void DrawChart(ChartData[] chDatas)
        {
            #region XYZ要素の最大値取得

            // The minimum and maximum seeds start at 5 and -5, so they are replaced by real values
            // unless the data lies beyond them; with an empty array maxVal ends at 5 and spMax at
            // -10.
            double chMaxX = -5, chMaxY = -5, chMaxZ = -5;
            double chMinX = 5, chMinY = 5, chMinZ = 5;
            double spMax = -10;
            foreach (var dat in chDatas)
            {
                if (dat.XValue > chMaxX)
                    chMaxX = dat.XValue;

                if (dat.XValue < chMinX)
                    chMinX = dat.XValue;

                if (dat.YValue > chMaxY)
                    chMaxY = dat.YValue;

                if (dat.YValue < chMinY)
                    chMinY = dat.YValue;

                if (dat.ZValue > chMaxZ)
                    chMaxZ = dat.ZValue;

                if (dat.ZValue < chMinZ)
                    chMinZ = dat.ZValue;

                if (dat.Speed > spMax)
                    spMax = dat.Speed;

                // チャートにデータを追加
                chartAccel.Series[(int)ChartSeries.X].Points.Add(new DataPoint(0, dat.XValue));
                chartAccel.Series[(int)ChartSeries.Y].Points.Add(new DataPoint(0, dat.YValue));
                chartAccel.Series[(int)ChartSeries.Z].Points.Add(new DataPoint(0, dat.ZValue));
                chartAccel.Series[(int)ChartSeries.SPEED].Points.Add(new DataPoint(0, dat.Speed));

            }

            #endregion

            #region XYZ要素の最大値からグラフの比率を決定
            // The Y axis is sized by the largest magnitude on any axis, positive or negative.
            double maxVal = new List<double>() { chMaxX, chMaxY, chMaxZ, Math.Abs(chMinX), Math.Abs(chMinY), Math.Abs(chMinZ) }.Max();
            Action<double> setGravityMax = (y) => { if (maxVal <= y) { chartAccel.ChartAreas[0].AxisY.Maximum = y; chartAccel.ChartAreas[0].AxisY.Interval = y / 2; chartAccel.ChartAreas[0].AxisY.Minimum = -y; } };
            Action<double> setSpeedMax = (bg) => { if (spMax <= bg) { chartAccel.ChartAreas[0].AxisY2.Maximum = bg; chartAccel.ChartAreas[0].AxisY2.Interval = bg / 4; } };

            // Calls go from large to small, and each one that still fits overwrites the last.
            // Example: maxVal 2.5 is set to 4, then 3, and skipped at 2, giving an axis of ±3 with
            // interval 1.5; a maxVal above 4 leaves the axis unchanged.
            setGravityMax(4);
            setGravityMax(3);
            setGravityMax(2);
            setGravityMax(1);

            // Same scheme for the speed axis: spMax 150 gives 240, then 180, and stops, giving
            // maximum 180 and interval 45; a speed above 240 leaves the axis unchanged.
            setSpeedMax(240);
            setSpeedMax(180);
            setSpeedMax(120);
            #endregion

            #region 塗りつぶしする
            // The gradient fill marks a chart that has data; ClearChart turns it back to flat
            // gray.
            chartAccel.ChartAreas[0].BackColor = Color.FromArgb(51, 191, 220, 255);
            chartAccel.ChartAreas[0].BackSecondaryColor = Color.FromArgb(25, 0, 0, 0);
            chartAccel.ChartAreas[0].BackGradientStyle = GradientStyle.LeftRight;
            if (chartAccel.Series[0].Points.Count > 0)
            {
                // The pixel conversion is tried once first; if it throws, the method returns and
                // the position line stays hidden.
                try { Console.WriteLine(chartAccel.ChartAreas[0].AxisX.ValueToPixelPosition(1)); }
                catch { return; }
                lineOnChart.Left = (int)chartAccel.ChartAreas[0].AxisX.ValueToPixelPosition(1);
            }
            lineOnChart.Visible = true;
            #endregion
        }



        /// <summary>
        /// グラフを初期化
        /// </summary>
        private void ClearChart()
        {
            foreach (Series s in chartAccel.Series)
                s.Points.Clear();

            // Both back colors are set to the same gray with the gradient off, which gives a flat
            // gray background.
            chartAccel.ChartAreas[0].BackColor = chartAccel.ChartAreas[0].BackSecondaryColor = Color.FromArgb(66, 66, 66);
            chartAccel.ChartAreas[0].BackGradientStyle = GradientStyle.None;

            lineOnChart.Visible = false;
        }

        /// <summary>
        /// チャート上の映像表示時間のマーカーの位置を動かす
        /// </summary>
        /// <param name="index">位置指定</param>
        private void MoveLineOnChartPosition(int index)
        {
            VideoPlayer.PLAYSTATE state = player.PlayState;
            // The line is shown only for a non-negative index while playing or paused; index 0
            // maps to chart value 1, the first point.
            if (index >= 0)
            {
                if (state == VideoPlayer.PLAYSTATE.PLAYING || state == VideoPlayer.PLAYSTATE.PAUSE)
                {
                    lineOnChart.Left = (int)chartAccel.ChartAreas[0].AxisX.ValueToPixelPosition(index + 1);
                    lineOnChart.Visible = true;
                }
                else
                    lineOnChart.Visible = false;
            }
            else
                lineOnChart.Visible = false;

        }

        /// <summary>
        /// プレイヤーの再生時間欄を更新する
        /// </summary>
        /// <param name="playPosition_">現在時間 (Miri)</param>
        /// <param name="mediaLength_">全体の長さ (秒)</param>
        private void SetTimeDisplay(double playPosition_, double mediaLength_)
        {
            // The position is in milliseconds and the length in seconds, so only the position is
            // divided by 1000; e.g. 65000 and 120 both go to ToTimeString as 65 s and 120 s, and a
            // length of 0 or less shows the placeholder.
            labelTimeDisplay.Text =
                mediaLength_ > 0 ? labelTimeDisplay.Text = (playPosition_ / 1000).ToTimeString() + @"/" + mediaLength_.ToTimeString() : @"--:--:--/--:--:--";

            labelTimeDisplay.Refresh();         // 更新しないとCompatは対応しない
        }

        /// <summary>
        /// 各Labelの値を設定/初期化する
        /// </summary>
        /// <param name="chData"></param>
        private void SetLabelInfo(ChartData chData)
        {
            // Null, the value ResetDatas passes, clears the labels.
            if (chData == default(ChartData))
            {
                labelGXInfo.Text = labelGYInfo.Text = labelGZInfo.Text = labelSpeedInfo.Text = string.Empty;    // Labelの値クリア
                return;
            }
            labelGXInfo.Text = string.Format(Properties.Resources.STRING_GRAPH_GX, chData.XValue);
            labelGYInfo.Text = string.Format(Properties.Resources.STRING_GRAPH_GY, chData.YValue);
            labelGZInfo.Text = string.Format(Properties.Resources.STRING_GRAPH_GZ, chData.ZValue);
            // Speed is cut to one decimal toward zero before formatting.
            labelSpeedInfo.Text = string.Format(Properties.Resources.STRING_GRAPH_SPEED, ToRoundDown(chData.Speed, 1));
        }

        /// <summary>
        /// 指定した桁で切り捨てる (0方向)
        /// </summary>
        /// <param name="dValue">切り捨て対象の値</param>
        /// <param name="iDigits">指定桁数</param>
        /// <returns></returns>
        private double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            // Example: 12.37 with 1 digit gives floor(123.7)/10 = 12.3, and -12.37 gives
            // ceiling(-123.7)/10 = -12.3; 0 takes the Ceiling branch and stays 0.
            return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef : System.Math.Ceiling(dValue * dCoef) / dCoef;
        }

        /// <summary>
        /// 速度計を表示
        /// </summary>
        /// <param name="speed">表示する値</param>
        /// <param name="isValid">隅に描画するキャプション (出典) 有効性</param>
        private void DrawSpeedMeter(double speed, bool isValid = true)
        {
            // SpeedUnit true picks the second meter face and false the first.
            Bitmap meter = Settings.SpeedUnit ? speedMeterBmps[1] : speedMeterBmps[0];

            // The needle angle is (speed - 90) / 180 * 270, capped at 270: 90 gives 0, 180 gives
            // 135, 270 and above give 270, and 0 gives -135.
            using (Bitmap needle = speedNeedleBmp.RotateBmp(Math.Min(270, (float)(speed - 90) / 180 /*180度で270度になるように*/ * (270 /*針が最大何度起き上がるか*/))))   // 速度計に重ねる用の速度針
            using (Bitmap txtAndFace = new Bitmap(meter.Width, meter.Height))   // 速度・単位の文字と速度計を付加したBitmap
            using (var g = Graphics.FromImage(txtAndFace))
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            using (Font f = new Font("Arial", 21.24f /*20.48*1.25 横が伸びたので*/, FontStyle.Regular))
            using (Pen pen = new Pen(Brushes.DarkBlue, 2))
            {
                // Only the integer part of the speed is drawn, centered on the face and shifted
                // down 1 pixel.
                SizeF textSize = g.MeasureString(((int)speed).ToString(), f);
                g.DrawString(((int)speed).ToString(), f, Brushes.White, new Point((int)((txtAndFace.Width - textSize.Width) / 2), (int)((txtAndFace.Height - textSize.Height) / 2) + 1));

                // The needle and text bitmaps are disposed when these using blocks end, so the
                // image assigned here must not rely on them afterwards.
                picBoxSpeedMeter.Image = meter.OverlayBmp(needle, txtAndFace);
            }
        }

        /// <summary>
        /// スコープを表示
        /// </summary>
        /// <param name="index">指標点 (ミリ秒 - 100)</param>
        private void DrawScope(int index)
        {
            // The scope image is drawn from the chartData currently loaded, scaled by
            // scopeMaxValue to the box size.
            picboxScope.Image = ImageProcess.GetScopeImage(chartData, index, scopeMaxValue, picboxScope.Size);
        }

        /// <summary>
        /// フォルダ選択ダイアログを表示
        /// </summary>
        private void ShowFolderDialog()
        {
            // The dialog opens at the backup path's first subfolder, or at the path itself when it
            // has none; a missing path is logged and the dialog keeps its previous path.
            folderDialog.ShowNewFolderButton = false;
            // フォルダダイアログの表示パス
            try
            {
                var dirs = Directory.GetDirectories(Settings.BackupPath);
                folderDialog.SelectedPath = dirs.Length != 0 ? dirs[0] : Settings.BackupPath;
            }
            catch (Exception ex) { Log.Write("指定フォルダが無い : {0}", ex); }

            // キャンセル時は何もしない
            if (DialogResult.Cancel == folderDialog.ShowDialog()) return;
            else if (Path.GetFileName(folderDialog.SelectedPath) == @"DCIM")
                folderDialog.SelectedPath = Path.GetDirectoryName(folderDialog.SelectedPath);

            // A chosen DCIM folder has already been replaced by its parent, so the scan starts one
            // level up; the drive selection is cleared because a folder, not a drive, is now the
            // source.
            comboBox_Drives.SelectedIndex = -1;

            // 選択された動画をリストに追加 + 動画を表示
            Log.Write("フォルダ{0}を選択", folderDialog.SelectedPath);
            RefreshPlayList(folderDialog.SelectedPath);
        }

        /// <summary>
        /// ファイルのバックアップを行うフォームを開く
        /// </summary>
        private void ShowBackupWindow()
        {
            // A backup needs at least one loaded video or picture.
            if (videoLists.Count() == 0 && pictureLists.Count() == 0)
            {
                MessageBox.Show(Properties.Resources.STRING_ERROR_NO_DATA_LOADED);
                return;
            }
            // The playlist leaves its special mode and playback stops before the modal backup
            // window opens with copies of both info lists and the base folder.
            playlistWindow.ExitToNormalMode();
            player.Stop();

            List<DCFInfo> videoFileInfos = new List<DCFInfo>(videoLists.Values);
            List<DCFInfo> pictureFileInfos = new List<DCFInfo>(pictureLists.Values);
            using (var w = new ChildForms.BackupWindow(videoFileInfos, pictureFileInfos, baseFolder))
                w.ShowDialog();
        }

        /// <summary>
        /// 走行軌跡の保存をする
        /// </summary>
        private void ExportToKmz()
        {
            // Exporting a route needs at least one loaded video.
            if (videoLists.Count() == 0)
            {
                MessageBox.Show(Properties.Resources.STRING_ERROR_NO_DATA_LOADED);
                return;
            }
            player.Stop();
            using (var dlg = new SaveFileDialog())  // ファイルの保存
            {
                dlg.Filter = Properties.Resources.STRING_KMZ_FILTER;
                dlg.DefaultExt = ".kmz";
                dlg.OverwritePrompt = true;
                dlg.AddExtension = true;
                if (DialogResult.Cancel == dlg.ShowDialog()) return;



                KmlCreate kml = new KmlCreate();
                // The check is exact and case-sensitive, so "route.KMZ" counts as not KMZ.
                bool isKmz = (Path.GetExtension(dlg.FileName) == ".kmz");
                kml.CreateKml(dlg.FileName, initLocationDatas, eventDatas, isKmz);
                MessageBox.Show(Properties.Resources.STRING_KML_CREATED);
            }
        }
        /// <summary>
        /// 言語を設定
        /// </summary>
        /// <param name="locale"></param>
        /// <returns>実際に設定したかどうか</returns>
        private bool SetLanguage(string locale)
        {
            try
            {
                // Returns false when the requested culture has the same LCID as the current UI
                // culture, or when the name is invalid and the constructor throws; true only after
                // switching and storing the LCID.
                int cLCID = Thread.CurrentThread.CurrentUICulture.LCID;
                var c = new System.Globalization.CultureInfo(locale, false);
                if (cLCID == c.LCID)
                    return false;
                Thread.CurrentThread.CurrentUICulture = c;
                Settings.LCID = c.LCID;
                return true;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// 速度単位を設定
        /// </summary>
        /// <param name="value"></param>
        /// <returns>実際に設定したかどうか</returns>
        private bool SetSpeedUnit(int value)
        {
            try
            {
                // Convert.ToBoolean maps 0 to false and any non-zero value, e.g. 1 or -1, to true.
                Settings.SpeedUnit = Convert.ToBoolean(value);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// 同じアプリケーションを別インスタンスで起動し、自身は終了する
        /// </summary>
        private void RestartApp()
        {
            // Settings are saved first so the new instance starts with them.
            new XmlParser().WriteXml(Settings); // いちおう再起動前に設定保存

            using (Process p = new Process())
            {
                p.StartInfo.FileName = Application.ExecutablePath;
                // The argument is the culture name for the stored LCID, e.g. 1033 gives "en-US".
                p.StartInfo.Arguments = new System.Globalization.CultureInfo(Settings.LCID, false).Name;
                p.Start();

                // This form closes only after the new process has started.
                Close();
            }

            return;
        }
        #endregion

        #endregion

        #region プロパティ
        /// <summary>
        /// メインフォームインスタンス
        /// </summary>
        public static MainForm Instance { get => mainForm; set => mainForm = value; }

        /// <summary>
        /// ログ出力用
        /// </summary>
        public static LogWriter Log { get => log; set => log = value; }

        /// <summary>
        /// 画像ウィンドウ
        /// </summary>
        public ChildForms.PictureWindow PicWindow { get => picWindow; set => picWindow = value; }

        /// <summary>
        /// Mapのブラウザを返す
        /// javascriptファイルを呼び出すため最初呼び出す必要がある
        /// </summary>
        public WebBrowser MapBrowser =>
            // mapWindowがロードされていない(分割コンテナがnull)場合はnullを返す
            mapWindow != default(MapWindow) ? mapWindow.Browser : default(WebBrowser);

        /// <summary>
        /// VideoPlayerのインスタンスを返す
        /// プレイリストへのファイル追加等に使用する
        /// </summary>
        public VideoPlayer Player => player;

        /// <summary>
        /// エポック時間 (1970/1/1 0:0:0) UTC
        /// </summary>
        public DateTime UnixEpoch => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// アプリケーションのバージョン情報
        /// </summary>
        public FileVersionInfo Version => version;

        /// <summary>
        /// アプリケーションのカルチャ情報
        /// </summary>
        public CultureInfo Culture => CultureInfo.CurrentCulture;

        /// <summary>
        /// アプリケーションで外部参照するファイルが収納されているパス
        /// </summary>
        public string AppFilesPath { get; set; } = default(string);

        /// <summary>
        /// 読み込んでいるドライブのパス
        /// </summary>
        public string BaseFolder => baseFolder;

        /// <summary>
        /// 現在描かれているマーカーの情報
        /// </summary>
        public List<string> CurrentMarkers { get; set; } = default(List<string>);
        /// <summary>
        /// Passed with CurrentMarkers to Maps.LoadCurrentMarker on each map rebuild; null until
        /// assigned.
        /// </summary>
        public List<string> CurrentMarkerGmap_Disable { get; set; } = default(List<string>);

        /// <summary>
        /// 先頭ファイルのマーカー画像
        /// データURIが使えるように置換してある
        /// 参照形式 : "data:image/png;base64," + ここ
        /// </summary>
        public string FileStartMarkerB64 { get; set; } = default(string);
        /// <summary>
        /// 結合ファイル間移動マーカー画像
        /// データURIが使えるように置換してある
        /// 参照形式 : "data:image/png;base64," + ここ
        /// </summary>
        public List<string> EventMarkerB64 { get; set; } = default(List<string>);

        /// <summary>
        /// 地図TOPページのマーカー情報
        /// データURIが使えるように置換してある
        /// 参照形式 : "data:image/png;base64," + ここ
        /// </summary>
        public string GlobeMarkerB64 { get; set; } = default(string);

        /// <summary>
        /// 設定値
        /// </summary>
        public XmlParser.Settings Settings => settings;

        /// <summary>
        /// 実際の画面上の大きさに対するデバイスの解像度の割合 (Dpiは96を1とする) --実際の画面の長さ = デバイスに対する長さ / CurrentDpi--
        /// </summary>
        public float CurrentDpi { get; set; } = 1f;

        /// <summary>
        /// 規定フォントの大きさに乗算する数値
        /// (Dpiを元に自動的に決定されたのち、.ini設定のPlayerSetting::FontMulti で乗算される)
        /// </summary>
        public float FontMulti
        {
            get; set;
        }
        /// <summary>
        /// 地図API読み込み元URI
        /// </summary>
        public string MapApiUrl
        {
            get; set;
        }

        /// <summary>
        /// 地図タイル読み込み元URI
        /// </summary>
        public string MapTileUrl
        {
            get; set;
        }

        /// <summary>
        /// 地図クレジット
        /// </summary>
        public string CopyRightText
        {
            get; set;
        }
        #endregion
        #region 他Form呼び出し
        /// <summary>
        /// 基本WndProc
        /// 
        /// ●使用しているメッセージ
        /// 
        /// [WM_SHELLNOTIFY - SHChangeNotifyRegisterで登録した通知メッセージ]
        /// 
        /// メディアの挿入・取り外し、ドライブの追加・削除をアプリケーションに通知するために送られるメッセージ。
        /// 
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_USER + 1; must match the message number passed to SHChangeNotifyRegister in
            // RegisterChangeNotify.
            const int WM_SHELLNOTIFY = 0x0401;
            if (m.Msg == WM_SHELLNOTIFY)
            {
                // The shell puts the event code in LParam.
                SHCNE shCne = (SHCNE)(int)m.LParam;
                if (shCne == SHCNE.SHCNE_MEDIAINSERTED || shCne == SHCNE.SHCNE_MEDIAREMOVED)
                {
                    // When the loaded folder has disappeared, e.g. its card was removed, reloading
                    // with an empty path drops the stale data.
                    if (!System.IO.Directory.Exists(baseFolder))
                        RefreshPlayList(string.Empty);

                    SHNOTIFYSTRUCT shInfo = (SHNOTIFYSTRUCT)Marshal.PtrToStructure(m.WParam, typeof(SHNOTIFYSTRUCT));
                    StringBuilder sb = new StringBuilder(260);
                    // The first pointer in WParam is the item's ID list, turned into a file-system
                    // path in a 260-character buffer.
                    SHGetPathFromIDList(Marshal.ReadIntPtr(m.WParam), sb);
                    var di = new System.IO.DriveInfo(sb.ToString());

                    // The combo item is found by its drive letter, e.g. "E:", and relabeled with
                    // the current volume label, or just the letter if reading the label throws.
                    int r = ReturnComboboxIndex(comboBox_Drives, sb.ToString().Substring(0, 2));
                    if (r != -1)
                    {
                        try { comboBox_Drives.Items[r] = sb.ToString().Substring(0, 2) + " " + di.VolumeLabel; }
                        catch { comboBox_Drives.Items[r] = sb.ToString().Substring(0, 2); }
                    }
                }
                else if (shCne == SHCNE.SHCNE_DRIVEREMOVED || shCne == SHCNE.SHCNE_DRIVEADD)
                {
                    // Adding or removing a drive rebuilds the whole drive list.
                    if (!Directory.Exists(baseFolder))
                        RefreshPlayList(string.Empty);

                    GetRemovalDrives();
                }
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Subscribes this window to media insert/remove and drive add/remove events, delivered as
        /// message 0x0401, with a null item ID list watched recursively; returns the registration
        /// id.
        /// </summary>
        private uint RegisterChangeNotify()
        {
            const uint WM_SHELLNOTIFY = 0x0401;
            SHChangeNotifyEntry pFsnotiEntry = new SHChangeNotifyEntry();
            pFsnotiEntry.PIdl = IntPtr.Zero;
            pFsnotiEntry.Recursively = true;

            return SHChangeNotifyRegister(this.Handle, SHCNF.SHCNF_TYPE, SHCNE.SHCNE_MEDIAINSERTED | SHCNE.SHCNE_MEDIAREMOVED | SHCNE.SHCNE_DRIVEREMOVED | SHCNE.SHCNE_DRIVEADD, WM_SHELLNOTIFY, 1, ref pFsnotiEntry);
        }

        /// <summary>
        /// Returns the first item whose text contains searchParam, e.g. "E:" matches "E: CARD"; -1
        /// when none matches or the items cannot be read.
        /// </summary>
        private int ReturnComboboxIndex(ComboBox cmb, string searchParam)
        {
            try
            {
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    if (cmb.Items[i].ToString().IndexOf(searchParam) >= 0)
                    {
                        return i;
                    }
                }
            }
            catch { return -1; }
            return -1;
        }

        /// <summary>
        /// リムーバブルドライブ情報を取得し、comboBox_Drivesに格納する。
        /// </summary>
        private void GetRemovalDrives()
        {
            // The handler is detached while the list is rebuilt so that clearing and reselection
            // do not start a folder load; it is reattached at the end.
            comboBox_Drives.SelectedIndexChanged -= ComboBox_Drives_SelectedIndexChanged;
            if (comboBox_Drives.DroppedDown) this.Focus();// ドロップ中はフォーカスを外す
            // The previously selected drive letter is the first two characters of the text, or
            // null when the list is empty or the text is shorter.
            string prev = comboBox_Drives.Items == null || comboBox_Drives.Items.Count == 0 || comboBox_Drives.Text.Length < 2 ? null : comboBox_Drives.Text.Substring(0, 2);
            comboBox_Drives.Items.Clear();

            foreach (var di in System.IO.DriveInfo.GetDrives().Where(di => di.DriveType == System.IO.DriveType.Removable))
            {
                // Each removable drive is listed as its letter plus its volume label when that can
                // be read; an unreadable label leaves the letter alone.
                if (di.Name.Length < 2) continue;
                string name = di.Name.Substring(0, 2);
                string vol;

                try { vol = di.VolumeLabel; }
                catch { vol = string.Empty; }
                comboBox_Drives.Items.Add(vol == string.Empty ? name : name + " " + vol);
            }

            if (comboBox_Drives.Items.Count > 0)
            {
                comboBox_Drives.Enabled = true;
                // The previous drive is selected again if it is still listed, otherwise the first
                // entry; with no previous selection nothing is selected, and with no removable
                // drives the box is disabled.
                if (prev != null) comboBox_Drives.SelectedIndex = ReturnComboboxIndex(comboBox_Drives, prev) == -1 ? 0 : ReturnComboboxIndex(comboBox_Drives, prev);
            }
            else
                comboBox_Drives.Enabled = false;

            comboBox_Drives.SelectedIndexChanged += ComboBox_Drives_SelectedIndexChanged;
        }
        #endregion
    }
}
