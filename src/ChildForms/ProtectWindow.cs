/*
 * Shows an always-on-top explanation dialog for the playlist's protect mode, with fonts scaled by
 * the main form's FontMulti. The same instance is reused: a user close or the OK button hides it
 * and calls the owning list's ExitToNormalMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 運転保護モードの説明ウィンドウ
    /// PlayListWindow.EnterProtectMode がリストの横に表示し、閉じるとリストを通常モードに戻す。
    /// </summary>
    public partial class ProtectWindow : Form
    {
        // -----------------
        // | member
        // -----------------

        private PlayListWindow parentWnd = null;

        // -----------------
        // | public methods
        // -----------------

        public ProtectWindow(PlayListWindow parent_)
        {
            this.InitializeComponent();

            foreach (Control ctrl in new Control[] { this.buttonOK, this.labelExplain })
            {
                // Replaces each designer font with a scaled copy: for example, 9.75 pt × 1.5 gives
                // 14.625 pt.
                ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * MainForm.Instance.FontMulti);
            }

            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.TopMost = true;

            this.parentWnd = parent_;

            this.Text = Properties.Resources.STRING_PROTECT;
            this.labelExplain.Text = Properties.Resources.STRING_PROTECT_INFO;
            this.buttonOK.Text = Properties.Resources.STRING_OK;

            this.buttonOK.Click += this.ButtonOK_Click;
            this.FormClosing += this.Form_Closing;

            this.ControlBox = false;
        }

        // -----------------
        // | event handler
        // -----------------

        /// <summary>
        /// ユーザー操作で閉じられたときは閉じる代わりに隠し、リストを通常モードに戻す（ウィンドウは使い回す）
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            // The close is cancelled so the window can be shown again; the list is then switched
            // back to normal mode.
            e.Cancel = true;

            this.Visible = false;
            this.parentWnd.ExitToNormalMode();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing with UserClosing as the reason, so OK follows the same
            // hide-and-restore path as the title-bar close.
            this.Close();
        }
    }

}
