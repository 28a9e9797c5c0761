// Stand-in for VideoPlayer of DsPlayer, the maker's DirectShow player library (not available; own code written
// from its callers in src/). No video is decoded or drawn on the panel; the playlist, the play state, the clock
// (real time x Rate) and the events are real. A clip's length and frame rate come from Debian's ffprobe, and
// GetPicture takes the frame at the current position with Debian's ffmpeg.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DsPlayer
{
    /// <summary>
    /// プレイリストの動画を再生するプレイヤー (映像は表示しない代替品)
    /// </summary>
    public class VideoPlayer
    {
        /// <summary>
        /// 再生状態
        /// </summary>
        public enum PLAYSTATE
        {
            UNLOAD = 0,
            STOP = 1,
            PLAYING = 2,
            PAUSE = 3,
            ENDED = 4,
        }

        /// <summary>
        /// クリップの終わりに達したときの動作
        /// </summary>
        public enum REPEATMODE
        {
            /// <summary>そのクリップで終わる</summary>
            repeatNone,
            /// <summary>次のクリップへ進む (最後の次は先頭)</summary>
            repeatAll,
        }

        /// <summary>
        /// 全画面表示に使うモニタ
        /// </summary>
        public enum PLAYERSCREEN
        {
            PRIMARY,
        }

        /// <summary>再生中のクリップが変わった</summary>
        public event EventHandler MediaChanged;
        /// <summary>再生状態が変わった</summary>
        public event EventHandler StatusChanged;
        /// <summary>クリップを開けなかった</summary>
        public event EventHandler MediaErrorOccured;
        /// <summary>表示パネルがダブルクリックされた</summary>
        public event EventHandler DoubleClicked;

        private const double DefaultFrameRate = 30.0;
        // ログ用の状態名 (別名があるので ToString() では名前が定まらない)
        private static readonly string[] StateNames = { "UNLOAD", "STOP", "PLAYING", "PAUSE", "ENDED" };

        private readonly Panel panel;
        private readonly LogWriter log;
        private readonly Timer clock;
        private readonly Stopwatch stopwatch = new Stopwatch();
        private readonly List<string> playlist = new List<string>();

        private int startIndex;
        private int currentIndex = -1;
        private PLAYSTATE playState = PLAYSTATE.UNLOAD;
        private double mediaLength;
        private double frameRate = DefaultFrameRate;
        // 再生位置 = anchorPosition + (PLAYING の間の経過時間 x Rate)
        private double anchorPosition;
        private double rate = 1.0;

        /// <summary>
        /// 表示先のパネルとログの出力先を指定して作成する
        /// </summary>
        /// <param name="panel_">映像を表示するパネル</param>
        /// <param name="logDest">ログの出力先</param>
        /// <param name="logPath">ログファイルのパス</param>
        /// <param name="option">メーカー版のオプション (代替品では使わない)</param>
        /// <param name="optionX">メーカー版のオプション (代替品では使わない)</param>
        /// <param name="optionY">メーカー版のオプション (代替品では使わない)</param>
        public VideoPlayer(Panel panel_, LogWriter.OUTPUT_DEST logDest, string logPath, string option, int optionX, int optionY)
        {
            panel = panel_;
            log = new LogWriter(logDest, logPath);
            clock = new Timer { Interval = 40 };
            clock.Tick += Clock_Tick;
            if (panel != null)
            {
                panel.DoubleClick += (sender, e) => Raise(DoubleClicked);
                panel.Disposed += (sender, e) => clock.Dispose();
            }
            log.Write("VideoPlayer created");
        }

        #region プロパティ

        /// <summary>
        /// 再生中のクリップのプレイリスト上の番号。クリップがなければ -1
        /// </summary>
        public int CurrentIndex => currentIndex;

        /// <summary>
        /// 再生中のクリップのパス ([0])。クリップがなければ空文字列
        /// </summary>
        public string[] FilePath => new[] { currentIndex >= 0 ? playlist[currentIndex] : string.Empty };

        /// <summary>
        /// 再生状態
        /// </summary>
        public PLAYSTATE PlayState => playState;

        /// <summary>
        /// クリップの長さ (秒)。クリップがなければ 0
        /// </summary>
        public double MediaLength => currentIndex >= 0 ? mediaLength : 0;

        /// <summary>
        /// 再生位置 (秒)。設定するとその位置へシークする
        /// </summary>
        public double PlayPosition
        {
            get
            {
                if (currentIndex < 0)
                {
                    return 0;
                }
                double pos = anchorPosition;
                if (playState == PLAYSTATE.PLAYING)
                {
                    pos += stopwatch.Elapsed.TotalSeconds * rate;
                }
                return Math.Max(0, Math.Min(pos, mediaLength));
            }
            set
            {
                if (currentIndex < 0)
                {
                    return;
                }
                SetAnchor(Math.Max(0, Math.Min(value, mediaLength)));
                log.Write("Seek {0:F3}", anchorPosition);
            }
        }

        /// <summary>
        /// 再生速度 (1.0 が等速)
        /// </summary>
        public double Rate
        {
            get => rate;
            set
            {
                if (value <= 0)
                {
                    return;
                }
                SetAnchor(PlayPosition);
                rate = value;
            }
        }

        /// <summary>
        /// クリップの終わりに達したときの動作 (既定は次のクリップへ)
        /// </summary>
        public REPEATMODE Repeat { get; set; } = REPEATMODE.repeatAll;

        /// <summary>音量 (0～100)</summary>
        public int Volume { get; set; } = 50;

        /// <summary>映像レンダラの種類 (値を保持するだけ)</summary>
        public int VRenderModeFront { get; set; }

        /// <summary>全画面表示に使うモニタ (値を保持するだけ)</summary>
        public PLAYERSCREEN PlayerScreen { get; set; } = PLAYERSCREEN.PRIMARY;

        /// <summary>表示倍率 (値を保持するだけ)</summary>
        public int Multi { get; set; } = 1;

        /// <summary>表示の中心の横位置 0～1 (値を保持するだけ)</summary>
        public double CenterRateX { get; set; } = 0.5;

        /// <summary>表示の中心の縦位置 0～1 (値を保持するだけ)</summary>
        public double CenterRateY { get; set; } = 0.5;

        /// <summary>全画面表示 (値を保持するだけ)</summary>
        public bool FullScreen { get; set; }

        /// <summary>映像の表示 (値を保持するだけ)</summary>
        public bool Visible { get; set; } = true;

        #endregion

        #region プレイリスト

        /// <summary>
        /// プレイリストの末尾にクリップを追加する
        /// </summary>
        /// <param name="files">クリップのパス</param>
        /// <param name="autoPlay">true なら追加後すぐ startIndex_ のクリップを再生する</param>
        /// <param name="startIndex_">最初に再生するクリップの番号</param>
        public void AddPlaylist(List<string> files, bool autoPlay, int startIndex_)
        {
            if (files != null)
            {
                playlist.AddRange(files);
            }
            startIndex = startIndex_;
            log.Write("AddPlaylist {0} files", files == null ? 0 : files.Count);
            if (autoPlay)
            {
                Play(startIndex, 0, false, false);
            }
        }

        /// <summary>
        /// プレイリストを空にする (クリップは閉じられ UNLOAD になる)
        /// </summary>
        public void ClearPlayList()
        {
            playlist.Clear();
            currentIndex = -1;
            startIndex = 0;
            mediaLength = 0;
            SetState(PLAYSTATE.UNLOAD, 0);
            log.Write("ClearPlayList");
        }

        #endregion

        #region 再生操作

        /// <summary>
        /// 再生する。一時停止中なら再開し、停止中・終了後・未読込ならクリップの先頭から再生する
        /// </summary>
        public void Play()
        {
            switch (playState)
            {
                case PLAYSTATE.PAUSE:
                    SetState(PLAYSTATE.PLAYING);
                    break;
                case PLAYSTATE.PLAYING:
                    break;
                default:
                    Play(currentIndex >= 0 ? currentIndex : startIndex, 0, false, false);
                    break;
            }
        }

        /// <summary>
        /// 指定したクリップを開いて指定位置から再生する
        /// </summary>
        /// <param name="index">クリップの番号</param>
        /// <param name="startSeconds">再生開始位置 (秒)</param>
        /// <param name="startPaused">true なら開始位置で一時停止する</param>
        /// <param name="fullScreen">true なら全画面表示にする</param>
        public void Play(int index, double startSeconds, bool startPaused, bool fullScreen)
        {
            if (index < 0 || playlist.Count <= index)
            {
                return;
            }
            if (fullScreen)
            {
                FullScreen = true;
            }
            if (!Open(index, startSeconds, startPaused ? PLAYSTATE.PAUSE : PLAYSTATE.PLAYING))
            {
                StopAfterError();
            }
        }

        /// <summary>
        /// 一時停止する。一時停止中なら再開する
        /// </summary>
        public void Pause()
        {
            switch (playState)
            {
                case PLAYSTATE.PLAYING:
                    SetState(PLAYSTATE.PAUSE);
                    break;
                case PLAYSTATE.PAUSE:
                    SetState(PLAYSTATE.PLAYING);
                    break;
            }
        }

        /// <summary>
        /// 停止して再生位置を先頭に戻す
        /// </summary>
        public void Stop()
        {
            SetState(PLAYSTATE.STOP, 0);
            log.Write("Stop");
        }

        /// <summary>
        /// 次のクリップを開く (一時停止中なら一時停止のまま)
        /// </summary>
        public void Next()
        {
            OpenNeighbour(1, playState == PLAYSTATE.PAUSE ? PLAYSTATE.PAUSE : PLAYSTATE.PLAYING);
        }

        /// <summary>
        /// 前のクリップを開く (一時停止中なら一時停止のまま)
        /// </summary>
        public void Prev()
        {
            OpenNeighbour(-1, playState == PLAYSTATE.PAUSE ? PLAYSTATE.PAUSE : PLAYSTATE.PLAYING);
        }

        /// <summary>
        /// 1フレーム進める (再生中なら一時停止してから)
        /// </summary>
        public void Fwd()
        {
            StepFrame(1);
        }

        /// <summary>
        /// 1フレーム戻す (再生中なら一時停止してから)
        /// </summary>
        public void Bwd()
        {
            StepFrame(-1);
        }

        /// <summary>
        /// 現在の再生位置の静止画を返す。クリップがない・取得できないときは null
        /// </summary>
        /// <returns>静止画</returns>
        public Bitmap GetPicture()
        {
            if (currentIndex < 0 || playState == PLAYSTATE.UNLOAD)
            {
                return null;
            }
            double pos = Math.Max(0, Math.Min(PlayPosition, mediaLength - 1.0 / frameRate));
            string args = string.Format(CultureInfo.InvariantCulture,
                "-nostdin -v error -ss {0:F3} -i \"{1}\" -frames:v 1 -f image2pipe -vcodec bmp -", pos, playlist[currentIndex]);
            try
            {
                using (var ms = new MemoryStream())
                {
                    RunTool("ffmpeg", args, ms);
                    if (ms.Length == 0)
                    {
                        return null;
                    }
                    ms.Position = 0;
                    using (var img = new Bitmap(ms))
                    {
                        return new Bitmap(img);
                    }
                }
            }
            catch (Exception e)
            {
                log.Write("GetPicture failed : {0}", e);
                return null;
            }
        }

        #endregion

        #region 表示 (代替品では描画しない)

        /// <summary>倍率・中心位置に合わせて描画位置を決める (代替品では何もしない)</summary>
        public void SetDrawPosition()
        {
        }

        /// <summary>再描画する (代替品ではパネルを再描画するだけ)</summary>
        public void Refresh()
        {
            panel?.Invalidate();
        }

        /// <summary>親フォームの移動が始まった (代替品では何もしない)</summary>
        /// <param name="form">親フォーム</param>
        public void MoveBegin(Form form)
        {
        }

        /// <summary>親フォームの移動が終わった (代替品では何もしない)</summary>
        /// <param name="form">親フォーム</param>
        public void MoveEnd(Form form)
        {
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// クリップを開いて位置と状態を設定し、MediaChanged と StatusChanged を通知する
        /// </summary>
        /// <returns>false:開けなかった (MediaErrorOccured 通知済み)</returns>
        private bool Open(int index, double startSeconds, PLAYSTATE newState)
        {
            string file = playlist[index];
            if (!Probe(file, out double length, out double fps))
            {
                log.Write("Cannot open {0}", file);
                Raise(MediaErrorOccured);
                return false;
            }
            currentIndex = index;
            mediaLength = length;
            frameRate = fps;
            SetAnchor(Math.Max(0, Math.Min(startSeconds, mediaLength)));
            PLAYSTATE old = playState;
            playState = newState;
            UpdateClock();
            log.Write("Open {0} ({1:F3} s) at {2:F3}", file, mediaLength, anchorPosition);
            Raise(MediaChanged);
            if (old != newState)
            {
                Raise(StatusChanged);
            }
            return true;
        }

        /// <summary>
        /// 隣のクリップを開く。開けないクリップは飛ばす。端を越えるのは repeatAll のときだけ
        /// </summary>
        /// <returns>false:開けるクリップがなかった</returns>
        private bool OpenNeighbour(int step, PLAYSTATE newState)
        {
            int index = currentIndex;
            for (int tried = 0; tried < playlist.Count; tried++)
            {
                index += step;
                if (index < 0 || playlist.Count <= index)
                {
                    if (Repeat != REPEATMODE.repeatAll)
                    {
                        return false;
                    }
                    index = step > 0 ? 0 : playlist.Count - 1;
                }
                if (Open(index, 0, newState))
                {
                    return true;
                }
            }
            StopAfterError();
            return false;
        }

        /// <summary>
        /// 開けなかったあとは停止状態にする
        /// </summary>
        private void StopAfterError()
        {
            SetState(PLAYSTATE.STOP, 0);
        }

        /// <summary>
        /// 一時停止中に 1 フレーム動かす
        /// </summary>
        private void StepFrame(int frames)
        {
            if (playState == PLAYSTATE.PLAYING)
            {
                SetState(PLAYSTATE.PAUSE);
            }
            if (playState != PLAYSTATE.PAUSE)
            {
                return;
            }
            double frame = Math.Round(anchorPosition * frameRate) + frames;
            double lastFrame = Math.Max(0, Math.Floor(mediaLength * frameRate - 1e-6));
            SetAnchor(Math.Max(0, Math.Min(frame, lastFrame)) / frameRate);
        }

        /// <summary>
        /// 再生位置の基準を置き直す
        /// </summary>
        private void SetAnchor(double position)
        {
            anchorPosition = position;
            stopwatch.Restart();
        }

        /// <summary>
        /// 状態を変え、変わったときは StatusChanged を通知する
        /// </summary>
        /// <param name="newState">新しい状態</param>
        /// <param name="position">新しい再生位置 (null なら今の位置のまま)</param>
        private void SetState(PLAYSTATE newState, double? position = null)
        {
            SetAnchor(position ?? PlayPosition);
            if (playState == newState)
            {
                return;
            }
            playState = newState;
            UpdateClock();
            log.Write("State {0}", StateNames[(int)newState]);
            Raise(StatusChanged);
        }

        /// <summary>
        /// 再生中だけ時計を動かす
        /// </summary>
        private void UpdateClock()
        {
            if (playState == PLAYSTATE.PLAYING)
            {
                clock.Start();
            }
            else
            {
                clock.Stop();
            }
        }

        /// <summary>
        /// 再生中にクリップの終わりを見張る。終わりなら ENDED にし、repeatAll なら次のクリップを再生する
        /// </summary>
        private void Clock_Tick(object sender, EventArgs e)
        {
            if (playState != PLAYSTATE.PLAYING || PlayPosition < mediaLength)
            {
                return;
            }
            SetState(PLAYSTATE.ENDED, mediaLength);
            if (Repeat == REPEATMODE.repeatAll && playState == PLAYSTATE.ENDED)
            {
                OpenNeighbour(1, PLAYSTATE.PLAYING);
            }
        }

        /// <summary>
        /// イベントをパネルのスレッドで通知する
        /// </summary>
        private void Raise(EventHandler handler)
        {
            if (handler == null)
            {
                return;
            }
            if (panel != null && panel.InvokeRequired)
            {
                panel.BeginInvoke(handler, this, EventArgs.Empty);
            }
            else
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ffprobe でクリップの長さ (秒) とフレームレートを読む
        /// </summary>
        /// <returns>false:ファイルがない・長さが読めない</returns>
        private bool Probe(string file, out double length, out double fps)
        {
            length = 0;
            fps = DefaultFrameRate;
            if (!File.Exists(file))
            {
                return false;
            }
            string args = "-v error -select_streams v:0 -show_entries format=duration:stream=r_frame_rate "
                + "-of default=noprint_wrappers=1 \"" + file + "\"";
            string output;
            try
            {
                using (var ms = new MemoryStream())
                {
                    RunTool("ffprobe", args, ms);
                    output = System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (Exception e)
            {
                log.Write("ffprobe failed : {0}", e);
                return false;
            }
            bool hasLength = false;
            foreach (string line in output.Split('\n'))
            {
                string[] kv = line.Trim().Split('=');
                if (kv.Length != 2)
                {
                    continue;
                }
                if (kv[0] == "duration")
                {
                    hasLength = double.TryParse(kv[1], NumberStyles.Float, CultureInfo.InvariantCulture, out length) && length > 0;
                }
                else if (kv[0] == "r_frame_rate")
                {
                    string[] nd = kv[1].Split('/');
                    if (nd.Length == 2
                        && double.TryParse(nd[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double n)
                        && double.TryParse(nd[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double d)
                        && n > 0 && d > 0)
                    {
                        fps = n / d;
                    }
                }
            }
            return hasLength;
        }

        /// <summary>
        /// 外部ツールを実行し、標準出力を output に書き込む
        /// </summary>
        private void RunTool(string tool, string args, Stream output)
        {
            var psi = new ProcessStartInfo(tool, args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var process = Process.Start(psi))
            {
                var errors = new System.Text.StringBuilder();
                process.ErrorDataReceived += (sender, e) =>
                {
                    if (e.Data != null)
                    {
                        lock (errors)
                        {
                            errors.AppendLine(e.Data);
                        }
                    }
                };
                process.BeginErrorReadLine();
                process.StandardOutput.BaseStream.CopyTo(output);
                process.WaitForExit();
                if (errors.Length > 0)
                {
                    log.Write("{0} : {1}", tool, errors.ToString().Trim());
                }
            }
        }

        #endregion
    }
}
