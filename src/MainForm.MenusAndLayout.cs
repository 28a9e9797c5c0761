/*
 * Handles MainForm's menu choices for language, speed unit and recorder settings, and keeps the
 * video panel at 16:9 inside the left region. Language and unit changes store a setting and
 * restart the app. The dropdown-opening handlers redraw their check marks from Settings each time
 * a menu opens, so the marks follow the stored values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MPlayer_FormVer.ChildForms;

namespace MPlayer_FormVer
{
    public partial class MainForm : Form, IMessageFilter
    {
        private void NbMenuItem_Click(object sender, EventArgs e)
        {
            // Restarts only when SetLanguage returns true.
            if (SetLanguage("nb-NO"))
            {
                RestartApp();
            }
        }

        private void LanguageMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The order of this list must match the order of languageMenuItem's dropdown items,
            // because index i pairs the i-th culture with the i-th item, and each of those items
            // is cast to ToolStripMenuItem.
            List<string> list = new List<string>
            {
                "ja-JP",
                "en-US",
                "de-DE",
                "fr-FR",
                "es-ES",
                "nl-NL",
                "pt-PT",
                "it-IT",
                "ru-RU",
                "hu-HU",
                "pl-PL",
                "cs-CZ",
                "sv-SE",
                "fi-FI",
                "nb-NO"
            };
            // An item is checked when its culture's LCID equals Settings.LCID, so at most matching
            // items are ticked.
            for (int i = 0; i < list.Count; i++)
            {
                ((ToolStripMenuItem)languageMenuItem.DropDownItems[i]).Checked = Settings.LCID == new CultureInfo(list[i], false).LCID;
            }
        }

        private void SpeedUnitMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // A false SpeedUnit means km/h and a true one means mph.
            kmhMenuItem.Checked = !Settings.SpeedUnit;
            mphMenuItem.Checked = Settings.SpeedUnit;
        }

        private void KmhMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on a real change, so picking the unit already in use neither saves nor
            // restarts.
            if (Settings.SpeedUnit)
            {
                Settings.SpeedUnit = false;
                RestartApp();
            }
        }

        private void MphMenuItem_Click(object sender, EventArgs e)
        {
            if (!Settings.SpeedUnit)
            {
                Settings.SpeedUnit = true;
                RestartApp();
            }
        }

        private void ButtonShowMap_Click(object sender, EventArgs e)
        {
            ShowMapPanel();
        }

        private void ButtonScale_Click(object sender, EventArgs e)
        {
        }

        private void RecorderSettingMenuItem_Click(object sender, EventArgs e)
        {
            // Stops playback and returns the playlist to normal mode before the modal dialogs
            // open.
            player.Stop();
            playlistWindow.ExitToNormalMode();
            // The drive window is created once and reused on later clicks. Its Manual start
            // position is what lets the Location set below take effect.
            if (selectDriveWindow == null)
            {
                selectDriveWindow = new SelectFolderWindow(string.Empty, SelectFolderWindow.Usages.DriveSelect)
                {
                    StartPosition = FormStartPosition.Manual
                };
            }
            selectDriveWindow.Location = panel_LeftRegion.PointToScreen(new Point(0, 0));
            // Any result other than Cancel opens the settings window for the chosen folder. The
            // using block disposes that window after it closes.
            if (selectDriveWindow.ShowDialog() != DialogResult.Cancel)
            {
                using (SettingWindow settingWindow = new SettingWindow(selectDriveWindow.SelectedFolder))
                {
                    settingWindow.StartPosition = FormStartPosition.CenterParent;
                    settingWindow.ShowDialog();
                }
            }
        }

        private void MainForm_Move_or_Resize(object sender, EventArgs e)
        {
            // Skips the refresh while player is still null.
            if (player != null)
            {
                player.Refresh();
            }
        }

        private void Panel_LeftRegion_Resize(object sender, EventArgs e)
        {
            int width = panel_LeftRegion.Width;
            int availableHeight = panel_LeftRegion.Height - panel_CtrlButton.Height;
            int videoWidth;
            int videoHeight;
            // Compares width/16 with availableHeight/9 in integer math to find the limiting side.
            // Width 1600 and height 1000 give 100 < 111, so the video is 1600x900 at top offset
            // 50. Width 2000 and height 900 give 125 ≥ 100, so it is 1600x900 at left offset 200.
            if (width / 16 < availableHeight / 9)
            {
                videoWidth = width;
                videoHeight = videoWidth * 9 / 16;
                panel_MediaPlayer.Size = new Size(videoWidth, videoHeight);
                panel_MediaPlayer.Location = new Point(0, (availableHeight - videoHeight) / 2);
            }
            else
            {
                videoHeight = availableHeight;
                videoWidth = videoHeight * 16 / 9;
                panel_MediaPlayer.Size = new Size(videoWidth, videoHeight);
                panel_MediaPlayer.Location = new Point((width - videoWidth) / 2, 0);
            }
        }

        private void Panel_MediaPlayer_SizeChanged(object sender, EventArgs e)
        {
        }

        private void TabControl_SelectedChanged(object sender, EventArgs e)
        {
        }

        private void TabDoubleClicked(object sender, EventArgs e)
        {
        }

        private void MediaErrorOccured(object sender, EventArgs e)
        {
        }

        private void Picwindow_VisibleChanged(object sender, EventArgs e)
        {
            // The chart line is hidden when the picture window shows but is not restored here when
            // it hides.
            if (picWindow.Visible)
            {
                lineOnChart.Visible = false;
            }
            // This chained assignment shows the chart, the G and speed labels and the speed meter
            // only while picWindow is hidden.
            chartAccel.Visible =
                labelGXInfo.Visible =
                labelGYInfo.Visible =
                labelGZInfo.Visible =
                labelSpeedInfo.Visible =
                panelSpeedMeter.Visible = !picWindow.Visible;
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container before the base Form cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
