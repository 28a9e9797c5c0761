
namespace MPlayer_FormVer.ChildForms
{
    partial class MapWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mapBrowser = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.splitterReload = new System.Windows.Forms.Splitter();
            this.buttonReload = new OriginalButton();
            this.splitterDivide = new System.Windows.Forms.Splitter();
            this.buttonDivide = new OriginalButton();
            this.splitterHide = new System.Windows.Forms.Splitter();
            this.buttonHide = new OriginalButton();
            this.labelLatLon = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapBrowser
            // 
            this.mapBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mapBrowser.Location = new System.Drawing.Point(0, 46);
            this.mapBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.mapBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.mapBrowser.Name = "mapBrowser";
            this.mapBrowser.Size = new System.Drawing.Size(784, 516);
            this.mapBrowser.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.splitterReload);
            this.panel1.Controls.Add(this.buttonReload);
            this.panel1.Controls.Add(this.splitterDivide);
            this.panel1.Controls.Add(this.buttonDivide);
            this.panel1.Controls.Add(this.splitterHide);
            this.panel1.Controls.Add(this.buttonHide);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 30);
            this.panel1.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(661, 30);
            this.label2.TabIndex = 37;
            this.label2.Text = "MAP";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitterReload
            // 
            this.splitterReload.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterReload.Location = new System.Drawing.Point(661, 0);
            this.splitterReload.Name = "splitterReload";
            this.splitterReload.Size = new System.Drawing.Size(1, 30);
            this.splitterReload.TabIndex = 36;
            this.splitterReload.TabStop = false;
            // 
            // buttonReload
            // 
            this.buttonReload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buttonReload.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_reload;
            this.buttonReload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonReload.DisabledBackGroundImage = null;
            this.buttonReload.DisabledImage = null;
            this.buttonReload.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonReload.FlatAppearance.BorderSize = 0;
            this.buttonReload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonReload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReload.ForeColor = System.Drawing.Color.White;
            this.buttonReload.Location = new System.Drawing.Point(662, 0);
            this.buttonReload.Margin = new System.Windows.Forms.Padding(0);
            this.buttonReload.MaximumSize = new System.Drawing.Size(40, 30);
            this.buttonReload.MinimumSize = new System.Drawing.Size(40, 30);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_reload;
            this.buttonReload.NormalImage = null;
            this.buttonReload.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_reload_press;
            this.buttonReload.PressedImage = null;
            this.buttonReload.Size = new System.Drawing.Size(40, 30);
            this.buttonReload.TabIndex = 35;
            this.buttonReload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonReload.UseVisualStyleBackColor = false;
            this.buttonReload.Click += new System.EventHandler(this.ButtonReload_Click);
            // 
            // splitterDivide
            // 
            this.splitterDivide.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterDivide.Location = new System.Drawing.Point(702, 0);
            this.splitterDivide.Name = "splitterDivide";
            this.splitterDivide.Size = new System.Drawing.Size(1, 30);
            this.splitterDivide.TabIndex = 33;
            this.splitterDivide.TabStop = false;
            // 
            // buttonDivide
            // 
            this.buttonDivide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buttonDivide.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_divide;
            this.buttonDivide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDivide.DisabledBackGroundImage = null;
            this.buttonDivide.DisabledImage = null;
            this.buttonDivide.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDivide.FlatAppearance.BorderSize = 0;
            this.buttonDivide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDivide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDivide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDivide.ForeColor = System.Drawing.Color.White;
            this.buttonDivide.Location = new System.Drawing.Point(703, 0);
            this.buttonDivide.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDivide.MaximumSize = new System.Drawing.Size(40, 30);
            this.buttonDivide.MinimumSize = new System.Drawing.Size(40, 30);
            this.buttonDivide.Name = "buttonDivide";
            this.buttonDivide.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_divide;
            this.buttonDivide.NormalImage = null;
            this.buttonDivide.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_divide_press;
            this.buttonDivide.PressedImage = null;
            this.buttonDivide.Size = new System.Drawing.Size(40, 30);
            this.buttonDivide.TabIndex = 32;
            this.buttonDivide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDivide.UseVisualStyleBackColor = false;
            this.buttonDivide.Click += new System.EventHandler(this.ButtonDivide_Click);
            // 
            // splitterHide
            // 
            this.splitterHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterHide.Location = new System.Drawing.Point(743, 0);
            this.splitterHide.Name = "splitterHide";
            this.splitterHide.Size = new System.Drawing.Size(1, 30);
            this.splitterHide.TabIndex = 31;
            this.splitterHide.TabStop = false;
            // 
            // buttonHide
            // 
            this.buttonHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buttonHide.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_minimize;
            this.buttonHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHide.DisabledBackGroundImage = null;
            this.buttonHide.DisabledImage = null;
            this.buttonHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonHide.FlatAppearance.BorderSize = 0;
            this.buttonHide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonHide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHide.ForeColor = System.Drawing.Color.White;
            this.buttonHide.Location = new System.Drawing.Point(744, 0);
            this.buttonHide.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.buttonHide.MaximumSize = new System.Drawing.Size(40, 30);
            this.buttonHide.MinimumSize = new System.Drawing.Size(40, 30);
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_minimize;
            this.buttonHide.NormalImage = null;
            this.buttonHide.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_map_minimize_press;
            this.buttonHide.PressedImage = null;
            this.buttonHide.Size = new System.Drawing.Size(40, 30);
            this.buttonHide.TabIndex = 30;
            this.buttonHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonHide.UseVisualStyleBackColor = false;
            this.buttonHide.Click += new System.EventHandler(this.ButtonHide_Click);
            // 
            // labelLatLon
            // 
            this.labelLatLon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLatLon.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLatLon.ForeColor = System.Drawing.Color.White;
            this.labelLatLon.Location = new System.Drawing.Point(0, 30);
            this.labelLatLon.Name = "labelLatLon";
            this.labelLatLon.Size = new System.Drawing.Size(786, 16);
            this.labelLatLon.TabIndex = 40;
            this.labelLatLon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // MapWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.labelLatLon);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mapBrowser);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Name = "MapWindow";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowserWindow_FormClosing);
            this.Load += new System.EventHandler(this.BrowserWindow_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser mapBrowser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Splitter splitterReload;
        private OriginalButton buttonReload;
        private System.Windows.Forms.Splitter splitterDivide;
        private OriginalButton buttonDivide;
        private System.Windows.Forms.Splitter splitterHide;
        private OriginalButton buttonHide;
        private System.Windows.Forms.Label labelLatLon;
    }
}
