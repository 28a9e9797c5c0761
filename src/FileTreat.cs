using DsPlayer;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MPlayer_FormVer
{
    /// <summary>
    /// Lists recorder files stored as root\mode folder\yyMMddHHmmss.extension.
    /// </summary>
    public class FileTreat
    {
        public enum LIST_TARGET
        {
            VIDEO,
            PICTURE
        }

        /// <summary>
        /// Comparison for List.Sort that puts the oldest last-write time first.
        /// </summary>
        public static int FileDateSort(string a, string b)
        {
            FileInfo f1 = new FileInfo(a);
            FileInfo f2 = new FileInfo(b);
            return f1.LastWriteTime.CompareTo(f2.LastWriteTime);
        }

        public Dictionary<string, DCFInfo> GetFileLists(string baseFolder, LIST_TARGET listTarget)
        {
            var dlists = new Dictionary<string, DCFInfo>();
            MainForm.Log.Write("{0}から{1}の一覧を取得", baseFolder, listTarget);
            try
            {
                foreach (var data in GetVideoList(baseFolder, listTarget))
                {
                    // A duplicate FilePath makes Add throw. The catch then keeps the entries added
                    // so far and drops the rest.
                    dlists.Add(data.FilePath, data);
                }
            }
            catch
            {
                Console.WriteLine(Resources.STRING_NO_FILE);
            }
            MainForm.Log.Write("{0}個のファイルを取得", dlists.Count);
            return dlists;
        }

        public List<DCFInfo> GetVideoList(string inputPath_, LIST_TARGET listTarget)
        {
            var dVideos = new List<DCFInfo>();
            // Only the empty string returns early, so null goes on into the try.
            if (inputPath_ == string.Empty)
                return dVideos;
            try
            {
                // File names are twelve digits, yyMMddHHmmss, plus an extension, such as
                // "240305140709.MP4". Month, day, hour, minute and second are range-checked.
                var pattern_ = listTarget == LIST_TARGET.VIDEO
                    ? @"([\d][\d])(0[1-9]|1[0-2])(0[1-9]|[1-2][\d]|3[0-1])([0-1][\d]|2[0-3])([0-5][\d])([0-5][\d]).(mp4|MP4|mov|MOV)"
                    : @"([\d][\d])(0[1-9]|1[0-2])(0[1-9]|[1-2][\d]|3[0-1])([0-1][\d]|2[0-3])([0-5][\d])([0-5][\d]).(jpg|JPG)";
                dVideos = GetFileList(inputPath_, "(NORMAL|MANUAL|EVENT|PARKING|PICTURE)", pattern_);
            }
            catch (Exception e_)
            {
                // dVideos is only replaced on success, so any error returns an empty list.
                MainForm.Log.Write("エラー: 動画/静止画 一覧取得中にエラー : ", e_);
            }
            return dVideos;
        }

        public List<string> GetInfoFiles(Dictionary<string, DCFInfo> dinfo)
        {
            var infos = new List<string>();
            foreach (var data in dinfo.Where(data => File.Exists(data.Value.InfoFilePath)))
            {
                infos.Add(data.Value.InfoFilePath);
            }
            return infos;
        }

        public void AddPlayList(ref VideoPlayer wmp_, ref Dictionary<string, DCFInfo> dcfFileNames, bool newPlayList = true)
        {
            wmp_.ClearPlayList();
            wmp_.AddPlaylist(dcfFileNames.Select(d => d.Value.FilePath).ToList(), false, 0);
        }

        public string ReplacePath(string filePath_, string sourcDir_, string destiDir_)
        {
            var inputPath = Path.GetFullPath(filePath_);
            var sourcPath = Path.GetFullPath(sourcDir_);
            var destiPath = Path.GetFullPath(destiDir_);
            // The trailing separator keeps "C:\a" from matching inside "C:\ab\...". For example,
            // C:\src\x\1.mp4 with C:\src and D:\out gives D:\out\x\1.mp4. A path outside the
            // source comes back unchanged.
            if (sourcPath.Last() != Path.DirectorySeparatorChar)
            {
                sourcPath = sourcPath + Path.DirectorySeparatorChar;
            }
            if (destiPath.Last() != Path.DirectorySeparatorChar)
            {
                destiPath = destiPath + Path.DirectorySeparatorChar;
            }
            return inputPath.Replace(sourcPath, destiPath);
        }

        private List<DCFInfo> GetFileList(string rootPath_, string folderPattern, string filePattern)
        {
            List<DCFInfo> dFileNames = new List<DCFInfo>();
            // Only direct subfolders are searched, and folder names are case-sensitive while file
            // names are not. A match as long as the name means the whole name matched, so
            // "NORMAL_OLD" is skipped.
            var regxFolder = new Regex(folderPattern, RegexOptions.Singleline);
            var regxVideo = new Regex(filePattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // フォルダ名がパターンに一致するフォルダを抜き出す
            var query = Directory.GetDirectories(rootPath_).Where(d => regxFolder.Match(Path.GetFileName(d)).Length == Path.GetFileName(d).Length);
            foreach (var dir in query)
            {
                // そのフォルダの中にあるファイル名がパターンに一致するファイルを取得
                var filelist = Directory.GetFiles(dir).Where(f => regxVideo.Match(Path.GetFileName(f)).Length == Path.GetFileName(f).Length);
                foreach (var file in filelist)
                {
                    dFileNames.Add(new DCFInfo(file));
                }
            }
            dFileNames.Sort(DCFInfo.DcfDateSort);
            return dFileNames;
        }
    }
}
