/*
 * A horizontal slider drawn entirely in OnPaint: a full-length bar, a second bar from the left end
 * up to the current position, and a thumb image or, without one, a filled circle. The property
 * setters and AdjustValue keep Value within Minimum..Maximum. Between BeginInit and EndInit,
 * clamping is deferred, so Value can be set before the range. Every real change of Value goes
 * through SetValue, which repaints and raises ValueChanged. Left-button dragging maps the pointer
 * X to a value through XToValue, the inverse of the ValueToX used for painting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TrackBarCustom
{
    /// <summary>
    /// つまみに画像を使う、オーナードローの横スライダー
    /// （再生位置のシークバー、設定画面の感度・音量スライダー）
    /// </summary>
    public class FakeTrackBar : Control, ISupportInitialize
    {
        #region フィールド

        private int minimum = 0;
        private int maximum = 10;
        private int value = 0;

        private Color barColorSelected = Color.SteelBlue;
        private Color barColorUnselected = Color.Gray;
        private int thick = 3;
        private int thickSelected = 3;
        private Image thumb = null;
        /// <summary>
        /// Besides the drawn thumb, this size sets the track inset: TrackLeft and TrackWidth are
        /// both derived from its width.
        /// </summary>
        private Size thumbSize = new Size(15, 15);

        // BeginInit～EndInitの間は範囲の補正を保留する
        private bool initializing = false;
        // 左ボタンでつまみをドラッグ中
        private bool dragging = false;

        #endregion

        #region イベント

        /// <summary>
        /// Valueが変わったときに発生します。
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region コンストラクタ

        public FakeTrackBar()
        {
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 最小値
        /// </summary>
        public int Minimum
        {
            get { return this.minimum; }
            set
            {
                this.minimum = value;
                // Raising Minimum above Maximum pulls Maximum along so the range never inverts;
                // for example, Minimum=20 with Maximum=10 makes both 20, and AdjustValue then
                // moves Value to 20.
                if (this.maximum < value)
                {
                    this.maximum = value;
                }
                this.AdjustValue();
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public int Maximum
        {
            get { return this.maximum; }
            set
            {
                this.maximum = value;
                // Mirror of the Minimum setter: lowering Maximum below Minimum pulls Minimum down
                // with it.
                if (this.minimum > value)
                {
                    this.minimum = value;
                }
                this.AdjustValue();
            }
        }

        /// <summary>
        /// 現在値（Minimum～Maximumに収めます）
        /// </summary>
        public int Value
        {
            get { return this.value; }
            set
            {
                if (!this.initializing)
                {
                    // Outside initialization the value is clamped, so 15 becomes 10 with the
                    // default 0..10 range; during initialization it is stored as given and clamped
                    // later by EndInit.
                    value = Math.Max(this.minimum, Math.Min(this.maximum, value));
                }
                this.SetValue(value);
            }
        }

        /// <summary>
        /// 最小値からValueまでのバーの色
        /// </summary>
        public Color BarColorSelected
        {
            get { return this.barColorSelected; }
            set { this.barColorSelected = value; this.Invalidate(); }
        }

        /// <summary>
        /// バー全体の色
        /// </summary>
        public Color BarColorUnselected
        {
            get { return this.barColorUnselected; }
            set { this.barColorUnselected = value; this.Invalidate(); }
        }

        /// <summary>
        /// バー全体の太さ（ピクセル）
        /// </summary>
        public int Thick
        {
            get { return this.thick; }
            set { this.thick = value; this.Invalidate(); }
        }

        /// <summary>
        /// 最小値からValueまでのバーの太さ（ピクセル、0なら描かない）
        /// </summary>
        public int ThickSelected
        {
            get { return this.thickSelected; }
            set { this.thickSelected = value; this.Invalidate(); }
        }

        /// <summary>
        /// つまみの画像
        /// </summary>
        public Image Thumb
        {
            get { return this.thumb; }
            set { this.thumb = value; this.Invalidate(); }
        }

        /// <summary>
        /// つまみを描く大きさ
        /// </summary>
        public Size ThumbSize
        {
            get { return this.thumbSize; }
            set { this.thumbSize = value; this.Invalidate(); }
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
            this.initializing = true;
        }

        public void EndInit()
        {
            this.initializing = false;
            // Applies the clamping deferred while initializing, now that the range and Value are
            // both set.
            this.AdjustValue();
            this.Invalidate();
        }

        #endregion

        #region 描画

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int left = this.TrackLeft;
            int right = left + this.TrackWidth;
            int centerY = this.ClientSize.Height / 2;
            int thumbX = this.ValueToX(this.value);

            // バー全体
            if (this.thick > 0)
            {
                using (var brush = new SolidBrush(this.barColorUnselected))
                {
                    // The bar is centered vertically; thick / 2 is integer division, so with thick
                    // 3 the bar starts one pixel above centerY.
                    g.FillRectangle(brush, left, centerY - this.thick / 2, right - left, this.thick);
                }
            }

            // 最小値からValueまで
            if (this.thickSelected > 0 && thumbX > left)
            {
                // Reached only when the thumb is right of the left end, so the width thumbX - left
                // is positive.
                using (var brush = new SolidBrush(this.barColorSelected))
                {
                    g.FillRectangle(brush, left, centerY - this.thickSelected / 2, thumbX - left, this.thickSelected);
                }
            }

            // つまみ
            var thumbRect = new Rectangle(thumbX - this.thumbSize.Width / 2, centerY - this.thumbSize.Height / 2, this.thumbSize.Width, this.thumbSize.Height);
            // The thumb rectangle is centered on thumbX and centerY, so at either end half the
            // thumb overhangs the bar, which the TrackLeft inset leaves room for.
            if (this.thumb != null)
            {
                g.DrawImage(this.thumb, thumbRect);
            }
            else
            {
                using (var brush = new SolidBrush(this.barColorSelected))
                {
                    g.FillEllipse(brush, thumbRect);
                }
            }
        }

        #endregion

        #region マウス操作

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // MouseDownを先に通知する（MainFormは自動更新を止めてからシークする）
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // マウスのキャプチャはControlが押下～離すまで自動で行う
                this.dragging = true;
                // A click jumps Value straight to the clicked position and starts the drag.
                this.Value = this.XToValue(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.dragging)
            {
                this.Value = this.XToValue(e.X);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only a left-button release ends a drag, matching the button checked in OnMouseDown.
            if (this.dragging && e.Button == MouseButtons.Left)
            {
                this.Value = this.XToValue(e.X);
                this.dragging = false;
            }
            // 離した位置のValueでMouseUpを通知する（MainFormはここでシークする）
            base.OnMouseUp(e);
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// バーの左端（つまみの半分だけ内側）
        /// </summary>
        private int TrackLeft
        {
            // Half the thumb width, so at Minimum the thumb's left edge sits on the control's left
            // edge.
            get { return this.thumbSize.Width / 2; }
        }

        /// <summary>
        /// バーの長さ
        /// </summary>
        private int TrackWidth
        {
            // Client width minus one thumb width, so at Maximum the thumb ends at the right edge.
            // The floor of 1 keeps XToValue from dividing by zero on very narrow controls.
            // Example: width 115 with thumb 15 gives TrackLeft 7 and TrackWidth 100.
            get { return Math.Max(1, this.ClientSize.Width - this.thumbSize.Width); }
        }

        private int ValueToX(int value_)
        {
            int range = this.maximum - this.minimum;
            // An empty range puts the thumb at the left end instead of dividing by zero.
            if (range <= 0)
            {
                return this.TrackLeft;
            }
            double rate = (double)(Math.Max(this.minimum, Math.Min(this.maximum, value_)) - this.minimum) / range;
            // With the defaults 0..10, width 115 and thumb 15, Value 5 gives rate 0.5 and X = 7 +
            // round(0.5 * 100) = 57.
            return this.TrackLeft + (int)Math.Round(rate * this.TrackWidth);
        }

        private int XToValue(int x_)
        {
            double rate = (double)(x_ - this.TrackLeft) / this.TrackWidth;
            // Pointer positions left of the track or past its end clamp to the range ends; with
            // the same example, X=57 gives rate 0.5 and value round(0.5 * 10) = 5, and X=0 gives
            // Minimum.
            rate = Math.Max(0.0, Math.Min(1.0, rate));
            return this.minimum + (int)Math.Round(rate * (this.maximum - this.minimum));
        }

        /// <summary>
        /// 範囲が変わったとき、Valueを範囲内に収める
        /// </summary>
        private void AdjustValue()
        {
            // Clamping is skipped while initializing, but Invalidate still runs, so a range change
            // always repaints.
            if (!this.initializing && (this.value < this.minimum || this.maximum < this.value))
            {
                this.SetValue(Math.Max(this.minimum, Math.Min(this.maximum, this.value)));
            }
            this.Invalidate();
        }

        private void SetValue(int value_)
        {
            // Returning early on an equal value means repeated assignments during a drag raise
            // ValueChanged only when the value actually changes.
            if (this.value == value_)
            {
                return;
            }
            this.value = value_;
            this.Invalidate();
            // The field is updated before the event fires, so handlers reading Value see the new
            // value.
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
