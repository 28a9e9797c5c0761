/*
 * A dialog that copies chosen video and still-image files, along with any info file found next to
 * each one, into a new folder under a backup root. It shows a checkbox grid of the files and stats
 * the drive's free space against the space the checked rows need. ShowDialog fills backupInfos,
 * ceds and the grid rows in one order, so index i means the same item in all three. That alignment
 * is what the space total, the copy list and the thumbnail watcher rely on. Execute checks the
 * inputs and builds matching source and destination lists. A BackgroundWorker then copies them,
 * watching the shared isBackupWorking flag so it can stop, and the form closes when the worker
 * ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer.ChildForms {
    public class BackupWindow : Form {
        /// <summary>
        /// Records a media item's info-file path and size at the moment it is built. If the file is
        /// missing, or checking it throws, size is 0 and Exists is false, so the file is left out
        /// of both the space total and the copy list.
        /// </summary>
        public class BackupCedInfo {
            public BackupCedInfo(DCFInfo dInfo) {
                FilePath = dInfo.InfoFilePath;
                try{
                    if( File.Exists( FilePath )){
                        FileInfo info = new FileInfo(FilePath);
                        FileSize = info.Length;
                        Exists = true;
                    } else {
                        FileSize = 0;
                        Exists = false;
                    }
                }catch{
                    FileSize = 0;
                    Exists = false;
                }
            }

            public string FilePath { get; set; }
            public long FileSize { get; set; }
            public bool Exists { get; set; }
        }

        /// <summary>
        /// Takes one snapshot per media item. If the file is missing, Size is 0; if reading it
        /// throws, the error is logged and Size is also 0.
        /// </summary>
        public class BackupVideoInfo {
            public BackupVideoInfo(DCFInfo dInfo){
                Paths = dInfo.FilePath;
                FileName = Path.GetFileName(Paths);
                // Only the name of the folder that holds the file is kept. For example,
                // "X:\DCIM\100MEDIA\A.MP4" gives Parent "100MEDIA" and FileName "A.MP4", shown
                // together in the grid as "100MEDIA\A.MP4".
                Parent = Path.GetFileName(Path.GetDirectoryName(Paths));
                Date = dInfo.FileDate;
                // FsThumbnail_Added compares this name with the names of files created in the
                // thumbs folder to find which row a new thumbnail belongs to.
                Thumb = PlayListWindow.CreateThumbFileName(Paths);
                EventName = dInfo.GetEventName();

                try {
                    if (File.Exists(dInfo.FilePath)) {
                        FileInfo info = new FileInfo(dInfo.FilePath);
                        Size = info.Length;
                    } else Size = 0;
                } catch (Exception e) {
                    MainForm.Log.Write("BackupVideoInfoでファイルの読み取り失敗 : {0}", e);
                    Size = 0;
                }
            }

            public string Paths { get; set; }
            public string FileName { get; set; }
            public string Parent { get; set; }
            public string CedPath { get; set; }
            public string Thumb { get; set; }
            public DateTime Date { get; set; }
            public long Size { get; set; }
            public string EventName { get; set; }
        }

        /// <summary>
        /// Both lists hold one entry per grid row, in row order. Any code that adds, removes or
        /// reorders rows must change both lists the same way.
        /// </summary>
        private List<BackupVideoInfo> backupInfos = new List<BackupVideoInfo>();
        private List<BackupCedInfo> ceds = new List<BackupCedInfo>();

        private List<DCFInfo> videos;
        private List<DCFInfo> pictures;

        /// <summary>
        /// The divisor for shown and compared sizes. Integer division truncates, so 1,572,864 bytes
        /// shows as 1 MByte.
        /// </summary>
        private int dataUnit = 1048576;  // 1MByte
        /// <summary>
        /// Runs DoBackup. ButtonExec_Click wires its handlers just before it starts the worker.
        /// </summary>
        private BackgroundWorker backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// The source root. ReplacePath swaps it for the backup folder to build each destination,
        /// and its SYSTEM subfolder holds the settings files that get copied.
        /// </summary>
        private string baseFolder;
        private string backupRootFolder;
        /// <summary>
        /// Set by ButtonExec_Click and cleared by ButtonCancel_Click or BackupDone. The worker
        /// thread reads it before each file to decide whether to stop, and FormClosing refuses to
        /// close while it is true.
        /// </summary>
        private bool isBackupWorking;
        /// <summary>
        /// Both values are in dataUnit units and are refreshed together by UpdateSpace.
        /// ButtonExec_Click compares them before a backup starts.
        /// </summary>
        private long diskFreeValue;
        private long diskRequiredValue;
        /// <summary>
        /// Filled in step: destinations[i] is the copy target of sourceFiles[i].
        /// </summary>
        private List<string> sourceFiles;
        private List<string> destinations;

        private System.Drawing.Size thumSize = new Size(ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT);      // サムネイルサイズ
        /// <summary>
        /// A black placeholder image. FsThumbnail_Added tests cells against this same object by
        /// reference to find rows still waiting for a thumbnail.
        /// </summary>
        private System.Drawing.Image nullImg;
        private System.Drawing.Color cellColor = Color.FromArgb(48, 48, 48);            // dataGridView背景
        private System.Drawing.Color cellColor_Selected = Color.FromArgb(51, 158, 255); // 選択時背景
        private System.Drawing.Color cellColorMouseOver = Color.FromArgb(66, 66, 66);   // マウスが上に来た時の背景

        private System.Drawing.Color cellColorMouseOver_Selected = Color.FromArgb(79, 176, 255);   // マウスが上に来た時の背景

        private string thumbSearchPath; // サムネイル検索場所
        private FileSystemWatcher fsWatcher;    // サムネイルファイル生成監視
        /// <summary>
        /// While ButtonCancel_Click is asking for confirmation, this is true and DoBackup waits
        /// before starting its next file.
        /// </summary>
        private bool msgBoxShown = false;   // 複数メッセージボックスがスレッド間で表示されないようにする

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Label labelDest;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button buttonExec;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDiskFree;
        private System.Windows.Forms.Label labelRequired;
        private System.Windows.Forms.Label diskFree;
        private System.Windows.Forms.Label diskRequired;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxBackupRoot;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checks;
        private System.Windows.Forms.DataGridViewTextBoxColumn infos;
        private System.Windows.Forms.DataGridViewImageColumn thumbs;
        private System.Windows.Forms.DataGridViewTextBoxColumn events;

        /// <summary>
        /// Only scales fonts, sets texts and stores the inputs. Rows and lists are built later, in
        /// ShowDialog.
        /// </summary>
        public BackupWindow(List<DCFInfo> videoLists_, List<DCFInfo> picLists_, string baseFolder_ ) {
            InitializeComponent();

            //資格モードの対応
            foreach( Control c in new List<Control>() {
                labelDest, labelFolder, diskFree, diskRequired,
                labelDiskFree, labelProgress, labelRequired,
                buttonCancel, buttonExec, buttonCheckAll, buttonUncheckAll, buttonChange,
                textBoxBackupRoot, textBoxFolder
            } ){
                // The name-and-size Font constructor keeps the family and sets a regular style.
                // For example, 9 pt with FontMulti 1.5 becomes 13.5 pt.
                c.Font = new Font( c.Font.Name, c.Font.Size * MainForm.Instance.FontMulti );
            }

            // データグリッドのレイアウト
            List<DataGridViewCellStyle> styleLists = new List<DataGridViewCellStyle>();
            // The grid's default style and the row template's style are both scaled, so rows added
            // later get the larger font too.
            styleLists.Add( dataGrid.DefaultCellStyle );
            styleLists.Add( dataGrid.RowTemplate.DefaultCellStyle );
            foreach( DataGridViewCellStyle style in styleLists){
                style.Font = new Font( style.Font.Name, style.Font.Size * MainForm.Instance.FontMulti );
            }
            // Rows are as tall as a thumbnail so each image fits its cell. Columns are 0 checkbox,
            // 1 info text, 2 thumbnail, 3 event.
            dataGrid.RowTemplate.Height = thumSize.Height;
            dataGrid.Columns[0].Width = 30;
            dataGrid.Columns[1].Width = 150;
            dataGrid.Columns[2].Width = thumSize.Width;
            // Wrapping lets the info cell show its date and path on separate lines.
            dataGrid.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // サムネイル読み込みフォルダ
            thumbSearchPath = Path.Combine( MainForm.Instance.AppFilesPath, "thumbs" );

            // 仮画像
            nullImg = new Bitmap(thumSize.Width, thumSize.Height);
            // Fills the whole placeholder with black.
            using (Graphics g = Graphics.FromImage(nullImg))
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, thumSize.Width, thumSize.Height));

            //ラベルの文字列設定
            Text = Properties.Resources.STRING_BACKUP;
            buttonCheckAll.Text = Properties.Resources.STRING_CHECK_ALL;
            buttonUncheckAll.Text = Properties.Resources.STRING_UNCHECK_ALL;
            labelDest.Text = Properties.Resources.STRING_BACKUP_DESTINATION;
            labelFolder.Text = Properties.Resources.STRING_CREATE_FOLDER;
            labelDiskFree.Text = Properties.Resources.STRING_DISK_FREE;
            labelRequired.Text = Properties.Resources.STRING_DISK_REQUIRED;
            buttonExec.Text = Properties.Resources.STRING_EXECUTE;
            buttonCancel.Text = Properties.Resources.STRING_CANCEL;
            buttonChange.Text = Properties.Resources.STRING_CHANGE;
            this.baseFolder = baseFolder_;
            this.videos = videoLists_;
            this.pictures = picLists_;

            // 設定からバックアップ先を指定
            backupRootFolder = MainForm.Instance.Settings.BackupPath;
        }

        /// <summary>
        /// This hides Form.ShowDialog with new, so it runs only when called through a BackupWindow
        /// reference. If any source file is missing, it shows a message and returns Cancel without
        /// opening the window.
        /// </summary>
        public new System.Windows.Forms.DialogResult ShowDialog(){
            // 動画情報
            foreach( DCFInfo info in videos ){
                // ファイル存在チェック
                if (!File.Exists(info.FilePath)) {
                    MessageBox.Show(this, Properties.Resources.STRING_NO_FILE);
                    return DialogResult.Cancel;
                }

                // Both entries are appended together with the grid row so index i stays aligned
                // across all three.
                BackupVideoInfo binfo = new BackupVideoInfo( info );
                backupInfos.Add( binfo );

                BackupCedInfo cedInfo = new BackupCedInfo( info );
                ceds.Add( cedInfo );

                // DatagridView
                dataGrid.Rows.Add();
                // The row that Rows.Add just appended.
                int idx = dataGrid.Rows.Count - 1;

                // Every row starts checked, so the first space figure counts every file.
                dataGrid.Rows[idx].Cells[0].Value = true;

                string dateStr = binfo.Date.ToString( Properties.Resources.FORMAT_DATETIME, System.Threading.Thread.CurrentThread.CurrentUICulture );
                // A date equal to 1900/1/1 00:00:00 is treated as "no time information", and that
                // text is shown instead.
                if( binfo.Date == StringParse.ToDateTime("1900/1/1 0:0:0")) {
                    dateStr = Properties.Resources.STRING_NO_TIME_INFO;
                }
                // For example, the text reads "<date>", a blank line, then "100MEDIA\A.MP4".
                dataGrid.Rows[idx].Cells[1].Value = dateStr + Environment.NewLine + Environment.NewLine + Path.Combine( binfo.Parent, binfo.FileName );

                // サムネイル
                string imgPath = Path.Combine(thumbSearchPath, binfo.Thumb);
                // The decoded image is copied into a new Bitmap so the stream can be closed
                // without keeping the file open. A missing thumbnail gets the placeholder, which
                // the watcher can replace later.
                if ( File.Exists( imgPath)){
                    try {
                        using (FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read))
                        using (Image img = Image.FromStream(fs))
                            dataGrid.Rows[ idx ].Cells[2].Value = new Bitmap(img);
                    } catch( Exception e ) {
                        MainForm.Log.Write( "サムネイル{0}デコードエラー : {1}", idx, e );
                    }
                }else{
                    dataGrid.Rows[ idx ].Cells[2].Value = nullImg;
                }
                dataGrid.Rows[ idx ].Cells[3].Value = binfo.EventName;
            }

            // 静止画情報
            foreach( DCFInfo info in pictures ){
                // ファイル存在チェック
                if (!File.Exists(info.FilePath)) {
                    MessageBox.Show(this, Properties.Resources.STRING_NO_FILE);
                    return DialogResult.Cancel;
                }

                BackupVideoInfo binfo = new BackupVideoInfo( info );
                backupInfos.Add( binfo );

                BackupCedInfo cedInfo = new BackupCedInfo( info );
                ceds.Add( cedInfo );

                // DatagridView
                dataGrid.Rows.Add();
                int idx = dataGrid.Rows.Count - 1;

                dataGrid.Rows[idx].Cells[0].Value = true;

                string dateStr = binfo.Date.ToString( Properties.Resources.FORMAT_DATETIME, System.Threading.Thread.CurrentThread.CurrentUICulture );
                if( binfo.Date == StringParse.ToDateTime("1900/1/1 0:0:0")) {
                    dateStr = Properties.Resources.STRING_NO_TIME_INFO;
                }
                dataGrid.Rows[idx].Cells[1].Value = dateStr + Environment.NewLine + Environment.NewLine + Path.Combine( binfo.Parent, binfo.FileName );

                // サムネイルの代わりに縮小した画像を使う
                try{
                    // ファイルのロックががかしくならないように、ビットマップにし、ファイルは閉じる
                    Image image = new Bitmap( ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT );
                    using( FileStream fs = File.OpenRead( info.FilePath )){
                        using( Image img = Image.FromStream( fs ) ){
                            using( Graphics gr = Graphics.FromImage( image ) ){
                                // The whole image is stretched to THUMB_WIDTH × THUMB_HEIGHT
                                // without keeping its aspect ratio.
                                gr.DrawImage( img, 0, 0, ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT );
                            }
                        }
                    }
                    dataGrid.Rows[ idx ].Cells[2].Value = image;
                }catch( Exception e ){
                    MainForm.Log.Write( "静止画{0}デコードエラー : {1}", idx, e );
                    // If decoding fails, the row still shows the placeholder, and the error is
                    // logged with the row index.
                    dataGrid.Rows[ idx ].Cells[2].Value = nullImg;
                }
                dataGrid.Rows[ idx ].Cells[3].Value = Properties.Resources.STRING_PICTURE;
            }

            // Started only after every row exists, because the handler indexes grid rows by
            // backupInfos position.
            StartFsWatcher();

            // Must run after the cells are filled, because AutoResizeColumns measures their
            // contents.
            AdjustDisplaySize();

            // 保存フォルダ名自動設定
            string dir = DateTime.Now.ToString( Properties.Resources.FORMAT_DATETIME_FILE, System.Threading.Thread.CurrentThread.CurrentUICulture );
            foreach( char invalidChar in Path.GetInvalidFileNameChars() ){
                // Each character not allowed in a file name becomes '_', so a ':' or '/' from the
                // time format does not make the folder name invalid.
                dir = dir.Replace( invalidChar, '_' );
            }
            textBoxFolder.Text = dir;
            textBoxBackupRoot.Text = backupRootFolder;

            // Stats free and required space for the first time, with every row checked.
            UpdateSpace();

            // Hooked up only after the rows are filled, so filling them does not call UpdateSpace
            // once per cell.
            dataGrid.CurrentCellDirtyStateChanged += new EventHandler( DataGrid_CurrentCellDirtyStateChanged );
            dataGrid.CellValueChanged += new DataGridViewCellEventHandler(DataGrid_CellValueChanged);

            // Opens the form as a modal dialog.
            return base.ShowDialog();
        }

        // プログレスバー更新
        private void UpdateProgress( object sender, ProgressChangedEventArgs e ) {
            // ProgressBarのアニメーションを無くし、スムーズに伸びるように見せる
            progressBar.Maximum = 101;
            progressBar.Value = e.ProgressPercentage + 1;
            progressBar.Value = e.ProgressPercentage;
            progressBar.Maximum = 100;
            labelProgress.Text = string.Format("{0} %", e.ProgressPercentage );
        }

        // フォームロード時
        private void BackupWindow_Load(object sender, EventArgs e)
        {
            // Places both text boxes 3 px right of the wider of the two auto-sized labels, and
            // ends them 5 px before the Change button. For example, label rights of 94 and 114
            // give left 117 and width 464 - 117 - 5 = 342.
            int spaceMargin = 3;
            int spaceMargin2 = 5;
            int lft1 = (labelDest.Right > labelFolder.Right)? labelDest.Right + spaceMargin : labelFolder.Right + spaceMargin;
            int wdt1 = buttonChange.Left - lft1 - spaceMargin2;
            textBoxBackupRoot.Left = textBoxFolder.Left = lft1;
            textBoxBackupRoot.Width = textBoxFolder.Width = wdt1;

            // The value labels line up 3 px right of the wider of their two caption labels.
            int lft2 = (labelDiskFree.Right > labelRequired.Right)? labelDiskFree.Right + spaceMargin : labelRequired.Right + spaceMargin;
            diskFree.Left = diskRequired.Left = lft2;
        }

        // 表示サイズの調整
        private void AdjustDisplaySize() {
            // フォームの横幅= GridView列幅 + グリッド始点距離 + ウィンドウ上端とグリッド上端の距離 + 余白
            int extend = 30;
            // Each column is fitted to its contents and widened by 30 px. The form width is then
            // the column total plus the grid's left offset, the current gap to the right of the
            // grid, and 20. For example, a 530 px total, left 11 and a 28 px gap give 589.
            int angleMargin = 20;
            dataGrid.AutoResizeColumns( DataGridViewAutoSizeColumnsMode.AllCells );
            int totalColWidth = 0;
            foreach( DataGridViewColumn col in dataGrid.Columns ){
                col.Width += extend;
                totalColWidth += col.Width;
            }
            // 端余白は左右同じなのでWidth-leftで
            this.Width = totalColWidth + dataGrid.Left + (this.Width - dataGrid.Left - dataGrid.Width) + angleMargin;
        }

        /// <summary>
        /// Closing is refused while a backup runs, so ButtonCancel_Click and BackupDone clear
        /// isBackupWorking before calling Close. The watcher is disposed only when the close really
        /// goes ahead.
        /// </summary>
        private void BackupWindow_FormClosing(object sender, FormClosingEventArgs e){
            if (isBackupWorking)
                e.Cancel = true;
            else {
                if (fsWatcher != null)
                    fsWatcher.Dispose();
            }
        }

        /// <summary>
        /// Checkbox changes reach here and recompute the free and required space.
        /// </summary>
        private void DataGrid_CellValueChanged( object sender, DataGridViewCellEventArgs e ){
            UpdateSpace();
        }

        private void DataGrid_CurrentCellDirtyStateChanged( object sender, EventArgs e ){
            // Commits a checkbox click at once, so CellValueChanged fires right away rather than
            // when the cell loses focus.
            dataGrid.CommitEdit( DataGridViewDataErrorContexts.LeaveControl );
        }

        private void StartFsWatcher(){
            fsWatcher = new FileSystemWatcher();
            fsWatcher.Path = thumbSearchPath;
            // With SynchronizingObject set to the form, Created events are raised on the UI
            // thread, so the handler can update the grid directly.
            fsWatcher.SynchronizingObject = this;
            fsWatcher.EnableRaisingEvents = true;
            fsWatcher.Created += new FileSystemEventHandler( FsThumbnail_Added );
        }

        // サムネイル取得
        private void FsThumbnail_Added( object sender, FileSystemEventArgs e ){
            // The matching index is used only for a console message. The loop below rescans every
            // row, so any row still showing the placeholder picks up its thumbnail once the file
            // exists.
            int currentGridRow = backupInfos.FindIndex( n => n.Thumb == e.Name );
            if( currentGridRow >= 0 && dataGrid.Rows[ currentGridRow ].Cells[ 2 ].Value == nullImg )
                Console.WriteLine( "{0}番目のインデックスはnullImgです", currentGridRow );
            for (int i = 0; i < backupInfos.Count(); i++) {
                // Each row gets up to 10 attempts while the file is locked (IOException), with 50
                // ms between them. That is about 500 ms at most per row on the UI thread. Other
                // errors are logged and not retried.
                int tryImgLoad = 10;
                string path = Path.Combine(thumbSearchPath, backupInfos[i].Thumb);

                if (dataGrid.Rows[i].Cells[2].Value == nullImg && File.Exists(path)) {
                    while (true) {
                        try {
                            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                            using (Image img = Image.FromStream(fs)) {
                                // Cells[2]はDataGridViewImageCell型なので、Value = Image型でデータが入る
                                lock (dataGrid.Rows[i].Cells[2])
                                    dataGrid.Rows[i].Cells[2].Value = new Bitmap(img);
                            }
                        } catch (IOException imgLockEx) {
                            MainForm.Log.Write( "サムネイルファイルがロック状態。リトライ = {0}: " + imgLockEx, tryImgLoad );
                            Thread.Sleep(50);
                            // After the 10th failed attempt the loop breaks, and the row keeps the
                            // placeholder.
                            if (--tryImgLoad > 0) continue;
                        } catch (Exception getImgEx) {
                            MainForm.Log.Write("サムネイル取得でエラー", getImgEx);
                        }
                        break;
                    }
                }
            }
        }

        // フォーム有効無効
        private void EnableDisableForms( bool isBackupWorking_ ){
            // IsVisibleがあるのは右寄せ配置の偏りを無くすため
            labelDiskFree.Visible = labelRequired.Visible = diskFree.Visible = diskRequired.Visible = buttonExec.Visible = !isBackupWorking_;
            labelProgress.Visible = progressBar.Visible = isBackupWorking_;

            buttonCheckAll.Enabled = buttonUncheckAll.Enabled = dataGrid.Enabled =
                buttonChange.Enabled = textBoxFolder.Enabled = textBoxBackupRoot.Enabled = !isBackupWorking_;
        }

        /// <summary>
        /// Any exception, such as a bad path or an unavailable drive, returns 0. With that value,
        /// CheckFreeSpace rejects every non-empty selection.
        /// </summary>
        private long GetDriveFree( string path_, int unit_ ) {
            try {
                DriveInfo info = new DriveInfo(path_);
                return info.AvailableFreeSpace / unit_;
            }catch{
                return 0;
            }
        }

        // 全選択
        private void ButtonCheckAll_Click( object sender, EventArgs e ) {
            CheckItems( true );
        }

        // 全選択解除
        private void ButtonUncheckAll_Click( object sender, EventArgs e ) {
            CheckItems( false );
        }

        // 全選択、または解除
        private void CheckItems( bool value ){
            // The handler is detached while every checkbox is set, then run once by hand with null
            // arguments, which it ignores. This avoids recomputing the space once per row.
            dataGrid.CellValueChanged -= new DataGridViewCellEventHandler( DataGrid_CellValueChanged );
            foreach( DataGridViewRow row in dataGrid.Rows )
                row.Cells[0].Value = value;
            dataGrid.CellValueChanged += new DataGridViewCellEventHandler(DataGrid_CellValueChanged);
            DataGrid_CellValueChanged( null, null );
        }

        // ファイルが選択されているかチェック
        private bool CheckFileSelect(){
            try {
                // True when at least one row is checked. A cell value that cannot be cast to bool
                // throws; that case shows the no-selection message and returns false. If nothing
                // is checked, it returns false with no message.
                return (from row in dataGrid.Rows.Cast<DataGridViewRow>() select (bool)row.Cells[0].Value).ToList().IndexOf(true) >= 0;
            } catch {
                MessageBox.Show(Properties.Resources.STRING_NO_SELECT);
                return false;
            }
        }

        // 容量のチェック
        private bool CheckFreeSpace(long freeSpace_, long requiredSpace_, long margin ){
            // With margin 1 from ButtonExec_Click: 100 free and 99 required passes, while 100 free
            // and 100 required is rejected (99 < 100).
            if (freeSpace_ - margin < requiredSpace_) {
                MessageBox.Show(Properties.Resources.STRING_NO_SPACE);
                return false;
            }
            return true;
        }

        // フォルダ名のチェック
        private bool CheckFolderName( string folderName ){
            // Three checks run in order, and the first to fail shows its message: an empty name, a
            // character not allowed in file names, then an existing folder or file of that name
            // under the backup root.
            if( folderName.Length == 0 ){
                MessageBox.Show( Properties.Resources.STRING_NO_DIRNAME );
                return false;
            }
            foreach( char invalidChar in Path.GetInvalidFileNameChars() ){
                if( textBoxFolder.Text.IndexOf( invalidChar ) >= 0 ){
                    MessageBox.Show( Properties.Resources.STRING_INVALID_CHAR_IN_DIRNAME );
                    return false;
                }
            }
            if( Directory.Exists( Path.Combine( backupRootFolder, textBoxFolder.Text ) ) || File.Exists( Path.Combine( backupRootFolder, textBoxFolder.Text ))){
                MessageBox.Show( Properties.Resources.STRING_DIRNAME_ALREADY_EXISTS );
                return false;
            }
            return true;
        }

        // 「変更...」ボタンクリック
        private void ButtonChange_Click( object sender, EventArgs e ) {
            // The picker opens at the saved path. Cancel changes nothing. OK updates the setting,
            // the field and the text box together, then stats space again, since the drive may
            // have changed.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog()) {
                fbd.SelectedPath = MainForm.Instance.Settings.BackupPath;
                if( fbd.ShowDialog() == DialogResult.Cancel )
                    return;

                MainForm.Instance.Settings.BackupPath = backupRootFolder = textBoxBackupRoot.Text = fbd.SelectedPath;
                UpdateSpace();
            }
        }

        // 「実行」ボタンクリック
        private void ButtonExec_Click( object sender, EventArgs e ){
            // Validation, then confirmation. Any failure returns before isBackupWorking is set, so
            // the form stays editable.
            if( !CheckFileSelect())
                return;
            if( !CheckFreeSpace( diskFreeValue, diskRequiredValue, 1 ))
                return;
            if( !CheckFolderName( textBoxFolder.Text ))
                return;
            if (MessageBox.Show(Properties.Resources.STRING_CONFIRM_BACKUP, Properties.Resources.STRING_COMFIRM,
                            MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            isBackupWorking = true;
            EnableDisableForms(isBackupWorking);

            // Every destination goes under root\folder name.
            string backupRootFolderBase = Path.Combine(backupRootFolder, textBoxFolder.Text); // フォルダ生成するのでなんとかbase(基底)

            sourceFiles = new List<string>();
            destinations = new List<string>();
            FileTreat treat = new FileTreat();  // ファイル操作クラス

            // settingファイル一つ目ならばバックアップ取るから上級
            try{
                // Copies settings.old if it exists, otherwise settings.bin, into SYSTEM under the
                // new folder. Creating that directory also creates the new backup folder itself.
                // Errors here are only logged, and the backup still goes ahead.
                string settingBasePath = Path.Combine( baseFolder, "SYSTEM" );
                string backupSettingPath = Path.Combine( backupRootFolderBase, "SYSTEM" );
                if( !Directory.Exists( backupSettingPath ) ) Directory.CreateDirectory( backupSettingPath );

                if( File.Exists( Path.Combine( settingBasePath, "settings.old") )){
                    File.Copy( Path.Combine( settingBasePath, "settings.old" ), Path.Combine( backupSettingPath, "settings.old" ));
                } else if( File.Exists( Path.Combine( settingBasePath, "settings.bin" ))){
                    File.Copy( Path.Combine( settingBasePath, "settings.bin" ), Path.Combine( backupSettingPath, "settings.bin" ) );
                }
            } catch( Exception e_ ){
                MainForm.Log.Write("Setting file backup error : {0}", e_ );
            }

            // 対象ファイルと、移動先リストを作る
            for (int i = 0; i < backupInfos.Count(); i++){
                if( (bool)dataGrid.Rows[ i ].Cells[ 0 ].Value ){
                    sourceFiles.Add( backupInfos[ i ].Paths );
                    destinations.Add( treat.ReplacePath( backupInfos[ i ].Paths, baseFolder, backupRootFolderBase ));
                    if( ceds[ i ].Exists ) {
                        sourceFiles.Add( ceds[ i ].FilePath );
                        destinations.Add( treat.ReplacePath( ceds[ i ].FilePath, baseFolder, backupRootFolderBase ) );
                    }
                }
            }

            progressBar.Minimum = 0;
            progressBar.Maximum = sourceFiles.Count() - 1;  // プログレスバーカウント起点が0なので

            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.WorkerReportsProgress = true;

            // The worker was started from the UI thread, so ProgressChanged and RunWorkerCompleted
            // are raised on the UI thread and may touch controls.
            backgroundWorker.ProgressChanged += UpdateProgress;

            // バックアップ処理
            backgroundWorker.DoWork += DoBackup;
            // 処理終了時
            backgroundWorker.RunWorkerCompleted += BackupDone;

            // ワーカー開始
            backgroundWorker.RunWorkerAsync();
        }

        // バックアップ動作
        private void DoBackup( object sender, DoWorkEventArgs e ){
            // Runs on the worker thread, copying files in list order. It waits while a
            // confirmation box is open, then stops as soon as isBackupWorking is found false.
            for (int i = 0; i < sourceFiles.Count(); i++) {
                // msgBoxShownで複数のメッセージボックスが発するのを防ぐ
                while( msgBoxShown ){ System.Threading.Thread.Sleep( 100 ); }

                if( !isBackupWorking ) {
                    e.Cancel = true;
                    break;
                }
                try {
                    // バックアップの準備
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(
                        sourceFiles[ i ], destinations[ i ],
                        Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException
                    );

                    // コピー元とコピー先比較
                    FileInfo fsrc = new FileInfo(sourceFiles[i]);
                    FileInfo fdst = new FileInfo(destinations[i]);

                    // 作成日、変更日をコピー元に合わせる
                    try{
                        // A read-only destination can't have its times set, so it is made writable
                        // first and then read-only again. A failure here is logged, and the file
                        // still counts as copied.
                        if( fdst.IsReadOnly ){
                            fdst.IsReadOnly = false;
                            fdst.CreationTime = fsrc.CreationTime;
                            fdst.LastWriteTime = fsrc.LastWriteTime;
                            fdst.IsReadOnly = true;
                        } else {
                            fdst.CreationTime = fsrc.CreationTime;
                            fdst.LastWriteTime = fsrc.LastWriteTime;
                        }
                    }catch( Exception e_ ){
                        MainForm.Log.Write( "ファイル日時変更時にエラー : {0}", e_ );
                    }
                }catch ( OperationCanceledException op ){
                    // ユーザーがバックアップを中止した
                    MainForm.Log.Write( "ユーザーがバックアップをキャンセル : {0}", op );
                    MessageBox.Show( Properties.Resources.STRING_BACKUP_CANCELLED );
                    e.Cancel = true;
                    return;
                }
                catch( Exception fsEx) {
                    MainForm.Log.Write("バックアップファイル書き込みエラー : {0}", fsEx);
                    MessageBox.Show( Properties.Resources.STRING_ACCESS_ERROR );
                    e.Cancel = true;
                    return;
                }
                // Percent done after file i. With 3 files: 1/3 gives 33, 2/3 gives 66, and 3/3
                // gives 100.
                backgroundWorker.ReportProgress( (int)((i+1) / ((double)sourceFiles.Count) * 100.0));
            }
        }

        // バックアップ終了
        private void BackupDone( object sender, RunWorkerCompletedEventArgs e ){
            // Both branches clear the flag before Close, because FormClosing refuses while it is
            // true. Only a finished run shows the done message.
            if (!e.Cancelled) {
                isBackupWorking = false;
                MessageBox.Show(Properties.Resources.STRING_BACKUP_DONE);
            } else {
                isBackupWorking = false;
            }
            this.Close();
        }

        // キャンセル
        private void ButtonCancel_Click( object sender, EventArgs e )
        {
            // While working, msgBoxShown keeps the worker waiting during the question. Yes clears
            // isBackupWorking, so the worker stops at its next check and Close is no longer
            // refused.
            if (isBackupWorking) {
                msgBoxShown = true;
                if (MessageBox.Show(this, Properties.Resources.STRING_CONFIRM_CANCEL, Properties.Resources.STRING_COMFIRM,
                                    MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    isBackupWorking = false;
                    msgBoxShown = false;
                    this.Close();
                }
                msgBoxShown = false;
            }else{
                this.Close();
            }
        }

        // 容量状態の更新
        private void UpdateSpace(){
            // Called when the dialog opens, after each checkbox change and after a root change.
            // Both figures use dataUnit, so the labels and CheckFreeSpace work in the same unit.
            diskFreeValue = GetDriveFree( backupRootFolder, dataUnit );
            diskRequiredValue = GetRequiredSpace( dataUnit );

            diskFree.Text = String.Format( "{0:#,0} MByte", diskFreeValue );
            diskRequired.Text = String.Format( "{0:#,0} MByte", diskRequiredValue );
        }

        // 必要ディスク容量取得
        private long GetRequiredSpace( int unit_ ){
            // Adds the bytes of each checked row and its existing info file, then truncates once
            // at the end. For example, 1,433,600 bytes gives 1 MByte.
            long requiredSpace = 0;
            for( int i = 0; i < backupInfos.Count(); i++ ){
                if( (bool)dataGrid.Rows[ i ].Cells[ 0 ].Value ) {
                    requiredSpace += backupInfos[ i ].Size;
                    if( ceds[ i ].Exists )
                        requiredSpace += ceds[ i ].FileSize;                        // ceds情報もバックアップの必要容量に足す
                }
            }
            return (requiredSpace / unit_);
        }

        // マウスを重ねてるセルの行の色を変えるための処理
        private void DataGrid_CellMouseEnter( object sender, DataGridViewCellEventArgs e ){
            // The hover colours are set on the row under the mouse. CellMouseLeave puts back the
            // normal and selected colours.
            dataGrid.Rows[ e.RowIndex ].DefaultCellStyle.BackColor = cellColorMouseOver;
            dataGrid.Rows[ e.RowIndex ].DefaultCellStyle.SelectionBackColor = cellColorMouseOver_Selected;
        }
        // マウスが外れた場合
        private void DataGrid_CellMouseLeave( object sender, DataGridViewCellEventArgs e ) {
            dataGrid.Rows[ e.RowIndex ].DefaultCellStyle.BackColor = cellColor;
            dataGrid.Rows[ e.RowIndex ].DefaultCellStyle.SelectionBackColor = cellColor_Selected;
        }

        /// <summary>
        /// nullImg is disposed here together with the designer components.
        /// </summary>
        protected override void Dispose( bool disposing ){
            if ( disposing && ( components != null )){
                nullImg.Dispose();      // サムネイル用のnullImgを破棄
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls in their fixed designer layout. The column order given here, checks,
        /// infos, thumbs and events, sets the Cells indices 0 to 3 used throughout. The constructor
        /// and Load later rescale the fonts, widths and texts.
        /// </summary>
        private void InitializeComponent(){
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupWindow));
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.labelDest = new System.Windows.Forms.Label();
            this.labelFolder = new System.Windows.Forms.Label();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.buttonExec = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDiskFree = new System.Windows.Forms.Label();
            this.labelRequired = new System.Windows.Forms.Label();
            this.diskFree = new System.Windows.Forms.Label();
            this.diskRequired = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelProgress = new System.Windows.Forms.Label();
            this.buttonChange = new System.Windows.Forms.Button();
            this.textBoxBackupRoot = new System.Windows.Forms.TextBox();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.checks = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.infos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thumbs = new System.Windows.Forms.DataGridViewImageColumn();
            this.events = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCheckAll
            // 
            this.buttonCheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheckAll.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonCheckAll.Location = new System.Drawing.Point(11, 72);
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.Size = new System.Drawing.Size(100, 29);
            this.buttonCheckAll.TabIndex = 1;
            this.buttonCheckAll.Text = "CHECK ALL";
            this.buttonCheckAll.UseVisualStyleBackColor = false;
            this.buttonCheckAll.Click += new System.EventHandler(this.ButtonCheckAll_Click);
            // 
            // buttonUncheckAll
            // 
            this.buttonUncheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUncheckAll.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonUncheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonUncheckAll.Location = new System.Drawing.Point(117, 72);
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.Size = new System.Drawing.Size(100, 29);
            this.buttonUncheckAll.TabIndex = 2;
            this.buttonUncheckAll.Text = "UNCHK. ALL";
            this.buttonUncheckAll.UseVisualStyleBackColor = false;
            this.buttonUncheckAll.Click += new System.EventHandler(this.ButtonUncheckAll_Click);
            // 
            // labelDest
            // 
            this.labelDest.AutoSize = true;
            this.labelDest.BackColor = System.Drawing.Color.Transparent;
            this.labelDest.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDest.ForeColor = System.Drawing.Color.White;
            this.labelDest.Location = new System.Drawing.Point(12, 18);
            this.labelDest.Name = "labelDest";
            this.labelDest.Size = new System.Drawing.Size(82, 15);
            this.labelDest.TabIndex = 3;
            this.labelDest.Text = "Destination :";
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.BackColor = System.Drawing.Color.Transparent;
            this.labelFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFolder.ForeColor = System.Drawing.Color.White;
            this.labelFolder.Location = new System.Drawing.Point(12, 48);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(102, 15);
            this.labelFolder.TabIndex = 4;
            this.labelFolder.Text = "Created Folder :";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxFolder.ForeColor = System.Drawing.Color.White;
            this.textBoxFolder.Location = new System.Drawing.Point(117, 46);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(341, 19);
            this.textBoxFolder.TabIndex = 5;
            // 
            // buttonExec
            // 
            this.buttonExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonExec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExec.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonExec.ForeColor = System.Drawing.Color.White;
            this.buttonExec.Location = new System.Drawing.Point(326, 522);
            this.buttonExec.Name = "buttonExec";
            this.buttonExec.Size = new System.Drawing.Size(120, 29);
            this.buttonExec.TabIndex = 6;
            this.buttonExec.Text = "Execute";
            this.buttonExec.UseVisualStyleBackColor = false;
            this.buttonExec.Click += new System.EventHandler(this.ButtonExec_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(452, 522);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 29);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // labelDiskFree
            // 
            this.labelDiskFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDiskFree.AutoSize = true;
            this.labelDiskFree.BackColor = System.Drawing.Color.Transparent;
            this.labelDiskFree.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDiskFree.ForeColor = System.Drawing.Color.White;
            this.labelDiskFree.Location = new System.Drawing.Point(11, 517);
            this.labelDiskFree.Name = "labelDiskFree";
            this.labelDiskFree.Size = new System.Drawing.Size(71, 15);
            this.labelDiskFree.TabIndex = 9;
            this.labelDiskFree.Text = "Disk Free :";
            // 
            // labelRequired
            // 
            this.labelRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRequired.AutoSize = true;
            this.labelRequired.BackColor = System.Drawing.Color.Transparent;
            this.labelRequired.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRequired.ForeColor = System.Drawing.Color.White;
            this.labelRequired.Location = new System.Drawing.Point(11, 540);
            this.labelRequired.Name = "labelRequired";
            this.labelRequired.Size = new System.Drawing.Size(67, 15);
            this.labelRequired.TabIndex = 10;
            this.labelRequired.Text = "Required :";
            // 
            // diskFree
            // 
            this.diskFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.diskFree.AutoSize = true;
            this.diskFree.BackColor = System.Drawing.Color.Transparent;
            this.diskFree.ForeColor = System.Drawing.Color.White;
            this.diskFree.Location = new System.Drawing.Point(90, 519);
            this.diskFree.Name = "diskFree";
            this.diskFree.Size = new System.Drawing.Size(11, 12);
            this.diskFree.TabIndex = 11;
            this.diskFree.Text = "0";
            // 
            // diskRequired
            // 
            this.diskRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.diskRequired.AutoSize = true;
            this.diskRequired.BackColor = System.Drawing.Color.Transparent;
            this.diskRequired.ForeColor = System.Drawing.Color.White;
            this.diskRequired.Location = new System.Drawing.Point(90, 542);
            this.diskRequired.Name = "diskRequired";
            this.diskRequired.Size = new System.Drawing.Size(11, 12);
            this.diskRequired.TabIndex = 12;
            this.diskRequired.Text = "0";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(14, 525);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(345, 23);
            this.progressBar.TabIndex = 13;
            this.progressBar.Visible = false;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProgress.AutoSize = true;
            this.labelProgress.BackColor = System.Drawing.Color.Transparent;
            this.labelProgress.ForeColor = System.Drawing.Color.White;
            this.labelProgress.Location = new System.Drawing.Point(391, 531);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(21, 12);
            this.labelProgress.TabIndex = 14;
            this.labelProgress.Text = "0 %";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelProgress.Visible = false;
            // 
            // buttonChange
            // 
            this.buttonChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChange.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonChange.ForeColor = System.Drawing.Color.White;
            this.buttonChange.Location = new System.Drawing.Point(464, 10);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(108, 29);
            this.buttonChange.TabIndex = 15;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = false;
            this.buttonChange.Click += new System.EventHandler(this.ButtonChange_Click);
            // 
            // textBoxBackupRoot
            // 
            this.textBoxBackupRoot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBackupRoot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxBackupRoot.ForeColor = System.Drawing.Color.White;
            this.textBoxBackupRoot.Location = new System.Drawing.Point(117, 15);
            this.textBoxBackupRoot.Name = "textBoxBackupRoot";
            this.textBoxBackupRoot.ReadOnly = true;
            this.textBoxBackupRoot.Size = new System.Drawing.Size(341, 19);
            this.textBoxBackupRoot.TabIndex = 16;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeColumns = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid.ColumnHeadersHeight = 20;
            this.dataGrid.ColumnHeadersVisible = false;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checks,
            this.infos,
            this.thumbs,
            this.events});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGrid.EnableHeadersVisualStyles = false;
            this.dataGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGrid.Location = new System.Drawing.Point(11, 106);
            this.dataGrid.Name = "dataGrid";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidth = 50;
            this.dataGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new System.Drawing.Size(561, 403);
            this.dataGrid.TabIndex = 17;
            this.dataGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellMouseEnter);
            this.dataGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellMouseLeave);
            // 
            // checks
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.NullValue = false;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            this.checks.DefaultCellStyle = dataGridViewCellStyle9;
            this.checks.FillWeight = 30F;
            this.checks.HeaderText = "";
            this.checks.Name = "checks";
            this.checks.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.checks.Width = 30;
            // 
            // infos
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.infos.DefaultCellStyle = dataGridViewCellStyle6;
            this.infos.FillWeight = 120F;
            this.infos.HeaderText = "FileInfo";
            this.infos.MaxInputLength = 100;
            this.infos.Name = "infos";
            this.infos.ReadOnly = true;
            this.infos.Width = 120;
            // 
            // thumbs
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle7.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle11.NullValue")));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Blue;
            this.thumbs.DefaultCellStyle = dataGridViewCellStyle7;
            this.thumbs.HeaderText = "Thumbnail";
            this.thumbs.Name = "thumbs";
            this.thumbs.ReadOnly = true;
            this.thumbs.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.thumbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // events
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.events.DefaultCellStyle = dataGridViewCellStyle1;
            this.events.HeaderText = "Events";
            this.events.MaxInputLength = 100;
            this.events.Name = "events";
            this.events.ReadOnly = true;
            this.events.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // BackupWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(584, 562);
            this.ControlBox = false;
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.textBoxBackupRoot);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.diskRequired);
            this.Controls.Add(this.diskFree);
            this.Controls.Add(this.labelRequired);
            this.Controls.Add(this.labelDiskFree);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonExec);
            this.Controls.Add(this.textBoxFolder);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.labelDest);
            this.Controls.Add(this.buttonUncheckAll);
            this.Controls.Add(this.buttonCheckAll);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BackupWindow";
            this.ShowInTaskbar = false;
            this.Text = "BackupWIndow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupWindow_FormClosing);
            this.Load += new System.EventHandler(this.BackupWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
