/*
 * Drives the main form's embedded video player. Volume, zoom factor and view centre are written
 * together to the player and to picWindow. The six ScreenState presets map to fixed zoom and
 * centre pairs. Status and media-change events refresh the labels, the play button image and the
 * playlist selection, and a timer moves the position track bar (in milliseconds) and the chart
 * cursor. CaptureImage pauses playback and scales the current frame to the panel. It then derives
 * a recording time, looks up location and speed samples by playback position, and saves the still
 * with Exif tags as JPEG, PNG or BMP.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using TrackBarCustom;
using DsPlayer;


using Microsoft.VisualBasic.FileIO;

namespace MPlayer_FormVer {
  public partial class MainForm : Form, IMessageFilter
  {
    #region "変数とプロパティ"
    #region "ビューの表示状態（ScreenState）"
    /// <summary>
    /// Which part of the frame is shown: the whole frame, one of four quadrants at double zoom, or
    /// a user-set zoom and centre. ChangeScreenSetting sets it and ApplyScreenPosition reads it.
    /// </summary>
    private enum ScreenState
    {
      ALL,
      TL,
      TR,
      BL,
      BR,
      MANUAL
    };
    #endregion
    #endregion

    #region "デバイスアクセス"
    #region "Enum"
    /// <summary>
    /// Window message codes; 0x0401 is WM_USER + 1, a private message value rather than a
    /// system-defined one.
    /// </summary>
    private enum WM : uint
    {
      WM_DEVICECHANGE = 0x0219,  // 機器チェンジ
      WM_SHNOTIFY = 0x0401,  // ドライブのチェンジ
    }

    /// <summary>
    /// SHCNF values for shell change notification; SHCNF_TYPE masks the type bits and SHCNF_IDLIST
    /// means the items are item-ID lists.
    /// </summary>
    private enum SHCNF
    {
      SHCNF_TYPE = 0xFF,
      SHCNF_IDLIST = 0,
    }

    /// <summary>
    /// Shell change event bits; [Flags] lets drive and media events be OR'ed into one registration
    /// mask.
    /// </summary>
    [Flags]
    private enum SHCNE : uint
    {
      SHCNE_DRIVEADD = 0x0000_0100,
      SHCNE_DRIVEREMOVED = 0x0000_0080,
      SHCNE_MEDIAINSERTED = 0x0000_0020,
      SHCNE_MEDIAREMOVED = 0x0000_0040,
    }
    #endregion
    #region "delegate"
    private delegate void D_UpdateMediaPlayer(int interval);
    #endregion
    #region "struct"
    /// <summary>
    /// Mirrors the native entry passed when registering for shell notifications; Recursively is
    /// marshalled as a 4-byte Win32 BOOL, not a 1-byte bool.
    /// </summary>
    private struct SHChangeNotifyEntry
    {
      public nint PIdl;
      [MarshalAs(UnmanagedType.Bool)]
      public bool Recursively;
    }

    /// <summary>
    /// Two 32-bit item fields, matching the pair of item values a shell change notification
    /// carries.
    /// </summary>
    private struct SHNOTIFYSTRUCT
    {
      public uint DwItem1;
      public uint DwItem2;
    }
    #endregion
    #endregion

    #region "メディアプレーヤーの情報を取得するプロパティ"
    public Panel Panel_mediaPlayer {
      get { return panel_MediaPlayer; }
    }
    #endregion
    #region "メディアプレーヤーコントロール"
    #region "['MediaControl']"
    /// <summary>
    /// Writes the same value to the player and to settings so the two stay in step.
    /// </summary>
    public void SetMediaPlayerVolume(int volume)
    {
      player.Volume = volume;
      settings.Volume = volume;
    }

    /// <summary>
    /// The player's volume is cast to int, so any fractional part is truncated.
    /// </summary>
    public int GetMediaPlayerVolume() {
      return (int)player.Volume;
    }

    /// <summary>
    /// A chained assignment gives the player, the multiply field and picWindow one zoom factor (1
    /// is the whole frame, 2 is used for quadrants). Both SetDrawPosition calls then recompute
    /// layout from it.
    /// </summary>
    public void SetMediaPlayerMultiply(int multi)
    {
      player.Multi = multiply = picWindow.Multi = multi;
      player.SetDrawPosition();
      picWindow.SetDrawPosition();
    }
    
    /// <summary>
    /// The centre is a fraction of frame width and height; for example, 0.25,0.25 is the middle of
    /// the top-left quadrant. Each value goes to the player, the fields and picWindow before both
    /// views redraw.
    /// </summary>
    public void SetMediaPlayerViewPoint(double rateX, double rateY, int interval = 1)
    {
      player.CenterRateX = centerRateX = picWindow.CenterRateX = rateX;
      player.CenterRateY = centerRateY = picWindow.CenterRateY = rateY;
      player.SetDrawPosition();
      picWindow.SetDrawPosition();
    }
    #endregion

    #region "メディアプレーヤー再描画"
    /// <summary>
    /// Hides the player and, only while paused, calls the backward and forward button handlers in
    /// turn. Each handler call is followed by a wait of interval/2 ms, so interval 100 blocks the
    /// calling thread for 100 ms in total. The pause state is checked again before the second
    /// handler.
    /// </summary>
    public void UpdateMediaPlayer(int interval, double playPosition_)
    {
      player.Visible = false;
      // At a position above 0 the backward handler runs first; at position 0 the forward handler
      // runs first.
      if (player.PlayPosition > 0) {
        if (player.PlayState == VideoPlayer.PLAYSTATE.PAUSE) {
          ButtonBwd_Click(null, null);
        }
        System.Threading.Thread.Sleep(interval/2);
        if (player.PlayState == VideoPlayer.PLAYSTATE.PAUSE) {
          ButtonFwd_Click(null, null);
        }
      } else {
        if (player.PlayState == VideoPlayer.PLAYSTATE.PAUSE) {
          ButtonFwd_Click(null, null);
        }
        System.Threading.Thread.Sleep(interval / 2);
        if (player.PlayState == VideoPlayer.PLAYSTATE.PAUSE) {
          ButtonBwd_Click(null, null);
        }
      }
      System.Threading.Thread.Sleep(interval/2);
      player.Visible = true;
    }
    #endregion

    #region "ビューポイントリセット"
    /// <summary>
    /// ビューポイントをリセット
    /// </summary>
    public void ResetMediaPlayerViewPoint()
    {
      // Selecting the ALL menu item runs the full preset path: icons, screenState, zoom 1 and
      // centre 0.5,0.5.
      ChangeScreenSetting(PosALLMenuItem);
    }
    #endregion

    #region "メディアプレーヤー操作"
    #region "次のクリップを表示"
    /// <summary>
    /// 次のクリップを表示
    /// </summary>
    /// <returns>true:遷移 false:無遷移</returns>
    private bool PlayNext()
    {
      // Returns true unconditionally, whatever player.Next does.
      player.Next();
      return true;
    }
    #endregion

    #region "前のクリップを表示"
    /// <summary>
    /// 前のクリックを表示
    /// </summary>
    /// <returns>true:遷移 false:無遷移</returns>
    private bool PlayPrev()
    {
      player.Prev();
      return true;
    }
    #endregion
    #endregion
    #endregion

    #region "表示状態変更"
    #region "表示照準変更"
    /// <summary>
    /// sender must be a ToolStripMenuItem, or the cast throws. Items are matched by Name: the
    /// matching item gets its "on" icon and sets screenState, and every other item gets its "off"
    /// icon. If nothing matches, screenState is left unchanged but is still applied.
    /// </summary>
    private void ChangeScreenSetting(object sender)
    {
      void setScreenSetting(ToolStripMenuItem menu, ScreenState ss, Image onIcon, Image offIcon)
      {
        if (menu.Name == ((ToolStripMenuItem)sender).Name) {
          menu.Image = onIcon;
          screenState = ss;
          return;
        }
        menu.Image = offIcon;
      }
      setScreenSetting(PosALLMenuItem, ScreenState.ALL, Resources.Position_ALL_on, Resources.Position_ALL_off);
      setScreenSetting(PosTLMenuItem, ScreenState.TL, Resources.Position_TL_on, Resources.Position_TL_off);
      setScreenSetting(PosTRMenuItem, ScreenState.TR, Resources.Position_TR_on, Resources.Position_TR_off);
      setScreenSetting(PosBLMenuItem, ScreenState.BL, Resources.Position_BL_on, Resources.Position_BL_off);
      setScreenSetting(PosBRMenuItem, ScreenState.BR, Resources.Position_BR_on, Resources.Position_BR_off);
      setScreenSetting(PosManualMenuItem, ScreenState.MANUAL, Resources.Position_Manual_on, Resources.Position_Manual_off);
      ApplyScreenPosition();
    }
    #endregion

    #region "表示照準一括変更"
    /// <summary>
    /// Example: TR sets zoom 2 with centre 0.75,0.25, which shows the right half of the top half.
    /// </summary>
    private void ApplyScreenPosition()
    {
      switch (screenState) {
        case ScreenState.ALL:
          SetMediaPlayerMultiply(1);
          SetMediaPlayerViewPoint(0.5,0.5, 50);
          break;
        case ScreenState.TL:
          SetMediaPlayerMultiply(2);
          SetMediaPlayerViewPoint(0.25,0.25, 50);
          break;
        case ScreenState.TR:
          SetMediaPlayerMultiply(2);
          SetMediaPlayerViewPoint(0.75,0.25, 50);
          break;
        case ScreenState.BL:
          SetMediaPlayerMultiply(2);
          SetMediaPlayerViewPoint(0.25,0.75, 50);
          break;
        case ScreenState.BR:
          SetMediaPlayerMultiply(2);
          SetMediaPlayerViewPoint(0.75,0.75, 50);
          break;
        case ScreenState.MANUAL:
          // MANUAL passes the stored fields back through the setters so both views redraw at the
          // user's last zoom and centre.
          SetMediaPlayerMultiply(multiply);
          SetMediaPlayerViewPoint(centerRateX,centerRateY, 1);
          break;
      }
    }
    #endregion
    #endregion

    #region "再生速度調整"
    private void ChangePlaySpeedSetting(double speed)
    {
      // The speed is kept in playbackSpeed so WMP_MediaChange can reapply it to each newly loaded
      // clip.
      playbackSpeed=player.Rate = speed;
    }
    #endregion

    #region "キャプチャー"
    #region "静止画保存"
    /// <summary>
    /// Returns false when playback is stopped or ended, when no frame is available, when the dialog
    /// is cancelled, or when the extension is not .jpg, .png or .bmp.
    /// </summary>
    private bool CaptureImage()
    {
      VideoPlayer.PLAYSTATE playStateBak = player.PlayState;

      // A playing clip is paused so the grabbed frame and the dialog refer to one still moment.
      switch (playStateBak) {
        case VideoPlayer.PLAYSTATE.PLAYING:
          player.Pause();
          break;
        case VideoPlayer.PLAYSTATE.STOP:
          return false;
        case VideoPlayer.PLAYSTATE.ENDED:
          return false;
        default:
          break;
      }

      Image img;
      using (Image captureImg = player.GetPicture()) {
        if(captureImg == null) {
          return false;
        }
        // Fits the frame into the panel while keeping its aspect ratio. Example: panel 800x600 and
        // frame 1920x1080 give width min(800, 1066)=800 and height min(600, 450)=450, so the image
        // is 800x450.
        int width = Math.Min(panel_MediaPlayer.Width, (int)((double)panel_MediaPlayer.Height * captureImg.Width / captureImg.Height));
        int height = Math.Min(panel_MediaPlayer.Height, (int)((double)panel_MediaPlayer.Width * captureImg.Height / captureImg.Width));
        img = new Bitmap(width, height);
        using (Graphics graphics = Graphics.FromImage(img)) {
          graphics.DrawImage(captureImg, new Rectangle(0, 0, width, height), new Rectangle(0, 0, captureImg.Width, captureImg.Height), GraphicsUnit.Pixel);
        }
      }

      using (SaveFileDialog saveFileDialog = new SaveFileDialog()) {
        saveFileDialog.InitialDirectory = Application.StartupPath;
        saveFileDialog.Filter = Resources.STRING_SAVE_DIALOG_FILTER;
        saveFileDialog.DefaultExt = ".jpg";
        saveFileDialog.AddExtension = true;
        saveFileDialog.OverwritePrompt = true;
        saveFileDialog.InitialDirectory = player.FilePath[0];

        // The track bar value is the playback position in milliseconds; it is used below to index
        // the samples.
        double playingPoint = trackBarPlayPosition.Value;

        DateTime recDate;
        // For a file absent from videoLists, the last write time minus the media length is taken
        // as the recording start. Example: write time 12:10:00, length 600 s and position 30 s
        // give 12:00:30.
        if (!videoLists.ContainsKey(player.FilePath[0])) {
          recDate = File.GetLastWriteTime(player.FilePath[0]);
          recDate = recDate.AddSeconds(-player.MediaLength);
          recDate = recDate.AddSeconds(player.PlayPosition);
        } else {
          recDate = videoLists[player.FilePath[0]].FileDate;
          recDate = recDate.AddSeconds(player.PlayPosition);
        }

        string fileBaseName = recDate.ToString(Resources.FORMAT_DATETIME_FILE, System.Globalization.CultureInfo.CurrentUICulture);
        // Characters such as ':' from the date format would be invalid in a file name, so each
        // invalid one becomes '_'.
        foreach (char invalidChar in Path.GetInvalidFileNameChars()) {
          fileBaseName = fileBaseName.Replace(invalidChar, '_');
        }

        saveFileDialog.FileName = fileBaseName;
        if (saveFileDialog.ShowDialog() == DialogResult.Cancel) {
          if (playStateBak == VideoPlayer.PLAYSTATE.PLAYING) {
            player.Pause();
          }
          return false;
        }
        // PropertyItem has no public constructor. A template is therefore taken from a freshly
        // encoded 1x1 JPEG, or an uninitialized instance is created when that JPEG has no items;
        // Exif.AddTag receives it with each tag.
        System.Drawing.Imaging.PropertyItem sampleItem;
        using (var bmp = new Bitmap(1, 1)) {
          using (var ms = new MemoryStream()) {
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            ms.Seek(0, SeekOrigin.Begin);
            sampleItem = Image.FromStream(ms).PropertyItems.FirstOrDefault() ?? (System.Drawing.Imaging.PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(System.Drawing.Imaging.PropertyItem));
          }
        }

        int locationIndex = 0;
        int chartIndex = 0;
        double x,y,d,s;


        // -360 is a sentinel outside every valid range, so the guards below skip a tag when no
        // sample supplies the value.
        x=-360;
        y=-360;
        d=-360;
        s=-360;
        if (locationData.Count() > 0) {
          // Index = position in ms divided by ms per sample. Example: 60 s media with 1200 samples
          // gives 50 ms per sample, so 5000 ms maps to index 100.
          locationIndex = (int)(playingPoint / (GetCEDInterval(mediaLength, locationData.Count())));
        }
        // An index past the end leaves the sentinels in place instead of reading out of range.
        if (locationData.Count() > locationIndex) {
          x = locationData[locationIndex].Lon;
          y = locationData[locationIndex].Lat;
          d = locationData[locationIndex].Dir;
        }
        if (chartData.Count() > 0) {
          chartIndex = (int)(playingPoint / (GetCEDInterval(mediaLength, chartData.Count())));
        }
        if (chartData.Count() > chartIndex) {
          s = chartData[chartIndex].Speed;
        }
        var ascii = System.Text.Encoding.ASCII;
        Exif.AddTag(img, sampleItem, Exif.ID.MANUFACTURER, ascii.GetBytes("DormeLia" + "\0"));
        Exif.AddTag(img, sampleItem, Exif.ID.SOFTWARE, ascii.GetBytes(Resources.STRING_APPNAME + "\0"));
        Exif.AddTag(img, sampleItem, Exif.ID.EXIF_VER, ascii.GetBytes("0210"));
        Exif.AddTag(img, sampleItem, Exif.ID.RECORD_DATE, ascii.GetBytes(recDate.ToString("yyyy:MM:dd HH:mm:ss" + "\0")));
        Exif.AddTag(img, sampleItem, Exif.ID.GPS_VER, new byte[] { 2, 0, 0, 0 });
        if (Maps.IsInRange(x, y)) {
          // The hemisphere references come from the sign, and the magnitudes are written as
          // degree-minute-second rationals.
          Exif.AddTag(img, sampleItem, Exif.ID.LAT_NorS, y >= 0 ? ascii.GetBytes("N" + "\0") : ascii.GetBytes("S" + "\0"));
          Exif.AddTag(img, sampleItem, Exif.ID.LATITUDE, DataTransform.Degree2DmsRational(y));
          Exif.AddTag(img, sampleItem, Exif.ID.LNG_EorW, x >= 0 ? ascii.GetBytes("E" + "\0") : ascii.GetBytes("W" + "\0"));
          Exif.AddTag(img, sampleItem, Exif.ID.LONGITUDE, DataTransform.Degree2DmsRational(x));
        }
        if(s >= 0) {
          // In the GPS Exif tags, "K" marks speed in km/h and "T" marks direction relative to true
          // north.
          Exif.AddTag(img, sampleItem, Exif.ID.SPEED_UNIT, ascii.GetBytes("K" + "\0"));
          Exif.AddTag(img, sampleItem, Exif.ID.SPEED, DataTransform.GetRational(s));
        }
        // The direction is written only within [0, 360), so the -360 sentinel and any out-of-range
        // value are skipped.
        if(0 <= d && d < 360) {
          Exif.AddTag(img, sampleItem, Exif.ID.DIR_UNIT, ascii.GetBytes("T" + "\0"));
          Exif.AddTag(img, sampleItem, Exif.ID.DIR, DataTransform.GetRational(d));
        }
        Exif.AddTag(img, sampleItem, Exif.ID.GPSTYPE, ascii.GetBytes("WGS84" + "\0"));
        
        if (playStateBak == VideoPlayer.PLAYSTATE.PLAYING) {
          player.Pause();
        }

        try {
          // The extension is upper-cased before matching; quality 90 is passed for all three
          // formats.
          switch (Path.GetExtension(saveFileDialog.FileName.ToUpper())) {
            case ".JPG":
              return (ImageProcess.SaveFile(img, saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg, 90));
            case ".PNG":
              return (ImageProcess.SaveFile(img, saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png, 90));
            case ".BMP":
              return (ImageProcess.SaveFile(img, saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp, 90));
            default:
              return false;
          }
        } finally {
          if (img != null) {
            img.Dispose();
            img = null;
          }
        }


      }
    }
    #endregion
    #endregion

        #region "WindowsMediaPlayerで発生したイベント（[WMPEvent]）"
        #region "WMP_DoubleClicked"
        private void WMP_DoubleClicked(object sender, EventArgs e) {
      // Double-clicking the video toggles full screen.
      player.FullScreen = !player.FullScreen;
    }
    #endregion

    #region "WMP_MediaChange"
    /// <summary>
    /// Re-reads the length, which also resets the track bar maximum, and reapplies the stored speed
    /// on every media change. Per-file data and the playlist selection are reloaded only when the
    /// path differs from the previous one.
    /// </summary>
    private void WMP_MediaChange(System.Object sender, EventArgs e) {
      GetMediaLength();
      player.Rate = playbackSpeed;
      string fileName = labelFileName.Text = player.FilePath[0];
      if (previousFilePath == fileName) {
        return;
      }
      previousFilePath = fileName;
      GetDataOfCurrentCED(fileName);
      playlistWindow.ChangeVideoSelection(fileName);
    }
    #endregion

    #region "データ間隔取得"
    /// <summary>
    /// Returns ms per data entry, capped at 100 and defaulting to 100 when there are no entries.
    /// Example: 30 s with 150 entries gives 200, capped to 100; 30 s with 3000 entries gives 10.
    /// </summary>
    private double GetCEDInterval(double entryLength, int entryNumber) {
      if (entryNumber > 0) {
        return Math.Min(100, (entryLength * 1000) / entryNumber);
      }
      return 100;
    }
    #endregion

    #region "再生時間取得"
    /// <summary>
    /// 動画が読み込まれていない場合は0を返します。
    /// </summary>
    /// <returns>動画の再生時間（単位：秒）</returns>
    private double GetMediaLength() {
      // A stopped or ended player reports length 0, which makes the track bar maximum 0. A 12.5 s
      // clip gives a maximum of 12500.
      switch (player.PlayState) {
        case VideoPlayer.PLAYSTATE.STOP:
        case VideoPlayer.PLAYSTATE.ENDED:
          mediaLength = 0;
          break;
        default:
          mediaLength = player.MediaLength;
          break;
      }
      trackBarPlayPosition.Maximum = (int)(mediaLength * 1000);
      return mediaLength;
    }
    #endregion

    #region "WMP_StatusChange"
    /// <summary>
    /// メディアプレイヤーのステータスが変更されたときに呼ばれます。
    /// </summary>
    /// <param name="sender">発生元</param>
    /// <param name="e">イベントデータ</param>
    private void WMP_StatusChange(object sender, System.EventArgs e) {
      // PLAYING returns early so the button keeps the pause image; every other state falls through
      // and gets the play image.
      player.SetDrawPosition();
      switch (player.PlayState) {
        case VideoPlayer.PLAYSTATE.PLAYING:
          picWindow.Visible = false;
          label_PlayState.Text = Resources.STRING_MEDIA_PLAYING;
          button_Play.NormalBackGroundImage = Resources.bt_pause;
          button_Play.PressedBackGroundImage = Resources.bt_pause_press;
          button_Play.BackgroundImage = Resources.bt_pause;
          button_Play.Refresh();
          // Only with a non-negative current index are the path and playlist selection updated;
          // playlistWindow may be null at this point.
          if (player.CurrentIndex >= 0 ) {
            string fileName = labelFileName.Text = player.FilePath[0];
            if (playlistWindow != null) {
              playlistWindow.ChangeVideoSelection(fileName);
            }
          }
          return;
        case VideoPlayer.PLAYSTATE.PAUSE:
          picWindow.Visible = false;
          label_PlayState.Text = Resources.STRING_MEDIA_PAUSE;
          break;
        case VideoPlayer.PLAYSTATE.STOP:
          // A negative current index while stopped selects the "unloaded" text instead of
          // "stopped".
          if (player.CurrentIndex >= 0) {
            label_PlayState.Text = Resources.STRING_MEDIA_STOP;
          } else {
            label_PlayState.Text = Resources.STRING_MEDIA_UNLOAD;
          }
          labelDCFNo.Text = String.Empty;
          labelFileName.Text = String.Empty;
          labelTimeDisplay.Text = "--:--:--/--:--:--";
          break;
        case VideoPlayer.PLAYSTATE.ENDED:
          label_PlayState.Text = Resources.STRING_MEDIA_STOP;
          labelDCFNo.Text = String.Empty;
          labelFileName.Text = String.Empty;
          labelTimeDisplay.Text = "--:--:--/--:--:--";
          break;
        default:
          break;
      }
      button_Play.NormalBackGroundImage = Resources.bt_play;
      button_Play.PressedBackGroundImage = Resources.bt_play_press;
      button_Play.BackgroundImage = Resources.bt_play;
      button_Play.Refresh();
    }
    #endregion
    #endregion

    #region "スライダー情報更新"
    #region "RegistTimer"
    /// <summary>
    /// Call this once: each call adds another handler, and Slider_Tick would then run once per
    /// registration on every tick.
    /// </summary>
    private void RegistTimer() {
      sliderTimer.Tick += new System.EventHandler(Slider_Tick);
    }
    #endregion

    #region "Slider_Tick"
    /// <summary>
    /// タイマーごとに呼ばれます。再生位置とチャートの位置が更新されます。
    /// </summary>
    /// <param name="sender">発生元</param>
    /// <param name="e">イベントデータ</param>
    private void Slider_Tick(System.Object sender, System.EventArgs e) {
      double currentPosition = player.PlayPosition;
      // The track bar moves only when trackBarIsAuto is set and the position lies within [0,
      // mediaLength]; seconds are converted to milliseconds.
      if (trackBarIsAuto && 0 <= currentPosition && currentPosition <= mediaLength) {
        trackBarPlayPosition.Value = (int)((currentPosition) * (1000 / 1));
      }
      // The chart cursor is moved from the track bar value only when playback is not running.
      if(player.PlayState != VideoPlayer.PLAYSTATE.PLAYING) {
        MoveLineOnChartPosition(GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, chartData.Count()));
      }
    }
    #endregion

    #region "タイマーコントロール"
    /// <summary>
    /// タイマーをコントロールします。
    /// </summary>
    /// <param name="timerAction_">実行するタイマーの動作</param>
    private void CtrlTimer(TimerActions timerAction_ = TimerActions.TIMER_DO_NOTHING) {
      // The default TIMER_DO_NOTHING falls through the switch untouched. RESTART stops and
      // restarts the timer, so counting toward the next tick starts again.
      switch (timerAction_) {
        case TimerActions.TIMER_START:
          sliderTimer.Start();
          break;
        case TimerActions.TIMER_STOP:
          sliderTimer.Stop();
          break;
        case TimerActions.TIMER_RESTART:
          sliderTimer.Stop();
          sliderTimer.Start();
          break;
      }
    }
    #endregion
    #endregion

    #region "Enum"
    /// <summary>
    /// TIMER_START:再開 TIMER_STOP:停止 TIMER_RESTART:再起動
    /// </summary>
    public enum TimerActions {
      TIMER_DO_NOTHING,
      TIMER_START,
      TIMER_STOP,
      TIMER_RESTART,
    }
    #endregion

    private void OnMouseDowm(object s, System.EventArgs e) {
      player.MoveEnd(this);
    }

    private void OnMouseUp(object s, System.EventArgs e) {
      player.MoveBegin(this);
    }
  }
}
