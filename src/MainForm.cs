/*
 * Builds the main player window and its helper windows, then lets map and picture views move
 * between being docked in the form and standing alone. The constructor works in a fixed order: it
 * creates collections and defaults, scales fonts for the screen DPI, reads the XML settings, opens
 * the log, and sets the UI culture before any localized text is read. It then pre-renders rotated
 * marker images as base64 strings, starts timers, styles the chart, and creates the video player
 * and playlist window. The public methods share the mapWindow, picWindow and playlistWindow
 * fields. The class is COM-visible, so COM clients can reach its public methods, including the
 * marker-click handlers that take an index as a string.
 */
using System;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
    /// <summary>
    /// Form表示クラス
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class MainForm : Form, IMessageFilter
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm(string locale = null)
        {
            // The settings object must exist before ReadXml fills it by reference and before the
            // log reads its DebugOut value.
            settings = new XmlParser.Settings();
            videoLists = new System.Collections.Generic.Dictionary<string, DataClass.DCFInfo>();
            pictureLists = new System.Collections.Generic.Dictionary<string, DataClass.DCFInfo>();
            fileTreat = new FileTreat();
            dataCreate = new DataCreate();

            initLocationDatas = new System.Collections.Generic.List<DataClass.LocationDataSet>();
            eventDatas = new System.Collections.Generic.List<DataClass.EventData>();
            startFileDatas = new System.Collections.Generic.List<DataClass.EventData>();

            locationDataList = new System.Collections.Generic.List<DataClass.LocationDataSet>();
            chartDataList = new System.Collections.Generic.List<DataClass.ChartDataSet>();
            // Zero-length arrays rather than null, so Length reads 0 until real location and chart
            // data are loaded.
            locationData = new DataClass.LocationData[0];
            chartData = new DataClass.ChartData[0];
            // The 1, 0.5 and 0.5 defaults are the same triple that DetachPictureboxFromWindow
            // passes to TrimImage.
            multiply = 1;
            centerRateX = 0.5;
            centerRateY = 0.5;
            trackBarIsAuto = true;
            playbackSpeed = 1;
            scopeMaxValue = 0.5;

            // Two slots, filled further down from the meter and meter_mile resources in that
            // order.
            speedMeterBmps = new System.Drawing.Bitmap[2];

            version = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            previousFilePath = string.Empty;
            // Interval is in milliseconds, so 200 gives five ticks a second whenever this timer is
            // enabled.
            sliderTimer = new Timer() { Interval = 200 };

            //コントロールの初期化
            InitializeComponent();

            //フォントのサイズ調整
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(Handle);
            // Reading Handle forces the window handle to be created, so DPI can be measured before
            // the form is shown.
            CurrentDpi = g.DpiY;

            // The multiplier shrinks point sizes as DPI rises above 96. At 96 DPI it is 1 and
            // sizes stay unchanged. At 144 DPI it is about 0.667, so a 9 pt menu font becomes 6
            // pt.
            FontMulti = 96f / CurrentDpi;
            System.Collections.Generic.List<ToolStripMenuItem> toolStripMenuItemList = new System.Collections.Generic.List<ToolStripMenuItem>();
            toolStripMenuItemList.Add(fileMenuItem);
            toolStripMenuItemList.Add(settingMenuItem);
            toolStripMenuItemList.Add(languageMenuItem);
            toolStripMenuItemList.Add(speedUnitMenuItem);
            toolStripMenuItemList.Add(helpMenuItem);
            foreach (ToolStripMenuItem menuItem in toolStripMenuItemList)
            {
                // The replacement font is built from name and size only, so it takes the regular
                // style whatever the old font's style was.
                menuItem.Font = new System.Drawing.Font(menuItem.Font.Name, menuItem.Font.Size * FontMulti);
            }

            foreach (Control c in new System.Collections.Generic.List<Control>()
            {
                labelGXInfo,
                labelGYInfo,
                labelGZInfo,
                labelSpeedInfo,
                label_PlayState,
                labelTimeDisplay,
                buttonScale,
                buttonShowMap,
                comboBox_Drives
            })
            {
                // The same DPI scaling is applied to the info labels, the two buttons and the
                // drive combo box.
                c.Font = new System.Drawing.Font(c.Font.Name, c.Font.Size * FontMulti);
            }

            System.Collections.Generic.List<ToolStripStatusLabel> stripMenuItems = new System.Collections.Generic.List<ToolStripStatusLabel>();
            stripMenuItems.Add(labelFileName);
            stripMenuItems.Add(labelDCFNo);
            foreach (ToolStripStatusLabel stripLabel in stripMenuItems)
            {
                // Status-strip labels are ToolStripStatusLabel rather than Control, so they need
                // their own loop.
                stripLabel.Font = new System.Drawing.Font(stripLabel.Font.Name, stripLabel.Font.Size * FontMulti);
            }

            /*
             * フォームの生成完了後の後処理
             */

            //ちらつき防止
            DoubleBuffered = true;

            //static変数に自身のinstanceを保持
            mainForm = this;

            //フィルタを設定
            Application.AddMessageFilter(this);

            //ApplicationDataパス
            AppFilesPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "DRIVE_REVIEWER_RF2");

            // The folder must exist before the log file path inside it is handed to the log
            // writer.
            if (!System.IO.Directory.Exists(AppFilesPath))
            {
                System.IO.Directory.CreateDirectory(AppFilesPath);
            }

            //Xml読み込み
            XmlParser xml = new XmlParser();
            // Passed by ref, so ReadXml may replace the settings object instead of only filling
            // it.
            xml.ReadXml(ref settings);

            //Log設定
            log = new DsPlayer.LogWriter((DsPlayer.LogWriter.OUTPUT_DEST)settings.DebugOut, System.IO.Path.Combine(AppFilesPath, "MF.log"));

            // The log is created only after the settings are read, because its output destination
            // comes from settings.DebugOut.
            Log.Write("settings.xml read process end");

            //言語設定
            if (string.IsNullOrEmpty(locale))
            {
                // With no locale given, the UI culture falls back to ja-JP. The false argument
                // ignores user overrides of the culture's formats. This must run before any
                // Properties.Resources string is read, because resource lookup follows
                // CurrentUICulture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP", false);
                Settings.LCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
            }
            else
            {
                // An unrecognized locale name makes the CultureInfo constructor throw, which
                // aborts construction of the form.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(locale, false);
                Settings.LCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
            }

            // Both menus stay hidden even though their text is still assigned below.
            languageMenuItem.Visible = false;
            speedUnitMenuItem.Visible = false;

            Log.Write("Language & CultureInfo OK");

            //ドライブ更新用のイベントハンドラを登録
            RegisterChangeNotify();
            // Drive-change notifications are registered before the drive combo box is placed into
            // the menu strip.
            Log.Write("RegisterChangeNotify OK");

            //DDLをメニューバーに置く
            menuStrip.Items.Insert(1, new ToolStripControlHost(comboBox_Drives));

            //表示文字列の決定
            Text = Properties.Resources.STRING_APPNAME;
            // Delete and protect stay hidden, although their localized captions are still set.
            deleteMenuItem.Visible = false;
            protectMenuItem.Visible = false;

            fileMenuItem.Text = Properties.Resources.STRING_MENU_FILE;
            settingMenuItem.Text = Properties.Resources.STRING_MENU_SETTING;
            recorderSettingMenuItem.Text = Properties.Resources.STRING_MENU_DRV_SETTING;
            languageMenuItem.Text = Properties.Resources.STRING_MENU_LANGUAGE;
            speedUnitMenuItem.Text = Properties.Resources.STRING_SP_UNIT;
            helpMenuItem.Text = Properties.Resources.STRING_MENU_HELP;

            //ファイルメニュー
            seleDirMenuItem.Text = Properties.Resources.STRING_MENU_BROWSE_FOLDER;
            backupMenuItem.Text = Properties.Resources.STRING_MENU_BACKUP;
            deleteMenuItem.Text = Properties.Resources.STRING_MENU_DELETE;
            protectMenuItem.Text = Properties.Resources.STRING_MENU_PROTECT;
            exportKmzMenuItem.Text = Properties.Resources.STRING_MENU_EXPORTTOKMZ;
            exitAppMenuItem.Text = Properties.Resources.STRING_MENU_EXIT_APP;

            //速度単位設定
            kmhMenuItem.Text = Properties.Resources.STRING_SP_KMH;
            mphMenuItem.Text = Properties.Resources.STRING_SP_MPH;

            //アプリケーション情報
            versionMenuItem.Text = Properties.Resources.STRING_MENU_ABOUT_APP;

            //ボタン表示文字列の設定
            buttonShowMap.Text = Properties.Resources.STRING_MAP + "  ";

            Log.Write("Text resource dispatch OK");

            /////////////////////////////
            //Imageリソースファイルの処理
            /////////////////////////////
            CurrentMarkers = new System.Collections.Generic.List<string>();
            // Each list ends up with 72 base64 PNG strings, one per rotation step.
            CurrentMarkerGmap_Disable = new System.Collections.Generic.List<string>();
            System.Drawing.Size sizeRaw = Properties.Resources.CurrentPos_Gmap.Size;
            // 360 / 72 gives 5 degrees per step, so indices 0 to 71 cover 0, 5, …, 355 degrees.
            const int divide = 72;
            // The resource is first drawn into a new bitmap of the same size, and every rotation
            // starts from that copy.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(sizeRaw.Width, sizeRaw.Height))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bmp))
                {
                    graphics.DrawImage(Properties.Resources.CurrentPos_Gmap, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    for (int index = 0; index < divide; index++)
                    {
                        // Index 10, for example, yields the marker rotated by 10 × 5 = 50 degrees.
                        CurrentMarkers.Add(ImageProcess.GetBase64FromImage(ImageProcess.RotateBmp(bmp, index * (360.0f / divide)), System.Drawing.Imaging.ImageFormat.Png));
                    }
                }
            }

            // The disabled variant is built the same way, so both lists share the same
            // index-to-angle mapping.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(sizeRaw.Width, sizeRaw.Height))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bmp))
                {
                    graphics.DrawImage(Properties.Resources.CurrentPos_Gmap_Disable, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    for (int index = 0; index < divide; index++)
                    {
                        CurrentMarkerGmap_Disable.Add(ImageProcess.GetBase64FromImage(ImageProcess.RotateBmp(bmp, index * (360.0f / divide)), System.Drawing.Imaging.ImageFormat.Png));
                    }
                }
            }

            // Unlike the rotated markers, these resource images are passed with a null format
            // argument.
            FileStartMarkerB64 = ImageProcess.GetBase64FromImage(Properties.Resources.fileStartMarker, null);
            EventMarkerB64 = new System.Collections.Generic.List<string>();
            // Slot 0 is an empty placeholder, so the three marker images sit at indices 1 to 3.
            EventMarkerB64.Add(string.Empty);
            EventMarkerB64.Add(ImageProcess.GetBase64FromImage(Properties.Resources.manual, null));
            EventMarkerB64.Add(ImageProcess.GetBase64FromImage(Properties.Resources.Accident, null));
            EventMarkerB64.Add(ImageProcess.GetBase64FromImage(Properties.Resources.Parking, null));
            GlobeMarkerB64 = ImageProcess.GetBase64FromImage(Properties.Resources.zoomGlobe, null);

            Log.Write("Image resource dispatch OK");

            ///////////////////////////////
            //各種タイマー設定とタイマー開始
            ///////////////////////////////
            RegistTimer();
            // RegistTimer must run before CtrlTimer can start the timers it sets up.
            CtrlTimer(TimerActions.TIMER_START);

            Log.Write("Timer start OK");

            ///////////
            //グラフ処理
            ///////////
            lineOnChart.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            lineOnChart.Visible = false;
            chartAccel.BackColor = System.Drawing.Color.Transparent;
            chartAccel.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            // Clearing first and adding a single area guarantees that ChartAreas[0] below refers
            // to this area.
            chartAccel.ChartAreas.Clear();
            chartAccel.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            chartAccel.ChartAreas[0].BackColor = chartAccel.ChartAreas[0].BackSecondaryColor = System.Drawing.Color.FromArgb(66, 66, 66);
            chartAccel.ChartAreas[0].BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.LeftRight;
            // A 96 % size at a 2 % offset leaves equal 2 % margins on every side (2 + 96 + 2 =
            // 100).
            chartAccel.ChartAreas[0].Position.Width = chartAccel.ChartAreas[0].Position.Height = 96.0f;
            chartAccel.ChartAreas[0].Position.X = chartAccel.ChartAreas[0].Position.Y = 2.0f;
            // These locals are aliases of the same axis objects. For example, axisRateY1 and axisY
            // are both AxisY, so setting either one changes the same axis.
            System.Windows.Forms.DataVisualization.Charting.Axis axisY = chartAccel.ChartAreas[0].AxisY,
                                                                 axisX = chartAccel.ChartAreas[0].AxisX,
                                                                 axisY2 = chartAccel.ChartAreas[0].AxisY2,
                                                                 axisX2 = chartAccel.ChartAreas[0].AxisX2,
                                                                 axisRateY1 = chartAccel.ChartAreas[0].AxisY,
                                                                 axisRateY2 = chartAccel.ChartAreas[0].AxisY2;
            chartAccel.ChartAreas[0].AxisY.MajorTickMark.LineColor = chartAccel.ChartAreas[0].AxisY2.MajorTickMark.LineColor = System.Drawing.Color.FromArgb(149, 149, 149);
            axisRateY2.TitleForeColor = axisRateY1.TitleForeColor = axisX2.LineColor = axisY2.LineColor = axisY.LineColor = axisX.LineColor = System.Drawing.Color.FromArgb(149, 149, 149);
            axisY.MajorTickMark.Size = axisY2.MajorTickMark.Size = 0.4f;
            // Both Y axes cross at value 0.
            axisY.Crossing = axisY2.Crossing = 0;
            using (System.Drawing.Font titleFont = new System.Drawing.Font("Arial", 8.5f * FontMulti))
            {
                // The title font is cloned because the using block disposes the original. Both Y
                // axes share the single clone.
                chartAccel.ChartAreas[0].AxisY.TitleFont = chartAccel.ChartAreas[0].AxisY2.TitleFont = (System.Drawing.Font)titleFont.Clone();
            }
            chartAccel.ChartAreas[0].AxisY.Title = Properties.Resources.STRING_G;
            // When SpeedUnit is true, the secondary axis title switches to the mile wording.
            chartAccel.ChartAreas[0].AxisY2.Title = Settings.SpeedUnit == true ? Properties.Resources.STRING_SP_MILE : Properties.Resources.STRING_SP;
            System.Windows.Forms.DataVisualization.Charting.Axis axisRateY1Title = chartAccel.ChartAreas[0].AxisY,
                                                                 axisRateY2Title = chartAccel.ChartAreas[0].AxisY2;
            axisRateY2Title.TitleAlignment = axisRateY1Title.TitleAlignment = System.Drawing.StringAlignment.Near;
            // The primary axis (G values) gets gridlines every 0.5, while the secondary speed axis
            // gets them every 20.
            chartAccel.ChartAreas[0].AxisY.Interval = 0.5;
            chartAccel.ChartAreas[0].AxisY2.Interval = 20;
            System.Windows.Forms.DataVisualization.Charting.Grid axisRateY1Grid = chartAccel.ChartAreas[0].AxisY.MajorGrid,
                                                                 axisRateY2Grid = chartAccel.ChartAreas[0].AxisY2.MajorGrid;
            // Major grids are turned off on all four axes.
            chartAccel.ChartAreas[0].AxisY.MajorGrid.Enabled = chartAccel.ChartAreas[0].AxisY2.MajorGrid.Enabled = chartAccel.ChartAreas[0].AxisX.MajorGrid.Enabled = chartAccel.ChartAreas[0].AxisX2.MajorGrid.Enabled = false;
            axisRateY2Grid.Enabled = axisRateY1Grid.Enabled = false;
            chartAccel.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chartAccel.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chartAccel.Series[2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chartAccel.Series[3].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            // Only series 3 is drawn against the secondary Y axis; series 0 to 2 share the primary
            // axis.
            chartAccel.Series[3].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            System.Windows.Forms.DataVisualization.Charting.LabelStyle axisRateY1LabelStyle = chartAccel.ChartAreas[0].AxisY.LabelStyle,
                                                                        axisRateY2LabelStyle = chartAccel.ChartAreas[0].AxisY2.LabelStyle;
            chartAccel.ChartAreas[0].AxisY.LabelStyle.Enabled = chartAccel.ChartAreas[0].AxisY2.LabelStyle.Enabled = true;
            axisRateY2LabelStyle.Enabled = axisRateY1LabelStyle.Enabled = true;
            chartAccel.ChartAreas[0].AxisY.LabelStyle.ForeColor = chartAccel.ChartAreas[0].AxisY2.LabelStyle.ForeColor = System.Drawing.Color.FromArgb(149, 149, 149);
            // Unlike the title font, the label font is not scaled by FontMulti.
            using (System.Drawing.Font labelFont = new System.Drawing.Font("Arial", 8.5f))
            {
                chartAccel.ChartAreas[0].AxisY.LabelStyle.Font = chartAccel.ChartAreas[0].AxisY2.LabelStyle.Font = (System.Drawing.Font)labelFont.Clone();
            }
            System.Windows.Forms.DataVisualization.Charting.LabelStyle axisRateX1LabelStyle = chartAccel.ChartAreas[0].AxisX.LabelStyle,
                                                                        axisRateX2LabelStyle = chartAccel.ChartAreas[0].AxisX2.LabelStyle;
            // X-axis labels are turned off on both the primary and secondary axes.
            chartAccel.ChartAreas[0].AxisX2.LabelStyle.Enabled = axisRateX1LabelStyle.Enabled = false;
            axisRateX2LabelStyle.Enabled = axisRateX1LabelStyle.Enabled = false;
            // Each info label takes the same color as its chart series: series 0 to 2 for the
            // three G labels and series 3 for speed.
            labelGXInfo.ForeColor = chartAccel.Series[0].Color = System.Drawing.Color.FromArgb(255, 106, 236, 247);
            labelGYInfo.ForeColor = chartAccel.Series[1].Color = System.Drawing.Color.FromArgb(255, 139, 153, 255);
            labelGZInfo.ForeColor = chartAccel.Series[2].Color = System.Drawing.Color.FromArgb(255, 248, 153, 144);
            labelSpeedInfo.ForeColor = chartAccel.Series[3].Color = System.Drawing.Color.FromArgb(255, 149, 149, 149);

            Log.Write("Chart setting OK");


            /////////////////////////
            //プレイヤー関連の設定処理
            /////////////////////////
            player = new DsPlayer.VideoPlayer(panel_MediaPlayer, DsPlayer.LogWriter.OUTPUT_DEST.NO_OUTPUT, System.IO.Path.Combine(AppFilesPath, "DSP.log"), string.Empty, 0, 0);
            // The player's media, status, error and double-click events are routed to handlers on
            // this form.
            player.MediaChanged += WMP_MediaChange;
            player.StatusChanged += WMP_StatusChange;
            player.MediaErrorOccured += MediaErrorOccured;
            player.DoubleClicked += WMP_DoubleClicked;
            // Volume and render mode come from the settings read earlier, so the XML must already
            // be loaded here.
            player.Volume = settings.Volume;
            player.VRenderModeFront = settings.VRender;
            player.PlayerScreen = DsPlayer.VideoPlayer.PLAYERSCREEN.PRIMARY;
            Log.Write("Media Palyer setting OK");

            //プレイリストウィンドウの表示処理
            playlistWindow = new ChildForms.PlayListWindow(player, this);
            // The playlist window is created with the player and this form. DetachMapWindow later
            // uses its size as a fallback.
            playlistWindow.Show();
            Log.Write("Playlist window preparation OK");

            // A zero maximum keeps the position slider empty until media is loaded.
            trackBarPlayPosition.Maximum = 0;

            //速度メーターのリソース処理
            System.Drawing.Bitmap[] meterImages = new System.Drawing.Bitmap[2]
            {
                Properties.Resources.meter,
                Properties.Resources.meter_mile
            };
            // Each meter face is redrawn scaled to the picture box, so index 0 holds the meter
            // image and index 1 the mile meter image.
            for (int index = 0; index < meterImages.Length; index++)
            {
                speedMeterBmps[index] = new System.Drawing.Bitmap(picBoxSpeedMeter.Width, picBoxSpeedMeter.Height);
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(speedMeterBmps[index]))
                {
                    graphics.DrawImage(meterImages[index], new System.Drawing.Rectangle(0, 0, speedMeterBmps[index].Width, speedMeterBmps[index].Height));
                }
            }
            // The needle bitmap has the same size as the meter faces, so the layers line up when
            // drawn together.
            speedNeedleBmp = new System.Drawing.Bitmap(picBoxSpeedMeter.Width, picBoxSpeedMeter.Height);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(speedNeedleBmp))
            {
                graphics.DrawImage(Properties.Resources.needle, new System.Drawing.Rectangle(0, 0, speedNeedleBmp.Width, speedNeedleBmp.Height));
            }
            Log.Write("Speed Meter resource dispatch OK");
            panelScope.Visible = false;
            // The scope panel and its splitter start hidden.
            splitter1.Visible = false; //MediaPlayerを表示し、スコープを最初は表示しない
            // The map panel starts hidden and its button panel is shown.
            HideMapPanel();

            picWindow = new ChildForms.PictureWindow();
            // picWindow must be assigned first; otherwise AttachPictureboxToWindow returns at its
            // null check. Passing false embeds the window but leaves it hidden.
            AttachPictureboxToWindow(false);

            Log.Write("Construction done");

            // The Idle handler is registered with an empty body.
            Application.Idle += (s, e) =>
            {
            };

            this.ResizeEnd += (s, e) =>
            {
                player.MoveEnd(this); //ドラッグ操作でMainFormが最大化状態でも、他のモニタに移動したときにフルスクリーンにするため
            };

            this.ResizeBegin += (s, e) =>
            {
                player.MoveBegin(this);
            };

            // This subscription is made last, after the picture window has been created and
            // embedded.
            PicWindow.VisibleChanged += Picwindow_VisibleChanged;
        }
        #endregion

        /// <summary>
        /// EventMarkerのクリックイベントに対して
        /// </summary>
        /// <param name="value"></param>
        public void OnEventMarkerClick(string value)
        {
            // A value that does not parse is ignored. For example, "3" plays item 3 of the event
            // list, while "x" does nothing.
            if (StringParse.TryInt32(value, out int index))
                playlistWindow.PlayItem(index, ChildForms.PlayListWindow.PLAY_TARGET.EVENT);
        }

        /// <summary>
        /// 開始マーカー クリックイベントに対して
        /// </summary>
        /// <param name="value"></param>
        public void OnFileMarkerClick(string value)
        {
            // Same parsing as the event marker, but the index selects from the file targets.
            if (StringParse.TryInt32(value, out int index))
                playlistWindow.PlayItem(index, ChildForms.PlayListWindow.PLAY_TARGET.FILE);
        }

        /// <summary>
        /// 位置マーカー クリックイベントに対して
        /// </summary>
        /// <param name="value"></param>
        public void OnPictureMarkerClick(string value)
        {
            // Same parsing again, this time selecting a picture target.
            if (StringParse.TryInt32(value, out int index))
                playlistWindow.PlayItem(index, ChildForms.PlayListWindow.PLAY_TARGET.PICTURE);
        }

        /// <summary>
        /// WebBrowserを表示する
        /// </summary>
        public void ShowMapPanel()
        {
            // The map pair and the button pair are always set opposite to each other, here and in
            // HideMapPanel.
            panelMap.Visible = splitterMap.Visible = true;
            panelButtonMap.Visible = splitterButtonMap.Visible = false;

            // An existing, undisposed map window is reused: the panels are already toggled, and
            // the method returns without reloading.
            if (mapWindow != null && !mapWindow.IsDisposed)
                return;

            // TopLevel must be false before the form is added to panelMap, because a top-level
            // form cannot be added as a child control.
            mapWindow = new ChildForms.MapWindow
            {
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None
            };
            panelMap.Controls.Add(mapWindow);
            mapWindow.Dock = DockStyle.Fill;

            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                //外部ファイルのURL取得
                if (Maps.GetUrlFromServer(string.IsNullOrEmpty(Instance.settings.IndirectFileURL) ? "https://www.mapref.example/support/mapref.txt" : Instance.settings.IndirectFileURL
                    , out string api, out string tile, out string copyright))
                {
                    Instance.MapApiUrl = api;
                    Instance.MapTileUrl = tile;
                    Instance.CopyRightText = string.IsNullOrEmpty(copyright) ? string.Empty : copyright;
                }
                else
                {
                    Instance.MapApiUrl = string.IsNullOrEmpty(Instance.settings.MapURL) ? string.Empty : Instance.settings.MapURL;
                    Instance.MapTileUrl = string.IsNullOrEmpty(Instance.settings.OpenLayersTileURL) ? string.Empty : Instance.settings.OpenLayersTileURL;
                    Instance.CopyRightText = string.Empty;
                }
            }

            //地図用ウィンドウ表示
            mapWindow.Show();
            // Brings the map window in front of other controls in panelMap before the page loads.
            mapWindow.BringToFront();

            //地図ページロード
            LoadPage(1);
        }

        /// <summary>
        /// WebBrowserを非表示にする
        /// </summary>
        public void HideMapPanel()
        {
            // Reverses ShowMapPanel: the map is hidden and the map button panel is shown again.
            panelMap.Visible = splitterMap.Visible = false;
            panelButtonMap.Visible = splitterButtonMap.Visible = true;
        }

        /// <summary>
        /// 地図フォームをアタッチする
        /// </summary>
        public void AttachMapWindow()
        {
            // Only null is checked, so this also runs on a window that has already been disposed.
            if (mapWindow == null)
                return;

            // The floating size is saved before docking resizes the window, so DetachMapWindow can
            // restore it later.
            mapWindow.PreviousSize = mapWindow.Size;
            mapWindow.TopLevel = false;
            panelMap.Controls.Add(mapWindow);
            mapWindow.FormBorderStyle = FormBorderStyle.None;
            mapWindow.Dock = DockStyle.Fill;
            mapWindow.BringToFront();

            // Because mapWindow now exists, ShowMapPanel only toggles the panels and returns
            // early, without creating a new window.
            ShowMapPanel();
        }

        /// <summary>
        /// 地図フォームをデタッチする
        /// </summary>
        public void DetachMapWindow()
        {
            if (mapWindow == null)
                return;

            // The window is removed from the panel before TopLevel becomes true, because a
            // top-level form cannot stay a child control.
            panelMap.Controls.Remove(mapWindow);
            panelMap.Visible = splitterMap.Visible = false;
            mapWindow.TopLevel = true;
            mapWindow.WindowState = FormWindowState.Normal;
            mapWindow.FormBorderStyle = FormBorderStyle.Sizable;
            // A saved size of 0 × 0 means the window was never docked through AttachMapWindow, so
            // it takes the playlist window's size instead.
            mapWindow.Size = mapWindow.PreviousSize != new System.Drawing.Size(0, 0) ? mapWindow.PreviousSize : playlistWindow.Size;
        }

        /// <summary>
        /// 画像表示用のウィンドウをアタッチする
        /// </summary>
        public void AttachPictureboxToWindow(bool windowVisible)
        {
            // Does nothing until picWindow has been created in the constructor.
            if (picWindow == null)
                return;

            picWindow.TopLevel = false;
            panel_MediaPlayer.Controls.Add(picWindow);
            picWindow.WindowState = FormWindowState.Normal;
            picWindow.Location = new System.Drawing.Point(0, 0);
            // Filling the panel and anchoring all four edges keeps the window matched to
            // panel_MediaPlayer when the panel resizes.
            picWindow.Size = panel_MediaPlayer.Size;
            picWindow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The draw position is recomputed after the new size is applied.
            picWindow.SetDrawPosition();
            picWindow.BringToFront();
            // Callers choose visibility; the constructor passes false so the window starts hidden.
            picWindow.Visible = windowVisible;
            picWindow.FullScreen = false;
        }

        /// <summary>
        /// 画像表示用のウィンドウをデタッチする
        /// </summary>
        public void DetachPictureboxFromWindow()
        {
            if (picWindow == null)
                return;

            // Detaching means removing the window from the panel and clearing its parent before it
            // becomes a top-level, topmost form.
            panel_MediaPlayer.Controls.Remove(picWindow);
            picWindow.ControlBox = false;
            picWindow.Parent = null;
            picWindow.TopLevel = true;
            picWindow.TopMost = true;
            picWindow.StartPosition = FormStartPosition.Manual;
            // The screen chosen is the one holding most of the main form, and the window covers
            // that screen's full bounds.
            Screen screen = Screen.FromControl(this);
            picWindow.Location = screen.Bounds.Location;
            picWindow.Size = screen.Bounds.Size;
            picWindow.BringToFront();
            // Resets the image view to the same 1, 0.5, 0.5 triple used as constructor defaults.
            picWindow.TrimImage(1, 0.5, 0.5);
            picWindow.Show();
            picWindow.Focus();
            // FullScreen is true only while detached; AttachPictureboxToWindow sets it back to
            // false.
            picWindow.FullScreen = true;
        }

        /// <summary>
        /// 地図ページの更新
        /// </summary>
        public void RefreshPage()
        {
            // mapWindow must already exist, as ShowMapPanel ensures. If Url is null, the
            // comparison is false and page 1 loads. Page 0 loads only when the URL is about:blank
            // but the document text is longer than the blank map page.
            if (mapWindow.Browser.Url?.ToString() == "about:blank" && mapWindow.Browser.DocumentText.Length > Maps.CreateBlank().Length)
            {
                LoadPage(0);
                return;
            }
            LoadPage(1);
        }
    }
}
