/*
 * Runs the delete dialog that a PlayListWindow opens, and removes the files the parent holds in
 * its VideoDelete and PictDelete dictionaries. Execute asks for confirmation, sets EXECUTING and
 * shows the form again as a modal dialog. The VisibleChanged handler then stops playback and
 * starts a BackgroundWorker, and the worker's result sets DONE or ERROR. SetFormState is the one
 * place that maps a state to the label text and the visible buttons. A close by the user is
 * cancelled and turned into a hide, so the same instance is reused; after a run the handler also
 * reloads the play list and returns control to the parent.
 */
using MPlayer_FormVer.DataClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    public partial class DeleteWindow : Form
    {
        // 子フォーム
        public enum DELETE_STATE
        {
            /// <summary>
            /// Idle state with Execute and Cancel shown, and the state that each accepted close
            /// resets to.
            /// </summary>
            WAITING,
            /// <summary>
            /// Set just before the form is shown again; FormVisibleChanged starts the deletion only
            /// in this state, and a user close does nothing while it holds.
            /// </summary>
            EXECUTING,
            /// <summary>
            /// DONE and ERROR come from the worker's result, and both show only the OK button.
            /// </summary>
            DONE,
            ERROR
        }

        // -----------------
        // | member
        // -----------------

        private PlayListWindow parentWnd = null;
        /// <summary>
        /// Current DELETE_STATE; it is written only through SetFormState and read by the close and
        /// visibility handlers.
        /// </summary>
        private DELETE_STATE state = DELETE_STATE.WAITING;
        /// <summary>
        /// A new worker is created each time a deletion starts.
        /// </summary>
        private BackgroundWorker bkWorker = null;

        // -----------------
        // | public methods
        // -----------------

        public DeleteWindow(PlayListWindow parent_)
        {
            this.InitializeComponent();

            List<Control> buttons = new List<Control>();
            buttons.Add(this.buttonExecute);
            buttons.Add(this.buttonCancel);
            buttons.Add(this.buttonOK);

            // Each font is scaled by MainForm.Instance.FontMulti, e.g. 9.75 pt times 1.2 gives
            // 11.7 pt; the two-argument Font constructor gives a regular style measured in points.
            foreach (Control ctrl in buttons)
            {
                ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * MainForm.Instance.FontMulti);
            }

            List<Control> labels = new List<Control>();
            labels.Add(this.labelExplain);

            foreach (Control ctrl in labels)
            {
                ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * MainForm.Instance.FontMulti);
            }

            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.TopMost = true;

            this.parentWnd = parent_;

            this.Text = Properties.Resources.STRING_DELETE;
            this.buttonExecute.Text = Properties.Resources.STRING_EXECUTE;
            this.buttonCancel.Text = Properties.Resources.STRING_CANCEL;
            this.buttonOK.Text = Properties.Resources.STRING_OK;

            // Sets the WAITING label and buttons before the form is first shown.
            this.SetFormState(DELETE_STATE.WAITING);

            this.buttonExecute.Click += this.ButtonExecute_Click;
            this.buttonCancel.Click += this.ButtonCancel_Click;
            this.buttonOK.Click += this.ButtonOK_Click;

            // FormVisibleChanged is what starts a deletion once the form is shown in EXECUTING.
            this.VisibleChanged += this.FormVisibleChanged;
            this.FormClosing += this.Form_Closing;

            // With no control box, the user closes the form through the Cancel and OK buttons, and
            // both call Close.
            this.ControlBox = false;
        }

        /// <summary>
        /// Records the state and sets the label and the three buttons. OK sits in the same row as
        /// Execute and Cancel, so only one of those sets is visible at a time. Any value not listed
        /// falls back to the WAITING layout.
        /// </summary>
        private void SetFormState(DELETE_STATE state_)
        {
            this.state = state_;

            switch (state_)
            {
                case DELETE_STATE.WAITING:
                default:

                    this.labelExplain.Text = Properties.Resources.STRING_DELETE_INFO;
                    this.buttonOK.Visible = false;
                    this.buttonExecute.Visible = this.buttonCancel.Visible = true;

                    break;

                case DELETE_STATE.EXECUTING:

                    this.labelExplain.Text = Properties.Resources.STRING_EXECUTING;
                    // Nothing can be clicked while files are being deleted.
                    this.buttonOK.Visible = this.buttonExecute.Visible = this.buttonCancel.Visible = false;

                    break;

                case DELETE_STATE.DONE:

                    this.labelExplain.Text = Properties.Resources.STRING_DELETE_DONE;
                    this.buttonOK.Visible = true;
                    this.buttonExecute.Visible = this.buttonCancel.Visible = false;

                    break;

                case DELETE_STATE.ERROR:

                    this.labelExplain.Text = Properties.Resources.STRING_DELETE_ERROR;
                    this.buttonOK.Visible = true;
                    this.buttonExecute.Visible = this.buttonCancel.Visible = false;

                    break;
            }
        }

        // -----------------
        // | event handler
        // -----------------

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // A close for any other reason passes through unchanged; a user close is cancelled
            // here and handled as a hide.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;

            // EXECUTING has no case, so a close during deletion is cancelled and does nothing
            // else.
            switch (this.state)
            {
                case DELETE_STATE.WAITING:

                    this.Visible = false;
                    this.SetFormState(DELETE_STATE.WAITING);
                    this.parentWnd.ExitToNormalMode();

                    break;

                case DELETE_STATE.DONE:
                case DELETE_STATE.ERROR:

                    this.Visible = false;
                    // Files on disk may have been removed, so the play list is reloaded before the
                    // parent leaves delete mode.
                    this.RefreshList();
                    this.SetFormState(DELETE_STATE.WAITING);
                    parentWnd.ExitToNormalMode();

                    break;
            }
        }


        private void FormVisibleChanged(object sender, EventArgs e)
        {
            // Hiding the form also raises this event, as does the new show from
            // ButtonExecute_Click; only a show while in EXECUTING starts the work.
            if (this.Visible && this.state == DELETE_STATE.EXECUTING)
            {
                this.bkWorker = new BackgroundWorker();
                this.bkWorker.DoWork += this.BgWorker_DoWork;
                this.bkWorker.RunWorkerCompleted += this.BgWorker_Completed;

                // 再生を止める
                MainForm.Instance.Player.Stop();
                DsPlayer.VideoPlayer.PLAYSTATE playState;
                // Polls the player state on the UI thread and pumps messages until the state is
                // neither PLAYING nor PAUSE, so deletion starts only after playback has left those
                // states.
                do
                {
                    playState = MainForm.Instance.Player.PlayState;
                    System.Windows.Forms.Application.DoEvents();
                }
                while (playState == DsPlayer.VideoPlayer.PLAYSTATE.PLAYING || playState == DsPlayer.VideoPlayer.PLAYSTATE.PAUSE);


                // 非同期処理
                this.bkWorker.RunWorkerAsync();
                return;
            }
        }

        /// <summary>
        /// For each video entry it deletes FilePath and then InfoFilePath, and for each photo only
        /// FilePath. It stops at the first failure, and files already deleted stay deleted. With 2
        /// videos and 1 photo that is up to 5 deletions. If both dictionaries are empty it returns
        /// false, which the worker turns into ERROR.
        /// </summary>
        private bool DeleteFiles()
        {
            Dictionary<string, DCFInfo> videos = this.parentWnd.VideoDelete;
            Dictionary<string, DCFInfo> photos = this.parentWnd.PictDelete;

            if (videos.Count == 0 && photos.Count == 0)
            {
                return false;
            }

            // 要素ファイルを削除
            foreach (KeyValuePair<string, DCFInfo> pair in videos)
            {
                if (!DeleteFile(pair.Value.FilePath))
                {
                    return false;
                }


                if (!DeleteFile(pair.Value.InfoFilePath))
                {
                    return false;
                }

            }

            foreach (KeyValuePair<string, DCFInfo> pair in photos)
            {
                if (!DeleteFile(pair.Value.FilePath))
                {
                    return false;
                }

            }

            return true;

        }

        /// <summary>
        /// Returns true when the delete ran, or when it was skipped because the file's directory
        /// does not exist; File.Delete does not throw for a missing file in a directory that
        /// exists. An exception is logged together with the path and gives false.
        /// </summary>
        private bool DeleteFile(string path_)
        {
            bool bRet = false;
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(path_)))
                {
                    File.Delete(path_);
                }
                bRet = true;
            }
            catch (Exception e)
            {
                MainForm.Log.Write("{1} を削除中にエラー発生 : {0}", e, path_);
            }
            return bRet;
        }

        /// <summary>
        /// Refreshes the play list with an empty folder, pumps messages and waits 500 ms, then
        /// refreshes again with the folder saved beforehand, so the list is rebuilt for the same
        /// folder.
        /// </summary>
        private void RefreshList()
        {
            string currentFolder = MainForm.Instance.BaseFolder;
            MainForm.Instance.RefreshPlayList(string.Empty);
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(500);
            MainForm.Instance.RefreshPlayList(currentFolder);
        }

        private void ButtonExecute_Click(object sender, EventArgs e)
        {
            Dictionary<string, DCFInfo> videos = this.parentWnd.VideoDelete;
            Dictionary<string, DCFInfo> photos = this.parentWnd.PictDelete;

            // If nothing is selected, Execute does nothing and the state stays WAITING.
            if (videos.Count == 0 && photos.Count == 0)
            {
                return;
            }

            // 『選択アイテムを削除します。この操作は取り消せません。実行しますか？』
            if (MessageBox.Show(Properties.Resources.STRING_CONFIRM_DELETE, Properties.Resources.STRING_DELETE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // 削除開始
            this.Visible = false;
            // ShowDialog cannot be called on a form that is already visible, hence the hide. The
            // state is set before the call, so the show that ShowDialog raises already sees
            // EXECUTING.
            this.SetFormState(DELETE_STATE.EXECUTING);

            this.ShowDialog();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on a worker thread. It pauses 500 ms, deletes the files, then pauses 500 ms again,
        /// so a run lasts at least about one second, and it puts the resulting state in e.Result.
        /// </summary>
        private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            Thread.Sleep(500);

            // 非同期処理
            e.Result = this.DeleteFiles() ? DELETE_STATE.DONE :  DELETE_STATE.ERROR;

            Thread.Sleep(500);
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread it was started from, so the DONE or ERROR
        /// state can update the controls directly.
        /// </summary>
        private void BgWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            this.SetFormState((DELETE_STATE)e.Result);
        }
    }

}
