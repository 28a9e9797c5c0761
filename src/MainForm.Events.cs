/*
 * Handles the main window's lifecycle and user input for a video and picture player. On load it
 * lists removable drives, docks the playlist window, sizes its first columns and starts an update
 * check; on close it prunes cached thumbnails, saves settings and disposes owned windows. The
 * button, trackbar, drag-drop, drive-combo and menu handlers forward to the player, the playlist
 * window or helpers defined elsewhere on this partial class. Many handlers first check whether the
 * picture window is visible: while it is, the transport buttons step through pictures or do
 * nothing instead of driving the video player. Trackbar changes map the slider position onto
 * indexes in the location and chart arrays to refresh the map, chart line, labels and speed meter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Resources;
using System.Runtime.InteropServices;

namespace MPlayer_FormVer
{
    public partial class MainForm :Form,IMessageFilter
    {
        /// <summary>
        /// Created in MainForm_Load and disposed by the using block in UpdateCheckCompleted once
        /// the check finishes.
        /// </summary>
        private UpdateChecker updateChecker;

        #region Windowsフォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox_Drives;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seleDirMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitAppMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PosALLMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PosTLMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PosTRMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PosBLMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PosBRMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelFileName;
        private System.Windows.Forms.ToolStripStatusLabel labelDCFNo;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.PictureBox lineOnChart;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartAccel;
        private System.Windows.Forms.Panel panel_MediaPlayer;
        private System.Windows.Forms.Panel panel_CtrlButton;
        private OriginalButton button_Capt;
        private OriginalButton button_Next;
        private System.Windows.Forms.Label labelTimeDisplay;
        private System.Windows.Forms.Label label_PlayState;
        private System.Windows.Forms.Panel panel_LeftRegion;
        private System.Windows.Forms.Label labelGXInfo;
        private System.Windows.Forms.Label labelGYInfo;
        private System.Windows.Forms.Label labelSpeedInfo;
        private System.Windows.Forms.PictureBox picBoxSpeedMeter;
        private System.Windows.Forms.Panel panelSpeedMeter;
        private System.Windows.Forms.Label labelGZInfo;
        private System.Windows.Forms.ToolStripMenuItem backupMenuItem;
        private System.Windows.Forms.Button buttonScale;
        private System.Windows.Forms.ToolStripMenuItem exportKmzMenuItem;
        private System.Windows.Forms.ToolTip toolTipPlayPos;
        private OriginalButton button_Vol;
        private System.Windows.Forms.ToolStripMenuItem PosManualMenuItem;
        private OriginalButton buttonBwd;
        private OriginalButton buttonFwd;
        private System.Windows.Forms.Panel panelBottomRegion;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panelScope;
        private System.Windows.Forms.PictureBox picboxScope;
        private System.Windows.Forms.Splitter splitter1;
        private TrackBarCustom.FakeTrackBar trackBarPlayPosition;
        private OriginalButton buttonSpeed;
        private System.Windows.Forms.Panel panel1;
        private OriginalButton button_Play;
        private OriginalButton button_Prev;
        private OriginalButton button_Stop;
        private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ptMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ruMenuItem;
        private System.Windows.Forms.ToolStripMenuItem huMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plMenuItem;
        private System.Windows.Forms.ToolStripMenuItem czMenuItem;
        private System.Windows.Forms.ToolStripMenuItem svMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fiMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nbMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speedUnitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kmhMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mphMenuItem;
        private System.Windows.Forms.Panel panelButtonMap;
        private OriginalButton buttonShowMap;
        private System.Windows.Forms.Splitter splitterButtonMap;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelTitlelist;
        private System.Windows.Forms.Splitter splitterMap;
        private System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.ToolStripMenuItem settingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recorderSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;

        /// <summary>
        /// Returning false lets every message continue to its normal destination, so this filter
        /// never consumes input.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }

        /// <summary>
        /// Shows the exception message followed by its stack trace in a message box, for unhandled
        /// exceptions raised on the UI thread.
        /// </summary>
        private static void Application_ThreadEx(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.Exception.Message + Environment.NewLine + e.Exception.StackTrace);
        }

        #endregion

        #region イベント

        /// <summary>
        /// Order matters: the playlist window must be added to panelTitlelist and docked before its
        /// column widths are computed from FileList.Width.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            GetRemovalDrives();

            Log.Write("Removal Drives has been retrieved");
            label_PlayState.Text = MPlayer_FormVer.Properties.Resources.STRING_MEDIA_UNLOAD;

            // Aligns the chart, scope picture and speed-meter panels to the top edge of their
            // parents.
            this.panelChart.Top = this.picboxScope.Top = this.panelSpeedMeter.Top = 0;
            // Remembers the player panel size at load time.
            this.initMPSize = this.panel_MediaPlayer.Size;
            this.panelTitlelist.Controls.Add(this.playlistWindow);
            this.playlistWindow.Location = new System.Drawing.Point(0, 0);
            this.playlistWindow.Size = this.panelTitlelist.Size;
            this.playlistWindow.Dock = DockStyle.Fill;

            var firstClm = this.playlistWindow.FileList.Columns[0];
            // The first column takes what remains after column 1, the default width of a vertical
            // scrollbar and a 2-pixel margin; for example a 300-pixel list with a 100-pixel second
            // column and a 17-pixel scrollbar gives 300 - 100 - 17 - 2 = 181.
            var firstListWidth = this.playlistWindow.FileList.Width - this.playlistWindow.FileList.Columns[1].Width - new VScrollBar().Width - 2;
            // The event and picture lists get the same first-column width so the three lists line
            // up.
            this.playlistWindow.EventList.Columns[0].Width = 
            this.playlistWindow.PictureList.Columns[0].Width = 
            firstClm.Width = firstListWidth;

            //パネル左領域の再描画制御用属性設定
            panel_LeftRegion.Resize += Panel_LeftRegion_Resize;

            // Setup update checking
            updateChecker = new UpdateChecker();
            // The handler must be attached before Checkupdate starts, or a fast completion could
            // be missed.
            updateChecker.CheckCompleted += UpdateCheckCompleted;
            // The second argument is passed through to the checker as given; its meaning is
            // decided inside UpdateChecker.
            updateChecker.Checkupdate("https://vendor.example/support/car/pcdrinfover.xml", "RF2");
        }

        /// <summary>
        /// Runs when the background update check completes; the completion arguments come from a
        /// BackgroundWorker-style RunWorkerCompletedEventArgs.
        /// </summary>
        private void UpdateCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (updateChecker == null)
            {
                return;
            }

            // The using block disposes the checker after the result is handled, whichever branch
            // runs.
            using (updateChecker)
            {
                // A true result means the checker reported a newer version, whose string is read
                // from Ver for the message.
                if ((bool)e.Result == true)
                {
                    // With a support address, the user can open it with OK; without one, only an
                    // information box is shown.
                    if (updateChecker.HasSupportUrl)
                    {
                        var message = string.Format(Properties.Resources.STRING_NEW_VER_FOUND_WITH_URL, updateChecker.Ver);
                        if (MessageBox.Show(this, message, Properties.Resources.STRING_COMFIRM, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Process.Start(updateChecker.SupportUrl);
                        }
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Properties.Resources.STRING_NEW_VER_FOUND_WITHOUT_URL, updateChecker.Ver));
                    }
                }
            }
        }

        /// <summary>
        /// Runs once the form is first displayed, so drawing happens on controls that already have
        /// their real sizes.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            //波形も空っぽ描画。
            this.DrawSpeedMeter(0, true);
            // A single default ChartData entry lets the chart and labels draw an empty state
            // before any file is loaded.
            var _chartData = new MPlayer_FormVer.DataClass.ChartData[] { new MPlayer_FormVer.DataClass.ChartData() };
            this.DrawChart(_chartData);
            SetLabelInfo(_chartData.First());
        }

        //アプリケーション終了前のイベント
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //サムネイル削減
            DeleteExtraThumbs();

            //設定を保存
            XmlParser xp = new XmlParser();
            // Settings are written after thumbnail pruning and before owned forms are disposed.
            xp.WriteXml(this.Settings);

            //保持しているFormをクローズ
            foreach (var f in this.OwnedForms)
            {
                // Each owned form is detached and disposed explicitly so none outlives the main
                // window.
                this.RemoveOwnedForm(f);
                f.Dispose();
            }

            //アプリケーションを終了
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        //最大サムネイル枚数を超えている場合、超過分を削除する
        private void DeleteExtraThumbs()
        {
            // Thumbnails live in a "thumbs" subfolder of the application files path; if that
            // folder is absent, nothing is done.
            string thumbsPath = Path.Combine(this.AppFilesPath, "thumbs");
            if (!Directory.Exists(thumbsPath))
            {
                return;
            }

            //サムネイルパスの指すディレクトリをDirectoryInfoで操作可能にする
            var di = new DirectoryInfo(thumbsPath);
            //ソートしやすい型に変更
            var files = di.GetFiles("*.jpg").ToList();
            // Pruning only starts when the count of .jpg files exceeds Settings.MaxThumbCache; for
            // example 103 files with a limit of 100 deletes the 3 oldest by creation time.
            if(files.Count > this.Settings.MaxThumbCache)
            {
                //作成日時が古い順にソートして、余剰分を削除する
                files.Sort((a, b) => a.CreationTime.CompareTo(b.CreationTime));
                while(files.Count() > this.Settings.MaxThumbCache)
                {
                    var del = files.First().FullName;
                    try
                    {
                        // The entry is removed from the list before deleting the file, so a failed
                        // delete is only logged and the loop still shrinks the list and ends.
                        files.Remove(files.First()); File.Delete(del);
                    }
                    catch(Exception ex)
                    {
                        Log.Write(del + "の削除失敗 : {0}", ex);
                    }
                }
            }
        }

        //ボタン

        //停止
        private void Button_Stop_Click(object sender, EventArgs e)
        {
            // While a picture is shown, Stop hides the picture window instead of stopping the
            // video.
            if (this.picWindow.Visible)
            {
                this.picWindow.Visible = false;
            }
            else
            {
                this.player.Stop();
            }
        }

        //戻る
        private void Button_Prev_Click(object sender, EventArgs e)
        {
            if (this.picWindow.Visible)
            {
                // In picture mode Prev selects the picture one index before the current one
                // through the playlist window; otherwise the previous video is played.
                int curIndex = this.playlistWindow.GetCurrentIndex(ChildForms.PlayListWindow.PLAY_TARGET.PICTURE);
                this.playlistWindow.PlayItem(curIndex - 1, ChildForms.PlayListWindow.PLAY_TARGET.PICTURE);
            }
            else
            {
                this.PlayPrev();
            }
        }

        //次へ
        private void Button_Next_Click(object sender, EventArgs e)
        {
            if (this.picWindow.Visible)
            {
                // In picture mode Next selects the picture one index after the current one;
                // otherwise the next video is played.
                int curIndex = this.playlistWindow.GetCurrentIndex(ChildForms.PlayListWindow.PLAY_TARGET.PICTURE);
                this.playlistWindow.PlayItem(curIndex + 1, ChildForms.PlayListWindow.PLAY_TARGET.PICTURE);
            }
            else
            {
                this.PlayNext();
            }
        }

        //再生・一時停止
        private void Button_Play_Click(object sender, EventArgs e)
        {
            // Play/pause does nothing while the picture window is visible.
            if (this.picWindow.Visible)
            {
                return;
            }
            TogglePlayPause(this.player.PlayState);
        }

        //キャプチャ
        private void Button_Capt_Click(object sender, EventArgs e)
        {
            // Delegates to CaptureImage, which is defined elsewhere on this form.
            this.CaptureImage();
        }
        //ボリューム調整
        private void Button_Vol_Click(object sender, EventArgs e)
        {
            ShowHideVolumeControl();
        }

        //再生速度変更
        private void ButtonSpeed_Click(object sender, EventArgs e)
        {
            // Cycles the rate by doubling and wraps back to 0.5 once it reaches 8.0; starting from
            // 1.0 the sequence is 2, 4, 8, 0.5, 1.
            playbackSpeed = (playbackSpeed >= 8.0) ? 0.5 : playbackSpeed * 2.0;
            this.player.Rate = playbackSpeed;
        }

        /// <summary>
        /// Steps the player backward; ignored while the picture window is visible.
        /// </summary>
        private void ButtonBwd_Click(object sender, EventArgs e)
        {
            if (this.picWindow.Visible)
            {
                return;
            }

            this.player.Bwd();
        }

        /// <summary>
        /// Steps the player forward; ignored while the picture window is visible.
        /// </summary>
        private void ButtonFwd_Click(object sender, EventArgs e)
        {
            if (this.picWindow.Visible)
            {
                return;
            }

            this.player.Fwd();
        }

        /// <summary>
        /// Toggles the volume popup: a missing or disposed window means hidden, so a new one is
        /// created; otherwise the existing one is closed.
        /// </summary>
        private void ShowHideVolumeControl()
        {
            // Check if the window is displayed.
            if ((this.vCtrl == null)
                || (this.vCtrl.IsDisposed == true))
            {
                // Show the window.
                var vCtrlSize = new Size(40, 120);
                this.vCtrl = new ChildForms.VolumeCtrl();
                this.vCtrl.StartPosition = FormStartPosition.Manual;
                this.AddOwnedForm(this.vCtrl);
                System.Drawing.Point vCtrlStartLocation = this.button_Vol.PointToScreen(new Point(0,0));
                // Centres the 40x120 popup horizontally over the volume button and places its
                // bottom edge at the button's top; a 60-pixel button at screen (500, 700) gives
                // (510, 580).
                this.vCtrl.SetDesktopLocation(vCtrlStartLocation.X + ((this.button_Vol.Width - vCtrlSize.Width) / 2), vCtrlStartLocation.Y - vCtrlSize.Height);

                this.vCtrl.Show();
                //一瞬見えるみっともない描画を隠すためにShow後にサイズをセットする

                this.vCtrl.Size = vCtrlSize;
            }
            else
            {
                // Close the window.
                this.RemoveOwnedForm(this.vCtrl);
                this.vCtrl.Close();
            }

            return;
        }

        /// <summary>
        /// Starts playback from the unloaded, stopped or paused states and pauses when playing; any
        /// other state is left unchanged.
        /// </summary>
        private void TogglePlayPause(DsPlayer.VideoPlayer.PLAYSTATE playState_)
        {
            switch (this.player.PlayState)
            {
                case DsPlayer.VideoPlayer.PLAYSTATE.UNLOAD:
                case DsPlayer.VideoPlayer.PLAYSTATE.STOP:
                case DsPlayer.VideoPlayer.PLAYSTATE.PAUSE:
                    this.player.Play();
                    break;
                case DsPlayer.VideoPlayer.PLAYSTATE.PLAYING:
                    this.player.Pause();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Pauses and then steps one frame forward.
        /// </summary>
        private void PauseWithStep()
        {
            this.player.Pause();
            this.player.Fwd();
        }

        /// <summary>
        /// Shows the pressed image for the speed band the rate is in: below 0.5, below 1, below 2,
        /// below 4, below 8, and 8 or more; for example 1.0 picks the x1 image.
        /// </summary>
        private void ButtonSpeed_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.playbackSpeed < 0.5)
            {
                this.buttonSpeed.PressedBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X1_4_press;
            }
            else if (this.playbackSpeed < 1.0)
            {
                this.buttonSpeed.PressedBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X1_2_press;
            }
            else if (this.playbackSpeed < 2.0)
            {
                this.buttonSpeed.PressedBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X1_press;
            }
            else if (this.playbackSpeed < 4.0)
            {
                this.buttonSpeed.PressedBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X2_press;
            }
            else if (this.playbackSpeed < 8.0)
            {
                this.buttonSpeed.PressedBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X4_press;
            }
            else
            {
                this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X8_press;
            }
        }

        /// <summary>
        /// Mirrors ButtonSpeed_MouseDown with the normal images; if the button raises Click between
        /// MouseDown and MouseUp, as standard WinForms buttons do, this shows the rate after the
        /// click's change.
        /// </summary>
        private void ButtonSpeed_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.playbackSpeed < 0.5)
            {
                this.buttonSpeed.NormalBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X1_4;
            }
            else if (this.playbackSpeed < 1.0)
            {
                this.buttonSpeed.NormalBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X1_2;
            }
            else if (this.playbackSpeed < 2.0)
            {
                this.buttonSpeed.NormalBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X1;
            }
            else if (this.playbackSpeed < 4.0)
            {
                this.buttonSpeed.NormalBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X2;
            }
            else if (this.playbackSpeed < 8.0)
            {
                this.buttonSpeed.NormalBackGroundImage = this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X4;
            }
            else
            {
                this.buttonSpeed.BackgroundImage = Properties.Resources.bt_X8;
            }
        }

        /// <summary>
        /// Keeps the time display, map, chart cursor, data labels and speed meter in step with the
        /// slider; skipped while a picture is shown.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (this.picWindow.Visible)
            {
                return;
            }
            int sliderValue = this.trackBarPlayPosition.Value;
            var mediaLength = GetMediaLength();
            SetTimeDisplay(sliderValue, mediaLength);

            //マップ更新
            int currentIndex = -1;
            // The map is only re-centred when the map window exists and is not disposed; an index
            // of -1 leaves it as it is.
            if(mapWindow != null && !mapWindow.IsDisposed)
            {
                currentIndex = GetCurrentDataIndex(sliderValue, mediaLength, this.locationData.Count());
                if (currentIndex >= 0)
                {
                    Maps.SetMapCenter(this.locationData[currentIndex], mapWindow.Browser);
                }
            }

            //チャート更新
            currentIndex = GetCurrentDataIndex(sliderValue, mediaLength, this.chartData.Count());
            // Called even when the index is -1, so MoveLineOnChartPosition receives out-of-range
            // positions too.
            MoveLineOnChartPosition(currentIndex);

            if (currentIndex >= 0)
            {
                SetLabelInfo(this.chartData[currentIndex]);
                // The speed meter is redrawn only while its panel is visible.
                if (this.panelSpeedMeter.Visible)
                {
                    DrawSpeedMeter(this.chartData[currentIndex].Speed, true);
                }
            }
        }

        /// <summary>
        /// Converts a playback position into an array index by dividing by the interval from
        /// GetCEDInterval and truncating; if that returns 100, position 2350 gives index 23.
        /// </summary>
        private int GetCurrentDataIndex(double currentPos_, double mediaLength_, int dataEntryCount_)
        {
            int currentIndex = -1;
            // Zero entries, an exception from the interval calculation, or an index at or past the
            // entry count all give -1, which callers treat as no data.
            if (dataEntryCount_ > 0)
            {
                try
                {
                    currentIndex = (int)(currentPos_ / GetCEDInterval(mediaLength_, dataEntryCount_));
                }
                catch (Exception)
                {
                    currentIndex = -1;
                }
                if (currentIndex >= dataEntryCount_)
                {
                    currentIndex = -1;
                }
            }
            return currentIndex;
        }
        
        //トラックバーイベント
        private void TrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Ignore right-click.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // Marks the slider as under manual control for the duration of a left or middle button
            // drag.
            this.trackBarIsAuto = false;
        }
        private void TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignore right-click.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // On release the flag returns to automatic and the player seeks to the slider value
            // divided by 1000; a value of 65000 seeks to 65.0.
            this.trackBarIsAuto = true;
            player.PlayPosition = (double)this.trackBarPlayPosition.Value / 1000;

        }

        //ドラッグアンドドロップイベント
        private void Panel_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, shown with the copy cursor; any other data is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }
        private void Panel_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used to rebuild the playlist.
            string[] dragData = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (dragData.Count() == 0)
            {
                return;
            }

            //先頭項目を指定して、フォルダ取得
            RefreshPlayList(dragData[0]);
        }

        //コンボボックスイベント
        private void ComboBox_Drives_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores empty lists, a cleared selection and texts shorter than two characters
            // before building a root path.
            if (this.comboBox_Drives.Items.Count == 0)
            {
                return;
            }
            if (this.comboBox_Drives.SelectedIndex < 0)
            {
                return;
            }
            if (comboBox_Drives.Text.Length < 2)
            {
                return;
            }
            // The first two characters are taken as the drive letter and colon; "E: (USB)" becomes
            // "E:\".
            RefreshPlayList(comboBox_Drives.Text.Substring(0, 2) + "\\");
        }

        //メニューイベント
        private void SelectDirMenuItem_Click(object sender, EventArgs e)
        {
            // The playlist window leaves any protect or delete mode before the folder dialog
            // opens.
            this.playlistWindow.ExitToNormalMode();
            ShowFolderDialog();
        }

        private void BackupMenuItem_Click(object sender, EventArgs e)
        {
            this.playlistWindow.ExitToNormalMode();
            ShowBackupWindow();
        }

        /// <summary>
        /// Needs at least one loaded video or picture; otherwise an error is shown and protect mode
        /// is not entered.
        /// </summary>
        private void ProtectMenuItem_Click(object sender, EventArgs e)
        {
            if (this.videoLists.Count() + this.pictureLists.Count() == 0)
            {
                MessageBox.Show(Properties.Resources.STRING_ERROR_NO_DATA_LOADED);
                return;
            }
            // Playback is paused before protect mode, so the selected file is not left playing.
            if (player.PlayState == DsPlayer.VideoPlayer.PLAYSTATE.PLAYING)
            {
                player.Pause();
            }
            this.playlistWindow.EnterProtectMode();
        }

        /// <summary>
        /// Same checks as ProtectMenuItem_Click, but enters delete mode.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (this.videoLists.Count() + this.pictureLists.Count() == 0)
            {
                MessageBox.Show(Properties.Resources.STRING_ERROR_NO_DATA_LOADED);
                return;
            }
            if (player.PlayState == DsPlayer.VideoPlayer.PLAYSTATE.PLAYING)
            {
                player.Pause();
            }
            this.playlistWindow.EnterDeleteMode();
        }

        private void ExportKmzMenuItem_Click(object sender, EventArgs e)
        {
            this.playlistWindow.ExitToNormalMode();
            ExportToKmz();
        }

        private void ExitAppMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void VersionMenuItem_Click(object sender, EventArgs e)
        {
            this.playlistWindow.ExitToNormalMode();
            // The version dialog is shown modally and disposed when it closes.
            using (var vs = new ChildForms.VersionDialog(this)) { vs.ShowDialog(); }
        }

        /// <summary>
        /// Applies the chosen screen layout and closes any open zoom window; the TL, TR, BL and BR
        /// items below do the same.
        /// </summary>
        private void PosALLMenuItem_Click(object sender, EventArgs e)
        {
            ChangeScreenSetting(sender);
            DeleteZoomWindow();
        }

        private void PosTLMenuItem_Click(object sender, EventArgs e)
        {
            ChangeScreenSetting(sender);
            DeleteZoomWindow();
        }

        private void PosTRMenuItem_Click(object sender, EventArgs e)
        {
            ChangeScreenSetting(sender);
            DeleteZoomWindow();
        }

        private void PosBLMenuItem_Click(object sender, EventArgs e)
        {
            ChangeScreenSetting(sender);
            DeleteZoomWindow();
        }

        private void PosBRMenuItem_Click(object sender, EventArgs e)
        {
            ChangeScreenSetting(sender);
            DeleteZoomWindow();

        }

        /// <summary>
        /// Unlike the fixed-position items, the manual item applies the setting and then opens the
        /// zoom window modally.
        /// </summary>
        private void PosManualMenuItem_Click(object sender, EventArgs e)
        {
            this.playlistWindow.ExitToNormalMode();
            ChangeScreenSetting(sender);
            ShowZoomWindow();
        }

        /// <summary>
        /// Opens the zoom window modally at the right edge of the left panel, seeded with the
        /// current zoom factor and centre ratios; if the player was playing beforehand, Play is
        /// called again after the dialog closes.
        /// </summary>
        private void ShowZoomWindow()
        {
            //再生状態を保持
            var ps = this.player.PlayState;

            this.zWindow = new ChildForms.ZoomWindow();
            this.zWindow.SetMulti(this.multiply);
            this.zWindow.SetCenter(this.centerRateX, this.centerRateY);
            this.AddOwnedForm(this.zWindow);
            this.zWindow.StartPosition = FormStartPosition.Manual;
            this.zWindow.Location = this.PointToScreen(new Point(panel_LeftRegion.Left + panel_LeftRegion.Width, panel_LeftRegion.Top));
            this.zWindow.ShowDialog();

            if (ps == DsPlayer.VideoPlayer.PLAYSTATE.PLAYING)
            {
                this.player.Play();
            }
        }

        /// <summary>
        /// Closes and forgets the zoom window if one is open; safe to call when none exists.
        /// </summary>
        private void DeleteZoomWindow()
        {
            if (this.zWindow != null && !this.zWindow.IsDisposed)
            {
                this.RemoveOwnedForm(this.zWindow);
                this.zWindow.Close();
                this.zWindow = null;
            }
        }

        /// <summary>
        /// Each language item stores a culture name through SetLanguage and restarts the
        /// application only when SetLanguage returns true.
        /// </summary>
        private void EnMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("en-US")) { RestartApp(); }
        }

        private void JpMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("ja-JP")) { RestartApp(); }
        }

        private void DeMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("de-DE")) { RestartApp(); }
        }

        private void FrMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("fr-FR")) { RestartApp(); }
        }

        private void EsMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("es-ES")) { RestartApp(); }
        }

        private void NeMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("nl-NL")) { RestartApp(); }
        }

        private void PtMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("pt-PT")) { RestartApp(); }
        }

        private void ItMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("it-IT")) { RestartApp(); }
        }

        private void RuMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("ru-RU")) { RestartApp(); }
        }

        private void HuMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("hu-HU")) { RestartApp(); }
        }

        private void PlMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("pl-PL")) { RestartApp(); }
        }

        private void CzMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("cs-CZ")) { RestartApp(); }
        }

        private void SvMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("sv-SE")) { RestartApp(); }
        }

        private void FiMenuItem_Click(object sender, EventArgs e)
        {
            if (SetLanguage("fi-FI")) { RestartApp(); }
        }

        #endregion

#region プロパティ

        //プレーヤーのクラスインスタンス
        private DsPlayer.VideoPlayer player;

        /// <summary>
        /// Backing store for the application settings written to XML when the form closes.
        /// </summary>
        private XmlParser.Settings settings;

#endregion

#region フィールド

        /// <summary>
        /// Shared across all instances of the form because it is static.
        /// </summary>
        private static DsPlayer.LogWriter log;

        private MPlayer_FormVer.ChildForms.PlayListWindow playlistWindow;

        private MPlayer_FormVer.ChildForms.VolumeCtrl vCtrl;

        private MPlayer_FormVer.ChildForms.MapWindow mapWindow;

        private MPlayer_FormVer.ChildForms.ZoomWindow zWindow;

        /// <summary>
        /// Its Visible state switches the transport buttons between picture and video behaviour.
        /// </summary>
        private MPlayer_FormVer.ChildForms.PictureWindow picWindow;

        private MPlayer_FormVer.ChildForms.SelectFolderWindow selectDriveWindow;

        //画面の位置・サイズ
        private ScreenState screenState;

        //マップ表示倍率
        private int multiply;

        //マップ表示位置
        private double centerRateX;
        /// <summary>
        /// centerRateX and centerRateY are passed to the zoom window as its centre.
        /// </summary>
        private double centerRateY;

        //シークバーの状態
        private bool trackBarIsAuto = true;

        //映像長
        private double mediaLength = double.NaN;

        //再生速度
        double playbackSpeed = 1.0;

        private static  MainForm mainForm;

        /// <summary>
        /// Loaded videos and pictures are kept in two maps keyed by string; the protect and delete
        /// commands require at least one entry across both.
        /// </summary>
        private Dictionary<string, MPlayer_FormVer.DataClass.DCFInfo> videoLists = new Dictionary<string, MPlayer_FormVer.DataClass.DCFInfo>();

        private Dictionary<string, MPlayer_FormVer.DataClass.DCFInfo> pictureLists = new Dictionary<string, MPlayer_FormVer.DataClass.DCFInfo>();

        private FileTreat fileTreat;
        private DataCreate dataCreate;
        private string baseFolder;

        private List<MPlayer_FormVer.DataClass.LocationDataSet> initLocationDatas;

        private List<MPlayer_FormVer.DataClass.EventData> eventDatas;

        private List<MPlayer_FormVer.DataClass.EventData> startFileDatas;

        private List<MPlayer_FormVer.DataClass.LocationDataSet> locationDataList;

        private List<MPlayer_FormVer.DataClass.ChartDataSet> chartDataList;

        /// <summary>
        /// Indexed by GetCurrentDataIndex when the trackbar moves, to re-centre the map.
        /// </summary>
        private MPlayer_FormVer.DataClass.LocationData[] locationData;

        /// <summary>
        /// Indexed by GetCurrentDataIndex when the trackbar moves, to update labels, the chart line
        /// and the speed meter.
        /// </summary>
        private MPlayer_FormVer.DataClass.ChartData[] chartData;

        //画面情報を履歴する
        private Size initMPSize;
        private double scopeMaxValue;

        private Bitmap[] speedMeterBmps;

        private Bitmap speedNeedleBmp;

        private FileVersionInfo version;

        private string previousFilePath;

        private System.Windows.Forms.Timer sliderTimer;

        #endregion

        #region 内部処理用の列挙型


        #endregion

        #region API

        /// <summary>
        /// Bit flags that can be combined with a bitwise OR.
        /// </summary>
        [Flags()]
        enum SLGP_FLAGS
        {
            SLGP_SHORTPATH = 0x1, //file system path、必要に応じて、短いファイル名にformat
            SLGP_UNCPRIORITY = 0x2,//UNC名
            SLGP_RAWPATH = 0x4//name
        }

        /// <summary>
        /// Win32 call that gets the remote network name behind a local drive name; length is passed
        /// in as the buffer size and may be updated by the call.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        private static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)]string localName,
            [MarshalAs(UnmanagedType.LPTStr)]StringBuilder remoteName, ref int length);

        //ファイルの変更情報を監視する関数
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern uint SHChangeNotifyRegister(IntPtr hWnd, SHCNF fSrc, SHCNE fEvent, uint wMsg, int cEnt,
            ref SHChangeNotifyEntry pFsne);

        /// <summary>
        /// Win32 call that converts a shell item ID list into a file-system path written to the
        /// buffer.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetPathFromIDList(IntPtr pidl, StringBuilder path);

        #endregion
    }
}
