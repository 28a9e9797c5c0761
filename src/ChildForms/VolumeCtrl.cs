/*
 * Shows a borderless vertical volume slider that starts at the main form's current volume and
 * sends every slider change back to the main form.
 */
using System;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 音量調整ウィンドウ
    /// 音量ボタンの上に開き（MainForm.ShowHideVolumeControl）、もう一度ボタンを押すと閉じる。
    /// </summary>
    public partial class VolumeCtrl : Form
    {
        #region コンストラクタ

        public VolumeCtrl()
        {
            this.InitializeComponent();

            // 現在の再生音量から始める
            int volume = MainForm.Instance.GetMediaPlayerVolume();
            // The volume is clamped into the slider's range of 0 to 100, because setting a
            // TrackBar Value outside that range throws.
            this.trackBarVolume.Value = Math.Max(this.trackBarVolume.Minimum, Math.Min(this.trackBarVolume.Maximum, volume));

            // The handler is attached only after the starting value is set, so opening the window
            // does not write the volume back.
            this.trackBarVolume.ValueChanged += this.TrackBarVolume_ValueChanged;
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// スライダーを動かすたびに再生音量（と設定値）に反映する
        /// </summary>
        private void TrackBarVolume_ValueChanged(object sender, EventArgs e)
        {
            MainForm.Instance.SetMediaPlayerVolume(this.trackBarVolume.Value);
        }

        #endregion
    }
}
