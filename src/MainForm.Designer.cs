namespace Soltevia
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.screenBox = new System.Windows.Forms.PictureBox();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showImageFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSnapshotFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.snapshot1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapshot2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapshot3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapshot4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapshot5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showVideoFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openVideoFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.video1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.video2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.video3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.video4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.video5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timestampToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullscreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.videoSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblLastSaved = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRecordingProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.recordingProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lblFPS = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnRecord = new System.Windows.Forms.CheckBox();
            this.btnSnapshot = new System.Windows.Forms.Button();
            this.btnFullscreen = new System.Windows.Forms.CheckBox();
            this.btnSettings = new System.Windows.Forms.Button();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.btnVideoSettings = new System.Windows.Forms.Button();
            this.recordingTimer = new System.Windows.Forms.Timer(this.components);
            this.imgRecord = new System.Windows.Forms.PictureBox();
            this.imgStopRecord = new System.Windows.Forms.PictureBox();
            this.popup = new System.Windows.Forms.Panel();
            this.btnClosePopup = new System.Windows.Forms.Button();
            this.lblWarn = new System.Windows.Forms.Label();
            this.lblPopup = new System.Windows.Forms.Label();
            this.tooltips = new System.Windows.Forms.ToolTip(this.components);
            this.usbConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.lblStatusText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.screenBox)).BeginInit();
            this.menu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStopRecord)).BeginInit();
            this.popup.SuspendLayout();
            this.SuspendLayout();
            // 
            // screenBox
            // 
            this.screenBox.BackColor = System.Drawing.Color.Black;
            this.screenBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenBox.Location = new System.Drawing.Point(0, 24);
            this.screenBox.Name = "screenBox";
            this.screenBox.Size = new System.Drawing.Size(784, 498);
            this.screenBox.TabIndex = 1;
            this.screenBox.TabStop = false;
            this.screenBox.Resize += new System.EventHandler(this.screenBox_Resize);
            // 
            // menu
            // 
            this.menu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(784, 24);
            this.menu.TabIndex = 4;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.snapshotToolStripMenuItem,
            this.showImageFolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.recordToolStripMenuItem,
            this.showVideoFolderToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // snapshotToolStripMenuItem
            // 
            this.snapshotToolStripMenuItem.Name = "snapshotToolStripMenuItem";
            this.snapshotToolStripMenuItem.ShortcutKeyDisplayString = "F3";
            this.snapshotToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.snapshotToolStripMenuItem.Text = "Snapshot";
            this.snapshotToolStripMenuItem.Click += new System.EventHandler(this.btnSnapshot_Click);
            // 
            // showImageFolderToolStripMenuItem
            // 
            this.showImageFolderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openSnapshotFolderToolStripMenuItem,
            this.toolStripSeparator4,
            this.snapshot1ToolStripMenuItem,
            this.snapshot2ToolStripMenuItem,
            this.snapshot3ToolStripMenuItem,
            this.snapshot4ToolStripMenuItem,
            this.snapshot5ToolStripMenuItem});
            this.showImageFolderToolStripMenuItem.Name = "showImageFolderToolStripMenuItem";
            this.showImageFolderToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showImageFolderToolStripMenuItem.Text = "Recent Snapshots";
            this.showImageFolderToolStripMenuItem.DropDownOpening += new System.EventHandler(this.showImageFolderToolStripMenuItem_DropDownOpening);
            // 
            // openSnapshotFolderToolStripMenuItem
            // 
            this.openSnapshotFolderToolStripMenuItem.Name = "openSnapshotFolderToolStripMenuItem";
            this.openSnapshotFolderToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.openSnapshotFolderToolStripMenuItem.Text = "Open Snapshot Folder...";
            this.openSnapshotFolderToolStripMenuItem.Click += new System.EventHandler(this.showImageFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            // 
            // snapshot1ToolStripMenuItem
            // 
            this.snapshot1ToolStripMenuItem.Name = "snapshot1ToolStripMenuItem";
            this.snapshot1ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.snapshot1ToolStripMenuItem.Text = "snapshot1";
            this.snapshot1ToolStripMenuItem.Click += new System.EventHandler(this.snapshot1ToolStripMenuItem_Click);
            // 
            // snapshot2ToolStripMenuItem
            // 
            this.snapshot2ToolStripMenuItem.Name = "snapshot2ToolStripMenuItem";
            this.snapshot2ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.snapshot2ToolStripMenuItem.Text = "snapshot2";
            this.snapshot2ToolStripMenuItem.Click += new System.EventHandler(this.snapshot1ToolStripMenuItem_Click);
            // 
            // snapshot3ToolStripMenuItem
            // 
            this.snapshot3ToolStripMenuItem.Name = "snapshot3ToolStripMenuItem";
            this.snapshot3ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.snapshot3ToolStripMenuItem.Text = "snapshot3";
            this.snapshot3ToolStripMenuItem.Click += new System.EventHandler(this.snapshot1ToolStripMenuItem_Click);
            // 
            // snapshot4ToolStripMenuItem
            // 
            this.snapshot4ToolStripMenuItem.Name = "snapshot4ToolStripMenuItem";
            this.snapshot4ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.snapshot4ToolStripMenuItem.Text = "snapshot4";
            this.snapshot4ToolStripMenuItem.Click += new System.EventHandler(this.snapshot1ToolStripMenuItem_Click);
            // 
            // snapshot5ToolStripMenuItem
            // 
            this.snapshot5ToolStripMenuItem.Name = "snapshot5ToolStripMenuItem";
            this.snapshot5ToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.snapshot5ToolStripMenuItem.Text = "snapshot5";
            this.snapshot5ToolStripMenuItem.Click += new System.EventHandler(this.snapshot1ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // recordToolStripMenuItem
            // 
            this.recordToolStripMenuItem.Name = "recordToolStripMenuItem";
            this.recordToolStripMenuItem.ShortcutKeyDisplayString = "F5";
            this.recordToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.recordToolStripMenuItem.Text = "Record";
            this.recordToolStripMenuItem.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // showVideoFolderToolStripMenuItem
            // 
            this.showVideoFolderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openVideoFolderToolStripMenuItem,
            this.toolStripSeparator5,
            this.video1ToolStripMenuItem,
            this.video2ToolStripMenuItem,
            this.video3ToolStripMenuItem,
            this.video4ToolStripMenuItem,
            this.video5ToolStripMenuItem});
            this.showVideoFolderToolStripMenuItem.Name = "showVideoFolderToolStripMenuItem";
            this.showVideoFolderToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.showVideoFolderToolStripMenuItem.Text = "Recent Videos";
            this.showVideoFolderToolStripMenuItem.DropDownOpening += new System.EventHandler(this.showImageFolderToolStripMenuItem_DropDownOpening);
            // 
            // openVideoFolderToolStripMenuItem
            // 
            this.openVideoFolderToolStripMenuItem.Name = "openVideoFolderToolStripMenuItem";
            this.openVideoFolderToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.openVideoFolderToolStripMenuItem.Text = "Open Video Folder...";
            this.openVideoFolderToolStripMenuItem.Click += new System.EventHandler(this.showVideoFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(178, 6);
            // 
            // video1ToolStripMenuItem
            // 
            this.video1ToolStripMenuItem.Name = "video1ToolStripMenuItem";
            this.video1ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.video1ToolStripMenuItem.Text = "video1";
            this.video1ToolStripMenuItem.Click += new System.EventHandler(this.video1ToolStripMenuItem_Click);
            // 
            // video2ToolStripMenuItem
            // 
            this.video2ToolStripMenuItem.Name = "video2ToolStripMenuItem";
            this.video2ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.video2ToolStripMenuItem.Text = "video2";
            this.video2ToolStripMenuItem.Click += new System.EventHandler(this.video1ToolStripMenuItem_Click);
            // 
            // video3ToolStripMenuItem
            // 
            this.video3ToolStripMenuItem.Name = "video3ToolStripMenuItem";
            this.video3ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.video3ToolStripMenuItem.Text = "video3";
            this.video3ToolStripMenuItem.Click += new System.EventHandler(this.video1ToolStripMenuItem_Click);
            // 
            // video4ToolStripMenuItem
            // 
            this.video4ToolStripMenuItem.Name = "video4ToolStripMenuItem";
            this.video4ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.video4ToolStripMenuItem.Text = "video4";
            this.video4ToolStripMenuItem.Click += new System.EventHandler(this.video1ToolStripMenuItem_Click);
            // 
            // video5ToolStripMenuItem
            // 
            this.video5ToolStripMenuItem.Name = "video5ToolStripMenuItem";
            this.video5ToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.video5ToolStripMenuItem.Text = "video5";
            this.video5ToolStripMenuItem.Click += new System.EventHandler(this.video1ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timestampToolStripMenuItem,
            this.fullscreenToolStripMenuItem,
            this.toolStripSeparator3,
            this.videoSettingsToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // timestampToolStripMenuItem
            // 
            this.timestampToolStripMenuItem.CheckOnClick = true;
            this.timestampToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.timestampToolStripMenuItem.Enabled = false;
            this.timestampToolStripMenuItem.Name = "timestampToolStripMenuItem";
            this.timestampToolStripMenuItem.ShortcutKeyDisplayString = "F6";
            this.timestampToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.timestampToolStripMenuItem.Text = "Timestamp";
            // 
            // fullscreenToolStripMenuItem
            // 
            this.fullscreenToolStripMenuItem.Name = "fullscreenToolStripMenuItem";
            this.fullscreenToolStripMenuItem.ShortcutKeyDisplayString = "F12";
            this.fullscreenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.fullscreenToolStripMenuItem.Text = "Fullscreen";
            this.fullscreenToolStripMenuItem.Click += new System.EventHandler(this.btnFullsreen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // videoSettingsToolStripMenuItem
            // 
            this.videoSettingsToolStripMenuItem.Name = "videoSettingsToolStripMenuItem";
            this.videoSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.videoSettingsToolStripMenuItem.Text = "Video Settings...";
            this.videoSettingsToolStripMenuItem.Click += new System.EventHandler(this.btnVideoSettings_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingsToolStripMenuItem.Text = "Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem,
            this.toolStripSeparator6,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Enabled = false;
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.viewHelpToolStripMenuItem.Text = "View Help";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.viewHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(143, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLastSaved,
            this.toolStripSpacer,
            this.lblRecordingProgress,
            this.recordingProgress,
            this.lblFPS});
            this.statusStrip.Location = new System.Drawing.Point(0, 500);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(784, 22);
            this.statusStrip.TabIndex = 5;
            // 
            // lblLastSaved
            // 
            this.lblLastSaved.Name = "lblLastSaved";
            this.lblLastSaved.Size = new System.Drawing.Size(83, 17);
            this.lblLastSaved.Tag = "Last saved file: {0}";
            this.lblLastSaved.Text = "Last saved file:";
            // 
            // toolStripSpacer
            // 
            this.toolStripSpacer.Name = "toolStripSpacer";
            this.toolStripSpacer.Size = new System.Drawing.Size(583, 17);
            this.toolStripSpacer.Spring = true;
            // 
            // lblRecordingProgress
            // 
            this.lblRecordingProgress.Name = "lblRecordingProgress";
            this.lblRecordingProgress.Size = new System.Drawing.Size(218, 17);
            this.lblRecordingProgress.Tag = "Recording {0} {1}";
            this.lblRecordingProgress.Text = "Recording 20150623_130200_123.avi 0:00";
            this.lblRecordingProgress.Visible = false;
            // 
            // recordingProgress
            // 
            this.recordingProgress.Name = "recordingProgress";
            this.recordingProgress.Size = new System.Drawing.Size(100, 16);
            this.recordingProgress.Visible = false;
            // 
            // lblFPS
            // 
            this.lblFPS.Name = "lblFPS";
            this.lblFPS.Size = new System.Drawing.Size(103, 17);
            this.lblFPS.Tag = "Frame rate: {0:0.0} FPS";
            this.lblFPS.Text = "Frame rate: 30 FPS";
            this.lblFPS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRecord
            // 
            this.btnRecord.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnRecord.AutoCheck = false;
            this.btnRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnRecord.Image")));
            this.btnRecord.Location = new System.Drawing.Point(1, 0);
            this.btnRecord.Margin = new System.Windows.Forms.Padding(0);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(32, 32);
            this.btnRecord.TabIndex = 7;
            this.btnRecord.TabStop = false;
            this.tooltips.SetToolTip(this.btnRecord, "Record");
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnSnapshot
            // 
            this.btnSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("btnSnapshot.Image")));
            this.btnSnapshot.Location = new System.Drawing.Point(33, 0);
            this.btnSnapshot.Margin = new System.Windows.Forms.Padding(0);
            this.btnSnapshot.Name = "btnSnapshot";
            this.btnSnapshot.Size = new System.Drawing.Size(32, 32);
            this.btnSnapshot.TabIndex = 8;
            this.btnSnapshot.TabStop = false;
            this.tooltips.SetToolTip(this.btnSnapshot, "Snapshot");
            this.btnSnapshot.UseVisualStyleBackColor = true;
            this.btnSnapshot.Click += new System.EventHandler(this.btnSnapshot_Click);
            // 
            // btnFullscreen
            // 
            this.btnFullscreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFullscreen.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnFullscreen.Image = ((System.Drawing.Image)(resources.GetObject("btnFullscreen.Image")));
            this.btnFullscreen.Location = new System.Drawing.Point(184, 0);
            this.btnFullscreen.Margin = new System.Windows.Forms.Padding(0);
            this.btnFullscreen.Name = "btnFullscreen";
            this.btnFullscreen.Size = new System.Drawing.Size(32, 32);
            this.btnFullscreen.TabIndex = 9;
            this.btnFullscreen.TabStop = false;
            this.tooltips.SetToolTip(this.btnFullscreen, "Fullscreen");
            this.btnFullscreen.UseVisualStyleBackColor = true;
            this.btnFullscreen.Click += new System.EventHandler(this.btnFullsreen_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.Location = new System.Drawing.Point(248, 0);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(32, 32);
            this.btnSettings.TabIndex = 10;
            this.btnSettings.TabStop = false;
            this.tooltips.SetToolTip(this.btnSettings, "Settings");
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.Controls.Add(this.btnVideoSettings);
            this.bottomPanel.Controls.Add(this.btnFullscreen);
            this.bottomPanel.Controls.Add(this.btnSnapshot);
            this.bottomPanel.Controls.Add(this.btnSettings);
            this.bottomPanel.Controls.Add(this.btnRecord);
            this.bottomPanel.Location = new System.Drawing.Point(252, 468);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(280, 32);
            this.bottomPanel.TabIndex = 6;
            // 
            // btnVideoSettings
            // 
            this.btnVideoSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVideoSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnVideoSettings.Image")));
            this.btnVideoSettings.Location = new System.Drawing.Point(216, 0);
            this.btnVideoSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnVideoSettings.Name = "btnVideoSettings";
            this.btnVideoSettings.Size = new System.Drawing.Size(32, 32);
            this.btnVideoSettings.TabIndex = 11;
            this.btnVideoSettings.TabStop = false;
            this.tooltips.SetToolTip(this.btnVideoSettings, "Video Settings");
            this.btnVideoSettings.UseVisualStyleBackColor = true;
            this.btnVideoSettings.Click += new System.EventHandler(this.btnVideoSettings_Click);
            // 
            // recordingTimer
            // 
            this.recordingTimer.Interval = 300;
            this.recordingTimer.Tick += new System.EventHandler(this.recordingTimer_Tick);
            // 
            // imgRecord
            // 
            this.imgRecord.Image = ((System.Drawing.Image)(resources.GetObject("imgRecord.Image")));
            this.imgRecord.Location = new System.Drawing.Point(723, 478);
            this.imgRecord.Name = "imgRecord";
            this.imgRecord.Size = new System.Drawing.Size(24, 24);
            this.imgRecord.TabIndex = 10;
            this.imgRecord.TabStop = false;
            this.imgRecord.Visible = false;
            // 
            // imgStopRecord
            // 
            this.imgStopRecord.Image = ((System.Drawing.Image)(resources.GetObject("imgStopRecord.Image")));
            this.imgStopRecord.Location = new System.Drawing.Point(753, 478);
            this.imgStopRecord.Name = "imgStopRecord";
            this.imgStopRecord.Size = new System.Drawing.Size(24, 24);
            this.imgStopRecord.TabIndex = 9;
            this.imgStopRecord.TabStop = false;
            this.imgStopRecord.Visible = false;
            // 
            // popup
            // 
            this.popup.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.popup.Controls.Add(this.btnClosePopup);
            this.popup.Controls.Add(this.lblWarn);
            this.popup.Controls.Add(this.lblPopup);
            this.popup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.popup.Location = new System.Drawing.Point(252, 374);
            this.popup.Name = "popup";
            this.popup.Size = new System.Drawing.Size(280, 94);
            this.popup.TabIndex = 11;
            this.popup.Visible = false;
            // 
            // btnClosePopup
            // 
            this.btnClosePopup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClosePopup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClosePopup.BackgroundImage")));
            this.btnClosePopup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClosePopup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClosePopup.Location = new System.Drawing.Point(254, 13);
            this.btnClosePopup.Margin = new System.Windows.Forms.Padding(0);
            this.btnClosePopup.Name = "btnClosePopup";
            this.btnClosePopup.Size = new System.Drawing.Size(18, 18);
            this.btnClosePopup.TabIndex = 2;
            this.btnClosePopup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClosePopup.UseVisualStyleBackColor = true;
            this.btnClosePopup.Click += new System.EventHandler(this.btnClosePopup_Click);
            // 
            // lblWarn
            // 
            this.lblWarn.AutoSize = true;
            this.lblWarn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWarn.ForeColor = System.Drawing.Color.Red;
            this.lblWarn.Location = new System.Drawing.Point(12, 14);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new System.Drawing.Size(64, 17);
            this.lblWarn.TabIndex = 1;
            this.lblWarn.Text = "Warning!";
            this.lblWarn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPopup
            // 
            this.lblPopup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPopup.Location = new System.Drawing.Point(12, 39);
            this.lblPopup.Name = "lblPopup";
            this.lblPopup.Size = new System.Drawing.Size(260, 41);
            this.lblPopup.TabIndex = 0;
            this.lblPopup.Text = "Free disk space on drive D: is below 10GB.\r\nVideo recording is disabled.";
            // 
            // usbConnectTimer
            // 
            this.usbConnectTimer.Enabled = true;
            this.usbConnectTimer.Interval = 1000;
            this.usbConnectTimer.Tick += new System.EventHandler(this.usbConnectTimer_Tick);
            // 
            // lblStatusText
            // 
            this.lblStatusText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusText.BackColor = System.Drawing.Color.Black;
            this.lblStatusText.Font = new System.Drawing.Font("Segoe UI Semibold", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatusText.ForeColor = System.Drawing.Color.White;
            this.lblStatusText.Location = new System.Drawing.Point(241, 236);
            this.lblStatusText.MinimumSize = new System.Drawing.Size(280, 0);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(291, 25);
            this.lblStatusText.TabIndex = 12;
            this.lblStatusText.Text = "Camera disconnected";
            this.lblStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 522);
            this.Controls.Add(this.lblStatusText);
            this.Controls.Add(this.popup);
            this.Controls.Add(this.imgRecord);
            this.Controls.Add(this.imgStopRecord);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.screenBox);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SOLTEVIA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.screenBox)).EndInit();
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStopRecord)).EndInit();
            this.popup.ResumeLayout(false);
            this.popup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox screenBox;
        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Button btnSnapshot;
        private System.Windows.Forms.CheckBox btnRecord;
        private System.Windows.Forms.CheckBox btnFullscreen;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.ToolStripMenuItem snapshotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showImageFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showVideoFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timestampToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullscreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblLastSaved;
        private System.Windows.Forms.ToolStripStatusLabel lblFPS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSpacer;
        private System.Windows.Forms.ToolStripStatusLabel lblRecordingProgress;
        private System.Windows.Forms.ToolStripProgressBar recordingProgress;
        private System.Windows.Forms.Button btnVideoSettings;
        private System.Windows.Forms.Timer recordingTimer;
        private System.Windows.Forms.PictureBox imgRecord;
        private System.Windows.Forms.PictureBox imgStopRecord;
        private System.Windows.Forms.Panel popup;
        private System.Windows.Forms.Label lblWarn;
        private System.Windows.Forms.Label lblPopup;
        private System.Windows.Forms.ToolTip tooltips;
        private System.Windows.Forms.ToolStripMenuItem openSnapshotFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem snapshot1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapshot2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapshot3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapshot4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapshot5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openVideoFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem video1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem video2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem video3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem video4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem video5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button btnClosePopup;
        private System.Windows.Forms.Timer usbConnectTimer;
        private System.Windows.Forms.Label lblStatusText;
    }
}
