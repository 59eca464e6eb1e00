namespace VideoFormatTest
{
    partial class VideoFormatTest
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
            this.ControlPanel = new System.Windows.Forms.Panel();
            this.LogGroup = new System.Windows.Forms.GroupBox();
            this.BrowseBtn = new System.Windows.Forms.Button();
            this.LogFileTB = new System.Windows.Forms.TextBox();
            this.CreateLogRB = new System.Windows.Forms.RadioButton();
            this.FirstFrameGB = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ff116bitRB = new System.Windows.Forms.RadioButton();
            this.ff1GainTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ff18bitRB = new System.Windows.Forms.RadioButton();
            this.ff1BinnedCB = new System.Windows.Forms.CheckBox();
            this.ff1ExposureTB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.ff1XTB = new System.Windows.Forms.TextBox();
            this.ff1HeightTB = new System.Windows.Forms.TextBox();
            this.ff1YTB = new System.Windows.Forms.TextBox();
            this.ff1SamplingTB = new System.Windows.Forms.TextBox();
            this.ff1WidthTB = new System.Windows.Forms.TextBox();
            this.SecondFrameGB = new System.Windows.Forms.GroupBox();
            this.ff2GainTB = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ff2ExposureTB = new System.Windows.Forms.TextBox();
            this.ff216bitRB = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.ff28bitRB = new System.Windows.Forms.RadioButton();
            this.ff2BinnedCB = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ff2XTB = new System.Windows.Forms.TextBox();
            this.ff2HeightTB = new System.Windows.Forms.TextBox();
            this.ff2YTB = new System.Windows.Forms.TextBox();
            this.ff2SamplingTB = new System.Windows.Forms.TextBox();
            this.ff2WidthTB = new System.Windows.Forms.TextBox();
            this.TestGB = new System.Windows.Forms.GroupBox();
            this.TakeVideoTestBtn = new System.Windows.Forms.Button();
            this.fastFrameTestBtn = new System.Windows.Forms.Button();
            this.NbImagesTB = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.TestStage2NBTB = new System.Windows.Forms.TextBox();
            this.TestDelay2TB = new System.Windows.Forms.TextBox();
            this.TestDelay1TB = new System.Windows.Forms.TextBox();
            this.TestStage1NBTB = new System.Windows.Forms.TextBox();
            this.TestNBPassTB = new System.Windows.Forms.TextBox();
            this.TestBtn = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.MainFrameGB = new System.Windows.Forms.GroupBox();
            this.WBBtn = new System.Windows.Forms.Button();
            this.CaptureBtn = new System.Windows.Forms.Button();
            this.SnapshotBtn = new System.Windows.Forms.Button();
            this.PreviewBtn = new System.Windows.Forms.Button();
            this.UpdateBtn = new System.Windows.Forms.Button();
            this.VersionBtn = new System.Windows.Forms.Button();
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.PropertiesGB = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.GainTB = new System.Windows.Forms.TextBox();
            this.ExposureTB = new System.Windows.Forms.TextBox();
            this.FrameFormatGB = new System.Windows.Forms.GroupBox();
            this.Bit16RB = new System.Windows.Forms.RadioButton();
            this.Bit8RB = new System.Windows.Forms.RadioButton();
            this.BinnedCB = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.XTB = new System.Windows.Forms.TextBox();
            this.HeightTB = new System.Windows.Forms.TextBox();
            this.YTB = new System.Windows.Forms.TextBox();
            this.FactorTB = new System.Windows.Forms.TextBox();
            this.WidthTB = new System.Windows.Forms.TextBox();
            this.CamIndexTB = new System.Windows.Forms.TextBox();
            this.ConnectionBtn = new System.Windows.Forms.Button();
            this.OutputPanel = new System.Windows.Forms.Panel();
            this.CaptureBox = new System.Windows.Forms.Panel();
            this.SnapshotBox = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.QuadranVideoTestBtn = new System.Windows.Forms.Button();
            this.ControlPanel.SuspendLayout();
            this.LogGroup.SuspendLayout();
            this.FirstFrameGB.SuspendLayout();
            this.SecondFrameGB.SuspendLayout();
            this.TestGB.SuspendLayout();
            this.MainFrameGB.SuspendLayout();
            this.PropertiesGB.SuspendLayout();
            this.FrameFormatGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlPanel
            // 
            this.ControlPanel.Controls.Add(this.LogGroup);
            this.ControlPanel.Controls.Add(this.FirstFrameGB);
            this.ControlPanel.Controls.Add(this.SecondFrameGB);
            this.ControlPanel.Controls.Add(this.TestGB);
            this.ControlPanel.Controls.Add(this.MainFrameGB);
            this.ControlPanel.Controls.Add(this.CamIndexTB);
            this.ControlPanel.Controls.Add(this.ConnectionBtn);
            this.ControlPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this.ControlPanel.Name = "ControlPanel";
            this.ControlPanel.Size = new System.Drawing.Size(342, 758);
            this.ControlPanel.TabIndex = 0;
            // 
            // LogGroup
            // 
            this.LogGroup.Controls.Add(this.BrowseBtn);
            this.LogGroup.Controls.Add(this.LogFileTB);
            this.LogGroup.Controls.Add(this.CreateLogRB);
            this.LogGroup.Enabled = false;
            this.LogGroup.Location = new System.Drawing.Point(3, 246);
            this.LogGroup.Name = "LogGroup";
            this.LogGroup.Size = new System.Drawing.Size(331, 63);
            this.LogGroup.TabIndex = 26;
            this.LogGroup.TabStop = false;
            this.LogGroup.Text = "Log File control";
            // 
            // BrowseBtn
            // 
            this.BrowseBtn.Location = new System.Drawing.Point(249, 36);
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.BrowseBtn.TabIndex = 17;
            this.BrowseBtn.Text = "Browse ...";
            this.BrowseBtn.UseVisualStyleBackColor = true;
            this.BrowseBtn.Click += new System.EventHandler(this.BrowseBtn_Click);
            // 
            // LogFileTB
            // 
            this.LogFileTB.Location = new System.Drawing.Point(9, 38);
            this.LogFileTB.Name = "LogFileTB";
            this.LogFileTB.Size = new System.Drawing.Size(183, 20);
            this.LogFileTB.TabIndex = 1;
            this.LogFileTB.Text = ".\\VideoFormatTest.log";
            // 
            // CreateLogRB
            // 
            this.CreateLogRB.AutoSize = true;
            this.CreateLogRB.Location = new System.Drawing.Point(10, 17);
            this.CreateLogRB.Name = "CreateLogRB";
            this.CreateLogRB.Size = new System.Drawing.Size(93, 17);
            this.CreateLogRB.TabIndex = 0;
            this.CreateLogRB.TabStop = true;
            this.CreateLogRB.Text = "Create Log file";
            this.CreateLogRB.UseVisualStyleBackColor = true;
            // 
            // FirstFrameGB
            // 
            this.FirstFrameGB.Controls.Add(this.label7);
            this.FirstFrameGB.Controls.Add(this.ff116bitRB);
            this.FirstFrameGB.Controls.Add(this.ff1GainTB);
            this.FirstFrameGB.Controls.Add(this.label8);
            this.FirstFrameGB.Controls.Add(this.ff18bitRB);
            this.FirstFrameGB.Controls.Add(this.ff1BinnedCB);
            this.FirstFrameGB.Controls.Add(this.ff1ExposureTB);
            this.FirstFrameGB.Controls.Add(this.label10);
            this.FirstFrameGB.Controls.Add(this.label11);
            this.FirstFrameGB.Controls.Add(this.label12);
            this.FirstFrameGB.Controls.Add(this.label13);
            this.FirstFrameGB.Controls.Add(this.label14);
            this.FirstFrameGB.Controls.Add(this.ff1XTB);
            this.FirstFrameGB.Controls.Add(this.ff1HeightTB);
            this.FirstFrameGB.Controls.Add(this.ff1YTB);
            this.FirstFrameGB.Controls.Add(this.ff1SamplingTB);
            this.FirstFrameGB.Controls.Add(this.ff1WidthTB);
            this.FirstFrameGB.Location = new System.Drawing.Point(3, 315);
            this.FirstFrameGB.Name = "FirstFrameGB";
            this.FirstFrameGB.Size = new System.Drawing.Size(331, 93);
            this.FirstFrameGB.TabIndex = 7;
            this.FirstFrameGB.TabStop = false;
            this.FirstFrameGB.Text = "First Frame";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(220, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Gain";
            // 
            // ff116bitRB
            // 
            this.ff116bitRB.AutoSize = true;
            this.ff116bitRB.Location = new System.Drawing.Point(145, 72);
            this.ff116bitRB.Name = "ff116bitRB";
            this.ff116bitRB.Size = new System.Drawing.Size(51, 17);
            this.ff116bitRB.TabIndex = 12;
            this.ff116bitRB.Text = "16 bit";
            this.ff116bitRB.UseVisualStyleBackColor = true;
            // 
            // ff1GainTB
            // 
            this.ff1GainTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff1GainTB.Location = new System.Drawing.Point(290, 45);
            this.ff1GainTB.Name = "ff1GainTB";
            this.ff1GainTB.Size = new System.Drawing.Size(35, 20);
            this.ff1GainTB.TabIndex = 14;
            this.ff1GainTB.Text = "2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(220, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Exposure";
            // 
            // ff18bitRB
            // 
            this.ff18bitRB.AutoSize = true;
            this.ff18bitRB.Checked = true;
            this.ff18bitRB.Location = new System.Drawing.Point(104, 72);
            this.ff18bitRB.Name = "ff18bitRB";
            this.ff18bitRB.Size = new System.Drawing.Size(46, 17);
            this.ff18bitRB.TabIndex = 11;
            this.ff18bitRB.TabStop = true;
            this.ff18bitRB.Text = "8 Bit";
            this.ff18bitRB.UseVisualStyleBackColor = true;
            // 
            // ff1BinnedCB
            // 
            this.ff1BinnedCB.AutoSize = true;
            this.ff1BinnedCB.Location = new System.Drawing.Point(223, 73);
            this.ff1BinnedCB.Name = "ff1BinnedCB";
            this.ff1BinnedCB.Size = new System.Drawing.Size(59, 17);
            this.ff1BinnedCB.TabIndex = 10;
            this.ff1BinnedCB.Text = "Binned";
            this.ff1BinnedCB.UseVisualStyleBackColor = true;
            // 
            // ff1ExposureTB
            // 
            this.ff1ExposureTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff1ExposureTB.Location = new System.Drawing.Point(290, 19);
            this.ff1ExposureTB.Name = "ff1ExposureTB";
            this.ff1ExposureTB.Size = new System.Drawing.Size(35, 20);
            this.ff1ExposureTB.TabIndex = 13;
            this.ff1ExposureTB.Text = "20";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "X";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(101, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Height";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(101, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Y";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Sampling";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Width";
            // 
            // ff1XTB
            // 
            this.ff1XTB.Location = new System.Drawing.Point(59, 45);
            this.ff1XTB.Name = "ff1XTB";
            this.ff1XTB.Size = new System.Drawing.Size(35, 20);
            this.ff1XTB.TabIndex = 4;
            this.ff1XTB.Text = "0";
            // 
            // ff1HeightTB
            // 
            this.ff1HeightTB.Location = new System.Drawing.Point(145, 19);
            this.ff1HeightTB.Name = "ff1HeightTB";
            this.ff1HeightTB.Size = new System.Drawing.Size(35, 20);
            this.ff1HeightTB.TabIndex = 3;
            this.ff1HeightTB.Text = "480";
            // 
            // ff1YTB
            // 
            this.ff1YTB.Location = new System.Drawing.Point(145, 45);
            this.ff1YTB.Name = "ff1YTB";
            this.ff1YTB.Size = new System.Drawing.Size(35, 20);
            this.ff1YTB.TabIndex = 2;
            this.ff1YTB.Text = "0";
            // 
            // ff1SamplingTB
            // 
            this.ff1SamplingTB.Location = new System.Drawing.Point(59, 71);
            this.ff1SamplingTB.Name = "ff1SamplingTB";
            this.ff1SamplingTB.Size = new System.Drawing.Size(35, 20);
            this.ff1SamplingTB.TabIndex = 1;
            this.ff1SamplingTB.Text = "1";
            // 
            // ff1WidthTB
            // 
            this.ff1WidthTB.Location = new System.Drawing.Point(59, 19);
            this.ff1WidthTB.Name = "ff1WidthTB";
            this.ff1WidthTB.Size = new System.Drawing.Size(35, 20);
            this.ff1WidthTB.TabIndex = 0;
            this.ff1WidthTB.Text = "640";
            // 
            // SecondFrameGB
            // 
            this.SecondFrameGB.Controls.Add(this.ff2GainTB);
            this.SecondFrameGB.Controls.Add(this.label15);
            this.SecondFrameGB.Controls.Add(this.ff2ExposureTB);
            this.SecondFrameGB.Controls.Add(this.ff216bitRB);
            this.SecondFrameGB.Controls.Add(this.label16);
            this.SecondFrameGB.Controls.Add(this.ff28bitRB);
            this.SecondFrameGB.Controls.Add(this.ff2BinnedCB);
            this.SecondFrameGB.Controls.Add(this.label17);
            this.SecondFrameGB.Controls.Add(this.label18);
            this.SecondFrameGB.Controls.Add(this.label19);
            this.SecondFrameGB.Controls.Add(this.label20);
            this.SecondFrameGB.Controls.Add(this.label21);
            this.SecondFrameGB.Controls.Add(this.ff2XTB);
            this.SecondFrameGB.Controls.Add(this.ff2HeightTB);
            this.SecondFrameGB.Controls.Add(this.ff2YTB);
            this.SecondFrameGB.Controls.Add(this.ff2SamplingTB);
            this.SecondFrameGB.Controls.Add(this.ff2WidthTB);
            this.SecondFrameGB.Location = new System.Drawing.Point(3, 414);
            this.SecondFrameGB.Name = "SecondFrameGB";
            this.SecondFrameGB.Size = new System.Drawing.Size(336, 94);
            this.SecondFrameGB.TabIndex = 7;
            this.SecondFrameGB.TabStop = false;
            this.SecondFrameGB.Text = "Second Frame";
            // 
            // ff2GainTB
            // 
            this.ff2GainTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff2GainTB.Location = new System.Drawing.Point(295, 45);
            this.ff2GainTB.Name = "ff2GainTB";
            this.ff2GainTB.Size = new System.Drawing.Size(35, 20);
            this.ff2GainTB.TabIndex = 14;
            this.ff2GainTB.Text = "5";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(222, 48);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Gain";
            // 
            // ff2ExposureTB
            // 
            this.ff2ExposureTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff2ExposureTB.Location = new System.Drawing.Point(295, 19);
            this.ff2ExposureTB.Name = "ff2ExposureTB";
            this.ff2ExposureTB.Size = new System.Drawing.Size(35, 20);
            this.ff2ExposureTB.TabIndex = 13;
            this.ff2ExposureTB.Text = "25";
            // 
            // ff216bitRB
            // 
            this.ff216bitRB.AutoSize = true;
            this.ff216bitRB.Location = new System.Drawing.Point(144, 72);
            this.ff216bitRB.Name = "ff216bitRB";
            this.ff216bitRB.Size = new System.Drawing.Size(51, 17);
            this.ff216bitRB.TabIndex = 12;
            this.ff216bitRB.Text = "16 bit";
            this.ff216bitRB.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(219, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 13;
            this.label16.Text = "Exposure";
            // 
            // ff28bitRB
            // 
            this.ff28bitRB.AutoSize = true;
            this.ff28bitRB.Checked = true;
            this.ff28bitRB.Location = new System.Drawing.Point(103, 72);
            this.ff28bitRB.Name = "ff28bitRB";
            this.ff28bitRB.Size = new System.Drawing.Size(46, 17);
            this.ff28bitRB.TabIndex = 11;
            this.ff28bitRB.TabStop = true;
            this.ff28bitRB.Text = "8 Bit";
            this.ff28bitRB.UseVisualStyleBackColor = true;
            // 
            // ff2BinnedCB
            // 
            this.ff2BinnedCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff2BinnedCB.AutoSize = true;
            this.ff2BinnedCB.Location = new System.Drawing.Point(228, 73);
            this.ff2BinnedCB.Name = "ff2BinnedCB";
            this.ff2BinnedCB.Size = new System.Drawing.Size(59, 17);
            this.ff2BinnedCB.TabIndex = 10;
            this.ff2BinnedCB.Text = "Binned";
            this.ff2BinnedCB.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "X";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(106, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "Height";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(106, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Y";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 74);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Sampling";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Width";
            // 
            // ff2XTB
            // 
            this.ff2XTB.Location = new System.Drawing.Point(59, 45);
            this.ff2XTB.Name = "ff2XTB";
            this.ff2XTB.Size = new System.Drawing.Size(35, 20);
            this.ff2XTB.TabIndex = 4;
            this.ff2XTB.Text = "150";
            // 
            // ff2HeightTB
            // 
            this.ff2HeightTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff2HeightTB.Location = new System.Drawing.Point(150, 19);
            this.ff2HeightTB.Name = "ff2HeightTB";
            this.ff2HeightTB.Size = new System.Drawing.Size(35, 20);
            this.ff2HeightTB.TabIndex = 3;
            this.ff2HeightTB.Text = "240";
            // 
            // ff2YTB
            // 
            this.ff2YTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ff2YTB.Location = new System.Drawing.Point(150, 45);
            this.ff2YTB.Name = "ff2YTB";
            this.ff2YTB.Size = new System.Drawing.Size(35, 20);
            this.ff2YTB.TabIndex = 2;
            this.ff2YTB.Text = "200";
            // 
            // ff2SamplingTB
            // 
            this.ff2SamplingTB.Location = new System.Drawing.Point(59, 71);
            this.ff2SamplingTB.Name = "ff2SamplingTB";
            this.ff2SamplingTB.Size = new System.Drawing.Size(35, 20);
            this.ff2SamplingTB.TabIndex = 1;
            this.ff2SamplingTB.Text = "1";
            // 
            // ff2WidthTB
            // 
            this.ff2WidthTB.Location = new System.Drawing.Point(59, 19);
            this.ff2WidthTB.Name = "ff2WidthTB";
            this.ff2WidthTB.Size = new System.Drawing.Size(35, 20);
            this.ff2WidthTB.TabIndex = 0;
            this.ff2WidthTB.Text = "320";
            // 
            // TestGB
            // 
            this.TestGB.Controls.Add(this.QuadranVideoTestBtn);
            this.TestGB.Controls.Add(this.TakeVideoTestBtn);
            this.TestGB.Controls.Add(this.fastFrameTestBtn);
            this.TestGB.Controls.Add(this.NbImagesTB);
            this.TestGB.Controls.Add(this.label27);
            this.TestGB.Controls.Add(this.TestStage2NBTB);
            this.TestGB.Controls.Add(this.TestDelay2TB);
            this.TestGB.Controls.Add(this.TestDelay1TB);
            this.TestGB.Controls.Add(this.TestStage1NBTB);
            this.TestGB.Controls.Add(this.TestNBPassTB);
            this.TestGB.Controls.Add(this.TestBtn);
            this.TestGB.Controls.Add(this.label26);
            this.TestGB.Controls.Add(this.label25);
            this.TestGB.Controls.Add(this.label24);
            this.TestGB.Controls.Add(this.label23);
            this.TestGB.Controls.Add(this.label22);
            this.TestGB.Location = new System.Drawing.Point(3, 514);
            this.TestGB.Name = "TestGB";
            this.TestGB.Size = new System.Drawing.Size(336, 239);
            this.TestGB.TabIndex = 25;
            this.TestGB.TabStop = false;
            this.TestGB.Text = "Test";
            // 
            // TakeVideoTestBtn
            // 
            this.TakeVideoTestBtn.Location = new System.Drawing.Point(223, 131);
            this.TakeVideoTestBtn.Name = "TakeVideoTestBtn";
            this.TakeVideoTestBtn.Size = new System.Drawing.Size(95, 23);
            this.TakeVideoTestBtn.TabIndex = 26;
            this.TakeVideoTestBtn.Text = "TakeVideo Test";
            this.TakeVideoTestBtn.UseVisualStyleBackColor = true;
            this.TakeVideoTestBtn.Click += new System.EventHandler(this.TakeVideoTestBtn_Click);
            // 
            // fastFrameTestBtn
            // 
            this.fastFrameTestBtn.Location = new System.Drawing.Point(222, 102);
            this.fastFrameTestBtn.Name = "fastFrameTestBtn";
            this.fastFrameTestBtn.Size = new System.Drawing.Size(95, 23);
            this.fastFrameTestBtn.TabIndex = 25;
            this.fastFrameTestBtn.Text = "Snapshot Test";
            this.fastFrameTestBtn.UseVisualStyleBackColor = true;
            this.fastFrameTestBtn.Click += new System.EventHandler(this.fastFrameTestBtn_Click);
            // 
            // NbImagesTB
            // 
            this.NbImagesTB.Location = new System.Drawing.Point(109, 89);
            this.NbImagesTB.Name = "NbImagesTB";
            this.NbImagesTB.Size = new System.Drawing.Size(35, 20);
            this.NbImagesTB.TabIndex = 24;
            this.NbImagesTB.Text = "1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 92);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(93, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Number of Images";
            // 
            // TestStage2NBTB
            // 
            this.TestStage2NBTB.Location = new System.Drawing.Point(109, 65);
            this.TestStage2NBTB.Name = "TestStage2NBTB";
            this.TestStage2NBTB.Size = new System.Drawing.Size(35, 20);
            this.TestStage2NBTB.TabIndex = 22;
            this.TestStage2NBTB.Text = "10";
            // 
            // TestDelay2TB
            // 
            this.TestDelay2TB.Location = new System.Drawing.Point(290, 65);
            this.TestDelay2TB.Name = "TestDelay2TB";
            this.TestDelay2TB.Size = new System.Drawing.Size(35, 20);
            this.TestDelay2TB.TabIndex = 21;
            this.TestDelay2TB.Text = "1";
            // 
            // TestDelay1TB
            // 
            this.TestDelay1TB.Location = new System.Drawing.Point(289, 39);
            this.TestDelay1TB.Name = "TestDelay1TB";
            this.TestDelay1TB.Size = new System.Drawing.Size(35, 20);
            this.TestDelay1TB.TabIndex = 20;
            this.TestDelay1TB.Text = "1";
            // 
            // TestStage1NBTB
            // 
            this.TestStage1NBTB.Location = new System.Drawing.Point(108, 39);
            this.TestStage1NBTB.Name = "TestStage1NBTB";
            this.TestStage1NBTB.Size = new System.Drawing.Size(35, 20);
            this.TestStage1NBTB.TabIndex = 19;
            this.TestStage1NBTB.Text = "10";
            // 
            // TestNBPassTB
            // 
            this.TestNBPassTB.Location = new System.Drawing.Point(108, 13);
            this.TestNBPassTB.Name = "TestNBPassTB";
            this.TestNBPassTB.Size = new System.Drawing.Size(35, 20);
            this.TestNBPassTB.TabIndex = 13;
            this.TestNBPassTB.Text = "10";
            // 
            // TestBtn
            // 
            this.TestBtn.Location = new System.Drawing.Point(242, 13);
            this.TestBtn.Name = "TestBtn";
            this.TestBtn.Size = new System.Drawing.Size(75, 23);
            this.TestBtn.TabIndex = 17;
            this.TestBtn.Text = "Start Test";
            this.TestBtn.UseVisualStyleBackColor = true;
            this.TestBtn.Click += new System.EventHandler(this.TestBtn_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(182, 68);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(94, 13);
            this.label26.TabIndex = 17;
            this.label26.Text = "Delay stage 2 (ms)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(182, 42);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(94, 13);
            this.label25.TabIndex = 16;
            this.label25.Text = "Delay stage 1 (ms)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 68);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 13);
            this.label24.TabIndex = 15;
            this.label24.Text = "Number of Stage 2";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 42);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 13);
            this.label23.TabIndex = 14;
            this.label23.Text = "Number of Stage 1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 13);
            this.label22.TabIndex = 13;
            this.label22.Text = "Number of pass";
            // 
            // MainFrameGB
            // 
            this.MainFrameGB.Controls.Add(this.WBBtn);
            this.MainFrameGB.Controls.Add(this.CaptureBtn);
            this.MainFrameGB.Controls.Add(this.SnapshotBtn);
            this.MainFrameGB.Controls.Add(this.PreviewBtn);
            this.MainFrameGB.Controls.Add(this.UpdateBtn);
            this.MainFrameGB.Controls.Add(this.VersionBtn);
            this.MainFrameGB.Controls.Add(this.RefreshBtn);
            this.MainFrameGB.Controls.Add(this.PropertiesGB);
            this.MainFrameGB.Controls.Add(this.FrameFormatGB);
            this.MainFrameGB.Location = new System.Drawing.Point(3, 34);
            this.MainFrameGB.Name = "MainFrameGB";
            this.MainFrameGB.Size = new System.Drawing.Size(331, 206);
            this.MainFrameGB.TabIndex = 22;
            this.MainFrameGB.TabStop = false;
            this.MainFrameGB.Text = "Camera Properties";
            // 
            // WBBtn
            // 
            this.WBBtn.Location = new System.Drawing.Point(6, 177);
            this.WBBtn.Name = "WBBtn";
            this.WBBtn.Size = new System.Drawing.Size(75, 23);
            this.WBBtn.TabIndex = 16;
            this.WBBtn.Text = "WB";
            this.WBBtn.UseVisualStyleBackColor = true;
            this.WBBtn.Click += new System.EventHandler(this.WBBtn_Click);
            // 
            // CaptureBtn
            // 
            this.CaptureBtn.Location = new System.Drawing.Point(168, 177);
            this.CaptureBtn.Name = "CaptureBtn";
            this.CaptureBtn.Size = new System.Drawing.Size(75, 23);
            this.CaptureBtn.TabIndex = 15;
            this.CaptureBtn.Text = "Cap&ture";
            this.CaptureBtn.UseVisualStyleBackColor = true;
            this.CaptureBtn.Click += new System.EventHandler(this.CaptureBtn_Click);
            // 
            // SnapshotBtn
            // 
            this.SnapshotBtn.Location = new System.Drawing.Point(249, 177);
            this.SnapshotBtn.Name = "SnapshotBtn";
            this.SnapshotBtn.Size = new System.Drawing.Size(75, 23);
            this.SnapshotBtn.TabIndex = 14;
            this.SnapshotBtn.Text = "Snap&shot";
            this.SnapshotBtn.UseVisualStyleBackColor = true;
            this.SnapshotBtn.Click += new System.EventHandler(this.SnapshotBtn_Click);
            // 
            // PreviewBtn
            // 
            this.PreviewBtn.Location = new System.Drawing.Point(168, 148);
            this.PreviewBtn.Name = "PreviewBtn";
            this.PreviewBtn.Size = new System.Drawing.Size(75, 23);
            this.PreviewBtn.TabIndex = 13;
            this.PreviewBtn.Text = "&Preview";
            this.PreviewBtn.UseVisualStyleBackColor = true;
            this.PreviewBtn.Click += new System.EventHandler(this.PreviewBtn_Click);
            // 
            // UpdateBtn
            // 
            this.UpdateBtn.Location = new System.Drawing.Point(87, 148);
            this.UpdateBtn.Name = "UpdateBtn";
            this.UpdateBtn.Size = new System.Drawing.Size(75, 23);
            this.UpdateBtn.TabIndex = 12;
            this.UpdateBtn.Text = "&Update";
            this.UpdateBtn.UseVisualStyleBackColor = true;
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            // 
            // VersionBtn
            // 
            this.VersionBtn.Location = new System.Drawing.Point(249, 148);
            this.VersionBtn.Name = "VersionBtn";
            this.VersionBtn.Size = new System.Drawing.Size(75, 23);
            this.VersionBtn.TabIndex = 11;
            this.VersionBtn.Text = "&Versions...";
            this.VersionBtn.UseVisualStyleBackColor = true;
            this.VersionBtn.Click += new System.EventHandler(this.VersionBtn_Click);
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.Location = new System.Drawing.Point(6, 148);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(75, 23);
            this.RefreshBtn.TabIndex = 10;
            this.RefreshBtn.Text = "&Refresh";
            this.RefreshBtn.UseVisualStyleBackColor = true;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // PropertiesGB
            // 
            this.PropertiesGB.Controls.Add(this.label1);
            this.PropertiesGB.Controls.Add(this.label2);
            this.PropertiesGB.Controls.Add(this.GainTB);
            this.PropertiesGB.Controls.Add(this.ExposureTB);
            this.PropertiesGB.Location = new System.Drawing.Point(198, 19);
            this.PropertiesGB.Name = "PropertiesGB";
            this.PropertiesGB.Size = new System.Drawing.Size(126, 123);
            this.PropertiesGB.TabIndex = 8;
            this.PropertiesGB.TabStop = false;
            this.PropertiesGB.Text = "Properties";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Gain";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Exposure";
            // 
            // GainTB
            // 
            this.GainTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GainTB.Location = new System.Drawing.Point(85, 45);
            this.GainTB.Name = "GainTB";
            this.GainTB.Size = new System.Drawing.Size(35, 20);
            this.GainTB.TabIndex = 14;
            // 
            // ExposureTB
            // 
            this.ExposureTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ExposureTB.Location = new System.Drawing.Point(85, 19);
            this.ExposureTB.Name = "ExposureTB";
            this.ExposureTB.Size = new System.Drawing.Size(35, 20);
            this.ExposureTB.TabIndex = 13;
            // 
            // FrameFormatGB
            // 
            this.FrameFormatGB.Controls.Add(this.Bit16RB);
            this.FrameFormatGB.Controls.Add(this.Bit8RB);
            this.FrameFormatGB.Controls.Add(this.BinnedCB);
            this.FrameFormatGB.Controls.Add(this.label6);
            this.FrameFormatGB.Controls.Add(this.label5);
            this.FrameFormatGB.Controls.Add(this.label4);
            this.FrameFormatGB.Controls.Add(this.label3);
            this.FrameFormatGB.Controls.Add(this.label9);
            this.FrameFormatGB.Controls.Add(this.XTB);
            this.FrameFormatGB.Controls.Add(this.HeightTB);
            this.FrameFormatGB.Controls.Add(this.YTB);
            this.FrameFormatGB.Controls.Add(this.FactorTB);
            this.FrameFormatGB.Controls.Add(this.WidthTB);
            this.FrameFormatGB.Location = new System.Drawing.Point(6, 19);
            this.FrameFormatGB.Name = "FrameFormatGB";
            this.FrameFormatGB.Size = new System.Drawing.Size(186, 123);
            this.FrameFormatGB.TabIndex = 7;
            this.FrameFormatGB.TabStop = false;
            this.FrameFormatGB.Text = "Frame Format";
            // 
            // Bit16RB
            // 
            this.Bit16RB.AutoSize = true;
            this.Bit16RB.Location = new System.Drawing.Point(59, 99);
            this.Bit16RB.Name = "Bit16RB";
            this.Bit16RB.Size = new System.Drawing.Size(51, 17);
            this.Bit16RB.TabIndex = 12;
            this.Bit16RB.Text = "16 bit";
            this.Bit16RB.UseVisualStyleBackColor = true;
            // 
            // Bit8RB
            // 
            this.Bit8RB.AutoSize = true;
            this.Bit8RB.Checked = true;
            this.Bit8RB.Location = new System.Drawing.Point(9, 99);
            this.Bit8RB.Name = "Bit8RB";
            this.Bit8RB.Size = new System.Drawing.Size(46, 17);
            this.Bit8RB.TabIndex = 11;
            this.Bit8RB.TabStop = true;
            this.Bit8RB.Text = "8 Bit";
            this.Bit8RB.UseVisualStyleBackColor = true;
            // 
            // BinnedCB
            // 
            this.BinnedCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BinnedCB.AutoSize = true;
            this.BinnedCB.Location = new System.Drawing.Point(121, 100);
            this.BinnedCB.Name = "BinnedCB";
            this.BinnedCB.Size = new System.Drawing.Size(59, 17);
            this.BinnedCB.TabIndex = 10;
            this.BinnedCB.Text = "Binned";
            this.BinnedCB.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "X";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(101, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Height";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(101, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sampling";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Width";
            // 
            // XTB
            // 
            this.XTB.Location = new System.Drawing.Point(59, 45);
            this.XTB.Name = "XTB";
            this.XTB.Size = new System.Drawing.Size(35, 20);
            this.XTB.TabIndex = 4;
            // 
            // HeightTB
            // 
            this.HeightTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HeightTB.Location = new System.Drawing.Point(145, 19);
            this.HeightTB.Name = "HeightTB";
            this.HeightTB.Size = new System.Drawing.Size(35, 20);
            this.HeightTB.TabIndex = 3;
            // 
            // YTB
            // 
            this.YTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.YTB.Location = new System.Drawing.Point(145, 45);
            this.YTB.Name = "YTB";
            this.YTB.Size = new System.Drawing.Size(35, 20);
            this.YTB.TabIndex = 2;
            // 
            // FactorTB
            // 
            this.FactorTB.Location = new System.Drawing.Point(59, 71);
            this.FactorTB.Name = "FactorTB";
            this.FactorTB.Size = new System.Drawing.Size(35, 20);
            this.FactorTB.TabIndex = 1;
            // 
            // WidthTB
            // 
            this.WidthTB.Location = new System.Drawing.Point(59, 19);
            this.WidthTB.Name = "WidthTB";
            this.WidthTB.Size = new System.Drawing.Size(35, 20);
            this.WidthTB.TabIndex = 0;
            // 
            // CamIndexTB
            // 
            this.CamIndexTB.Location = new System.Drawing.Point(3, 8);
            this.CamIndexTB.Name = "CamIndexTB";
            this.CamIndexTB.Size = new System.Drawing.Size(27, 20);
            this.CamIndexTB.TabIndex = 1;
            // 
            // ConnectionBtn
            // 
            this.ConnectionBtn.Location = new System.Drawing.Point(36, 6);
            this.ConnectionBtn.Name = "ConnectionBtn";
            this.ConnectionBtn.Size = new System.Drawing.Size(75, 23);
            this.ConnectionBtn.TabIndex = 0;
            this.ConnectionBtn.Text = "&Connect";
            this.ConnectionBtn.UseVisualStyleBackColor = true;
            this.ConnectionBtn.Click += new System.EventHandler(this.ConnectionBtn_Click);
            // 
            // OutputPanel
            // 
            this.OutputPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OutputPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.OutputPanel.Location = new System.Drawing.Point(348, 165);
            this.OutputPanel.Name = "OutputPanel";
            this.OutputPanel.Size = new System.Drawing.Size(687, 593);
            this.OutputPanel.TabIndex = 1;
            // 
            // CaptureBox
            // 
            this.CaptureBox.Location = new System.Drawing.Point(348, 6);
            this.CaptureBox.Name = "CaptureBox";
            this.CaptureBox.Size = new System.Drawing.Size(180, 153);
            this.CaptureBox.TabIndex = 4;
            // 
            // SnapshotBox
            // 
            this.SnapshotBox.Location = new System.Drawing.Point(534, 5);
            this.SnapshotBox.Name = "SnapshotBox";
            this.SnapshotBox.Size = new System.Drawing.Size(178, 154);
            this.SnapshotBox.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(718, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(177, 154);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // QuadranVideoTestBtn
            // 
            this.QuadranVideoTestBtn.Location = new System.Drawing.Point(222, 171);
            this.QuadranVideoTestBtn.Name = "QuadranVideoTestBtn";
            this.QuadranVideoTestBtn.Size = new System.Drawing.Size(95, 23);
            this.QuadranVideoTestBtn.TabIndex = 27;
            this.QuadranVideoTestBtn.Text = "Quadran video Test";
            this.QuadranVideoTestBtn.UseVisualStyleBackColor = true;
            this.QuadranVideoTestBtn.Click += new System.EventHandler(this.QuadranVideoTestBtn_Click);
            // 
            // VideoFormatTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 758);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.SnapshotBox);
            this.Controls.Add(this.CaptureBox);
            this.Controls.Add(this.OutputPanel);
            this.Controls.Add(this.ControlPanel);
            this.Name = "VideoFormatTest";
            this.Text = "VideoFormatTest";
            this.Load += new System.EventHandler(this.VideoFormatTest_Load);
            this.ControlPanel.ResumeLayout(false);
            this.ControlPanel.PerformLayout();
            this.LogGroup.ResumeLayout(false);
            this.LogGroup.PerformLayout();
            this.FirstFrameGB.ResumeLayout(false);
            this.FirstFrameGB.PerformLayout();
            this.SecondFrameGB.ResumeLayout(false);
            this.SecondFrameGB.PerformLayout();
            this.TestGB.ResumeLayout(false);
            this.TestGB.PerformLayout();
            this.MainFrameGB.ResumeLayout(false);
            this.PropertiesGB.ResumeLayout(false);
            this.PropertiesGB.PerformLayout();
            this.FrameFormatGB.ResumeLayout(false);
            this.FrameFormatGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ControlPanel;
        private System.Windows.Forms.Panel OutputPanel;
        private System.Windows.Forms.TextBox CamIndexTB;
        private System.Windows.Forms.Button ConnectionBtn;
        private System.Windows.Forms.GroupBox MainFrameGB;
        private System.Windows.Forms.Button CaptureBtn;
        private System.Windows.Forms.Button SnapshotBtn;
        private System.Windows.Forms.Button PreviewBtn;
        private System.Windows.Forms.Button UpdateBtn;
        private System.Windows.Forms.Button RefreshBtn;
        private System.Windows.Forms.GroupBox PropertiesGB;
        private System.Windows.Forms.Button WBBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox GainTB;
        private System.Windows.Forms.Button VersionBtn;
        private System.Windows.Forms.TextBox ExposureTB;
        private System.Windows.Forms.GroupBox FrameFormatGB;
        private System.Windows.Forms.RadioButton Bit16RB;
        private System.Windows.Forms.RadioButton Bit8RB;
        private System.Windows.Forms.CheckBox BinnedCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox XTB;
        private System.Windows.Forms.TextBox HeightTB;
        private System.Windows.Forms.TextBox YTB;
        private System.Windows.Forms.TextBox FactorTB;
        private System.Windows.Forms.TextBox WidthTB;
        private System.Windows.Forms.Panel CaptureBox;
        private System.Windows.Forms.Panel SnapshotBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ff1GainTB;
        private System.Windows.Forms.TextBox ff1ExposureTB;
        private System.Windows.Forms.GroupBox FirstFrameGB;
        private System.Windows.Forms.RadioButton ff116bitRB;
        private System.Windows.Forms.RadioButton ff18bitRB;
        private System.Windows.Forms.CheckBox ff1BinnedCB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox ff1XTB;
        private System.Windows.Forms.TextBox ff1HeightTB;
        private System.Windows.Forms.TextBox ff1YTB;
        private System.Windows.Forms.TextBox ff1SamplingTB;
        private System.Windows.Forms.TextBox ff1WidthTB;
        private System.Windows.Forms.GroupBox TestGB;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox ff2GainTB;
        private System.Windows.Forms.TextBox ff2ExposureTB;
        private System.Windows.Forms.GroupBox SecondFrameGB;
        private System.Windows.Forms.RadioButton ff216bitRB;
        private System.Windows.Forms.RadioButton ff28bitRB;
        private System.Windows.Forms.CheckBox ff2BinnedCB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox ff2XTB;
        private System.Windows.Forms.TextBox ff2HeightTB;
        private System.Windows.Forms.TextBox ff2YTB;
        private System.Windows.Forms.TextBox ff2SamplingTB;
        private System.Windows.Forms.TextBox ff2WidthTB;
        private System.Windows.Forms.TextBox TestNBPassTB;
        private System.Windows.Forms.Button TestBtn;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox TestStage2NBTB;
        private System.Windows.Forms.TextBox TestDelay2TB;
        private System.Windows.Forms.TextBox TestDelay1TB;
        private System.Windows.Forms.TextBox TestStage1NBTB;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox LogGroup;
        private System.Windows.Forms.RadioButton CreateLogRB;
        private System.Windows.Forms.Button BrowseBtn;
        private System.Windows.Forms.TextBox LogFileTB;
        private System.Windows.Forms.TextBox NbImagesTB;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button fastFrameTestBtn;
        private System.Windows.Forms.Button TakeVideoTestBtn;
        private System.Windows.Forms.Button QuadranVideoTestBtn;
    }
}
