/*
 * Shows a dialog with the application name, its product version and the license texts of five
 * libraries, each on its own tab. The constructor scales the fonts, sets the captions from
 * resources and fills one StringBuilder per library. The Load handler then copies each builder
 * into its read-only text box. Because the designer sets KeyPreview, Escape reaches the form and
 * closes it even while a text box has focus.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// VERSION情報画面
    /// </summary>
    public partial class VersionDialog : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm_">MainForm</param>
        public VersionDialog(MainForm mainForm_)
        {
            mainForm = mainForm_;

            // This must run before the font loop, because the labels and the tab control are
            // created here and are still null before it.
            InitializeComponent();

            System.Collections.Generic.List<Control> controls = new System.Collections.Generic.List<Control>
            {
                originalTabControl1,
                label_AppName,
                label_AppVer
            };

            foreach (Control control in controls)
            {
                // Only the name and the size are kept, so a FontMulti of 1.5 turns a 9-point font
                // into a 13.5-point one. The text boxes set no font of their own, so they take the
                // tab control's scaled font.
                control.Font = new System.Drawing.Font(control.Font.Name, control.Font.Size * MainForm.Instance.FontMulti);
            }

            Text = Resources.STRING_VERSION;
            label_AppName.Text = Resources.STRING_APPNAME;
            label_AppVer.Text = Resources.STRING_VERSION + " : " + MainForm.Instance.Version.ProductVersion;
            StartPosition = FormStartPosition.CenterParent;
            directShowNet.AppendLine(Resources.DirectShowNet);
            sharpDX.AppendLine(Resources.SharpDX);
            mediaInfoLib.AppendLine(Resources.MediaInfoLib);
            mediaInfoWrapper.AppendLine(Resources.MediaInfoWrapper);
            gdcl.AppendLine(Resources.GDCL_Mpeg_4_Demultiplexer);
        }
        
        /// <summary>
        /// Each builder holds its resource text followed by the line break that AppendLine adds.
        /// </summary>
        private void VersionDialog_Load(object sender, EventArgs e)
        {
            textBoxDirectShowNet.Text = directShowNet.ToString();
            textBoxSharpDX.Text = sharpDX.ToString();
            textBoxMediaInfoLib.Text = mediaInfoLib.ToString();
            textBoxMediaInfoWrapper.Text = mediaInfoWrapper.ToString();
            textBoxGdcl.Text = gdcl.ToString();
        }

        private void VersionDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        
        // メインフォームオブジェクト
        private MainForm mainForm;

        //以下5個の文字列ビルダーに、オープンソースライセンス情報を取り込む
        private StringBuilder directShowNet = new StringBuilder();
        private StringBuilder sharpDX = new StringBuilder();
        private StringBuilder mediaInfoLib = new StringBuilder();
        private StringBuilder mediaInfoWrapper = new StringBuilder();
        private StringBuilder gdcl = new StringBuilder();
    }
}
