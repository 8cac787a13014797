namespace ParticleCO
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openParticlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.sliceLabel = new System.Windows.Forms.Label();
            this.sliceTrackBar = new System.Windows.Forms.TrackBar();
            this.channelsGroupBox = new System.Windows.Forms.GroupBox();
            this.redCheckBox = new System.Windows.Forms.CheckBox();
            this.greenCheckBox = new System.Windows.Forms.CheckBox();
            this.blueCheckBox = new System.Windows.Forms.CheckBox();
            this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overlapAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleOverlapAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.particlesGroupBox = new System.Windows.Forms.GroupBox();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorComboBox = new System.Windows.Forms.ComboBox();
            this.numberLabel = new System.Windows.Forms.Label();
            this.particleNumber = new System.Windows.Forms.NumericUpDown();
            this.removeButton = new System.Windows.Forms.Button();
            this.countsLabel = new System.Windows.Forms.Label();
            this.showGroupBox = new System.Windows.Forms.GroupBox();
            this.showRedCheckBox = new System.Windows.Forms.CheckBox();
            this.showGreenCheckBox = new System.Windows.Forms.CheckBox();
            this.showBlueCheckBox = new System.Windows.Forms.CheckBox();
            this.showWhiteCheckBox = new System.Windows.Forms.CheckBox();
            this.showYellowCheckBox = new System.Windows.Forms.CheckBox();
            this.showCyanCheckBox = new System.Windows.Forms.CheckBox();
            this.showMagentaCheckBox = new System.Windows.Forms.CheckBox();
            this.labelsCheckBox = new System.Windows.Forms.CheckBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.thicknessUpDown = new System.Windows.Forms.NumericUpDown();
            this.overlapGroupBox = new System.Windows.Forms.GroupBox();
            this.sliceDistanceLabel = new System.Windows.Forms.Label();
            this.sliceDistance = new System.Windows.Forms.NumericUpDown();
            this.planeDistanceLabel = new System.Windows.Forms.Label();
            this.planeDistance = new System.Windows.Forms.NumericUpDown();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.openImagesDialog = new System.Windows.Forms.OpenFileDialog();
            this.openParticlesDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveParticlesDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.controlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sliceTrackBar)).BeginInit();
            this.channelsGroupBox.SuspendLayout();
            this.particlesGroupBox.SuspendLayout();
            this.showGroupBox.SuspendLayout();
            this.overlapGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.particleNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliceDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.planeDistance)).BeginInit();
            this.imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.analysisToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(900, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openImagesToolStripMenuItem,
            this.openParticlesToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openImagesToolStripMenuItem
            // 
            this.openImagesToolStripMenuItem.Name = "openImagesToolStripMenuItem";
            this.openImagesToolStripMenuItem.Text = "&Open images...";
            this.openImagesToolStripMenuItem.Click += new System.EventHandler(this.openImagesToolStripMenuItem_Click);
            // 
            // openParticlesToolStripMenuItem
            // 
            this.openParticlesToolStripMenuItem.Name = "openParticlesToolStripMenuItem";
            this.openParticlesToolStripMenuItem.Text = "Open &particles...";
            this.openParticlesToolStripMenuItem.Click += new System.EventHandler(this.openParticlesToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "&Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // analysisToolStripMenuItem
            // 
            this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlapAnalysisToolStripMenuItem,
            this.simpleOverlapAnalysisToolStripMenuItem});
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            this.analysisToolStripMenuItem.Text = "&Analysis";
            // 
            // overlapAnalysisToolStripMenuItem
            // 
            this.overlapAnalysisToolStripMenuItem.Name = "overlapAnalysisToolStripMenuItem";
            this.overlapAnalysisToolStripMenuItem.Text = "&Overlap analysis";
            this.overlapAnalysisToolStripMenuItem.Click += new System.EventHandler(this.overlapAnalysisToolStripMenuItem_Click);
            // 
            // simpleOverlapAnalysisToolStripMenuItem
            // 
            this.simpleOverlapAnalysisToolStripMenuItem.Name = "simpleOverlapAnalysisToolStripMenuItem";
            this.simpleOverlapAnalysisToolStripMenuItem.Text = "&Simple overlap analysis";
            this.simpleOverlapAnalysisToolStripMenuItem.Click += new System.EventHandler(this.simpleOverlapAnalysisToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 628);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(900, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // controlPanel
            // 
            this.controlPanel.AutoScroll = true;
            this.controlPanel.Controls.Add(this.sliceLabel);
            this.controlPanel.Controls.Add(this.sliceTrackBar);
            this.controlPanel.Controls.Add(this.channelsGroupBox);
            this.controlPanel.Controls.Add(this.particlesGroupBox);
            this.controlPanel.Controls.Add(this.showGroupBox);
            this.controlPanel.Controls.Add(this.overlapGroupBox);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.controlPanel.Location = new System.Drawing.Point(0, 24);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(220, 604);
            this.controlPanel.TabIndex = 1;
            // 
            // sliceLabel
            // 
            this.sliceLabel.AutoSize = true;
            this.sliceLabel.Location = new System.Drawing.Point(10, 8);
            this.sliceLabel.Name = "sliceLabel";
            this.sliceLabel.Size = new System.Drawing.Size(60, 13);
            this.sliceLabel.TabIndex = 0;
            this.sliceLabel.Text = "Slice: 0 / 0";
            // 
            // sliceTrackBar
            // 
            this.sliceTrackBar.Enabled = false;
            this.sliceTrackBar.Location = new System.Drawing.Point(5, 26);
            this.sliceTrackBar.Maximum = 0;
            this.sliceTrackBar.Name = "sliceTrackBar";
            this.sliceTrackBar.Size = new System.Drawing.Size(205, 45);
            this.sliceTrackBar.TabIndex = 1;
            this.sliceTrackBar.ValueChanged += new System.EventHandler(this.sliceTrackBar_ValueChanged);
            // 
            // channelsGroupBox
            // 
            this.channelsGroupBox.Controls.Add(this.redCheckBox);
            this.channelsGroupBox.Controls.Add(this.greenCheckBox);
            this.channelsGroupBox.Controls.Add(this.blueCheckBox);
            this.channelsGroupBox.Location = new System.Drawing.Point(5, 75);
            this.channelsGroupBox.Name = "channelsGroupBox";
            this.channelsGroupBox.Size = new System.Drawing.Size(205, 45);
            this.channelsGroupBox.TabIndex = 2;
            this.channelsGroupBox.TabStop = false;
            this.channelsGroupBox.Text = "Channels";
            // 
            // redCheckBox
            // 
            this.redCheckBox.AutoSize = true;
            this.redCheckBox.Checked = true;
            this.redCheckBox.Location = new System.Drawing.Point(8, 18);
            this.redCheckBox.Name = "redCheckBox";
            this.redCheckBox.Size = new System.Drawing.Size(46, 17);
            this.redCheckBox.TabIndex = 0;
            this.redCheckBox.Text = "Red";
            this.redCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // greenCheckBox
            // 
            this.greenCheckBox.AutoSize = true;
            this.greenCheckBox.Checked = true;
            this.greenCheckBox.Location = new System.Drawing.Point(70, 18);
            this.greenCheckBox.Name = "greenCheckBox";
            this.greenCheckBox.Size = new System.Drawing.Size(55, 17);
            this.greenCheckBox.TabIndex = 1;
            this.greenCheckBox.Text = "Green";
            this.greenCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // blueCheckBox
            // 
            this.blueCheckBox.AutoSize = true;
            this.blueCheckBox.Checked = true;
            this.blueCheckBox.Location = new System.Drawing.Point(140, 18);
            this.blueCheckBox.Name = "blueCheckBox";
            this.blueCheckBox.Size = new System.Drawing.Size(47, 17);
            this.blueCheckBox.TabIndex = 2;
            this.blueCheckBox.Text = "Blue";
            this.blueCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // particlesGroupBox
            // 
            this.particlesGroupBox.Controls.Add(this.colorLabel);
            this.particlesGroupBox.Controls.Add(this.colorComboBox);
            this.particlesGroupBox.Controls.Add(this.numberLabel);
            this.particlesGroupBox.Controls.Add(this.particleNumber);
            this.particlesGroupBox.Controls.Add(this.removeButton);
            this.particlesGroupBox.Controls.Add(this.countsLabel);
            this.particlesGroupBox.Location = new System.Drawing.Point(5, 125);
            this.particlesGroupBox.Name = "particlesGroupBox";
            this.particlesGroupBox.Size = new System.Drawing.Size(205, 195);
            this.particlesGroupBox.TabIndex = 3;
            this.particlesGroupBox.TabStop = false;
            this.particlesGroupBox.Text = "Particles";
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Location = new System.Drawing.Point(8, 22);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(60, 13);
            this.colorLabel.TabIndex = 0;
            this.colorLabel.Text = "Colour";
            // 
            // colorComboBox
            // 
            this.colorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorComboBox.Location = new System.Drawing.Point(60, 19);
            this.colorComboBox.Name = "colorComboBox";
            this.colorComboBox.Size = new System.Drawing.Size(135, 21);
            this.colorComboBox.TabIndex = 1;
            // 
            // numberLabel
            // 
            this.numberLabel.AutoSize = true;
            this.numberLabel.Location = new System.Drawing.Point(8, 51);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(60, 13);
            this.numberLabel.TabIndex = 2;
            this.numberLabel.Text = "Number";
            // 
            // particleNumber
            // 
            this.particleNumber.Location = new System.Drawing.Point(60, 49);
            this.particleNumber.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.particleNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.particleNumber.Name = "particleNumber";
            this.particleNumber.Size = new System.Drawing.Size(60, 20);
            this.particleNumber.TabIndex = 3;
            this.particleNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(125, 47);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(70, 23);
            this.removeButton.TabIndex = 4;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // countsLabel
            // 
            this.countsLabel.AutoSize = true;
            this.countsLabel.Location = new System.Drawing.Point(8, 78);
            this.countsLabel.Name = "countsLabel";
            this.countsLabel.Size = new System.Drawing.Size(60, 13);
            this.countsLabel.TabIndex = 5;
            this.countsLabel.Text = "";
            // 
            // showGroupBox
            // 
            this.showGroupBox.Controls.Add(this.showRedCheckBox);
            this.showGroupBox.Controls.Add(this.showGreenCheckBox);
            this.showGroupBox.Controls.Add(this.showBlueCheckBox);
            this.showGroupBox.Controls.Add(this.showWhiteCheckBox);
            this.showGroupBox.Controls.Add(this.showYellowCheckBox);
            this.showGroupBox.Controls.Add(this.showCyanCheckBox);
            this.showGroupBox.Controls.Add(this.showMagentaCheckBox);
            this.showGroupBox.Controls.Add(this.labelsCheckBox);
            this.showGroupBox.Controls.Add(this.thicknessLabel);
            this.showGroupBox.Controls.Add(this.thicknessUpDown);
            this.showGroupBox.Location = new System.Drawing.Point(5, 325);
            this.showGroupBox.Name = "showGroupBox";
            this.showGroupBox.Size = new System.Drawing.Size(205, 135);
            this.showGroupBox.TabIndex = 4;
            this.showGroupBox.TabStop = false;
            this.showGroupBox.Text = "Show";
            // 
            // showRedCheckBox
            // 
            this.showRedCheckBox.AutoSize = true;
            this.showRedCheckBox.Checked = true;
            this.showRedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showRedCheckBox.Location = new System.Drawing.Point(8, 18);
            this.showRedCheckBox.Name = "showRedCheckBox";
            this.showRedCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showRedCheckBox.TabIndex = 0;
            this.showRedCheckBox.Text = "Red";
            this.showRedCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // showGreenCheckBox
            // 
            this.showGreenCheckBox.AutoSize = true;
            this.showGreenCheckBox.Checked = true;
            this.showGreenCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showGreenCheckBox.Location = new System.Drawing.Point(8, 38);
            this.showGreenCheckBox.Name = "showGreenCheckBox";
            this.showGreenCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showGreenCheckBox.TabIndex = 1;
            this.showGreenCheckBox.Text = "Green";
            this.showGreenCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // showBlueCheckBox
            // 
            this.showBlueCheckBox.AutoSize = true;
            this.showBlueCheckBox.Checked = true;
            this.showBlueCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showBlueCheckBox.Location = new System.Drawing.Point(8, 58);
            this.showBlueCheckBox.Name = "showBlueCheckBox";
            this.showBlueCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showBlueCheckBox.TabIndex = 2;
            this.showBlueCheckBox.Text = "Blue";
            this.showBlueCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // showWhiteCheckBox
            // 
            this.showWhiteCheckBox.AutoSize = true;
            this.showWhiteCheckBox.Checked = true;
            this.showWhiteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showWhiteCheckBox.Location = new System.Drawing.Point(8, 78);
            this.showWhiteCheckBox.Name = "showWhiteCheckBox";
            this.showWhiteCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showWhiteCheckBox.TabIndex = 3;
            this.showWhiteCheckBox.Text = "White";
            this.showWhiteCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // showYellowCheckBox
            // 
            this.showYellowCheckBox.AutoSize = true;
            this.showYellowCheckBox.Checked = true;
            this.showYellowCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showYellowCheckBox.Location = new System.Drawing.Point(105, 18);
            this.showYellowCheckBox.Name = "showYellowCheckBox";
            this.showYellowCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showYellowCheckBox.TabIndex = 4;
            this.showYellowCheckBox.Text = "Yellow";
            this.showYellowCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // showCyanCheckBox
            // 
            this.showCyanCheckBox.AutoSize = true;
            this.showCyanCheckBox.Checked = true;
            this.showCyanCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showCyanCheckBox.Location = new System.Drawing.Point(105, 38);
            this.showCyanCheckBox.Name = "showCyanCheckBox";
            this.showCyanCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showCyanCheckBox.TabIndex = 5;
            this.showCyanCheckBox.Text = "Cyan";
            this.showCyanCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // showMagentaCheckBox
            // 
            this.showMagentaCheckBox.AutoSize = true;
            this.showMagentaCheckBox.Checked = true;
            this.showMagentaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showMagentaCheckBox.Location = new System.Drawing.Point(105, 58);
            this.showMagentaCheckBox.Name = "showMagentaCheckBox";
            this.showMagentaCheckBox.Size = new System.Drawing.Size(80, 17);
            this.showMagentaCheckBox.TabIndex = 6;
            this.showMagentaCheckBox.Text = "Magenta";
            this.showMagentaCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // labelsCheckBox
            // 
            this.labelsCheckBox.AutoSize = true;
            this.labelsCheckBox.Location = new System.Drawing.Point(105, 78);
            this.labelsCheckBox.Name = "labelsCheckBox";
            this.labelsCheckBox.Size = new System.Drawing.Size(80, 17);
            this.labelsCheckBox.TabIndex = 7;
            this.labelsCheckBox.Text = "Labels";
            this.labelsCheckBox.CheckedChanged += new System.EventHandler(this.display_Changed);
            // 
            // thicknessLabel
            // 
            this.thicknessLabel.AutoSize = true;
            this.thicknessLabel.Location = new System.Drawing.Point(8, 107);
            this.thicknessLabel.Name = "thicknessLabel";
            this.thicknessLabel.Size = new System.Drawing.Size(60, 13);
            this.thicknessLabel.TabIndex = 8;
            this.thicknessLabel.Text = "Thickness";
            // 
            // thicknessUpDown
            // 
            this.thicknessUpDown.Location = new System.Drawing.Point(105, 105);
            this.thicknessUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.thicknessUpDown.Name = "thicknessUpDown";
            this.thicknessUpDown.Size = new System.Drawing.Size(60, 20);
            this.thicknessUpDown.TabIndex = 9;
            this.thicknessUpDown.ValueChanged += new System.EventHandler(this.display_Changed);
            // 
            // overlapGroupBox
            // 
            this.overlapGroupBox.Controls.Add(this.sliceDistanceLabel);
            this.overlapGroupBox.Controls.Add(this.sliceDistance);
            this.overlapGroupBox.Controls.Add(this.planeDistanceLabel);
            this.overlapGroupBox.Controls.Add(this.planeDistance);
            this.overlapGroupBox.Location = new System.Drawing.Point(5, 465);
            this.overlapGroupBox.Name = "overlapGroupBox";
            this.overlapGroupBox.Size = new System.Drawing.Size(205, 80);
            this.overlapGroupBox.TabIndex = 5;
            this.overlapGroupBox.TabStop = false;
            this.overlapGroupBox.Text = "Overlap";
            // 
            // sliceDistanceLabel
            // 
            this.sliceDistanceLabel.AutoSize = true;
            this.sliceDistanceLabel.Location = new System.Drawing.Point(8, 22);
            this.sliceDistanceLabel.Name = "sliceDistanceLabel";
            this.sliceDistanceLabel.Size = new System.Drawing.Size(60, 13);
            this.sliceDistanceLabel.TabIndex = 0;
            this.sliceDistanceLabel.Text = "Slice distance";
            // 
            // sliceDistance
            // 
            this.sliceDistance.Location = new System.Drawing.Point(105, 20);
            this.sliceDistance.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.sliceDistance.Name = "sliceDistance";
            this.sliceDistance.Size = new System.Drawing.Size(60, 20);
            this.sliceDistance.TabIndex = 1;
            this.sliceDistance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // planeDistanceLabel
            // 
            this.planeDistanceLabel.AutoSize = true;
            this.planeDistanceLabel.Location = new System.Drawing.Point(8, 50);
            this.planeDistanceLabel.Name = "planeDistanceLabel";
            this.planeDistanceLabel.Size = new System.Drawing.Size(60, 13);
            this.planeDistanceLabel.TabIndex = 2;
            this.planeDistanceLabel.Text = "Plane distance";
            // 
            // planeDistance
            // 
            this.planeDistance.Location = new System.Drawing.Point(105, 48);
            this.planeDistance.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.planeDistance.Name = "planeDistance";
            this.planeDistance.Size = new System.Drawing.Size(60, 20);
            this.planeDistance.TabIndex = 3;
            this.planeDistance.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // imagePanel
            // 
            this.imagePanel.AutoScroll = true;
            this.imagePanel.Controls.Add(this.pictureBox);
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePanel.Location = new System.Drawing.Point(220, 24);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(680, 604);
            this.imagePanel.TabIndex = 2;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(0, 0);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseClick);
            // 
            // openImagesDialog
            // 
            this.openImagesDialog.Filter = "Images (*.tif;*.tiff;*.lsm)|*.tif;*.tiff;*.lsm";
            this.openImagesDialog.Multiselect = true;
            this.openImagesDialog.Title = "Open images";
            // 
            // openParticlesDialog
            // 
            this.openParticlesDialog.Filter = "Particle files (*.pco)|*.pco";
            this.openParticlesDialog.Title = "Open particles";
            // 
            // saveParticlesDialog
            // 
            this.saveParticlesDialog.Filter = "Particle files (*.pco)|*.pco";
            this.saveParticlesDialog.Title = "Save particles";
            // 
            // exportDialog
            // 
            this.exportDialog.Filter = "Text files (*.txt)|*.txt";
            this.exportDialog.Title = "Export particles";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.imagePanel);
            this.Controls.Add(this.controlPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "ParticleCO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.controlPanel.ResumeLayout(false);
            this.controlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sliceTrackBar)).EndInit();
            this.channelsGroupBox.ResumeLayout(false);
            this.channelsGroupBox.PerformLayout();
            this.particlesGroupBox.ResumeLayout(false);
            this.particlesGroupBox.PerformLayout();
            this.showGroupBox.ResumeLayout(false);
            this.showGroupBox.PerformLayout();
            this.overlapGroupBox.ResumeLayout(false);
            this.overlapGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.particleNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliceDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.planeDistance)).EndInit();
            this.imagePanel.ResumeLayout(false);
            this.imagePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openParticlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Panel controlPanel;
        internal System.Windows.Forms.Label sliceLabel;
        internal System.Windows.Forms.TrackBar sliceTrackBar;
        private System.Windows.Forms.GroupBox channelsGroupBox;
        internal System.Windows.Forms.CheckBox redCheckBox;
        internal System.Windows.Forms.CheckBox greenCheckBox;
        internal System.Windows.Forms.CheckBox blueCheckBox;
        private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem overlapAnalysisToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem simpleOverlapAnalysisToolStripMenuItem;
        private System.Windows.Forms.GroupBox particlesGroupBox;
        private System.Windows.Forms.Label colorLabel;
        internal System.Windows.Forms.ComboBox colorComboBox;
        private System.Windows.Forms.Label numberLabel;
        internal System.Windows.Forms.NumericUpDown particleNumber;
        internal System.Windows.Forms.Button removeButton;
        internal System.Windows.Forms.Label countsLabel;
        private System.Windows.Forms.GroupBox showGroupBox;
        internal System.Windows.Forms.CheckBox showRedCheckBox;
        internal System.Windows.Forms.CheckBox showGreenCheckBox;
        internal System.Windows.Forms.CheckBox showBlueCheckBox;
        internal System.Windows.Forms.CheckBox showWhiteCheckBox;
        internal System.Windows.Forms.CheckBox showYellowCheckBox;
        internal System.Windows.Forms.CheckBox showCyanCheckBox;
        internal System.Windows.Forms.CheckBox showMagentaCheckBox;
        internal System.Windows.Forms.CheckBox labelsCheckBox;
        private System.Windows.Forms.Label thicknessLabel;
        internal System.Windows.Forms.NumericUpDown thicknessUpDown;
        private System.Windows.Forms.GroupBox overlapGroupBox;
        private System.Windows.Forms.Label sliceDistanceLabel;
        internal System.Windows.Forms.NumericUpDown sliceDistance;
        private System.Windows.Forms.Label planeDistanceLabel;
        internal System.Windows.Forms.NumericUpDown planeDistance;
        private System.Windows.Forms.Panel imagePanel;
        internal System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.OpenFileDialog openImagesDialog;
        private System.Windows.Forms.OpenFileDialog openParticlesDialog;
        private System.Windows.Forms.SaveFileDialog saveParticlesDialog;
        private System.Windows.Forms.SaveFileDialog exportDialog;
    }
}
