using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    public partial class VersionDialog
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            MPlayer_FormVer.OriginalTabControl.TabProperties activeTabs = new MPlayer_FormVer.OriginalTabControl.TabProperties();
            MPlayer_FormVer.OriginalTabControl.Borders activeBorder = new MPlayer_FormVer.OriginalTabControl.Borders();
            MPlayer_FormVer.OriginalTabControl.TabProperties normalTabs = new MPlayer_FormVer.OriginalTabControl.TabProperties();
            MPlayer_FormVer.OriginalTabControl.Borders normalBorder = new MPlayer_FormVer.OriginalTabControl.Borders();
            this.label_AppName = new System.Windows.Forms.Label();
            this.label_AppVer = new System.Windows.Forms.Label();
            this.originalTabControl1 = new MPlayer_FormVer.OriginalTabControl();
            this.tabPageDshowNet = new System.Windows.Forms.TabPage();
            this.textBoxDirectShowNet = new System.Windows.Forms.RichTextBox();
            this.tabPageSharpDX = new System.Windows.Forms.TabPage();
            this.textBoxSharpDX = new System.Windows.Forms.RichTextBox();
            this.tabPageMediaInfoLib = new System.Windows.Forms.TabPage();
            this.textBoxMediaInfoLib = new System.Windows.Forms.RichTextBox();
            this.tabPageMediaInfoWrapper = new System.Windows.Forms.TabPage();
            this.tabPageGDCL = new System.Windows.Forms.TabPage();
            this.textBoxMediaInfoWrapper = new System.Windows.Forms.RichTextBox();
            this.textBoxGdcl = new System.Windows.Forms.RichTextBox();
            this.originalTabControl1.SuspendLayout();
            this.tabPageDshowNet.SuspendLayout();
            this.tabPageSharpDX.SuspendLayout();
            this.tabPageMediaInfoLib.SuspendLayout();
            this.tabPageMediaInfoWrapper.SuspendLayout();
            this.tabPageGDCL.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_AppName
            // 
            this.label_AppName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.label_AppName.BackColor = System.Drawing.Color.Transparent;
            this.label_AppName.Location = new System.Drawing.Point(2, 15);
            this.label_AppName.Name = "label_AppName";
            this.label_AppName.Size = new System.Drawing.Size(659, 23);
            this.label_AppName.TabIndex = 0;
            this.label_AppName.Text = "------------------------------";
            this.label_AppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AppVer
            // 
            this.label_AppVer.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.label_AppVer.BackColor = System.Drawing.Color.Transparent;
            this.label_AppVer.Location = new System.Drawing.Point(2, 43);
            this.label_AppVer.Name = "label_AppVer";
            this.label_AppVer.Size = new System.Drawing.Size(659, 23);
            this.label_AppVer.TabIndex = 1;
            this.label_AppVer.Text = "------------------------------";
            this.label_AppVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // originalTabControl1
            // 
            activeTabs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            activeBorder.Color = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            activeBorder.Width = 0F;
            activeTabs.Border = activeBorder;
            activeTabs.TextColor = Color.White;
            this.originalTabControl1.ActiveTabs = activeTabs;
            this.originalTabControl1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right;
            this.originalTabControl1.BgColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.originalTabControl1.Controls.Add(this.tabPageDshowNet);
            this.originalTabControl1.Controls.Add(this.tabPageSharpDX);
            this.originalTabControl1.Controls.Add(this.tabPageMediaInfoLib);
            this.originalTabControl1.Controls.Add(this.tabPageMediaInfoWrapper);
            this.originalTabControl1.Controls.Add(this.tabPageGDCL);
            this.originalTabControl1.ItemSize = new System.Drawing.Size(120, 30);
            this.originalTabControl1.Location = new System.Drawing.Point(5, 85);
            this.originalTabControl1.Multiline = true;
            this.originalTabControl1.Name = "originalTabControl1";
            normalTabs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            normalBorder.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            normalBorder.Width = 0F;
            normalTabs.Border = normalBorder;
            normalTabs.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.originalTabControl1.NormalTabs = normalTabs;
            this.originalTabControl1.SelectedIndex = 0;
            this.originalTabControl1.Size = new System.Drawing.Size(656, 474);
            this.originalTabControl1.SizeMode = TabSizeMode.Fixed;
            this.originalTabControl1.TabIndex = 12;
            this.originalTabControl1.TabSize = new System.Drawing.Size(120, 30);
            // 
            // tabPageDshowNet
            // 
            this.tabPageDshowNet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageDshowNet.Controls.Add(this.textBoxDirectShowNet);
            this.tabPageDshowNet.Location = new System.Drawing.Point(4, 34);
            this.tabPageDshowNet.Name = "tabPageDshowNet";
            this.tabPageDshowNet.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDshowNet.Size = new System.Drawing.Size(648, 436);
            this.tabPageDshowNet.TabIndex = 3;
            this.tabPageDshowNet.Text = "DirectShow.net";
            // 
            // textBoxDirectShowNet
            // 
            this.textBoxDirectShowNet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxDirectShowNet.BorderStyle = BorderStyle.None;
            this.textBoxDirectShowNet.DetectUrls = false;
            this.textBoxDirectShowNet.Dock = DockStyle.Fill;
            this.textBoxDirectShowNet.ForeColor = Color.White;
            this.textBoxDirectShowNet.Location = new System.Drawing.Point(3, 3);
            this.textBoxDirectShowNet.Name = "textBoxDirectShowNet";
            this.textBoxDirectShowNet.ReadOnly = true;
            this.textBoxDirectShowNet.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.textBoxDirectShowNet.Size = new System.Drawing.Size(642, 430);
            this.textBoxDirectShowNet.TabIndex = 3;
            this.textBoxDirectShowNet.Text = "";
            // 
            // tabPageSharpDX
            // 
            this.tabPageSharpDX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageSharpDX.Controls.Add(this.textBoxSharpDX);
            this.tabPageSharpDX.Location = new System.Drawing.Point(4, 34);
            this.tabPageSharpDX.Name = "tabPageSharpDX";
            this.tabPageSharpDX.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSharpDX.Size = new System.Drawing.Size(648, 436);
            this.tabPageSharpDX.TabIndex = 0;
            this.tabPageSharpDX.Text = "SharpDX";
            // 
            // textBoxSharpDX
            // 
            this.textBoxSharpDX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxSharpDX.BorderStyle = BorderStyle.None;
            this.textBoxSharpDX.DetectUrls = false;
            this.textBoxSharpDX.Dock = DockStyle.Fill;
            this.textBoxSharpDX.ForeColor = Color.White;
            this.textBoxSharpDX.Location = new System.Drawing.Point(3, 3);
            this.textBoxSharpDX.Name = "textBoxSharpDX";
            this.textBoxSharpDX.ReadOnly = true;
            this.textBoxSharpDX.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.textBoxSharpDX.Size = new System.Drawing.Size(642, 430);
            this.textBoxSharpDX.TabIndex = 0;
            this.textBoxSharpDX.Text = "";
            // 
            // tabPageMediaInfoLib
            // 
            this.tabPageMediaInfoLib.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageMediaInfoLib.Controls.Add(this.textBoxMediaInfoLib);
            this.tabPageMediaInfoLib.Location = new System.Drawing.Point(4, 34);
            this.tabPageMediaInfoLib.Name = "tabPageMediaInfoLib";
            this.tabPageMediaInfoLib.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMediaInfoLib.Size = new System.Drawing.Size(648, 436);
            this.tabPageMediaInfoLib.TabIndex = 2;
            this.tabPageMediaInfoLib.Text = "MediaInfoLib";
            // 
            // textBoxMediaInfoLib
            // 
            this.textBoxMediaInfoLib.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxMediaInfoLib.BorderStyle = BorderStyle.None;
            this.textBoxMediaInfoLib.DetectUrls = false;
            this.textBoxMediaInfoLib.Dock = DockStyle.Fill;
            this.textBoxMediaInfoLib.ForeColor = Color.White;
            this.textBoxMediaInfoLib.Location = new System.Drawing.Point(3, 3);
            this.textBoxMediaInfoLib.Name = "textBoxMediaInfoLib";
            this.textBoxMediaInfoLib.ReadOnly = true;
            this.textBoxMediaInfoLib.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.textBoxMediaInfoLib.Size = new System.Drawing.Size(642, 430);
            this.textBoxMediaInfoLib.TabIndex = 1;
            this.textBoxMediaInfoLib.Text = "";
            // 
            // tabPageMediaInfoWrapper
            // 
            this.tabPageMediaInfoWrapper.BackColor = Color.FromArgb(48, 48, 48);
            this.tabPageMediaInfoWrapper.Controls.Add(this.textBoxMediaInfoWrapper);
            this.tabPageMediaInfoWrapper.Location = new System.Drawing.Point(4, 34);
            this.tabPageMediaInfoWrapper.Name = "tabPageMediaInfoWrapper";
            this.tabPageMediaInfoWrapper.Padding = new Padding(3);
            this.tabPageMediaInfoWrapper.Size = new System.Drawing.Size(648, 436);
            this.tabPageMediaInfoWrapper.TabIndex = 4;
            this.tabPageMediaInfoWrapper.Text = "MediaInfo.Wrapper";
            // 
            // tabPageGDCL
            // 
            this.tabPageGDCL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.tabPageGDCL.Controls.Add(this.textBoxGdcl);
            this.tabPageGDCL.Location = new System.Drawing.Point(4, 34);
            this.tabPageGDCL.Name = "tabPageGDCL";
            this.tabPageGDCL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGDCL.Size = new System.Drawing.Size(648, 436);
            this.tabPageGDCL.TabIndex = 5;
            this.tabPageGDCL.Text = "GDCL Mpeg-4 Demultiplexer";
            // 
            // textBoxMediaInfoWrapper
            // 
            this.textBoxMediaInfoWrapper.BackColor = Color.FromArgb(48, 48, 48);
            this.textBoxMediaInfoWrapper.BorderStyle = BorderStyle.None;
            this.textBoxMediaInfoWrapper.DetectUrls = false;
            this.textBoxMediaInfoWrapper.Dock = DockStyle.Fill;
            this.textBoxMediaInfoWrapper.ForeColor = Color.White;
            this.textBoxMediaInfoWrapper.Location = new System.Drawing.Point(3, 3);
            this.textBoxMediaInfoWrapper.Name = "textBoxMediaInfoWrapper";
            this.textBoxMediaInfoWrapper.ReadOnly = true;
            this.textBoxMediaInfoWrapper.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.textBoxMediaInfoWrapper.Size = new System.Drawing.Size(642, 430);
            this.textBoxMediaInfoWrapper.TabIndex = 2;
            this.textBoxMediaInfoWrapper.Text = "";
            // 
            // textBoxGdcl
            // 
            this.textBoxGdcl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxGdcl.BorderStyle = BorderStyle.None;
            this.textBoxGdcl.DetectUrls = false;
            this.textBoxGdcl.Dock = DockStyle.Fill;
            this.textBoxGdcl.ForeColor = Color.White;
            this.textBoxGdcl.Location = new System.Drawing.Point(3, 3);
            this.textBoxGdcl.Name = "textBoxGdcl";
            this.textBoxGdcl.ReadOnly = true;
            this.textBoxGdcl.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.textBoxGdcl.Size = new System.Drawing.Size(642, 430);
            this.textBoxGdcl.TabIndex = 3;
            this.textBoxGdcl.Text = "";
            // 
            // VersionDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(66, 66, 66);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(664, 561);
            this.Controls.Add(this.originalTabControl1);
            this.Controls.Add(this.label_AppVer);
            this.Controls.Add(this.label_AppName);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.VersionDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VersionDialog_KeyDown);
            this.originalTabControl1.ResumeLayout(false);
            this.tabPageDshowNet.ResumeLayout(false);
            this.tabPageSharpDX.ResumeLayout(false);
            this.tabPageMediaInfoLib.ResumeLayout(false);
            this.tabPageMediaInfoWrapper.ResumeLayout(false);
            this.tabPageGDCL.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        //以下、VERSION情報画面の部品定義
        private IContainer components;
        private Label label_AppName;
        private Label label_AppVer;
        private OriginalTabControl originalTabControl1;
        private TabPage tabPageSharpDX;
        private RichTextBox textBoxSharpDX;
        private TabPage tabPageMediaInfoLib;
        private RichTextBox textBoxMediaInfoLib;
        private TabPage tabPageDshowNet;
        private RichTextBox textBoxDirectShowNet;
        private TabPage tabPageMediaInfoWrapper;
        private RichTextBox textBoxMediaInfoWrapper;
        private TabPage tabPageGDCL;
        private RichTextBox textBoxGdcl;
    }
}
