/*
 * A TabControl that paints its whole surface itself. It fills the strip behind the tab headers
 * with BgColor, then draws each header with the colors and border of NormalTabs, or of ActiveTabs
 * for the selected page. The style flags set in the constructor route all painting through
 * OnPaint, which calls DrawTab once per header. Assigning any of the three look properties
 * invalidates the control, so the next paint uses them. Changing the members of a TabProperties
 * object that is already assigned does not by itself trigger a repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
    /// <summary>
    /// タブの見出しと見出しの帯の背景を、指定の色で描くタブコントロール
    /// </summary>
    public class OriginalTabControl : TabControl
    {
        #region 入れ子のクラス

        /// <summary>
        /// タブの枠線
        /// </summary>
        public class Borders
        {
            /// <summary>
            /// 枠線の色
            /// </summary>
            public Color Color { get; set; } = Color.Empty;

            /// <summary>
            /// 枠線の太さ（0なら描かない）
            /// </summary>
            public float Width { get; set; } = 0F;
        }

        /// <summary>
        /// タブ（選択中／非選択）の見た目
        /// </summary>
        public class TabProperties
        {
            /// <summary>
            /// Keeps every default: system control colors and a Borders with zero width, so DrawTab
            /// draws no border for this look.
            /// </summary>
            public TabProperties()
            {
            }

            /// <param name="backColor">背景色</param>
            /// <param name="textColor">文字色</param>
            /// <param name="borderColor">枠線の色</param>
            /// <param name="borderWidth">枠線の太さ</param>
            public TabProperties(Color backColor, Color textColor, Color borderColor, float borderWidth)
            {
                this.BackColor = backColor;
                this.TextColor = textColor;
                // Writes into the Borders instance created by the property initializer, which runs
                // before this constructor body, so Border is not null here.
                this.Border.Color = borderColor;
                this.Border.Width = borderWidth;
            }

            /// <summary>
            /// 背景色
            /// </summary>
            public Color BackColor { get; set; } = SystemColors.Control;

            /// <summary>
            /// 文字色
            /// </summary>
            public Color TextColor { get; set; } = SystemColors.ControlText;

            /// <summary>
            /// 枠線
            /// </summary>
            public Borders Border { get; set; } = new Borders();
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Each look starts as its own TabProperties object; assigning one object to both
        /// properties would make later edits to it apply to both.
        /// </summary>
        private TabProperties activeTabs = new TabProperties();
        private TabProperties normalTabs = new TabProperties();
        private Color bgColor = SystemColors.Control;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ResizeRedraw repaints the whole control on any size change, and double buffering keeps
        /// the full refill of the strip from flickering.
        /// </summary>
        public OriginalTabControl()
        {
            // 見出しも帯もすべて自前で描く
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 選択中のタブの見た目
        /// </summary>
        public TabProperties ActiveTabs
        {
            get { return this.activeTabs; }
            // A null assignment is replaced by a fresh default look, so OnPaint and DrawTab can
            // read the field without a null check.
            set { this.activeTabs = value ?? new TabProperties(); this.Invalidate(); }
        }

        /// <summary>
        /// 選択されていないタブの見た目
        /// </summary>
        public TabProperties NormalTabs
        {
            get { return this.normalTabs; }
            set { this.normalTabs = value ?? new TabProperties(); this.Invalidate(); }
        }

        /// <summary>
        /// タブの見出しが並ぶ帯（タブの無い所）の背景色
        /// </summary>
        public Color BgColor
        {
            get { return this.bgColor; }
            set { this.bgColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// タブの見出しの大きさ（ItemSizeと同じ）
        /// </summary>
        public Size TabSize
        {
            // Forwards to ItemSize, so the header rectangles that GetTabRect returns in DrawTab
            // follow this size.
            get { return this.ItemSize; }
            set { this.ItemSize = value; }
        }

        #endregion

        #region 描画

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // 帯の背景
            using (var brush = new SolidBrush(this.bgColor))
            {
                // Fills the whole client rectangle, so any area not later covered by a header
                // shows BgColor.
                g.FillRectangle(brush, this.ClientRectangle);
            }

            // 非選択のタブを先に、選択中のタブを最後に描く（枠線を上に重ねる）
            for (int i = 0; i < this.TabCount; i++)
            {
                if (i != this.SelectedIndex)
                {
                    this.DrawTab(g, i, this.normalTabs);
                }
            }
            // SelectedIndex is -1 when nothing is selected, and the range check then skips drawing
            // an active header.
            if (0 <= this.SelectedIndex && this.SelectedIndex < this.TabCount)
            {
                this.DrawTab(g, this.SelectedIndex, this.activeTabs);
            }
        }

        /// <summary>
        /// タブの見出しを1つ描く
        /// </summary>
        private void DrawTab(Graphics g_, int index_, TabProperties prop_)
        {
            // The header bounds come from the base control for this index, so the fill, border and
            // text all share one rectangle.
            Rectangle rect = this.GetTabRect(index_);

            using (var brush = new SolidBrush(prop_.BackColor))
            {
                g_.FillRectangle(brush, rect);
            }

            Borders border = prop_.Border;
            // A border is drawn only when its width is positive and a color has been set; the
            // default Borders (Color.Empty, width 0) draws nothing.
            if (border != null && border.Width > 0 && border.Color != Color.Empty)
            {
                using (var pen = new Pen(border.Color, border.Width))
                {
                    pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                    // Inset alignment keeps the stroke inside the rectangle, and the one-pixel
                    // reduction keeps the right and bottom edges on the header's last pixel; for
                    // example, a 100x20 header is outlined over 99x19 from its top-left corner.
                    g_.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
            }

            // 文字は見出しに収まる行だけ描き、収まらない分は「…」にする
            using (var brush = new SolidBrush(prop_.TextColor))
            using (var format = new StringFormat(StringFormatFlags.LineLimit))
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                // The label uses the control's Font and is centered both ways inside the header
                // rectangle, so headers widened through TabSize keep the text in the middle.
                g_.DrawString(this.TabPages[index_].Text, this.Font, brush, rect, format);
            }
        }

        #endregion
    }
}
