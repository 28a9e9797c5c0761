/*
 * Lets the user pick a zoom factor from 1 to 4 and the point the zoomed view centres on, and sends
 * each change straight to the main form's media player. The centre is kept as fractions of the
 * full frame's width and height. ChangeMulti and ChangeCenter clamp it with ClampCenter so the
 * visible region, 1/multi of each side, stays inside the frame, and then send it on. SetMulti and
 * SetCenter only update local state and controls, so the window can be seeded from the player
 * without echoing values back. The pad draws the frame and the visible region and turns clicks and
 * drags into centre positions, while the arrow buttons and arrow keys nudge the centre; when the
 * video is paused, each change triggers a one-off redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 表示位置の手動調整ウィンドウ
    /// 倍率(1～4倍)と拡大表示の中心を設定し、変更のたびにメインフォームへ送る。
    /// 閉じても設定した表示のまま(表示位置 MANUAL)になる。
    /// </summary>
    public partial class ZoomWindow : Form
    {
        #region 定数

        /// <summary>
        /// 最小倍率
        /// </summary>
        private const int MULTI_MIN = 1;

        /// <summary>
        /// 最大倍率
        /// </summary>
        private const int MULTI_MAX = 4;

        /// <summary>
        /// 一時停止中の再描画の間隔[ms]
        /// </summary>
        private const int UPDATE_INTERVAL = 50;

        /// <summary>
        /// 矢印ボタン1回の移動量(表示範囲の幅・高さに対する割合)
        /// </summary>
        private const double MOVE_STEP = 0.25;

        /// <summary>
        /// 選択中の倍率ボタンの背景色
        /// </summary>
        private static readonly Color SelectedBackColor = Color.FromArgb(0, 120, 215);

        #endregion

        #region フィールド

        /// <summary>
        /// 倍率
        /// </summary>
        private int multi = MULTI_MIN;

        /// <summary>
        /// 中心(幅・高さに対する割合)
        /// </summary>
        private double centerRateX = 0.5;
        /// <summary>
        /// The default 0.5,0.5 is the middle of the frame, which at ×1 is also the only centre
        /// ClampCenter allows.
        /// </summary>
        private double centerRateY = 0.5;

        /// <summary>
        /// 倍率ボタンを設定中(変更をメインフォームへ送らない)
        /// </summary>
        private bool updatingControls = false;

        /// <summary>
        /// 位置パッドをドラッグ中
        /// </summary>
        private bool dragging = false;

        /// <summary>
        /// 倍率ボタン(1倍～4倍の順)
        /// </summary>
        private readonly List<RadioButton> multiButtons = new List<RadioButton>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ZoomWindow()
        {
            this.InitializeComponent();

            // Order matters: index i maps to factor MULTI_MIN + i below, so these four buttons
            // read ×1 to ×4.
            this.multiButtons.Add(this.radioMulti1);
            this.multiButtons.Add(this.radioMulti2);
            this.multiButtons.Add(this.radioMulti3);
            this.multiButtons.Add(this.radioMulti4);

            List<Control> controls = new List<Control>();
            controls.Add(this.labelMagnification);
            controls.AddRange(this.multiButtons);
            controls.Add(this.buttonLeft);
            controls.Add(this.buttonUp);
            controls.Add(this.buttonDown);
            controls.Add(this.buttonRight);
            controls.Add(this.buttonReset);
            controls.Add(this.buttonOK);

            foreach (Control ctrl in controls)
            {
                // Scales the font of each text-bearing control by the main form's FontMulti; the
                // pad has no text and is left out.
                ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * MainForm.Instance.FontMulti);
            }

            this.Text = Properties.Resources.STRING_MAGNIFICATION;
            this.labelMagnification.Text = Properties.Resources.STRING_MAGNIFICATION;
            this.buttonReset.Text = Properties.Resources.STRING_RESET;
            this.buttonOK.Text = Properties.Resources.STRING_OK;

            for (int i = 0; i < this.multiButtons.Count; i++)
            {
                this.multiButtons[i].Text = "×" + (MULTI_MIN + i);
                // Tag holds the factor as a boxed int, which UpdateControls and
                // RadioMulti_CheckedChanged cast back, so it must stay an int.
                this.multiButtons[i].Tag = MULTI_MIN + i;
                this.multiButtons[i].CheckedChanged += this.RadioMulti_CheckedChanged;
            }

            // Each press moves the centre by a fixed share of the visible region; see MoveCenter.
            this.buttonLeft.Click += (s, e) => this.MoveCenter(-1, 0);
            this.buttonRight.Click += (s, e) => this.MoveCenter(1, 0);
            this.buttonUp.Click += (s, e) => this.MoveCenter(0, -1);
            this.buttonDown.Click += (s, e) => this.MoveCenter(0, 1);
            this.buttonReset.Click += this.ButtonReset_Click;
            this.buttonOK.Click += this.ButtonOK_Click;

            this.pictureBoxPad.Paint += this.PictureBoxPad_Paint;
            this.pictureBoxPad.MouseDown += this.PictureBoxPad_MouseDown;
            this.pictureBoxPad.MouseMove += this.PictureBoxPad_MouseMove;
            this.pictureBoxPad.MouseUp += this.PictureBoxPad_MouseUp;

            // Pausing waits until the window is actually on screen; see ZoomWindow_Shown.
            this.Shown += this.ZoomWindow_Shown;

            // Syncs the buttons to the starting ×1, which also disables the arrow buttons.
            this.UpdateControls();
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 現在の倍率を設定する(メインフォームへは送らない)
        /// </summary>
        /// <param name="multi_">倍率</param>
        public void SetMulti(int multi_)
        {
            // Out-of-range values are clamped, so 0 becomes 1 and 7 becomes 4; the centre is not
            // re-clamped here.
            this.multi = Math.Max(MULTI_MIN, Math.Min(MULTI_MAX, multi_));
            this.UpdateControls();
        }

        /// <summary>
        /// 現在の拡大表示の中心を設定する(メインフォームへは送らない)
        /// </summary>
        /// <param name="rateX">中心X(幅に対する割合)</param>
        /// <param name="rateY">中心Y(高さに対する割合)</param>
        public void SetCenter(double rateX, double rateY)
        {
            // NaN falls back to the middle; other values are limited to 0..1 but not to the
            // tighter range that ClampCenter applies.
            this.centerRateX = double.IsNaN(rateX) ? 0.5 : Math.Max(0.0, Math.Min(1.0, rateX));
            this.centerRateY = double.IsNaN(rateY) ? 0.5 : Math.Max(0.0, Math.Min(1.0, rateY));
            this.UpdateControls();
        }

        #endregion

        #region 表示位置の変更

        /// <summary>
        /// 倍率を変更してメインフォームへ送る
        /// </summary>
        /// <param name="newMulti">倍率</param>
        private void ChangeMulti(int newMulti)
        {
            this.multi = Math.Max(MULTI_MIN, Math.Min(MULTI_MAX, newMulti));

            // 表示範囲が画面からはみ出さないよう中心を寄せる
            this.ClampCenter();

            // Both values are sent because clamping may have moved the centre: at ×2 a centre of
            // 0.9 becomes 0.75.
            MainForm.Instance.SetMediaPlayerMultiply(this.multi);
            MainForm.Instance.SetMediaPlayerViewPoint(this.centerRateX, this.centerRateY);
            this.RedrawPausedPlayer();
            this.UpdateControls();
        }

        /// <summary>
        /// 中心を変更してメインフォームへ送る
        /// </summary>
        /// <param name="rateX">中心X(幅に対する割合)</param>
        /// <param name="rateY">中心Y(高さに対する割合)</param>
        private void ChangeCenter(double rateX, double rateY)
        {
            // Raw values may lie outside the allowed range; ClampCenter corrects them before
            // anything is sent.
            this.centerRateX = rateX;
            this.centerRateY = rateY;
            this.ClampCenter();

            MainForm.Instance.SetMediaPlayerViewPoint(this.centerRateX, this.centerRateY);

            // ドラッグ中は再描画を離したときにまとめて行う
            if (!this.dragging)
            {
                this.RedrawPausedPlayer();
            }
            // The pad is repainted on every change, even mid-drag, so the frame follows the mouse.
            this.pictureBoxPad.Invalidate();
        }

        /// <summary>
        /// 矢印ボタンで中心を移動する
        /// </summary>
        /// <param name="dx">横方向(-1:左 1:右)</param>
        /// <param name="dy">縦方向(-1:上 1:下)</param>
        private void MoveCenter(int dx, int dy)
        {
            // The step shrinks as zoom grows: at ×2 a press moves 0.125 of the frame, a quarter of
            // the 0.5-wide visible region.
            double step = MOVE_STEP / this.multi;
            this.ChangeCenter(this.centerRateX + dx * step, this.centerRateY + dy * step);
        }

        /// <summary>
        /// 表示範囲(幅・高さの1/倍率)が画面に収まるように中心を制限する
        /// </summary>
        private void ClampCenter()
        {
            // At ×1 half is 0.5, which pins the centre at 0.5; at ×4 half is 0.125, so the centre
            // ranges over 0.125..0.875.
            double half = 0.5 / this.multi;
            this.centerRateX = Math.Max(half, Math.Min(1.0 - half, this.centerRateX));
            this.centerRateY = Math.Max(half, Math.Min(1.0 - half, this.centerRateY));
        }

        /// <summary>
        /// 一時停止中は映像を再描画させる(再生中は次のフレームで反映される)
        /// </summary>
        private void RedrawPausedPlayer()
        {
            DsPlayer.VideoPlayer player = MainForm.Instance.Player;
            // While the video is playing, the next frame picks up the new view, so only a paused
            // player is asked to update; a null player is skipped.
            if (player != null && player.PlayState == DsPlayer.VideoPlayer.PLAYSTATE.PAUSE)
            {
                MainForm.Instance.UpdateMediaPlayer(UPDATE_INTERVAL, player.PlayPosition);
            }
        }

        /// <summary>
        /// 倍率ボタンと位置パッドを現在の値に合わせる
        /// </summary>
        private void UpdateControls()
        {
            // Setting Checked raises CheckedChanged, and this flag stops those programmatic
            // changes from reaching the main form as user choices.
            this.updatingControls = true;
            foreach (RadioButton button in this.multiButtons)
            {
                button.Checked = (int)button.Tag == this.multi;

                // 選択中の倍率を色で示す
                button.BackColor = button.Checked ? SelectedBackColor : this.BackColor;
            }
            this.updatingControls = false;

            // At ×1 the visible region is the whole frame, so there is nowhere to move it.
            bool movable = this.multi > MULTI_MIN;
            this.buttonLeft.Enabled = this.buttonRight.Enabled = this.buttonUp.Enabled = this.buttonDown.Enabled = movable;
            this.pictureBoxPad.Invalidate();
        }

        /// <summary>
        /// 位置パッド上の表示範囲(パッドの座標)
        /// </summary>
        /// <returns>表示範囲</returns>
        private RectangleF GetVisibleFrame()
        {
            // Subtracting 1 keeps the right and bottom edges on the pad's last pixel, matching the
            // border drawn in PictureBoxPad_Paint.
            float padWidth = this.pictureBoxPad.ClientSize.Width - 1;
            float padHeight = this.pictureBoxPad.ClientSize.Height - 1;
            float width = padWidth / this.multi;
            float height = padHeight / this.multi;
            float left = (float)(this.centerRateX * padWidth - width / 2);
            float top = (float)(this.centerRateY * padHeight - height / 2);
            // The frame is clamped again in pad pixels so it never leaves the border; for example,
            // a 231×130 pad at ×2 with centre 0.5 gives a 115.5×65 frame at (57.75, 32.5).
            left = Math.Max(0, Math.Min(padWidth - width, left));
            top = Math.Max(0, Math.Min(padHeight - height, top));
            return new RectangleF(left, top, width, height);
        }

        /// <summary>
        /// パッド上の点を中心にする
        /// </summary>
        /// <param name="location">パッド上の座標</param>
        private void ChangeCenterFromPad(Point location)
        {
            // At ×1 the centre is fixed, so pad clicks and drags change nothing.
            if (this.multi <= MULTI_MIN)
            {
                return;
            }

            // Converts a pixel position to a fraction, and Math.Max avoids dividing by zero on a
            // 1-pixel pad; positions past the pad edge, such as negative ones, are pulled back by
            // ClampCenter.
            double rateX = (double)location.X / Math.Max(1, this.pictureBoxPad.ClientSize.Width - 1);
            double rateY = (double)location.Y / Math.Max(1, this.pictureBoxPad.ClientSize.Height - 1);
            this.ChangeCenter(rateX, rateY);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 表示時に動画を再生中なら一時停止する(閉じた後にメインフォームが再生を再開する)
        /// (画像を表示中は一時停止すると画像が隠れるのでそのまま)
        /// </summary>
        private void ZoomWindow_Shown(object sender, EventArgs e)
        {
            DsPlayer.VideoPlayer player = MainForm.Instance.Player;
            PictureWindow picWindow = MainForm.Instance.PicWindow;
            // Pauses only a video that is playing, and only when no picture window is visible;
            // resuming is left to the main form.
            if (player != null && player.PlayState == DsPlayer.VideoPlayer.PLAYSTATE.PLAYING
                && (picWindow == null || !picWindow.Visible))
            {
                player.Pause();
            }
        }

        /// <summary>
        /// 倍率ボタン
        /// </summary>
        private void RadioMulti_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            // Unchecking the old button raises this event too, so only the newly checked button,
            // during a user change, calls ChangeMulti.
            if (this.updatingControls || !button.Checked)
            {
                return;
            }
            this.ChangeMulti((int)button.Tag);
        }

        /// <summary>
        /// リセットボタン : 全体表示(1倍・中央)に戻す
        /// </summary>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            // The main form's own reset is used instead of sending ×1 and 0.5, and the local state
            // is then set to match it.
            MainForm.Instance.ResetMediaPlayerViewPoint();
            this.multi = MULTI_MIN;
            this.centerRateX = 0.5;
            this.centerRateY = 0.5;
            this.RedrawPausedPlayer();
            this.UpdateControls();
        }

        /// <summary>
        /// OKボタン : 設定した表示のまま閉じる
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 矢印キーで中心を移動する
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // At ×1 the arrow keys are not consumed and go to the default key handling.
            if (this.multi > MULTI_MIN)
            {
                switch (keyData)
                {
                    case Keys.Left:
                        this.MoveCenter(-1, 0);
                        return true;
                    case Keys.Right:
                        this.MoveCenter(1, 0);
                        return true;
                    case Keys.Up:
                        this.MoveCenter(0, -1);
                        return true;
                    case Keys.Down:
                        this.MoveCenter(0, 1);
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 位置パッドの描画 : 画面全体の枠、4分割の補助線、表示範囲、中心
        /// </summary>
        private void PictureBoxPad_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int padWidth = this.pictureBoxPad.ClientSize.Width - 1;
            int padHeight = this.pictureBoxPad.ClientSize.Height - 1;

            // Uses the same dark grey as the pad's designer background.
            g.Clear(Color.FromArgb(32, 32, 32));
            using (Pen gridPen = new Pen(Color.FromArgb(96, 96, 96)) { DashStyle = DashStyle.Dot })
            {
                // Dotted lines divide the frame into quarters, which makes the centre easier to
                // judge.
                g.DrawLine(gridPen, padWidth / 2, 0, padWidth / 2, padHeight);
                g.DrawLine(gridPen, 0, padHeight / 2, padWidth, padHeight / 2);
            }
            using (Pen borderPen = new Pen(Color.Gray))
            {
                g.DrawRectangle(borderPen, 0, 0, padWidth, padHeight);
            }

            RectangleF frame = this.GetVisibleFrame();
            using (Brush frameBrush = new SolidBrush(Color.FromArgb(80, 0, 160, 255)))
            using (Pen framePen = new Pen(Color.FromArgb(0, 160, 255), 2))
            {
                g.FillRectangle(frameBrush, frame);
                // The 2-pixel outline is inset by one pixel so it stays inside the filled area,
                // and Math.Max keeps its size positive for very small frames.
                g.DrawRectangle(framePen, frame.X + 1, frame.Y + 1, Math.Max(1, frame.Width - 2), Math.Max(1, frame.Height - 2));
            }

            // The cross marks the centre of the drawn frame, which is derived from the clamped
            // centre rates.
            float cx = frame.X + frame.Width / 2;
            float cy = frame.Y + frame.Height / 2;
            using (Pen crossPen = new Pen(Color.White))
            {
                g.DrawLine(crossPen, cx - 5, cy, cx + 5, cy);
                g.DrawLine(crossPen, cx, cy - 5, cx, cy + 5);
            }
        }

        /// <summary>
        /// 位置パッド : 押した点を中心にしてドラッグを始める
        /// </summary>
        private void PictureBoxPad_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and other buttons leave the dragging state
            // unchanged.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The flag is set before the first update, so ChangeCenter holds back the
            // paused-player redraw until the button is released.
            this.dragging = true;
            this.ChangeCenterFromPad(e.Location);
        }

        /// <summary>
        /// 位置パッド : ドラッグ中は中心を追従させる
        /// </summary>
        private void PictureBoxPad_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                this.ChangeCenterFromPad(e.Location);
            }
        }

        /// <summary>
        /// 位置パッド : ドラッグを終えて一時停止中の映像を再描画する
        /// </summary>
        private void PictureBoxPad_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.dragging)
            {
                return;
            }
            // ドラッグ終了後の変更なので一時停止中の映像も再描画される
            this.dragging = false;
            // The position is sent once more with the flag cleared, so ChangeCenter now runs the
            // paused-player redraw it skipped during the drag.
            this.ChangeCenterFromPad(e.Location);
        }

        #endregion
    }
}
