/*
 * Saves images with an optional JPEG quality, exports them as Base64, layers and rotates bitmaps,
 * draws a vector trace on a scope background, and grabs video frames or thumbnails. Frame and
 * thumbnail work runs ffmpeg.exe from the application folder when it exists, and otherwise
 * ThumCreate.exe with its own argument order. GetImage and CreateThumbVideo wait for the child
 * process to exit, while CreateThumbProcess only prepares one for the caller to start.
 * GetScopeImage maps each data point through GetPoint onto a fixed-size scope area centred in the
 * target. Returned images are new objects the caller disposes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
    public static class ImageProcess
    {
        /// <summary>
        /// JPGのみ保存品質指定可能
        /// </summary>
        /// <param name="img_"></param>
        /// <param name="savePath_"></param>
        /// <param name="quality"></param>
        /// <returns></returns>
        public static bool SaveFile(Image img_, string savePath_, ImageFormat imgFmt_, int quality=90)
        {
            // Any save failure, such as an unwritable path, is caught and reported as false.
            try
            {
                // Only this branch uses quality, which the JPEG encoder reads as 0-100; any other
                // format is saved with its default encoder.
                if (imgFmt_ == ImageFormat.Jpeg)
                {
                    var jpgEnc
                        = ImageCodecInfo.GetImageEncoders()
                            .Where(d => d.FormatID == ImageFormat.Jpeg.Guid).FirstOrDefault();
                    // If no JPEG encoder is registered, the image is still saved as JPEG at the
                    // default quality.
                    if(jpgEnc != null)
                    {
                        var ep = new EncoderParameter(Encoder.Quality, quality);
                        var eps = new EncoderParameters(1);
                        eps.Param[0] = ep;
                        img_.Save(savePath_, jpgEnc, eps);
                    }
                    else
                    {
                        img_.Save(savePath_, ImageFormat.Jpeg);
                    }                    
                    return true;
                }
                else
                {
                    img_.Save(savePath_, imgFmt_);
                    return true;
                }
            }
            catch { return false; }        }


        public static string GetBase64FromImage(Bitmap bmp_, ImageFormat imgFmt = null)
        {
            using (var ms = new MemoryStream())
            {
                // Without a format the bitmap is encoded in its RawFormat; encoding errors are not
                // caught and reach the caller.
                if (imgFmt == null)
                {
                    bmp_.Save(ms, bmp_.RawFormat);
                }
                else
                {
                    bmp_.Save(ms, imgFmt);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// baseBMPに対して layerBMPsを左上(0,0)に重ねて統合する
        /// </summary>
        /// <param name="baseBMP"></param>
        /// <param name="layerBMPs"></param>
        /// <returns></returns>
        public static Bitmap OverlayBmp(this Bitmap baseBMP, params Bitmap[] layerBMPs)
        {
            // Builds a new canvas the size of the base. Layers are drawn at (0,0) in array order,
            // so later layers sit on top and anything larger than the base is clipped. With no
            // layers the result is a copy of the base.
            Bitmap overlayedBase = new Bitmap(baseBMP.Width, baseBMP.Height);

            using (var gPhoto = Graphics.FromImage(overlayedBase))
            {
                // 下から張っていくのを忘れない
                gPhoto.DrawImage(baseBMP, 0, 0);
                foreach (var layer in layerBMPs)
                {                    
                    // メーター画像を展開
                    gPhoto.DrawImage(layer, 0, 0);
                }
            }
            return overlayedBase;
        }

        /// <summary>
        /// bmpを指定角度rotする
        /// </summary>
        /// <param name="inBMP"></param>
        /// <param name="angle">rot degree</param>
        /// <returns></returns>
        public static Bitmap RotateBmp(this Bitmap inBMP, float angle)
        {
            // The output keeps the input size, so the corners of a rotated image that fall outside
            // are cut off.
            Bitmap outBMP = new Bitmap(inBMP.Width, inBMP.Height);

            using (var g = Graphics.FromImage(outBMP))
            {
                g.FillRectangle(Brushes.Transparent, new Rectangle(new Point(0, 0), outBMP.Size));
                // おおもとを原点に合わせてやって、それに合わせて回転した後、あるべき位置にそれを返す
                g.TranslateTransform(-1f * (inBMP.Width / 2f) , -1f * (inBMP.Height / 2f) );
                // With Append the steps apply in order: move the centre to the origin, rotate,
                // then move back, so the image turns about its centre; a positive angle turns
                // clockwise on screen.
                g.RotateTransform(angle, System.Drawing.Drawing2D.MatrixOrder.Append);
                g.TranslateTransform(inBMP.Width / 2f , inBMP.Height / 2f, System.Drawing.Drawing2D.MatrixOrder.Append);

                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

                // Drawing at (0,0) sends the whole image through the transform built above.
                g.DrawImageUnscaled(inBMP, 0, 0); // if use "Transform" Graph, m ust useing follow of this.
            }
            return outBMP;
        }

        /// <summary>
        /// 指定動画のposition_位置でのスクリーンショットを返す
        /// </summary>
        /// <param name="filePath_"></param>
        /// <param name="position_"></param>
        /// <returns></returns>
        public static Image GetImage(string filePath_, double position_)
        {
            // Only the time-of-day part of UnixEpoch plus position_ is formatted, cut to
            // hundredths. For example, 75.5 seconds past a midnight epoch gives "0:01:15.50".
            string seekTime = MainForm.Instance.UnixEpoch.AddSeconds(position_).ToString("H:mm:ss.ff");
            string targetPath = System.IO.Path.GetFullPath(filePath_);
            // The grabbed frame is written to a JPG in the temp folder and read back below.
            string tempPath = System.IO.Path.Combine(
                System.IO.Path.GetTempPath(), "temp_" + DateTime.Now.ToString("HHMMssff") + ".JPG");
            string ffmpegPath = System.IO.Path.Combine(Application.StartupPath, "ffmpeg.exe");
            string createPath = System.IO.Path.Combine(Application.StartupPath, "ThumCreate.exe");
            using (var p = new Process())
            {
                // ffmpeg seeks before opening the input (-ss ahead of -i) and writes one frame at
                // the best JPEG quality; ThumCreate.exe instead receives the raw seconds value.
                if (File.Exists(ffmpegPath))
                {
                    string arg = string.Format(@"-ss {1} -i ""{0}"" -vframes 1 -q:v 1 -qmin 1 -qmax 1 -f image2 ""{2}""",
                        targetPath, seekTime, tempPath);
                    p.StartInfo.FileName = ffmpegPath;
                    p.StartInfo.Arguments = arg;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    // Blocks the calling thread until the extractor exits; a failure to start
                    // either program is not caught here and reaches the caller.
                    p.WaitForExit();
                }
                else
                {
                    string arg = string.Format("\"{0}\" \"{1}\" {2}",
                        targetPath, tempPath, position_);
                    p.StartInfo.FileName = createPath;
                    p.StartInfo.Arguments = arg;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    p.WaitForExit();
                }
            }
            Image result;
            try{
                // An Image from FromStream needs its stream for its whole lifetime, so the frame
                // is copied into a new Bitmap while the stream is open; the file can then be
                // closed and deleted. A missing or unreadable output gives null.
                using (var fs = File.OpenRead(tempPath))
                using (var img = Image.FromStream(fs))
                {
                    result = new Bitmap(img);
                }
            }catch{
                result = null;
            }
            try
            {
                // File.Delete does not throw for a missing file; other failures, such as a lock,
                // are only logged.
                File.Delete(tempPath);
            }
            catch (Exception e)
            {
                MainForm.Log.Write(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// 指定IDまでのベクトルの軌跡をスコープ画像に描画する
        /// </summary>
        /// <param name="chData"></param>
        /// <param name="id"></param>
        /// <param name="maxValue"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static Image GetScopeImage(DataClass.ChartData[] chData, int id, double maxValue, Size target)
        {
            // The scope is a fixed 108 by 108 area centred in target whatever target's size, and
            // the marker dot is 10 by 10.
            Size signalSize = new Size(10, 10);
            Size scopeSize = new Size(108, 108);
            // Takes the points for indices 0 through id inclusive: a negative id gives none and an
            // id past the end gives all. They are computed before the size check below.
            Point[] ps
                = chData.Where((data, index) => index <= id)
                        .Select((data) => GetPoint(data, maxValue, target, scopeSize)).ToArray();
            if(target.Width <= 0 || target.Height <= 0)
            {
                return null;
            }
            using (Pen p = new Pen(Color.FromArgb(255, 255, 160), 1.5f))
            using (Brush bs = new SolidBrush(Color.FromArgb(255, 165, 0)))
            {
                Image img = new Bitmap(target.Width, target.Height);
                using (var g = Graphics.FromImage(img))
                {
                    g.DrawImage(Properties.Resources.scopeBack, new Rectangle(0, 0, target.Width, target.Height));
                    // With no points only the background is returned; a single point gets just the
                    // dot, and two or more also get the connecting line.
                    if (ps.Count() == 0)
                    {
                        return img;
                    }
                    if (ps.Count() >= 2)
                    {
                        g.DrawLines(p, ps);                    
                    }
                    // The last point, at id or at the end of the data, gets the filled orange dot.
                    Point lastPoint = ps.Last();
                    g.FillEllipse(bs, new Rectangle(lastPoint.X - signalSize.Width / 2, lastPoint.Y - signalSize.Height / 2,
                        signalSize.Width, signalSize.Height));
                    return img;
                }
            }
        }

        /// <summary>
        /// 指定位置に応じて、その位置をMaxを示した円の上に表現ができるかを計算
        /// </summary>
        /// <param name="chData"></param>
        /// <param name="maxValue"></param>
        /// <param name="target"></param>
        /// <param name="scopeSize"></param>
        /// <returns></returns>
        private static Point GetPoint(DataClass.ChartData chData, double maxValue, Size target, Size scopeSize)
        {
            PointF center = new PointF(target.Width / 2f, target.Height / 2f);
            // Half the scope width (integer 54) divided by maxValue gives pixels per unit, so
            // maxValue lands on the scope's edge. For target 200x200, maxValue 2, value 1 and
            // angle 0, the scale is 27, x = 100 - 27 = 73 and y = 100. The forward cosine part
            // moves left, the side sine part moves down, and VectorAngle is taken in radians.
            double valueXRenge = scopeSize.Width / 2 / maxValue;
            double valueYRenge = scopeSize.Height / 2 / maxValue;
            double value = chData.VectorValue;
            // Only values above maxValue are clamped, so a large vector sits on the edge; negative
            // values are left as they are.
            if (value > maxValue) { value = maxValue; }
            double fronSv = value * Math.Cos(chData.VectorAngle);
            double sideSv = value * Math.Sin(chData.VectorAngle);

            int x = (int)(center.X - fronSv * valueXRenge);
            int y = (int)(center.Y + sideSv * valueYRenge);

            return new Point(x, y);
        }

        public static Process CreateThumbProcess(string inFile, string outFile)
        {
            // Only builds the process and never starts it; the caller must Start, wait for and
            // dispose it. Null comes back only when building it throws, which is logged.
            Process result;
            try
            {
                // The WxH string goes to ffmpeg's -s; ThumCreate.exe instead gets start position
                // 0, then width and height as separate arguments.
                string size = ConstC.THUMB_WIDTH + "x" + ConstC.THUMB_HEIGHT;
                string ffmpegPath = System.IO.Path.Combine(Application.StartupPath, "ffmpeg.exe");
                string createPath = System.IO.Path.Combine(Application.StartupPath, "ThumCreate.exe");
                // ffmpeg reads from position 0 and writes MJPEG scaled to the thumbnail size into
                // outFile.
                if (File.Exists(ffmpegPath))
                {
                    // もともとプロセス速度向上のためsetぱらでサイズを指定していたが、CreateThumbnailだけに限り
                    // 縮小させたものをつくるほうが呼び出す際の負担が抑えられるので、ここでサイズを指定している。
                    string arg = string.Format("-ss 0 -i \"{0}\" -vcodec mjpeg -s \"{1}\" \"{2}\"", inFile, size, outFile);
                    result = new System.Diagnostics.Process();
                    result.StartInfo.FileName = ffmpegPath;
                    result.StartInfo.Arguments = arg;
                    result.StartInfo.CreateNoWindow = true;
                    result.StartInfo.UseShellExecute = false;
                    result.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;                    
                }
                else
                {
                    string arg = string.Format("\"{0}\" \"{1}\" {2} {3} {4}",
                        inFile, outFile, 0, ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT);
                    result = new System.Diagnostics.Process();
                    result.StartInfo.FileName = createPath;
                    result.StartInfo.Arguments = arg;
                    result.StartInfo.CreateNoWindow = true;
                    result.StartInfo.UseShellExecute = false;
                    result.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
            }
            catch (Exception e)
            {
                MainForm.Log.Write("サムネイル取得できない:" + e);
                result = null;
            }
            return result;
        }

        public static int CreateThumbVideo(string inFile, string outFile)
        {
            // Runs the same commands as CreateThumbProcess to completion. It returns 0 once the
            // process has exited, whatever the exit code, and returns -1 with a log entry when
            // anything throws, including a program that cannot be started.
            try
            {
                string size = ConstC.THUMB_WIDTH + "x" + ConstC.THUMB_HEIGHT;
                string ffmpegPath = System.IO.Path.Combine(Application.StartupPath, "ffmpeg.exe");
                string createPath = System.IO.Path.Combine(Application.StartupPath, "ThumCreate.exe");
                if (File.Exists(ffmpegPath))
                {
                    // もともとプロセス速度向上のためsetぱらでサイズを指定していたが、CreateThumbnailだけに限り
                    // 縮小させたものをつくるほうが呼び出す際の負担が抑えられるので、ここでサイズを指定している。
                    string arg = string.Format("-ss 0 -i \"{0}\" -vcodec mjpeg -s \"{1}\" \"{2}\"", inFile, size, outFile);
                    using (var p = new System.Diagnostics.Process())
                    {
                        p.StartInfo.FileName = ffmpegPath;
                        p.StartInfo.Arguments = arg;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.Start();
                        p.WaitForExit();
                    }
                }
                else
                {
                    string arg = string.Format("\"{0}\" \"{1}\" {2} {3} {4}",
                        inFile, outFile, 0, ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT);
                    using (var p = new System.Diagnostics.Process())
                    {
                        p.StartInfo.FileName = createPath;
                        p.StartInfo.Arguments = arg;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.Start();
                        p.WaitForExit();
                    }
                }
            }
            catch (Exception e)
            {
                MainForm.Log.Write("サムネイル取得できない:" + e);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// パスのファイルを読み込みます。
        /// </summary>
        /// <param name="path_"></param>
        /// <param name="thumbSize"></param>
        /// <returns>Image(このImageはFromImage(FileStream)から作られています)</returns>
        public static Image CreateThumbPicture(string path_, Size thumbSize)
        {
            // A missing file gives null before anything is allocated.
            if(!File.Exists(path_)) { return null;}
            Image result = null;
            try
            {
                // The picture is stretched to thumbSize without keeping its aspect ratio. The
                // returned bitmap is a separate copy and does not hold the file, which is closed
                // on return.
                result = new Bitmap(thumbSize.Width, thumbSize.Height);
                using (FileStream fs = File.OpenRead(path_))
                using (var img = Image.FromStream(fs))
                using (var g = Graphics.FromImage(result))
                {
                    g.DrawImage(img, 0, 0, result.Width, result.Height);
                };
                return result;
            }catch{
                // A zero or negative thumbSize makes the Bitmap constructor throw before result is
                // set, so only a failure while loading or drawing leaves a bitmap to dispose.
                if (result != null){ result.Dispose(); }
                return null;
            }
        }
    }
}
