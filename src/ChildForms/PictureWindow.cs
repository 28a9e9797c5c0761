/*
 * Loads one playlist image from disk, keeps a full-size copy in originalImage and shows a cropped
 * region of it in a picture box that fills the form. LoadImage reads the EXIF date, GPS position,
 * direction and speed into Loc, copies the pixels, and then calls SetDrawPosition. SetDrawPosition
 * uses GetTrimRectangle to turn Multi and the center rates into a crop rectangle, and
 * SetDisplayImage swaps in the cropped bitmap and disposes the old one. A double-click toggles
 * full screen through the main form's detach and attach calls, saving the zoom and center before
 * entering and restoring them on exit. Esc and a user close also leave full screen, and
 * notifiedVisible lets the exit re-raise a VisibleChanged event that reattaching did not.
 */
using MPlayer_FormVer.DataClass;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 画像表示ウィンドウ
    /// メインフォームのプレーヤー領域に埋め込まれて静止画(PICTURE)を表示する。
    /// ダブルクリックで全画面表示になり、もう一度ダブルクリックするかEscで元に戻る。
    /// </summary>
    public partial class PictureWindow : Form
    {
        #region 定数

        /// <summary>
        /// 撮影日時(DateTimeOriginal)が無いときに使う日時(DateTime)のタグ
        /// </summary>
        private const int TAG_DATE_TIME = 0x0132;

        /// <summary>
        /// 撮影方向(GPSImgDirection)のタグ
        /// </summary>
        private const int TAG_GPS_IMG_DIRECTION = 0x0011;

        /// <summary>
        /// 目的地の方角(GPSDestBearing)のタグ
        /// </summary>
        private const int TAG_GPS_DEST_BEARING = 0x0018;

        /// <summary>
        /// EXIFの日時の書式
        /// </summary>
        private const string EXIF_DATE_FORMAT = "yyyy:MM:dd HH:mm:ss";

        /// <summary>
        /// Mono上で動作しているか
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        #endregion

        #region フィールド

        /// <summary>
        /// 読み込んだ画像(原寸)
        /// </summary>
        private Bitmap originalImage = null;

        /// <summary>
        /// 全画面表示中か
        /// </summary>
        private bool fullScreen = false;

        /// <summary>
        /// 全画面表示に入る前の倍率・中心(戻るときに復元する)
        /// </summary>
        private int savedMulti = 1;
        /// <summary>
        /// Zoom center saved by EnterFullScreen and restored by ExitFullScreen; 0.5 on both axes is
        /// the middle of the image.
        /// </summary>
        private double savedCenterRateX = 0.5;
        private double savedCenterRateY = 0.5;

        /// <summary>
        /// 最後に VisibleChanged で通知した表示状態
        /// </summary>
        private bool notifiedVisible = false;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PictureWindow()
        {
            // Must run first, because pictureBoxImage is created here and the event hookups below
            // need it.
            this.InitializeComponent();

            this.Text = Properties.Resources.STRING_PICTURE;

            // Start by showing the whole image, centered, with no position data; these values
            // persist across later LoadImage calls until TrimImage or a full-screen exit changes
            // them.
            this.Multi = 1;
            this.CenterRateX = 0.5;
            this.CenterRateY = 0.5;
            this.Loc = CreateInvalidLocation();

            // Hooked on both the picture box, which fills the client area, and the form itself, so
            // a double-click on either toggles full screen.
            this.pictureBoxImage.DoubleClick += this.Picture_DoubleClick;
            this.DoubleClick += this.Picture_DoubleClick;
            this.VisibleChanged += this.PictureWindow_VisibleChanged;
            // Esc reaches this form-level handler even while the picture box has focus, because
            // KeyPreview is set in the designer.
            this.KeyDown += this.PictureWindow_KeyDown;
            this.FormClosing += this.PictureWindow_FormClosing;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示倍率(1で全体、2で縦横1/2の範囲を拡大)
        /// </summary>
        public int Multi { get; set; }

        /// <summary>
        /// 拡大表示の中心(画像の幅に対する割合 0～1)
        /// </summary>
        public double CenterRateX { get; set; }

        /// <summary>
        /// 拡大表示の中心(画像の高さに対する割合 0～1)
        /// </summary>
        public double CenterRateY { get; set; }

        /// <summary>
        /// 全画面表示中か(メインフォームがアタッチ・デタッチ時に設定する)
        /// </summary>
        public bool FullScreen
        {
            get
            {
                return this.fullScreen;
            }
            set
            {
                // True only on a false-to-true change, so setting true again while already full
                // screen does not recreate the handle.
                bool entering = value && !this.fullScreen;
                this.fullScreen = value;

                // Monoは埋め込みからトップレベルに戻したウィンドウを画面に出さないので作り直す
                if (entering && IsMono && this.TopLevel && this.IsHandleCreated)
                {
                    // Recreation runs only on Mono, only when the form is top-level and already
                    // has a handle; the form is then activated and focused so it gets keys such as
                    // Esc.
                    this.RecreateHandle();
                    this.Activate();
                    this.Focus();
                }
            }
        }

        /// <summary>
        /// 表示中の画像のEXIFから取得した位置情報
        /// (GPS情報が無いときは LonLatValid が false)
        /// </summary>
        public LocationData Loc { get; private set; }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// プレイリストの画像を読み込んで表示する
        /// </summary>
        /// <param name="list">プレイリスト</param>
        /// <param name="index">画像リスト(PicturePaths)のインデックス</param>
        public void LoadImage(PlayListWindow list, int index)
        {
            // A null list, a missing path list or an out-of-range index returns at once and leaves
            // the current image and Loc untouched.
            if (list == null || list.PicturePaths == null || index < 0 || list.PicturePaths.Count <= index)
            {
                return;
            }

            string path = list.PicturePaths[index];

            // Releasing before loading means that if the load fails, originalImage stays null and
            // Loc stays invalid, so the window shows a blank black area instead of the previous
            // picture.
            this.ReleaseImage();
            this.Loc = CreateInvalidLocation();

            try
            {
                // 複製を取ってすぐ破棄し、ファイルをロックしたままにしない(削除・保護の操作のため)
                // (MonoのlibgdiplusはストリームからではEXIFを読まないのでファイルから読み込む)
                using (Image img = Image.FromFile(path))
                {
                    // The EXIF tags must be read from img before the using block disposes it.
                    this.Loc = ReadLocation(img);
                    this.originalImage = new Bitmap(img);
                }
            }
            catch (Exception e)
            {
                // A failed load is logged, with the exception as {0} and the path as {1}, and not
                // rethrown. Log may be null, in which case nothing is written, and the window is
                // still shown.
                MainForm.Log?.Write("{1} の読み込み失敗 : {0}", e, path);
            }

            // With originalImage null this clears the picture box; otherwise it crops using the
            // zoom and center that are already set.
            this.SetDrawPosition();
            this.Visible = true;

            // プレイリストの選択行を合わせる
            list.ChangeImageSelection(path);
        }

        /// <summary>
        /// 倍率と中心を指定して画像を切り出して表示する
        /// </summary>
        /// <param name="multi">倍率</param>
        /// <param name="centerRateX">中心X(幅に対する割合)</param>
        /// <param name="centerRateY">中心Y(高さに対する割合)</param>
        public void TrimImage(int multi, double centerRateX, double centerRateY)
        {
            // The values are stored as well as drawn, so the next LoadImage or SetDrawPosition
            // keeps the same zoom and center.
            this.Multi = multi;
            this.CenterRateX = centerRateX;
            this.CenterRateY = centerRateY;
            this.SetDrawPosition();
        }

        /// <summary>
        /// 現在の倍率・中心で表示範囲を切り出して描画する
        /// </summary>
        public void SetDrawPosition()
        {
            // No loaded image means nothing to crop, so the display is cleared.
            if (this.originalImage == null)
            {
                this.SetDisplayImage(null);
                return;
            }

            // GetTrimRectangle clamps the rectangle inside the image, which keeps Clone within
            // bounds. Each call makes a new bitmap in the original pixel format, and the picture
            // box's Zoom mode scales it to fit.
            Rectangle trimRect = GetTrimRectangle(this.originalImage.Size, this.Multi, this.CenterRateX, this.CenterRateY);
            Bitmap trimmed = this.originalImage.Clone(trimRect, this.originalImage.PixelFormat);
            this.SetDisplayImage(trimmed);
        }

        #endregion

        #region 表示処理

        /// <summary>
        /// 倍率と中心から、画像を切り出す範囲を求める(画像からはみ出さないように寄せる)
        /// </summary>
        /// <param name="imageSize">画像のサイズ</param>
        /// <param name="multi">倍率</param>
        /// <param name="centerRateX">中心X(幅に対する割合)</param>
        /// <param name="centerRateY">中心Y(高さに対する割合)</param>
        /// <returns>切り出す範囲</returns>
        private static Rectangle GetTrimRectangle(Size imageSize, int multi, double centerRateX, double centerRateY)
        {
            // A multi of zero or less is treated as 1, meaning the whole image. The crop size is
            // the image size divided by the zoom: a 4000x3000 image at multi 2 gives 2000x1500.
            int m = Math.Max(1, multi);
            // The Max(1, …) keeps the crop at least one pixel wide: for a 3-pixel-wide image at
            // multi 10, the rounded width of 0 becomes 1.
            int width = Math.Max(1, (int)Math.Round((double)imageSize.Width / m));
            int height = Math.Max(1, (int)Math.Round((double)imageSize.Height / m));

            // A NaN center falls back to the middle of the image. Rates outside 0 to 1 are not
            // rejected here; they are clamped to the image edges below.
            double cx = double.IsNaN(centerRateX) ? 0.5 : centerRateX;
            double cy = double.IsNaN(centerRateY) ? 0.5 : centerRateY;

            // Centers the crop on the rate times the image size. For 4000x3000 at multi 2 with cx
            // 0.9 and cy 0.5: left = round(3600 - 1000) = 2600, and top = round(1500 - 750) = 750.
            int left = (int)Math.Round(cx * imageSize.Width - width / 2.0);
            int top = (int)Math.Round(cy * imageSize.Height - height / 2.0);
            // Clamps the crop so it never runs past the image: in the example, left 2600 is pulled
            // back to 4000 - 2000 = 2000, giving the rectangle (2000, 750, 2000, 1500).
            left = Math.Max(0, Math.Min(imageSize.Width - width, left));
            top = Math.Max(0, Math.Min(imageSize.Height - height, top));

            return new Rectangle(left, top, width, height);
        }

        /// <summary>
        /// 表示する画像を差し替える(前の画像は破棄)
        /// </summary>
        /// <param name="image">表示する画像</param>
        private void SetDisplayImage(Image image)
        {
            // The old image is taken before the new one is assigned, so the picture box never
            // holds a disposed image. The identity check keeps the image from being disposed when
            // the same instance is set twice.
            Image old = this.pictureBoxImage.Image;
            this.pictureBoxImage.Image = image;
            if (old != null && old != image)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 読み込んだ画像と表示中の画像を破棄する
        /// </summary>
        private void ReleaseImage()
        {
            // The displayed crop is dropped before the original is disposed. Dispose(bool) in the
            // designer part also calls this method.
            this.SetDisplayImage(null);
            if (this.originalImage != null)
            {
                this.originalImage.Dispose();
                this.originalImage = null;
            }
        }

        /// <summary>
        /// 全画面表示から埋め込み表示に戻す
        /// </summary>
        private void ExitFullScreen()
        {
            // Clears TopMost so that the reattached window does not stay above other windows.
            this.TopMost = false;

            // 全画面表示に入る前の倍率・中心に戻す(メインフォームのアタッチ処理で再描画される)
            this.Multi = this.savedMulti;
            this.CenterRateX = this.savedCenterRateX;
            this.CenterRateY = this.savedCenterRateY;

            MainForm.Instance.AttachPictureboxToWindow(true);

            // 埋め込み直しで表示状態の変化が通知されなかったとき(Monoでは起きる)は通知し直す
            // (メインフォームは VisibleChanged でチャート・速度メーターの表示を切り替える)
            if (this.Visible != this.notifiedVisible)
            {
                // Toggling twice ends in the same visibility but raises VisibleChanged twice, and
                // the second event brings notifiedVisible back in line with Visible.
                this.Visible = !this.Visible;
                this.Visible = !this.Visible;
            }
        }

        /// <summary>
        /// 全画面表示にする
        /// </summary>
        private void EnterFullScreen()
        {
            // Saved before detaching so that ExitFullScreen can return to the embedded zoom. This
            // method does not set FullScreen; that flag changes only through the public setter.
            this.savedMulti = this.Multi;
            this.savedCenterRateX = this.CenterRateX;
            this.savedCenterRateY = this.CenterRateY;

            MainForm.Instance.DetachPictureboxFromWindow();
        }

        #endregion

        #region EXIF読み込み

        /// <summary>
        /// GPS情報が無いときの位置情報
        /// </summary>
        /// <returns>無効な位置情報</returns>
        private static LocationData CreateInvalidLocation()
        {
            // Returns a new instance on every call with all four validity flags false and an empty
            // TripID. Lat, Lon, Dir and Speed keep their defaults and should not be read unless
            // the matching flag is true.
            return new LocationData
            {
                TripID = string.Empty,
                DateValid = false,
                LonLatValid = false,
                SpeedValid = false,
                DirValid = false,
            };
        }

        /// <summary>
        /// 画像のEXIF(GPS・撮影日時)から位置情報を作る
        /// (キャプチャー保存時に Exif.AddTag で書き込んだタグを読み戻す)
        /// </summary>
        /// <param name="img">画像</param>
        /// <returns>位置情報</returns>
        private static LocationData ReadLocation(Image img)
        {
            // Starts from an invalid location. Each section below sets its own flag on its own, so
            // an image with a date but no GPS yields only DateValid true.
            LocationData loc = CreateInvalidLocation();
            // Images without properties are turned into an empty id list, so the Contains checks
            // in the helpers simply fail.
            int[] ids = img.PropertyIdList ?? new int[0];

            // 撮影日時
            string dateText;
            DateTime date;
            // The record-date tag is tried first and tag 0x0132 is the fallback. Because || stops
            // at the first tag that exists, a record date that fails to parse does not fall back
            // to 0x0132.
            if ((TryGetAscii(img, ids, (int)Exif.ID.RECORD_DATE, out dateText) || TryGetAscii(img, ids, TAG_DATE_TIME, out dateText))
                && DateTime.TryParseExact(dateText, EXIF_DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                loc.DateTime = date;
                loc.DateValid = true;
            }

            // 緯度・経度
            string latRef;
            string lonRef;
            double[] lat;
            double[] lon;
            // All four tags are required: the two hemisphere letters and the two rational arrays.
            if (TryGetAscii(img, ids, (int)Exif.ID.LAT_NorS, out latRef)
                && TryGetAscii(img, ids, (int)Exif.ID.LNG_EorW, out lonRef)
                && TryGetRationals(img, ids, (int)Exif.ID.LATITUDE, out lat)
                && TryGetRationals(img, ids, (int)Exif.ID.LONGITUDE, out lon))
            {
                // Example: latitude rationals [35, 30, 36] give 35 + 30/60 + 36/3600 = 35.51, and
                // reference "S" turns that into -35.51. A zero denominator yields NaN, which is
                // rejected just below.
                double latitude = DmsToDegree(lat) * (latRef.StartsWith("S", StringComparison.OrdinalIgnoreCase) ? -1 : 1);
                double longitude = DmsToDegree(lon) * (lonRef.StartsWith("W", StringComparison.OrdinalIgnoreCase) ? -1 : 1);
                // Values outside ±90 for latitude or ±180 for longitude, or any NaN, leave
                // LonLatValid false.
                if (!double.IsNaN(latitude) && !double.IsNaN(longitude)
                    && Math.Abs(latitude) <= 90 && Math.Abs(longitude) <= 180)
                {
                    loc.Lat = latitude;
                    loc.Lon = longitude;
                    loc.LonLatValid = true;
                }
            }

            // 方位(キャプチャーは GPSTrack に書き込む。無ければ GPSImgDirection、GPSDestBearing)
            double[] dir;
            // The first of these three tags that exists is the only one used. If it holds an
            // out-of-range value, the later tags are not tried and DirValid stays false.
            if (TryGetRationals(img, ids, (int)Exif.ID.DIR, out dir)
                || TryGetRationals(img, ids, TAG_GPS_IMG_DIRECTION, out dir)
                || TryGetRationals(img, ids, TAG_GPS_DEST_BEARING, out dir))
            {
                // Accepts 0 up to but not including 360; a NaN fails both comparisons and is
                // rejected.
                if (0 <= dir[0] && dir[0] < 360)
                {
                    loc.Dir = dir[0];
                    loc.DirValid = true;
                }
            }

            // 速度(K:km/h M:マイル/h N:ノット を km/h にする)
            double[] speed;
            // A NaN or negative speed is skipped. Only the first rational of the tag is used.
            if (TryGetRationals(img, ids, (int)Exif.ID.SPEED, out speed) && speed[0] >= 0)
            {
                string unit;
                // With no unit tag, or any unit other than M or N (such as K), the speed is taken
                // as km/h unchanged. Example: M with 60 gives 60 × 1.609344 ≈ 96.56 km/h.
                double factor = 1.0;
                if (TryGetAscii(img, ids, (int)Exif.ID.SPEED_UNIT, out unit))
                {
                    if (unit.StartsWith("M", StringComparison.OrdinalIgnoreCase))
                    {
                        factor = 1.609344;
                    }
                    else if (unit.StartsWith("N", StringComparison.OrdinalIgnoreCase))
                    {
                        factor = ConstC.KNOT_KMH_RATIO;
                    }
                }
                loc.Speed = speed[0] * factor;
                loc.SpeedValid = true;
            }

            return loc;
        }

        /// <summary>
        /// ASCII型のタグを文字列で取得する
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="ids">画像が持つタグIDの一覧</param>
        /// <param name="id">タグID</param>
        /// <param name="value">文字列(末尾のNULと空白を除く)</param>
        /// <returns>true:取得できた false:タグが無い</returns>
        private static bool TryGetAscii(Image img, int[] ids, int id, out string value)
        {
            // The ids check comes first because GetPropertyItem throws for a tag the image does
            // not have.
            value = null;
            if (!ids.Contains(id))
            {
                return false;
            }

            PropertyItem item = img.GetPropertyItem(id);
            if (item == null || item.Value == null || item.Value.Length == 0)
            {
                return false;
            }

            // Trailing NUL and space bytes are removed, and a value that trims to nothing counts
            // as missing, so callers then try their fallback tag.
            value = Encoding.ASCII.GetString(item.Value).TrimEnd('\0', ' ');
            return value.Length > 0;
        }

        /// <summary>
        /// RATIONAL型のタグを数値の配列で取得する
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="ids">画像が持つタグIDの一覧</param>
        /// <param name="id">タグID</param>
        /// <param name="values">分子/分母の値(分母0の要素はNaN)</param>
        /// <returns>true:取得できた false:タグが無い</returns>
        private static bool TryGetRationals(Image img, int[] ids, int id, out double[] values)
        {
            values = null;
            if (!ids.Contains(id))
            {
                return false;
            }

            PropertyItem item = img.GetPropertyItem(id);
            // Each RATIONAL is 8 bytes: a 32-bit unsigned numerator followed by a 32-bit unsigned
            // denominator. Fewer than 8 bytes means no value.
            if (item == null || item.Value == null || item.Value.Length < 8)
            {
                return false;
            }

            // Bytes beyond a multiple of 8 are ignored. Example: three pairs 1/1, 30/1 and
            // 3600/100 give [1, 30, 36].
            int count = item.Value.Length / 8;
            values = new double[count];
            for (int i = 0; i < count; i++)
            {
                uint num = BitConverter.ToUInt32(item.Value, i * 8);
                uint den = BitConverter.ToUInt32(item.Value, i * 8 + 4);
                // A zero denominator gives NaN instead of throwing, and callers reject the result
                // through their NaN or range checks.
                values[i] = den == 0 ? double.NaN : (double)num / den;
            }
            return true;
        }

        /// <summary>
        /// 度・分・秒を度に変換する
        /// </summary>
        /// <param name="dms">度・分・秒(分・秒は省略可)</param>
        /// <returns>度</returns>
        private static double DmsToDegree(double[] dms)
        {
            // Needs at least one element, which TryGetRationals guarantees when it returns true.
            // Elements after the third are ignored.
            double degree = dms[0];
            if (dms.Length > 1)
            {
                degree += dms[1] / 60.0;
            }
            if (dms.Length > 2)
            {
                degree += dms[2] / 3600.0;
            }
            return degree;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ダブルクリックで全画面表示と埋め込み表示を切り替える
        /// </summary>
        private void Picture_DoubleClick(object sender, EventArgs e)
        {
            // The choice follows the FullScreen flag, not whether the window is currently
            // top-level.
            if (this.FullScreen)
            {
                this.ExitFullScreen();
            }
            else
            {
                this.EnterFullScreen();
            }
        }

        /// <summary>
        /// 表示状態の通知を記録する
        /// </summary>
        private void PictureWindow_VisibleChanged(object sender, EventArgs e)
        {
            // Records every change, for ExitFullScreen to compare against.
            this.notifiedVisible = this.Visible;
        }

        /// <summary>
        /// 全画面表示中のEscで元に戻す
        /// </summary>
        private void PictureWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this.FullScreen)
            {
                // Esc is marked handled and acted on only in full screen; otherwise it passes on
                // untouched.
                e.Handled = true;
                this.ExitFullScreen();
            }
        }

        /// <summary>
        /// ユーザー操作で閉じられたときは破棄せずに元に戻す(メインフォームが使い続けるため)
        /// </summary>
        private void PictureWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for other reasons, such as application exit, go ahead so the form can really
            // close and be disposed.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }

            // The close is cancelled so the main form keeps this instance. A user close in full
            // screen returns to embedded display; otherwise the window is only hidden.
            e.Cancel = true;
            if (this.FullScreen)
            {
                this.ExitFullScreen();
            }
            else
            {
                this.Visible = false;
            }
        }

        #endregion
    }
}
