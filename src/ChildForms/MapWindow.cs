/*
 * Hosts the map WebBrowser and sets the form itself as ObjectForScripting, so page script can call
 * back into the app through the public bridge methods. The map has two modes handled by MainForm:
 * attached, shown here by FormBorderStyle.None, and detached, a sizable window. The Divide button
 * switches between the two modes, and the tooltips are reset to match each one. A close request
 * other than an application exit is cancelled and turned into reattaching, so the instance
 * persists. Marker clicks, reloads and hiding are passed on to MainForm.Instance, while map moves
 * update the coordinate label here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    [ComVisible(true)]
    public partial class MapWindow : Form
    {
        //////////////////////
        // DLL Import
        /////////////////////

        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        static extern IntPtr FindWindowByCaption(IntPtr zeroOnly, string lpWindowName);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// One ToolTip serves the toolbar buttons; SetToolTip clears and refills it on each change
        /// of mode.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        ///////////////////////
        // constructor
        //////////////////////

        public MapWindow()
        {
            this.InitializeComponent();

            List<Control> labels = new List<Control>();
            labels.Add(this.label2);
            labels.Add(this.labelLatLon);

            foreach (Control ctrl in labels)
            {
                // Each label font is scaled by MainForm.Instance.FontMulti, e.g. 11.25 pt times 2
                // gives 22.5 pt.
                ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * MainForm.Instance.FontMulti);
            }

            this.label2.Text = Properties.Resources.STRING_MAP;
        }

        //////////////////////
        // properties
        /////////////////////

        public WebBrowser Browser
        {
            get
            {
                return mapBrowser;
            }
            set
            {
                mapBrowser = value;
            }
        }

        public Size PreviousSize
        {
            get;
            set;
        }


        ///////////////////////
        // javascript bridge
        //////////////////////


        public void OnEventMarkerClick(string value)
        {
            // Called from page script through ObjectForScripting; the value string is passed to
            // MainForm unchanged.
            MainForm.Instance.OnEventMarkerClick(value);
        }

        public void OnFileMarkerClick(string value)
        {
            MainForm.Instance.OnFileMarkerClick(value);
        }

        public void OnMapMoved(string value)
        {
            // Expects "lon,lat" with at least one comma; any fields after the second are ignored.
            // Every E or W and every N or S letter is replaced by its resource text, so
            // "139.70E,35.60N" gives 139.70 plus the east text and 35.60 plus the north text,
            // joined by two spaces.
            string[] split = value.Split(new char[] { ',' });
            string lonText = split[0]
                .Replace("E", Properties.Resources.STRING_LON_E)
                .Replace("W", Properties.Resources.STRING_LON_W);
            string latText = split[1]
                .Replace("N", Properties.Resources.STRING_LAT_N)
                .Replace("S", Properties.Resources.STRING_LAT_S);

            this.labelLatLon.Text = lonText + "  " + latText;

        }


        /////////////////////
        // event handler
        ////////////////////
        public void RefreshPage()
        {
            // Clears the coordinates first, so an old position is not shown until the reloaded map
            // calls OnMapMoved again.
            this.labelLatLon.Text = string.Empty;
            MainForm.Instance.RefreshPage();
        }

        private void TimerPopUp_Tick(object sender, EventArgs e)
        {
            // Looks for a top-level window titled "Web Browser". Only if it exists and
            // SetForegroundWindow succeeds is Enter sent to the active window and the map reset to
            // a blank page.
            IntPtr hWnd = FindWindowByCaption(IntPtr.Zero, "Web Browser");
            if (hWnd != IntPtr.Zero)
            {
                if (SetForegroundWindow(hWnd))
                {
                    SendKeys.Send("{Enter}");

                    // ページを空白に戻す
                    mapBrowser.Url = new Uri("about:blank");
                }
            }



        }

        private void BrowserWindow_Load(object sender, EventArgs e)
        {
            mapBrowser.AllowWebBrowserDrop = false;
            mapBrowser.IsWebBrowserContextMenuEnabled = true;
            mapBrowser.WebBrowserShortcutsEnabled = false;
            // Setting the form as ObjectForScripting is what makes the public bridge methods
            // reachable from script, and this needs the ComVisible attribute on the class.
            mapBrowser.ObjectForScripting = this;
            mapBrowser.ScriptErrorsSuppressed = true;
            mapBrowser.IsWebBrowserContextMenuEnabled = false;

            // Tooltip
            this.SetToolTip(true);

        }

        private void BrowserWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An application exit is let through; any other close is cancelled and reattaches the
            // map, showing the Hide button again and restoring the attached tooltips.
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            MainForm.Instance.AttachMapWindow();
            this.buttonHide.Visible = this.splitterHide.Visible = true;
            this.SetToolTip(true);

            e.Cancel = true;
        }

        private void ButtonReload_Click(object sender, EventArgs e)
        {
            // リロードボタン
            MainForm.Instance.RefreshPage();
        }

        private void ButtonDivide_Click(object sender, EventArgs e)
        {
            // None means the map is attached: it is detached and loses its Hide button. Sizable
            // means the window is detached, and it reuses the closing handler with
            // CloseReason.None to reattach. Other border styles do nothing.
            switch (this.FormBorderStyle)
            {
                case FormBorderStyle.None:

                    // フォーム表示
                    MainForm.Instance.DetachMapWindow();
                    this.buttonHide.Visible = this.splitterHide.Visible = false;
                    this.SetToolTip(false);
                    break;

                case FormBorderStyle.Sizable:

                    //フォーム非表示
                    this.BrowserWindow_FormClosing(this, new FormClosingEventArgs(CloseReason.None, true));
                    break;
            }

        }

        private void ButtonHide_Click(object sender, EventArgs e)
        {
            MainForm.Instance.HideMapPanel();
        }



        /// <summary>
        /// Clears all tooltips first so none are left from the previous mode. In detached mode the
        /// Hide button is hidden, so only Reload and Divide get a tooltip, and Divide's text
        /// changes to the attach text.
        /// </summary>
        private void SetToolTip(bool isAttached)
        {
            toolTip.RemoveAll();

            if (isAttached)
            {

                toolTip.SetToolTip(this.buttonReload, Properties.Resources.STRING_RELOAD);
                toolTip.SetToolTip(this.buttonDivide, Properties.Resources.STRING_DIVIDE);
                toolTip.SetToolTip(this.buttonHide, Properties.Resources.STRING_MINIMIZE);

            }
            else
            {

                toolTip.SetToolTip(this.buttonReload, Properties.Resources.STRING_RELOAD);
                toolTip.SetToolTip(this.buttonDivide, Properties.Resources.STRING_ATTACH);

            }
        }
    }
}
