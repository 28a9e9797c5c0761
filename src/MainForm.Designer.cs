namespace MPlayer_FormVer {
    public partial class MainForm : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter {
        // Visual Studio デザイナーで生成されたコードブロック
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series seriesX = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series seriesY = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series seriesZ = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series seriesSpeed = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.comboBox_Drives = new System.Windows.Forms.ComboBox();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seleDirMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportKmzMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitAppMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recorderSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.huMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.czMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.svMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nbMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speedUnitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kmhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PosALLMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PosTLMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PosTRMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PosBLMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PosBRMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PosManualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelDCFNo = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_LeftRegion = new System.Windows.Forms.Panel();
            this.panel_CtrlButton = new System.Windows.Forms.Panel();
            this.button_Prev = new MPlayer_FormVer.OriginalButton();
            this.button_Stop = new MPlayer_FormVer.OriginalButton();
            this.button_Play = new MPlayer_FormVer.OriginalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.trackBarPlayPosition = new TrackBarCustom.FakeTrackBar();
            this.labelTimeDisplay = new System.Windows.Forms.Label();
            this.buttonSpeed = new MPlayer_FormVer.OriginalButton();
            this.buttonBwd = new MPlayer_FormVer.OriginalButton();
            this.button_Vol = new MPlayer_FormVer.OriginalButton();
            this.buttonFwd = new MPlayer_FormVer.OriginalButton();
            this.button_Capt = new MPlayer_FormVer.OriginalButton();
            this.button_Next = new MPlayer_FormVer.OriginalButton();
            this.label_PlayState = new System.Windows.Forms.Label();
            this.panel_MediaPlayer = new System.Windows.Forms.Panel();
            this.panelChart = new System.Windows.Forms.Panel();
            this.labelGZInfo = new System.Windows.Forms.Label();
            this.labelSpeedInfo = new System.Windows.Forms.Label();
            this.labelGYInfo = new System.Windows.Forms.Label();
            this.labelGXInfo = new System.Windows.Forms.Label();
            this.lineOnChart = new System.Windows.Forms.PictureBox();
            this.chartAccel = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.picBoxSpeedMeter = new System.Windows.Forms.PictureBox();
            this.panelBottomRegion = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelScope = new System.Windows.Forms.Panel();
            this.buttonScale = new System.Windows.Forms.Button();
            this.picboxScope = new System.Windows.Forms.PictureBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelSpeedMeter = new System.Windows.Forms.Panel();
            this.toolTipPlayPos = new System.Windows.Forms.ToolTip(this.components);
            this.panelButtonMap = new System.Windows.Forms.Panel();
            this.buttonShowMap = new MPlayer_FormVer.OriginalButton();
            this.splitterButtonMap = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTitlelist = new System.Windows.Forms.Panel();
            this.splitterMap = new System.Windows.Forms.Splitter();
            this.panelMap = new System.Windows.Forms.Panel();
            this.menuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel_LeftRegion.SuspendLayout();
            this.panel_CtrlButton.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayPosition)).BeginInit();
            this.panel_MediaPlayer.SuspendLayout();
            this.panelChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineOnChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartAccel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSpeedMeter)).BeginInit();
            this.panelBottomRegion.SuspendLayout();
            this.panelScope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxScope)).BeginInit();
            this.panelSpeedMeter.SuspendLayout();
            this.panelButtonMap.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_Drives
            // 
            this.comboBox_Drives.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_Drives.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.comboBox_Drives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Drives.DropDownWidth = 130;
            this.comboBox_Drives.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Drives.Font = new System.Drawing.Font("MS UI Gothic", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_Drives.ForeColor = System.Drawing.Color.White;
            this.comboBox_Drives.FormattingEnabled = true;
            this.comboBox_Drives.Location = new System.Drawing.Point(28, 117);
            this.comboBox_Drives.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_Drives.Name = "comboBox_Drives";
            this.comboBox_Drives.Size = new System.Drawing.Size(110, 21);
            this.comboBox_Drives.TabIndex = 1;
            this.comboBox_Drives.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Drives_SelectedIndexChanged);
            // 
            // menuStrip
            // 
            this.menuStrip.AutoSize = false;
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.menuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.settingMenuItem,
            this.languageMenuItem,
            this.speedUnitMenuItem,
            this.helpMenuItem,
            this.PosALLMenuItem,
            this.PosTLMenuItem,
            this.PosTRMenuItem,
            this.PosBLMenuItem,
            this.PosBRMenuItem,
            this.PosManualMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1014, 26);
            this.menuStrip.TabIndex = 14;
            this.menuStrip.Text = "Help";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seleDirMenuItem,
            this.exportKmzMenuItem,
            this.deleteMenuItem,
            this.protectMenuItem,
            this.backupMenuItem,
            this.exitAppMenuItem});
            this.fileMenuItem.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fileMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(42, 22);
            this.fileMenuItem.Text = "File";
            // 
            // seleDirMenuItem
            // 
            this.seleDirMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.seleDirMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.seleDirMenuItem.ForeColor = System.Drawing.Color.White;
            this.seleDirMenuItem.Name = "seleDirMenuItem";
            this.seleDirMenuItem.Size = new System.Drawing.Size(201, 24);
            this.seleDirMenuItem.Text = "Select Folder";
            this.seleDirMenuItem.Click += new System.EventHandler(SelectDirMenuItem_Click);
            // 
            // exportKmzMenuItem
            // 
            this.exportKmzMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.exportKmzMenuItem.ForeColor = System.Drawing.Color.White;
            this.exportKmzMenuItem.Name = "exportKmzMenuItem";
            this.exportKmzMenuItem.Size = new System.Drawing.Size(201, 24);
            this.exportKmzMenuItem.Text = "Export to KMZ/KML";
            this.exportKmzMenuItem.Click += new System.EventHandler(ExportKmzMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.deleteMenuItem.ForeColor = System.Drawing.Color.White;
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(201, 24);
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(DeleteMenuItem_Click);
            // 
            // protectMenuItem
            // 
            this.protectMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.protectMenuItem.ForeColor = System.Drawing.Color.White;
            this.protectMenuItem.Name = "protectMenuItem";
            this.protectMenuItem.Size = new System.Drawing.Size(201, 24);
            this.protectMenuItem.Text = "Protect/Unprotect";
            this.protectMenuItem.Click += new System.EventHandler(ProtectMenuItem_Click);
            // 
            // backupMenuItem
            // 
            this.backupMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.backupMenuItem.ForeColor = System.Drawing.Color.White;
            this.backupMenuItem.Name = "backupMenuItem";
            this.backupMenuItem.Size = new System.Drawing.Size(201, 24);
            this.backupMenuItem.Text = "Backup";
            this.backupMenuItem.Click += new System.EventHandler(BackupMenuItem_Click);
            // 
            // exitAppMenuItem
            // 
            this.exitAppMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.exitAppMenuItem.ForeColor = System.Drawing.Color.White;
            this.exitAppMenuItem.Name = "exitAppMenuItem";
            this.exitAppMenuItem.Size = new System.Drawing.Size(201, 24);
            this.exitAppMenuItem.Text = "Exit App";
            this.exitAppMenuItem.Click += new System.EventHandler(ExitAppMenuItem_Click);
            // 
            // settingMenuItem
            // 
            this.settingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recorderSettingMenuItem});
            this.settingMenuItem.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.settingMenuItem.ForeColor = System.Drawing.Color.White;
            this.settingMenuItem.Name = "settingMenuItem";
            this.settingMenuItem.Size = new System.Drawing.Size(90, 22);
            this.settingMenuItem.Text = "Setting (&S)";
            // 
            // recorderSettingMenuItem
            // 
            this.recorderSettingMenuItem.BackColor = System.Drawing.Color.FromArgb(4, 81, 115);
            this.recorderSettingMenuItem.ForeColor = System.Drawing.Color.White;
            this.recorderSettingMenuItem.Name = "recorderSettingMenuItem";
            this.recorderSettingMenuItem.Size = new System.Drawing.Size(210, 24);
            this.recorderSettingMenuItem.Text = "Recorder Setting (&R)";
            this.recorderSettingMenuItem.Click += new System.EventHandler(this.RecorderSettingMenuItem_Click);
            // 
            // languageMenuItem
            // 
            this.languageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jpMenuItem,
            this.enMenuItem,
            this.deMenuItem,
            this.frMenuItem,
            this.esMenuItem,
            this.neMenuItem,
            this.ptMenuItem,
            this.itMenuItem,
            this.ruMenuItem,
            this.huMenuItem,
            this.plMenuItem,
            this.czMenuItem,
            this.svMenuItem,
            this.fiMenuItem,
            this.nbMenuItem});
            this.languageMenuItem.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.languageMenuItem.ForeColor = System.Drawing.Color.White;
            this.languageMenuItem.Name = "languageMenuItem";
            this.languageMenuItem.Size = new System.Drawing.Size(114, 22);
            this.languageMenuItem.Text = "LANGUAGE (&L)";
            this.languageMenuItem.DropDownOpening += new System.EventHandler(this.LanguageMenuItem_DropDownOpening);
            // 
            // jpMenuItem
            // 
            this.jpMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.jpMenuItem.ForeColor = System.Drawing.Color.White;
            this.jpMenuItem.Name = "jpMenuItem";
            this.jpMenuItem.Size = new System.Drawing.Size(167, 24);
            this.jpMenuItem.Text = "日本語";
            this.jpMenuItem.Click += new System.EventHandler(JpMenuItem_Click);
            // 
            // enMenuItem
            // 
            this.enMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.enMenuItem.ForeColor = System.Drawing.Color.White;
            this.enMenuItem.Name = "enMenuItem";
            this.enMenuItem.Size = new System.Drawing.Size(167, 24);
            this.enMenuItem.Text = "ENGLISH";
            this.enMenuItem.Click += new System.EventHandler(EnMenuItem_Click);
            // 
            // deMenuItem
            // 
            this.deMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.deMenuItem.ForeColor = System.Drawing.Color.White;
            this.deMenuItem.Name = "deMenuItem";
            this.deMenuItem.Size = new System.Drawing.Size(167, 24);
            this.deMenuItem.Text = "DEUTSCH";
            this.deMenuItem.Click += new System.EventHandler(DeMenuItem_Click);
            // 
            // frMenuItem
            // 
            this.frMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.frMenuItem.ForeColor = System.Drawing.Color.White;
            this.frMenuItem.Name = "frMenuItem";
            this.frMenuItem.Size = new System.Drawing.Size(167, 24);
            this.frMenuItem.Text = "FRANÇAIS";
            this.frMenuItem.Click += new System.EventHandler(FrMenuItem_Click);
            // 
            // esMenuItem
            // 
            this.esMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.esMenuItem.ForeColor = System.Drawing.Color.White;
            this.esMenuItem.Name = "esMenuItem";
            this.esMenuItem.Size = new System.Drawing.Size(167, 24);
            this.esMenuItem.Text = "ESPAÑOL";
            this.esMenuItem.Click += new System.EventHandler(EsMenuItem_Click);
            // 
            // neMenuItem
            // 
            this.neMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.neMenuItem.ForeColor = System.Drawing.Color.White;
            this.neMenuItem.Name = "neMenuItem";
            this.neMenuItem.Size = new System.Drawing.Size(167, 24);
            this.neMenuItem.Text = "NEDERLANDS";
            this.neMenuItem.Click += new System.EventHandler(NeMenuItem_Click);
            // 
            // ptMenuItem
            // 
            this.ptMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.ptMenuItem.ForeColor = System.Drawing.Color.White;
            this.ptMenuItem.Name = "ptMenuItem";
            this.ptMenuItem.Size = new System.Drawing.Size(167, 24);
            this.ptMenuItem.Text = "PORTUGUÊS";
            this.ptMenuItem.Click += new System.EventHandler(PtMenuItem_Click);
            // 
            // itMenuItem
            // 
            this.itMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.itMenuItem.ForeColor = System.Drawing.Color.White;
            this.itMenuItem.Name = "itMenuItem";
            this.itMenuItem.Size = new System.Drawing.Size(167, 24);
            this.itMenuItem.Text = "ITALIANO";
            this.itMenuItem.Click += new System.EventHandler(ItMenuItem_Click);
            // 
            // ruMenuItem
            // 
            this.ruMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.ruMenuItem.ForeColor = System.Drawing.Color.White;
            this.ruMenuItem.Name = "ruMenuItem";
            this.ruMenuItem.Size = new System.Drawing.Size(167, 24);
            this.ruMenuItem.Text = "РУССКИЙ";
            this.ruMenuItem.Click += new System.EventHandler(RuMenuItem_Click);
            // 
            // huMenuItem
            // 
            this.huMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.huMenuItem.ForeColor = System.Drawing.Color.White;
            this.huMenuItem.Name = "huMenuItem";
            this.huMenuItem.Size = new System.Drawing.Size(167, 24);
            this.huMenuItem.Text = "MAGYAR";
            this.huMenuItem.Click += new System.EventHandler(HuMenuItem_Click);
            // 
            // plMenuItem
            // 
            this.plMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.plMenuItem.ForeColor = System.Drawing.Color.White;
            this.plMenuItem.Name = "plMenuItem";
            this.plMenuItem.Size = new System.Drawing.Size(167, 24);
            this.plMenuItem.Text = "POLSKI";
            this.plMenuItem.Click += new System.EventHandler(PlMenuItem_Click);
            // 
            // czMenuItem
            // 
            this.czMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.czMenuItem.ForeColor = System.Drawing.Color.White;
            this.czMenuItem.Name = "czMenuItem";
            this.czMenuItem.Size = new System.Drawing.Size(167, 24);
            this.czMenuItem.Text = "ČESKY";
            this.czMenuItem.Click += new System.EventHandler(CzMenuItem_Click);
            // 
            // svMenuItem
            // 
            this.svMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.svMenuItem.ForeColor = System.Drawing.Color.White;
            this.svMenuItem.Name = "svMenuItem";
            this.svMenuItem.Size = new System.Drawing.Size(167, 24);
            this.svMenuItem.Text = "SVENSKA";
            this.svMenuItem.Click += new System.EventHandler(SvMenuItem_Click);
            // 
            // fiMenuItem
            // 
            this.fiMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.fiMenuItem.ForeColor = System.Drawing.Color.White;
            this.fiMenuItem.Name = "fiMenuItem";
            this.fiMenuItem.Size = new System.Drawing.Size(167, 24);
            this.fiMenuItem.Text = "SUOMI";
            this.fiMenuItem.Click += new System.EventHandler(FiMenuItem_Click);
            // 
            // nbMenuItem
            // 
            this.nbMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.nbMenuItem.ForeColor = System.Drawing.Color.White;
            this.nbMenuItem.Name = "nbMenuItem";
            this.nbMenuItem.Size = new System.Drawing.Size(167, 24);
            this.nbMenuItem.Text = "NORSK";
            this.nbMenuItem.Click += new System.EventHandler(NbMenuItem_Click);
            // 
            // speedUnitMenuItem
            // 
            this.speedUnitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kmhMenuItem,
            this.mphMenuItem});
            this.speedUnitMenuItem.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.speedUnitMenuItem.ForeColor = System.Drawing.Color.White;
            this.speedUnitMenuItem.Name = "speedUnitMenuItem";
            this.speedUnitMenuItem.Size = new System.Drawing.Size(89, 22);
            this.speedUnitMenuItem.Text = "Speed unit";
            this.speedUnitMenuItem.DropDownOpening += new System.EventHandler(this.SpeedUnitMenuItem_DropDownOpening);
            // 
            // kmhMenuItem
            // 
            this.kmhMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.kmhMenuItem.ForeColor = System.Drawing.Color.White;
            this.kmhMenuItem.Name = "kmhMenuItem";
            this.kmhMenuItem.Size = new System.Drawing.Size(112, 24);
            this.kmhMenuItem.Text = "km/h";
            this.kmhMenuItem.Click += new System.EventHandler(this.KmhMenuItem_Click);
            // 
            // mphMenuItem
            // 
            this.mphMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.mphMenuItem.ForeColor = System.Drawing.Color.White;
            this.mphMenuItem.Name = "mphMenuItem";
            this.mphMenuItem.Size = new System.Drawing.Size(112, 24);
            this.mphMenuItem.Text = "mph";
            this.mphMenuItem.Click += new System.EventHandler(this.MphMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionMenuItem});
            this.helpMenuItem.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.helpMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(50, 22);
            this.helpMenuItem.Text = "Help";
            // 
            // versionMenuItem
            // 
            this.versionMenuItem.BackColor = System.Drawing.Color.FromArgb(34, 81, 115);
            this.versionMenuItem.ForeColor = System.Drawing.Color.White;
            this.versionMenuItem.Name = "versionMenuItem";
            this.versionMenuItem.Size = new System.Drawing.Size(124, 24);
            this.versionMenuItem.Text = "Version";
            this.versionMenuItem.Click += new System.EventHandler(VersionMenuItem_Click);
            // 
            // PosALLMenuItem
            // 
            this.PosALLMenuItem.AutoSize = false;
            this.PosALLMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PosALLMenuItem.Image = global::MPlayer_FormVer.Properties.Resources.Position_ALL_on;
            this.PosALLMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PosALLMenuItem.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.PosALLMenuItem.Name = "PosALLMenuItem";
            this.PosALLMenuItem.Size = new System.Drawing.Size(29, 20);
            this.PosALLMenuItem.Text = "ALL";
            this.PosALLMenuItem.Click += new System.EventHandler(this.PosALLMenuItem_Click);
            // 
            // PosTLMenuItem
            // 
            this.PosTLMenuItem.AutoSize = false;
            this.PosTLMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PosTLMenuItem.Image = global::MPlayer_FormVer.Properties.Resources.Position_TL_off;
            this.PosTLMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PosTLMenuItem.Name = "PosTLMenuItem";
            this.PosTLMenuItem.Size = new System.Drawing.Size(29, 20);
            this.PosTLMenuItem.Text = "TLfff";
            this.PosTLMenuItem.Click += new System.EventHandler(this.PosTLMenuItem_Click);
            // 
            // PosTRMenuItem
            // 
            this.PosTRMenuItem.AutoSize = false;
            this.PosTRMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PosTRMenuItem.Image = global::MPlayer_FormVer.Properties.Resources.Position_TR_off;
            this.PosTRMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PosTRMenuItem.Name = "PosTRMenuItem";
            this.PosTRMenuItem.Size = new System.Drawing.Size(29, 20);
            this.PosTRMenuItem.Text = "TR";
            this.PosTRMenuItem.Click += new System.EventHandler(this.PosTRMenuItem_Click);
            // 
            // PosBLMenuItem
            // 
            this.PosBLMenuItem.AutoSize = false;
            this.PosBLMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PosBLMenuItem.Image = global::MPlayer_FormVer.Properties.Resources.Position_BL_off;
            this.PosBLMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PosBLMenuItem.Name = "PosBLMenuItem";
            this.PosBLMenuItem.Size = new System.Drawing.Size(29, 20);
            this.PosBLMenuItem.Text = "BL";
            this.PosBLMenuItem.Click += new System.EventHandler(this.PosBLMenuItem_Click);
            // 
            // PosBRMenuItem
            // 
            this.PosBRMenuItem.AutoSize = false;
            this.PosBRMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PosBRMenuItem.Image = global::MPlayer_FormVer.Properties.Resources.Position_BR_off;
            this.PosBRMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PosBRMenuItem.Name = "PosBRMenuItem";
            this.PosBRMenuItem.Size = new System.Drawing.Size(29, 20);
            this.PosBRMenuItem.Text = "BR";
            this.PosBRMenuItem.Click += new System.EventHandler(this.PosBRMenuItem_Click);
            // 
            // PosManualMenuItem
            // 
            this.PosManualMenuItem.AutoSize = false;
            this.PosManualMenuItem.Image = global::MPlayer_FormVer.Properties.Resources.Position_Manual_off;
            this.PosManualMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PosManualMenuItem.Name = "PosManualMenuItem";
            this.PosManualMenuItem.Size = new System.Drawing.Size(29, 20);
            this.PosManualMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.PosManualMenuItem.Click += new System.EventHandler(this.PosManualMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelFileName,
            this.labelDCFNo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 596);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1014, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelFileName
            // 
            this.labelFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F);
            this.labelFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(0, 17);
            // 
            // labelDCFNo
            // 
            this.labelDCFNo.BackColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.labelDCFNo.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDCFNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelDCFNo.Name = "labelDCFNo";
            this.labelDCFNo.Size = new System.Drawing.Size(999, 17);
            this.labelDCFNo.Spring = true;
            this.labelDCFNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDCFNo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // panel_LeftRegion
            // 
            this.panel_LeftRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_LeftRegion.BackColor = System.Drawing.Color.Black;
            this.panel_LeftRegion.Controls.Add(this.panel_CtrlButton);
            this.panel_LeftRegion.Controls.Add(this.panel_MediaPlayer);
            this.panel_LeftRegion.Location = new System.Drawing.Point(0, 25);
            this.panel_LeftRegion.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.panel_LeftRegion.Name = "panel_LeftRegion";
            this.panel_LeftRegion.Size = new System.Drawing.Size(588, 412);
            this.panel_LeftRegion.TabIndex = 24;
            // 
            // panel_CtrlButton
            // 
            this.panel_CtrlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.panel_CtrlButton.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel_CtrlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_CtrlButton.Controls.Add(this.button_Prev);
            this.panel_CtrlButton.Controls.Add(this.button_Stop);
            this.panel_CtrlButton.Controls.Add(this.button_Play);
            this.panel_CtrlButton.Controls.Add(this.panel1);
            this.panel_CtrlButton.Controls.Add(this.buttonSpeed);
            this.panel_CtrlButton.Controls.Add(this.buttonBwd);
            this.panel_CtrlButton.Controls.Add(this.button_Vol);
            this.panel_CtrlButton.Controls.Add(this.buttonFwd);
            this.panel_CtrlButton.Controls.Add(this.button_Capt);
            this.panel_CtrlButton.Controls.Add(this.button_Next);
            this.panel_CtrlButton.Controls.Add(this.label_PlayState);
            this.panel_CtrlButton.Location = new System.Drawing.Point(0, 359);
            this.panel_CtrlButton.Name = "panel_CtrlButton";
            this.panel_CtrlButton.Size = new System.Drawing.Size(588, 52);
            this.panel_CtrlButton.TabIndex = 1;
            // 
            // button_Prev
            // 
            this.button_Prev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Prev.BackColor = System.Drawing.Color.Transparent;
            this.button_Prev.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_prev;
            this.button_Prev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Prev.DisabledBackGroundImage = null;
            this.button_Prev.DisabledImage = null;
            this.button_Prev.FlatAppearance.BorderSize = 0;
            this.button_Prev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Prev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Prev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Prev.Location = new System.Drawing.Point(80, 27);
            this.button_Prev.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Prev.Name = "button_Prev";
            this.button_Prev.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_prev;
            this.button_Prev.NormalImage = null;
            this.button_Prev.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_prev_press;
            this.button_Prev.PressedImage = null;
            this.button_Prev.Size = new System.Drawing.Size(58, 20);
            this.button_Prev.TabIndex = 29;
            this.button_Prev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Prev.UseVisualStyleBackColor = false;
            this.button_Prev.Click += new System.EventHandler(this.Button_Prev_Click);
            // 
            // button_Stop
            // 
            this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Stop.BackColor = System.Drawing.Color.Transparent;
            this.button_Stop.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_stop;
            this.button_Stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Stop.DisabledBackGroundImage = null;
            this.button_Stop.DisabledImage = null;
            this.button_Stop.FlatAppearance.BorderSize = 0;
            this.button_Stop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Stop.Location = new System.Drawing.Point(140, 27);
            this.button_Stop.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_stop;
            this.button_Stop.NormalImage = null;
            this.button_Stop.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_stop_press;
            this.button_Stop.PressedImage = null;
            this.button_Stop.Size = new System.Drawing.Size(58, 20);
            this.button_Stop.TabIndex = 28;
            this.button_Stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Stop.UseVisualStyleBackColor = false;
            this.button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
            // 
            // button_Play
            // 
            this.button_Play.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Play.BackColor = System.Drawing.Color.Transparent;
            this.button_Play.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_play;
            this.button_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Play.DisabledBackGroundImage = null;
            this.button_Play.DisabledImage = null;
            this.button_Play.FlatAppearance.BorderSize = 0;
            this.button_Play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Play.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Play.Location = new System.Drawing.Point(200, 27);
            this.button_Play.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Play.Name = "button_Play";
            this.button_Play.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_play;
            this.button_Play.NormalImage = null;
            this.button_Play.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_play_press;
            this.button_Play.PressedImage = null;
            this.button_Play.Size = new System.Drawing.Size(58, 20);
            this.button_Play.TabIndex = 27;
            this.button_Play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Play.UseVisualStyleBackColor = false;
            this.button_Play.Click += new System.EventHandler(this.Button_Play_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.panel1.Controls.Add(this.trackBarPlayPosition);
            this.panel1.Controls.Add(this.labelTimeDisplay);
            this.panel1.Location = new System.Drawing.Point(0, -3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(588, 25);
            this.panel1.TabIndex = 2;
            // 
            // trackBarPlayPosition
            // 
            this.trackBarPlayPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.trackBarPlayPosition.BarColorSelected = System.Drawing.Color.FromArgb(47, 107, 145);
            this.trackBarPlayPosition.BarColorUnselected = System.Drawing.Color.FromArgb(147, 147, 147);
            this.trackBarPlayPosition.Location = new System.Drawing.Point(0, 1);
            this.trackBarPlayPosition.Maximum = 0;
            this.trackBarPlayPosition.Name = "trackBarPlayPosition";
            this.trackBarPlayPosition.Size = new System.Drawing.Size(449, 25);
            this.trackBarPlayPosition.TabIndex = 2;
            this.trackBarPlayPosition.TabStop = false;
            this.trackBarPlayPosition.Thick = 3;
            this.trackBarPlayPosition.ThickSelected = 4;
            this.trackBarPlayPosition.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
            this.trackBarPlayPosition.ThumbSize = new System.Drawing.Size(19, 19);
            this.trackBarPlayPosition.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            this.trackBarPlayPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseDown);
            this.trackBarPlayPosition.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBar_MouseUp);
            // 
            // labelTimeDisplay
            // 
            this.labelTimeDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimeDisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelTimeDisplay.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTimeDisplay.ForeColor = System.Drawing.Color.White;
            this.labelTimeDisplay.Location = new System.Drawing.Point(445, 4);
            this.labelTimeDisplay.Name = "labelTimeDisplay";
            this.labelTimeDisplay.Size = new System.Drawing.Size(140, 20);
            this.labelTimeDisplay.TabIndex = 13;
            this.labelTimeDisplay.Text = "--:--:--/--:--:--";
            this.labelTimeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSpeed
            // 
            this.buttonSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSpeed.BackColor = System.Drawing.Color.Transparent;
            this.buttonSpeed.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_X1;
            this.buttonSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSpeed.DisabledBackGroundImage = null;
            this.buttonSpeed.DisabledImage = null;
            this.buttonSpeed.FlatAppearance.BorderSize = 0;
            this.buttonSpeed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSpeed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSpeed.Location = new System.Drawing.Point(489, 27);
            this.buttonSpeed.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonSpeed.Name = "buttonSpeed";
            this.buttonSpeed.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_X1;
            this.buttonSpeed.NormalImage = null;
            this.buttonSpeed.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_X1_press;
            this.buttonSpeed.PressedImage = null;
            this.buttonSpeed.Size = new System.Drawing.Size(30, 20);
            this.buttonSpeed.TabIndex = 26;
            this.buttonSpeed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSpeed.UseVisualStyleBackColor = false;
            this.buttonSpeed.Click += new System.EventHandler(this.ButtonSpeed_Click);
            this.buttonSpeed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonSpeed_MouseDown);
            this.buttonSpeed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonSpeed_MouseUp);
            // 
            // buttonBwd
            // 
            this.buttonBwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBwd.BackColor = System.Drawing.Color.Transparent;
            this.buttonBwd.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Bwd;
            this.buttonBwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonBwd.DisabledBackGroundImage = null;
            this.buttonBwd.DisabledImage = null;
            this.buttonBwd.FlatAppearance.BorderSize = 0;
            this.buttonBwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonBwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonBwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBwd.Location = new System.Drawing.Point(7, 27);
            this.buttonBwd.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonBwd.Name = "buttonBwd";
            this.buttonBwd.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Bwd;
            this.buttonBwd.NormalImage = null;
            this.buttonBwd.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Bwd_press;
            this.buttonBwd.PressedImage = null;
            this.buttonBwd.Size = new System.Drawing.Size(30, 20);
            this.buttonBwd.TabIndex = 19;
            this.buttonBwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonBwd.UseVisualStyleBackColor = false;
            this.buttonBwd.Click += new System.EventHandler(this.ButtonBwd_Click);
            // 
            // button_Vol
            // 
            this.button_Vol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Vol.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.button_Vol.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_vol;
            this.button_Vol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Vol.DisabledBackGroundImage = null;
            this.button_Vol.DisabledImage = null;
            this.button_Vol.FlatAppearance.BorderSize = 0;
            this.button_Vol.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Vol.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Vol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Vol.Location = new System.Drawing.Point(523, 27);
            this.button_Vol.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Vol.Name = "button_Vol";
            this.button_Vol.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_vol;
            this.button_Vol.NormalImage = null;
            this.button_Vol.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_vol_press;
            this.button_Vol.PressedImage = null;
            this.button_Vol.Size = new System.Drawing.Size(60, 20);
            this.button_Vol.TabIndex = 15;
            this.button_Vol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Vol.UseVisualStyleBackColor = false;
            this.button_Vol.Click += new System.EventHandler(this.Button_Vol_Click);
            // 
            // buttonFwd
            // 
            this.buttonFwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFwd.BackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Fwd;
            this.buttonFwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonFwd.DisabledBackGroundImage = null;
            this.buttonFwd.DisabledImage = null;
            this.buttonFwd.FlatAppearance.BorderSize = 0;
            this.buttonFwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonFwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFwd.Location = new System.Drawing.Point(39, 27);
            this.buttonFwd.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.buttonFwd.Name = "buttonFwd";
            this.buttonFwd.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Fwd;
            this.buttonFwd.NormalImage = null;
            this.buttonFwd.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_Fwd_press;
            this.buttonFwd.PressedImage = null;
            this.buttonFwd.Size = new System.Drawing.Size(30, 20);
            this.buttonFwd.TabIndex = 18;
            this.buttonFwd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonFwd.UseVisualStyleBackColor = false;
            this.buttonFwd.Click += new System.EventHandler(this.ButtonFwd_Click);
            // 
            // button_Capt
            // 
            this.button_Capt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Capt.BackColor = System.Drawing.Color.Transparent;
            this.button_Capt.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_capture;
            this.button_Capt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Capt.DisabledBackGroundImage = null;
            this.button_Capt.DisabledImage = null;
            this.button_Capt.FlatAppearance.BorderSize = 0;
            this.button_Capt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Capt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Capt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Capt.Location = new System.Drawing.Point(329, 27);
            this.button_Capt.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Capt.Name = "button_Capt";
            this.button_Capt.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_capture;
            this.button_Capt.NormalImage = null;
            this.button_Capt.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_capture_press;
            this.button_Capt.PressedImage = null;
            this.button_Capt.Size = new System.Drawing.Size(58, 20);
            this.button_Capt.TabIndex = 14;
            this.button_Capt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Capt.UseVisualStyleBackColor = false;
            this.button_Capt.Click += new System.EventHandler(this.Button_Capt_Click);
            // 
            // button_Next
            // 
            this.button_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Next.BackColor = System.Drawing.Color.Transparent;
            this.button_Next.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_next;
            this.button_Next.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Next.DisabledBackGroundImage = null;
            this.button_Next.DisabledImage = null;
            this.button_Next.FlatAppearance.BorderSize = 0;
            this.button_Next.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Next.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Next.Location = new System.Drawing.Point(260, 27);
            this.button_Next.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.button_Next.Name = "button_Next";
            this.button_Next.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_next;
            this.button_Next.NormalImage = null;
            this.button_Next.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_next_press;
            this.button_Next.PressedImage = null;
            this.button_Next.Size = new System.Drawing.Size(58, 20);
            this.button_Next.TabIndex = 9;
            this.button_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Next.UseVisualStyleBackColor = false;
            this.button_Next.Click += new System.EventHandler(this.Button_Next_Click);
            // 
            // label_PlayState
            // 
            this.label_PlayState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_PlayState.BackColor = System.Drawing.Color.Transparent;
            this.label_PlayState.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_PlayState.ForeColor = System.Drawing.Color.White;
            this.label_PlayState.Location = new System.Drawing.Point(388, 27);
            this.label_PlayState.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label_PlayState.Name = "label_PlayState";
            this.label_PlayState.Size = new System.Drawing.Size(101, 20);
            this.label_PlayState.TabIndex = 10;
            this.label_PlayState.Text = "            ";
            this.label_PlayState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_MediaPlayer
            // 
            this.panel_MediaPlayer.AllowDrop = true;
            this.panel_MediaPlayer.BackColor = System.Drawing.Color.Transparent;
            this.panel_MediaPlayer.Controls.Add(this.comboBox_Drives);
            this.panel_MediaPlayer.Location = new System.Drawing.Point(0, 14);
            this.panel_MediaPlayer.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MediaPlayer.Name = "panel_MediaPlayer";
            this.panel_MediaPlayer.Size = new System.Drawing.Size(588, 331);
            this.panel_MediaPlayer.TabIndex = 12;
            this.panel_MediaPlayer.SizeChanged += new System.EventHandler(this.Panel_MediaPlayer_SizeChanged);
            this.panel_MediaPlayer.DragDrop += new System.Windows.Forms.DragEventHandler(this.Panel_DragDrop);
            this.panel_MediaPlayer.DragEnter += new System.Windows.Forms.DragEventHandler(this.Panel_DragEnter);
            // 
            // panelChart
            // 
            this.panelChart.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelChart.Controls.Add(this.labelGZInfo);
            this.panelChart.Controls.Add(this.labelSpeedInfo);
            this.panelChart.Controls.Add(this.labelGYInfo);
            this.panelChart.Controls.Add(this.labelGXInfo);
            this.panelChart.Controls.Add(this.lineOnChart);
            this.panelChart.Controls.Add(this.chartAccel);
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(0, 0);
            this.panelChart.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(280, 153);
            this.panelChart.TabIndex = 23;
            // 
            // labelGZInfo
            // 
            this.labelGZInfo.AutoSize = true;
            this.labelGZInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelGZInfo.Font = new System.Drawing.Font("メイリオ", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGZInfo.ForeColor = System.Drawing.Color.White;
            this.labelGZInfo.Location = new System.Drawing.Point(230, 5);
            this.labelGZInfo.Name = "labelGZInfo";
            this.labelGZInfo.Size = new System.Drawing.Size(0, 20);
            this.labelGZInfo.TabIndex = 20;
            this.labelGZInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSpeedInfo
            // 
            this.labelSpeedInfo.AutoSize = true;
            this.labelSpeedInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelSpeedInfo.Font = new System.Drawing.Font("メイリオ", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSpeedInfo.ForeColor = System.Drawing.Color.White;
            this.labelSpeedInfo.Location = new System.Drawing.Point(346, 5);
            this.labelSpeedInfo.Name = "labelSpeedInfo";
            this.labelSpeedInfo.Size = new System.Drawing.Size(0, 20);
            this.labelSpeedInfo.TabIndex = 19;
            this.labelSpeedInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGYInfo
            // 
            this.labelGYInfo.AutoSize = true;
            this.labelGYInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelGYInfo.Font = new System.Drawing.Font("メイリオ", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGYInfo.ForeColor = System.Drawing.Color.White;
            this.labelGYInfo.Location = new System.Drawing.Point(119, 5);
            this.labelGYInfo.Name = "labelGYInfo";
            this.labelGYInfo.Size = new System.Drawing.Size(0, 20);
            this.labelGYInfo.TabIndex = 18;
            this.labelGYInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGXInfo
            // 
            this.labelGXInfo.AutoSize = true;
            this.labelGXInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelGXInfo.Font = new System.Drawing.Font("メイリオ", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGXInfo.ForeColor = System.Drawing.Color.White;
            this.labelGXInfo.Location = new System.Drawing.Point(3, 5);
            this.labelGXInfo.Name = "labelGXInfo";
            this.labelGXInfo.Size = new System.Drawing.Size(0, 20);
            this.labelGXInfo.TabIndex = 17;
            this.labelGXInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineOnChart
            // 
            this.lineOnChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.lineOnChart.BackColor = System.Drawing.Color.FromArgb(147, 147, 147);
            this.lineOnChart.Location = new System.Drawing.Point(-408, 27);
            this.lineOnChart.Margin = new System.Windows.Forms.Padding(0);
            this.lineOnChart.Name = "lineOnChart";
            this.lineOnChart.Size = new System.Drawing.Size(2, 115);
            this.lineOnChart.TabIndex = 16;
            this.lineOnChart.TabStop = false;
            // 
            // chartAccel
            // 
            this.chartAccel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.chartAccel.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Lines;
            chartArea1.AxisX.Crossing = -1.7976931348623157E+308D;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.MajorTickMark.Interval = 0D;
            chartArea1.AxisX.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorTickMark.TickMarkStyle = System.Windows.Forms.DataVisualization.Charting.TickMarkStyle.AcrossAxis;
            chartArea1.AxisX.ScaleBreakStyle.MaxNumberOfBreaks = 1;
            chartArea1.AxisX2.LabelStyle.Enabled = false;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX2.MajorGrid.Interval = 10D;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX2.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Lines;
            chartArea1.AxisY.Crossing = 0D;
            chartArea1.AxisY.Interval = 10D;
            chartArea1.AxisY.LabelStyle.Enabled = false;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Interval = 1D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisY.MajorTickMark.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.Maximum = 5D;
            chartArea1.AxisY.MaximumAutoSize = 80F;
            chartArea1.AxisY.Minimum = -5D;
            chartArea1.AxisY2.Crossing = 1.7976931348623157E+308D;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisY2.LabelStyle.Interval = 0D;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY2.MajorGrid.Interval = 10D;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.AxisY2.Maximum = 180D;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(51, 191, 220, 255);
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.LeftRight;
            chartArea1.BackSecondaryColor = System.Drawing.Color.FromArgb(25, 0, 0, 0);
            chartArea1.Name = "ChartArea1";
            this.chartAccel.ChartAreas.Add(chartArea1);
            this.chartAccel.Location = new System.Drawing.Point(0, 33);
            this.chartAccel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.chartAccel.Name = "chartAccel";
            seriesX.ChartArea = "ChartArea1";
            seriesX.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            seriesX.IsVisibleInLegend = false;
            seriesX.LegendText = " ";
            seriesX.Name = "SeriesX";
            seriesY.ChartArea = "ChartArea1";
            seriesY.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            seriesY.Name = "SeriesY";
            seriesZ.ChartArea = "ChartArea1";
            seriesZ.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            seriesZ.Name = "SeriesZ";
            seriesSpeed.ChartArea = "ChartArea1";
            seriesSpeed.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            seriesSpeed.Name = "SeriesSpeed";
            seriesSpeed.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chartAccel.Series.Add(seriesX);
            this.chartAccel.Series.Add(seriesY);
            this.chartAccel.Series.Add(seriesZ);
            this.chartAccel.Series.Add(seriesSpeed);
            this.chartAccel.Size = new System.Drawing.Size(280, 112);
            this.chartAccel.TabIndex = 12;
            // 
            // picBoxSpeedMeter
            // 
            this.picBoxSpeedMeter.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.picBoxSpeedMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxSpeedMeter.Location = new System.Drawing.Point(0, 0);
            this.picBoxSpeedMeter.Name = "picBoxSpeedMeter";
            this.picBoxSpeedMeter.Size = new System.Drawing.Size(153, 153);
            this.picBoxSpeedMeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxSpeedMeter.TabIndex = 20;
            this.picBoxSpeedMeter.TabStop = false;
            // 
            // panelBottomRegion
            // 
            this.panelBottomRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.panelBottomRegion.Controls.Add(this.splitter2);
            this.panelBottomRegion.Controls.Add(this.panelChart);
            this.panelBottomRegion.Controls.Add(this.panelScope);
            this.panelBottomRegion.Controls.Add(this.splitter1);
            this.panelBottomRegion.Controls.Add(this.panelSpeedMeter);
            this.panelBottomRegion.Location = new System.Drawing.Point(0, 440);
            this.panelBottomRegion.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomRegion.Name = "panelBottomRegion";
            this.panelBottomRegion.Size = new System.Drawing.Size(588, 153);
            this.panelBottomRegion.TabIndex = 21;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(278, 0);
            this.splitter2.MinSize = 0;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(2, 153);
            this.splitter2.TabIndex = 27;
            this.splitter2.TabStop = false;
            // 
            // panelScope
            // 
            this.panelScope.Controls.Add(this.buttonScale);
            this.panelScope.Controls.Add(this.picboxScope);
            this.panelScope.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelScope.Location = new System.Drawing.Point(280, 0);
            this.panelScope.MaximumSize = new System.Drawing.Size(153, 153);
            this.panelScope.MinimumSize = new System.Drawing.Size(153, 153);
            this.panelScope.Name = "panelScope";
            this.panelScope.Size = new System.Drawing.Size(153, 153);
            this.panelScope.TabIndex = 26;
            // 
            // buttonScale
            // 
            this.buttonScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonScale.AutoSize = true;
            this.buttonScale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonScale.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.buttonScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScale.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonScale.ForeColor = System.Drawing.Color.White;
            this.buttonScale.Location = new System.Drawing.Point(104, 3);
            this.buttonScale.Name = "buttonScale";
            this.buttonScale.Size = new System.Drawing.Size(46, 27);
            this.buttonScale.TabIndex = 25;
            this.buttonScale.Text = "0.5G";
            this.buttonScale.UseVisualStyleBackColor = false;
            this.buttonScale.Click += new System.EventHandler(this.ButtonScale_Click);
            // 
            // picboxScope
            // 
            this.picboxScope.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.picboxScope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picboxScope.Location = new System.Drawing.Point(0, 0);
            this.picboxScope.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.picboxScope.Name = "picboxScope";
            this.picboxScope.Size = new System.Drawing.Size(153, 153);
            this.picboxScope.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picboxScope.TabIndex = 25;
            this.picboxScope.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(433, 0);
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 153);
            this.splitter1.TabIndex = 22;
            this.splitter1.TabStop = false;
            // 
            // panelSpeedMeter
            // 
            this.panelSpeedMeter.BackColor = System.Drawing.Color.Black;
            this.panelSpeedMeter.Controls.Add(this.picBoxSpeedMeter);
            this.panelSpeedMeter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSpeedMeter.Location = new System.Drawing.Point(435, 0);
            this.panelSpeedMeter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelSpeedMeter.MaximumSize = new System.Drawing.Size(153, 153);
            this.panelSpeedMeter.MinimumSize = new System.Drawing.Size(153, 153);
            this.panelSpeedMeter.Name = "panelSpeedMeter";
            this.panelSpeedMeter.Size = new System.Drawing.Size(153, 153);
            this.panelSpeedMeter.TabIndex = 21;
            // 
            // panelButtonMap
            // 
            this.panelButtonMap.Controls.Add(this.buttonShowMap);
            this.panelButtonMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonMap.Location = new System.Drawing.Point(0, 534);
            this.panelButtonMap.MaximumSize = new System.Drawing.Size(0, 36);
            this.panelButtonMap.MinimumSize = new System.Drawing.Size(0, 36);
            this.panelButtonMap.Name = "panelButtonMap";
            this.panelButtonMap.Size = new System.Drawing.Size(423, 36);
            this.panelButtonMap.TabIndex = 29;
            // 
            // buttonShowMap
            // 
            this.buttonShowMap.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.bt_showMap;
            this.buttonShowMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonShowMap.DisabledBackGroundImage = null;
            this.buttonShowMap.DisabledImage = null;
            this.buttonShowMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShowMap.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonShowMap.FlatAppearance.BorderSize = 0;
            this.buttonShowMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShowMap.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonShowMap.ForeColor = System.Drawing.Color.White;
            this.buttonShowMap.Location = new System.Drawing.Point(0, 0);
            this.buttonShowMap.Name = "buttonShowMap";
            this.buttonShowMap.NormalBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_showMap;
            this.buttonShowMap.NormalImage = null;
            this.buttonShowMap.PressedBackGroundImage = global::MPlayer_FormVer.Properties.Resources.bt_showMap_press;
            this.buttonShowMap.PressedImage = null;
            this.buttonShowMap.Size = new System.Drawing.Size(423, 36);
            this.buttonShowMap.TabIndex = 0;
            this.buttonShowMap.Text = "MAP    ";
            this.buttonShowMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonShowMap.UseVisualStyleBackColor = true;
            this.buttonShowMap.Click += new System.EventHandler(this.ButtonShowMap_Click);
            // 
            // splitterButtonMap
            // 
            this.splitterButtonMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterButtonMap.Location = new System.Drawing.Point(0, 533);
            this.splitterButtonMap.Name = "splitterButtonMap";
            this.splitterButtonMap.Size = new System.Drawing.Size(423, 1);
            this.splitterButtonMap.TabIndex = 30;
            this.splitterButtonMap.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.panel2.Controls.Add(this.panelTitlelist);
            this.panel2.Controls.Add(this.splitterMap);
            this.panel2.Controls.Add(this.panelMap);
            this.panel2.Controls.Add(this.splitterButtonMap);
            this.panel2.Controls.Add(this.panelButtonMap);
            this.panel2.Location = new System.Drawing.Point(590, 26);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(423, 570);
            this.panel2.TabIndex = 26;
            // 
            // panelTitlelist
            // 
            this.panelTitlelist.BackColor = System.Drawing.Color.Black;
            this.panelTitlelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitlelist.Location = new System.Drawing.Point(0, 0);
            this.panelTitlelist.Name = "panelTitlelist";
            this.panelTitlelist.Size = new System.Drawing.Size(423, 280);
            this.panelTitlelist.TabIndex = 33;
            // 
            // splitterMap
            // 
            this.splitterMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterMap.Location = new System.Drawing.Point(0, 280);
            this.splitterMap.Name = "splitterMap";
            this.splitterMap.Size = new System.Drawing.Size(423, 3);
            this.splitterMap.TabIndex = 32;
            this.splitterMap.TabStop = false;
            // 
            // panelMap
            // 
            this.panelMap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMap.Location = new System.Drawing.Point(0, 283);
            this.panelMap.Name = "panelMap";
            this.panelMap.Size = new System.Drawing.Size(423, 250);
            this.panelMap.TabIndex = 31;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1014, 618);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_LeftRegion);
            this.Controls.Add(this.panelBottomRegion);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(1024, 650);
            this.Name = "MainForm";
            this.Text = "Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Move += new System.EventHandler(this.MainForm_Move_or_Resize);
            this.Resize += new System.EventHandler(this.MainForm_Move_or_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel_LeftRegion.ResumeLayout(false);
            this.panel_CtrlButton.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPlayPosition)).EndInit();
            this.panel_MediaPlayer.ResumeLayout(false);
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineOnChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSpeedMeter)).EndInit();
            this.panelBottomRegion.ResumeLayout(false);
            this.panelScope.ResumeLayout(false);
            this.panelScope.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxScope)).EndInit();
            this.panelSpeedMeter.ResumeLayout(false);
            this.panelButtonMap.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
