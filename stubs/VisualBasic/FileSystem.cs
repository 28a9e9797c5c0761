// Stand-in for Microsoft.VisualBasic.FileIO (FileSystem.CopyFile and its two option enums), which Debian's Mono
// does not ship. Only the members that BackupWindow calls; the copy is real and throws when it fails.
using System.IO;

namespace Microsoft.VisualBasic.FileIO
{
    /// <summary>
    /// コピー中に表示するダイアログの種類
    /// </summary>
    public enum UIOption
    {
        OnlyErrorDialogs = 2,
        AllDialogs = 3
    }

    /// <summary>
    /// ユーザーがキャンセルしたときの動作
    /// </summary>
    public enum UICancelOption
    {
        DoNothing = 2,
        ThrowException = 3
    }

    public static class FileSystem
    {
        /// <summary>
        /// ファイルをコピーする。コピー先のフォルダがなければ作成する
        /// </summary>
        /// <param name="sourceFileName">コピー元</param>
        /// <param name="destinationFileName">コピー先</param>
        /// <param name="showUI">ダイアログの種類(表示するダイアログはない)</param>
        /// <param name="onUserCancel">キャンセル時の動作(キャンセルはない)</param>
        public static void CopyFile(string sourceFileName, string destinationFileName, UIOption showUI, UICancelOption onUserCancel)
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(destinationFileName));
            Directory.CreateDirectory(directory);
            File.Copy(sourceFileName, destinationFileName, true);
        }
    }
}
