/*
 * Modal chooser that lists removable drives, plus a folder picked with Browse or passed in at
 * construction, and returns the choice in SelectedFolder. folders and the list box items are
 * parallel lists, rebuilt each time the form becomes visible, and selecting a row copies its path
 * into SelectedFolder. OK returns DialogResult.OK only when a row is selected, while Cancel closes
 * through the designer's DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// フォルダ選択ウィンドウ
    /// DriveSelect: リムーバブルドライブ（SDカード）の一覧から選ぶか、カードのコピーのフォルダを参照して選ぶ。
    /// </summary>
    public partial class SelectFolderWindow : Form
    {
        #region 列挙型

        /// <summary>
        /// ウィンドウの用途
        /// </summary>
        public enum Usages
        {
            /// <summary>
            /// ドライブレコーダーのカード（ドライブまたはフォルダ）を選ぶ
            /// </summary>
            DriveSelect,
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Decides what RefreshFolders lists; DriveSelect is the only value.
        /// </summary>
        private readonly Usages usage;

        // 一覧の各項目のフォルダ（listBoxFoldersの項目と同じ順）
        private readonly List<string> folders = new List<string>();

        #endregion

        #region コンストラクタ

        /// <param name="initialFolder">最初に選んでおくフォルダ（空なら選ばない）</param>
        /// <param name="usage">用途</param>
        public SelectFolderWindow(string initialFolder, Usages usage)
        {
            this.InitializeComponent();

            foreach (Control ctrl in new Control[] { this.labelExplain, this.listBoxFolders, this.buttonBrowse, this.buttonOK, this.buttonCancel })
            {
                // Each control's designer font is replaced by one scaled by the main form's
                // FontMulti.
                ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * MainForm.Instance.FontMulti);
            }

            this.usage = usage;
            // Null becomes empty, so the Length and IndexOfFolder checks never see null.
            this.SelectedFolder = initialFolder ?? string.Empty;

            this.Text = Properties.Resources.STRING_SELECT_DRIVE_OPEN;
            this.labelExplain.Text = Properties.Resources.STRING_SELECT_DRIVE;
            this.buttonBrowse.Text = Properties.Resources.STRING_MENU_BROWSE_FOLDER;
            this.buttonOK.Text = Properties.Resources.STRING_OK;
            this.buttonCancel.Text = Properties.Resources.STRING_CANCEL;

            this.buttonBrowse.Click += this.ButtonBrowse_Click;
            this.buttonOK.Click += this.ButtonOK_Click;
            this.listBoxFolders.SelectedIndexChanged += this.ListBoxFolders_SelectedIndexChanged;
            // Double-clicking a row acts like OK.
            this.listBoxFolders.DoubleClick += this.ButtonOK_Click;
            // The list is rebuilt on every show, so drives inserted or removed between dialogs are
            // picked up.
            this.VisibleChanged += this.Form_VisibleChanged;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 選ばれたフォルダ（ドライブならそのルート）。OKで閉じたときに有効。
        /// </summary>
        public string SelectedFolder { get; private set; }

        #endregion

        #region 内部処理

        /// <summary>
        /// 一覧を作り直す（ShowDialogのたびに、その時のドライブを並べる）
        /// </summary>
        private void RefreshFolders()
        {
            // Both lists are cleared together to keep their indexes matched.
            this.folders.Clear();
            this.listBoxFolders.Items.Clear();

            if (this.usage == Usages.DriveSelect)
            {
                // MainForm.GetRemovalDrives と同じ条件のドライブ
                foreach (var di in DriveInfo.GetDrives().Where(di => di.DriveType == DriveType.Removable))
                {
                    // Drive names shorter than two characters are skipped.
                    if (di.Name.Length < 2) continue;
                    string vol;

                    // Reading the label can throw, for example when a drive has no media; the
                    // drive is still listed, without a label.
                    try { vol = di.VolumeLabel; }
                    catch { vol = string.Empty; }
                    // Stores the root path but shows the name followed by the label, such as "E:\
                    // CARD", or the bare name when there is no label.
                    this.AddFolder(di.RootDirectory.FullName, vol == string.Empty ? di.Name : di.Name + " " + vol);
                }
            }

            // 参照で選んだフォルダ（または最初に渡されたフォルダ）も一覧に残す
            if (this.SelectedFolder.Length != 0 && Directory.Exists(this.SelectedFolder) && this.IndexOfFolder(this.SelectedFolder) < 0)
            {
                // A folder that still exists but is not a listed drive root is added, with its
                // path as the display text.
                this.AddFolder(this.SelectedFolder, this.SelectedFolder);
            }

            // Gives -1 when SelectedFolder is empty or not listed, which leaves no row selected. A
            // valid index fires SelectedIndexChanged, which sets SelectedFolder again.
            this.listBoxFolders.SelectedIndex = this.IndexOfFolder(this.SelectedFolder);
        }

        private void AddFolder(string folder_, string text_)
        {
            this.folders.Add(folder_);
            this.listBoxFolders.Items.Add(text_);
        }

        private int IndexOfFolder(string folder_)
        {
            // An empty path never matches. Otherwise it is an exact string comparison against the
            // stored paths.
            return folder_.Length == 0 ? -1 : this.folders.IndexOf(folder_);
        }

        #endregion

        #region イベントハンドラ

        private void Form_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.RefreshFolders();
            }
        }

        private void ListBoxFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.listBoxFolders.SelectedIndex;
            // The -1 from a cleared selection is ignored, so SelectedFolder keeps its last value.
            if (0 <= index && index < this.folders.Count)
            {
                this.SelectedFolder = this.folders[index];
            }
        }

        /// <summary>
        /// ドライブの代わりに、カードをコピーしたフォルダを参照する
        /// </summary>
        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            using (var folderDialog = new FolderBrowserDialog())
            {
                folderDialog.ShowNewFolderButton = false;
                // The dialog starts in the current folder only when that folder still exists.
                if (Directory.Exists(this.SelectedFolder))
                {
                    folderDialog.SelectedPath = this.SelectedFolder;
                }
                // A cancelled or empty browse leaves the list and SelectedFolder unchanged.
                if (folderDialog.ShowDialog(this) != DialogResult.OK || folderDialog.SelectedPath.Length == 0)
                {
                    return;
                }

                string folder = folderDialog.SelectedPath;
                // A folder already listed is selected, not added twice; selecting it updates
                // SelectedFolder through the selection handler.
                if (this.IndexOfFolder(folder) < 0)
                {
                    this.AddFolder(folder, folder);
                }
                this.listBoxFolders.SelectedIndex = this.IndexOfFolder(folder);
            }
        }

        /// <summary>
        /// 何も選ばれていなければ閉じない
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // With no row selected the dialog stays open; setting DialogResult below closes the
            // modal form.
            if (this.listBoxFolders.SelectedIndex < 0)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
