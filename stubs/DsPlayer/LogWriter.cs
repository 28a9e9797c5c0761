// Stand-in for LogWriter of DsPlayer, the maker's DirectShow player library (not available; own code written
// from its callers in src/). A working log: NO_OUTPUT writes nothing, FILE appends timestamped lines to the file
// at the given path, CONSOLE writes them to standard output. Settings.DebugOut (default 0) is cast to OUTPUT_DEST.
using System;
using System.Globalization;
using System.IO;

namespace DsPlayer
{
    /// <summary>
    /// 時刻付きのログを出力する
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// ログの出力先 (settings.xml の DebugOut の値)
        /// </summary>
        public enum OUTPUT_DEST
        {
            /// <summary>出力しない (既定値)</summary>
            NO_OUTPUT = 0,
            /// <summary>ファイルへ出力</summary>
            FILE = 1,
            /// <summary>コンソールへ出力</summary>
            CONSOLE = 2,
        }

        private readonly OUTPUT_DEST dest;
        private readonly string path;
        private readonly object lockObj = new object();

        /// <summary>
        /// ログの出力先を指定して作成する
        /// </summary>
        /// <param name="dest_">出力先</param>
        /// <param name="path_">FILE のときのログファイルのパス</param>
        public LogWriter(OUTPUT_DEST dest_, string path_)
        {
            dest = dest_;
            path = path_;
        }

        /// <summary>
        /// 1行書き出す。args がなければ format をそのまま書く
        /// </summary>
        /// <param name="format">書式 (string.Format と同じ)</param>
        /// <param name="args">書式に埋め込む値</param>
        public void Write(string format, params object[] args)
        {
            if (dest != OUTPUT_DEST.FILE && dest != OUTPUT_DEST.CONSOLE)
            {
                return;
            }
            string message = Format(format, args);
            string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + message;
            lock (lockObj)
            {
                try
                {
                    if (dest == OUTPUT_DEST.CONSOLE)
                    {
                        Console.WriteLine(line);
                    }
                    else if (!string.IsNullOrEmpty(path))
                    {
                        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                        if (!string.IsNullOrEmpty(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        File.AppendAllText(path, line + Environment.NewLine);
                    }
                }
                catch (Exception)
                {
                    // ログの失敗で本体を止めない
                }
            }
        }

        /// <summary>
        /// 書式に値を埋め込む。書式として読めない文字列 (例外の文字列など) はそのまま値を後ろに並べる
        /// </summary>
        private static string Format(string format, object[] args)
        {
            format = format ?? string.Empty;
            if (args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(" ", args);
            }
        }
    }
}
