namespace TimeLap
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoadRacedata = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImportAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnPlay = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numAfterTime = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.numFps = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.chkViewMode = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numColorBack = new System.Windows.Forms.NumericUpDown();
            this.picColorBestTime = new System.Windows.Forms.PictureBox();
            this.picColorLapTime = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.picColorBack = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.picColorFore2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.picColorFore = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numBestViewTime = new System.Windows.Forms.NumericUpDown();
            this.grp2 = new System.Windows.Forms.Label();
            this.numLapViewTime = new System.Windows.Forms.NumericUpDown();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lstEntry = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.grp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAfterTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColorBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorBestTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorLapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorFore2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorFore)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBestViewTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLapViewTime)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(906, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLoadRacedata,
            this.menuImport,
            this.menuImportAdd});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // menuLoadRacedata
            // 
            this.menuLoadRacedata.Name = "menuLoadRacedata";
            this.menuLoadRacedata.Size = new System.Drawing.Size(196, 22);
            this.menuLoadRacedata.Text = "レースデータ読み込み";
            this.menuLoadRacedata.Click += new System.EventHandler(this.menuLoadRacedata_Click);
            // 
            // menuImport
            // 
            this.menuImport.Name = "menuImport";
            this.menuImport.Size = new System.Drawing.Size(196, 22);
            this.menuImport.Text = "インポート";
            this.menuImport.Click += new System.EventHandler(this.menuImport_Click);
            // 
            // menuImportAdd
            // 
            this.menuImportAdd.Name = "menuImportAdd";
            this.menuImportAdd.Size = new System.Drawing.Size(196, 22);
            this.menuImportAdd.Text = "インポート（追加）";
            this.menuImportAdd.Click += new System.EventHandler(this.menuImportAdd_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(12, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(491, 379);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPlay.Location = new System.Drawing.Point(6, 465);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(62, 35);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.Text = "再生";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.Location = new System.Drawing.Point(137, 465);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(615, 45);
            this.trackBar1.TabIndex = 3;
            this.trackBar1.TickFrequency = 100;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "サイズ";
            // 
            // grp3
            // 
            this.grp3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grp3.Controls.Add(this.label9);
            this.grp3.Controls.Add(this.numAfterTime);
            this.grp3.Controls.Add(this.btnSave);
            this.grp3.Controls.Add(this.numFps);
            this.grp3.Controls.Add(this.label2);
            this.grp3.Controls.Add(this.numWidth);
            this.grp3.Controls.Add(this.label1);
            this.grp3.Location = new System.Drawing.Point(758, 304);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(142, 128);
            this.grp3.TabIndex = 5;
            this.grp3.TabStop = false;
            this.grp3.Text = "動画出力";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "ゴール後(s)";
            // 
            // numAfterTime
            // 
            this.numAfterTime.Location = new System.Drawing.Point(77, 73);
            this.numAfterTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numAfterTime.Name = "numAfterTime";
            this.numAfterTime.Size = new System.Drawing.Size(57, 19);
            this.numAfterTime.TabIndex = 9;
            this.numAfterTime.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(6, 99);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // numFps
            // 
            this.numFps.Location = new System.Drawing.Point(77, 48);
            this.numFps.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numFps.Name = "numFps";
            this.numFps.Size = new System.Drawing.Size(59, 19);
            this.numFps.TabIndex = 7;
            this.numFps.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "FPS";
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(77, 23);
            this.numWidth.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(59, 19);
            this.numWidth.TabIndex = 5;
            this.numWidth.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x5",
            "x10"});
            this.comboBox1.Location = new System.Drawing.Point(74, 473);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(57, 20);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // grp1
            // 
            this.grp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grp1.Controls.Add(this.chkViewMode);
            this.grp1.Controls.Add(this.label8);
            this.grp1.Controls.Add(this.numColorBack);
            this.grp1.Controls.Add(this.picColorBestTime);
            this.grp1.Controls.Add(this.picColorLapTime);
            this.grp1.Controls.Add(this.label7);
            this.grp1.Controls.Add(this.label6);
            this.grp1.Controls.Add(this.picColorBack);
            this.grp1.Controls.Add(this.label5);
            this.grp1.Controls.Add(this.picColorFore2);
            this.grp1.Controls.Add(this.label4);
            this.grp1.Controls.Add(this.picColorFore);
            this.grp1.Controls.Add(this.label3);
            this.grp1.Location = new System.Drawing.Point(758, 29);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(142, 196);
            this.grp1.TabIndex = 7;
            this.grp1.TabStop = false;
            this.grp1.Text = "デザイン";
            // 
            // chkViewMode
            // 
            this.chkViewMode.AutoSize = true;
            this.chkViewMode.Location = new System.Drawing.Point(11, 172);
            this.chkViewMode.Name = "chkViewMode";
            this.chkViewMode.Size = new System.Drawing.Size(72, 16);
            this.chkViewMode.TabIndex = 17;
            this.chkViewMode.Text = "簡易表示";
            this.chkViewMode.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "背景透過(%)";
            // 
            // numColorBack
            // 
            this.numColorBack.Location = new System.Drawing.Point(80, 93);
            this.numColorBack.Name = "numColorBack";
            this.numColorBack.Size = new System.Drawing.Size(56, 19);
            this.numColorBack.TabIndex = 15;
            this.numColorBack.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numColorBack.ValueChanged += new System.EventHandler(this.numColorBack_ValueChanged);
            // 
            // picColorBestTime
            // 
            this.picColorBestTime.Location = new System.Drawing.Point(80, 145);
            this.picColorBestTime.Name = "picColorBestTime";
            this.picColorBestTime.Size = new System.Drawing.Size(23, 21);
            this.picColorBestTime.TabIndex = 14;
            this.picColorBestTime.TabStop = false;
            this.picColorBestTime.Click += new System.EventHandler(this.picColorBestTime_Click);
            // 
            // picColorLapTime
            // 
            this.picColorLapTime.Location = new System.Drawing.Point(80, 119);
            this.picColorLapTime.Name = "picColorLapTime";
            this.picColorLapTime.Size = new System.Drawing.Size(23, 21);
            this.picColorLapTime.TabIndex = 13;
            this.picColorLapTime.TabStop = false;
            this.picColorLapTime.Click += new System.EventHandler(this.picColorLapTime_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "ベストタイム";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 123);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "ラップタイム";
            // 
            // picColorBack
            // 
            this.picColorBack.Location = new System.Drawing.Point(80, 69);
            this.picColorBack.Name = "picColorBack";
            this.picColorBack.Size = new System.Drawing.Size(23, 21);
            this.picColorBack.TabIndex = 10;
            this.picColorBack.TabStop = false;
            this.picColorBack.Click += new System.EventHandler(this.picColorBack_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "背景";
            // 
            // picColorFore2
            // 
            this.picColorFore2.Location = new System.Drawing.Point(80, 43);
            this.picColorFore2.Name = "picColorFore2";
            this.picColorFore2.Size = new System.Drawing.Size(23, 21);
            this.picColorFore2.TabIndex = 8;
            this.picColorFore2.TabStop = false;
            this.picColorFore2.Click += new System.EventHandler(this.picColorFore2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "文字淵";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // picColorFore
            // 
            this.picColorFore.Location = new System.Drawing.Point(80, 18);
            this.picColorFore.Name = "picColorFore";
            this.picColorFore.Size = new System.Drawing.Size(23, 21);
            this.picColorFore.TabIndex = 6;
            this.picColorFore.TabStop = false;
            this.picColorFore.Click += new System.EventHandler(this.picColorFore_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "文字色";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.numBestViewTime);
            this.groupBox3.Controls.Add(this.grp2);
            this.groupBox3.Controls.Add(this.numLapViewTime);
            this.groupBox3.Location = new System.Drawing.Point(759, 231);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(141, 67);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "動作";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "ラップタイム(s)";
            // 
            // numBestViewTime
            // 
            this.numBestViewTime.DecimalPlaces = 1;
            this.numBestViewTime.Location = new System.Drawing.Point(77, 37);
            this.numBestViewTime.Name = "numBestViewTime";
            this.numBestViewTime.Size = new System.Drawing.Size(56, 19);
            this.numBestViewTime.TabIndex = 19;
            this.numBestViewTime.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numBestViewTime.ValueChanged += new System.EventHandler(this.numBestViewTime_ValueChanged);
            // 
            // grp2
            // 
            this.grp2.AutoSize = true;
            this.grp2.Location = new System.Drawing.Point(6, 15);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(67, 12);
            this.grp2.TabIndex = 18;
            this.grp2.Text = "通過表示(s)";
            // 
            // numLapViewTime
            // 
            this.numLapViewTime.DecimalPlaces = 1;
            this.numLapViewTime.Location = new System.Drawing.Point(77, 12);
            this.numLapViewTime.Name = "numLapViewTime";
            this.numLapViewTime.Size = new System.Drawing.Size(56, 19);
            this.numLapViewTime.TabIndex = 17;
            this.numLapViewTime.Value = new decimal(new int[] {
            8,
            0,
            0,
            65536});
            this.numLapViewTime.ValueChanged += new System.EventHandler(this.numLapViewTime_ValueChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(62, 29);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(441, 19);
            this.txtTitle.TabIndex = 9;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "タイトル";
            // 
            // lstEntry
            // 
            this.lstEntry.FormattingEnabled = true;
            this.lstEntry.ItemHeight = 12;
            this.lstEntry.Location = new System.Drawing.Point(509, 32);
            this.lstEntry.Name = "lstEntry";
            this.lstEntry.Size = new System.Drawing.Size(243, 400);
            this.lstEntry.TabIndex = 11;
            this.lstEntry.SelectedIndexChanged += new System.EventHandler(this.lstEntry_SelectedIndexChanged);
            this.lstEntry.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstEntry_MouseDoubleClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 513);
            this.Controls.Add(this.lstEntry);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.grp3);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "動画でラップ v1.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAfterTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numColorBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorBestTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorLapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorFore2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorFore)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBestViewTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLapViewTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuLoadRacedata;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grp3;
        private System.Windows.Forms.NumericUpDown numFps;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picColorFore;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numColorBack;
        private System.Windows.Forms.PictureBox picColorBestTime;
        private System.Windows.Forms.PictureBox picColorLapTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox picColorBack;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picColorFore2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numBestViewTime;
        private System.Windows.Forms.Label grp2;
        private System.Windows.Forms.NumericUpDown numLapViewTime;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStripMenuItem menuImport;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numAfterTime;
        private System.Windows.Forms.CheckBox chkViewMode;
        private System.Windows.Forms.ToolStripMenuItem menuImportAdd;
        private System.Windows.Forms.ListBox lstEntry;
    }
}
