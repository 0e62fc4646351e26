namespace MIA.UserControls
{
    partial class ImageObjectPropertyGrid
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageObjectPropertyGrid));
            this.props = new System.Windows.Forms.PropertyGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.txtPercentage = new DTTextBox();
            this.txtWidth = new DTTextBox();
            this.txtHeight = new DTTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radWidth = new System.Windows.Forms.RadioButton();
            this.radResizePercentage = new System.Windows.Forms.RadioButton();
            this.radHeight = new System.Windows.Forms.RadioButton();
            this.chkResizeMaintain = new System.Windows.Forms.CheckBox();
            this.chkResize = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radEffectGray = new System.Windows.Forms.RadioButton();
            this.button4 = new System.Windows.Forms.Button();
            this.radEffectBW = new System.Windows.Forms.RadioButton();
            this.radEffectSepia = new System.Windows.Forms.RadioButton();
            this.button3 = new System.Windows.Forms.Button();
            this.radEffectNormal = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chkWatermarkDiag = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWatermark = new DTTextBox();
            this.chkMist = new System.Windows.Forms.CheckBox();
            this.chkSubtleWM = new System.Windows.Forms.CheckBox();
            this.chkCenterWatermark = new System.Windows.Forms.CheckBox();
            this.chkWatermarkImages = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radQualMed = new System.Windows.Forms.RadioButton();
            this.radQualLow = new System.Windows.Forms.RadioButton();
            this.radQualHigh = new System.Windows.Forms.RadioButton();
            this.radQualBest = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button6 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkFlood = new System.Windows.Forms.CheckBox();
            this.chkFillOffset = new System.Windows.Forms.CheckBox();
            this.chkX1Y2 = new System.Windows.Forms.CheckBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // props
            // 
            this.props.Dock = System.Windows.Forms.DockStyle.Fill;
            this.props.Location = new System.Drawing.Point(3, 3);
            this.props.Name = "props";
            this.props.Size = new System.Drawing.Size(279, 668);
            this.props.TabIndex = 0;
            this.props.SelectedObjectsChanged += new System.EventHandler(this.props_SelectedObjectsChanged);
            this.props.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.props_PropertyValueChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(293, 700);
            this.splitContainer1.SplitterDistance = 113;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "x";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = " Timer control";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(293, 700);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.pictureBox1);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(285, 674);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Simple";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 6036);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.button5);
            this.groupBox8.Controls.Add(this.txtPercentage);
            this.groupBox8.Controls.Add(this.txtWidth);
            this.groupBox8.Controls.Add(this.txtHeight);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.radWidth);
            this.groupBox8.Controls.Add(this.radResizePercentage);
            this.groupBox8.Controls.Add(this.radHeight);
            this.groupBox8.Controls.Add(this.chkResizeMaintain);
            this.groupBox8.Controls.Add(this.chkResize);
            this.groupBox8.Location = new System.Drawing.Point(13, 351);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(249, 180);
            this.groupBox8.TabIndex = 11;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Size/Resize";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(224, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "px";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(224, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "px";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(227, 80);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(16, 23);
            this.button5.TabIndex = 12;
            this.button5.Text = "U";
            this.toolTip1.SetToolTip(this.button5, "Update Values and Preview");
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // txtPercentage
            // 
            this.txtPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtPercentage.Location = new System.Drawing.Point(121, 82);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(100, 20);
            this.txtPercentage.TabIndex = 22;
            this.txtPercentage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPercentage.WaterMarkText = "Percentage Value";
            this.txtPercentage.TextChanged += new System.EventHandler(this.txtPercentage_TextChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWidth.Location = new System.Drawing.Point(121, 147);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(100, 20);
            this.txtWidth.TabIndex = 26;
            this.txtWidth.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtWidth.WaterMarkText = "New Width";
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // txtHeight
            // 
            this.txtHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtHeight.Location = new System.Drawing.Point(121, 114);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(100, 20);
            this.txtHeight.TabIndex = 24;
            this.txtHeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtHeight.WaterMarkText = "New Height";
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Resize By:";
            // 
            // radWidth
            // 
            this.radWidth.AutoSize = true;
            this.radWidth.Location = new System.Drawing.Point(57, 148);
            this.radWidth.Name = "radWidth";
            this.radWidth.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radWidth.Size = new System.Drawing.Size(53, 17);
            this.radWidth.TabIndex = 25;
            this.radWidth.TabStop = true;
            this.radWidth.Text = "Width";
            this.radWidth.UseVisualStyleBackColor = true;
            this.radWidth.CheckedChanged += new System.EventHandler(this.radWidth_CheckedChanged);
            // 
            // radResizePercentage
            // 
            this.radResizePercentage.AutoSize = true;
            this.radResizePercentage.Location = new System.Drawing.Point(30, 82);
            this.radResizePercentage.Name = "radResizePercentage";
            this.radResizePercentage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radResizePercentage.Size = new System.Drawing.Size(80, 17);
            this.radResizePercentage.TabIndex = 21;
            this.radResizePercentage.TabStop = true;
            this.radResizePercentage.Text = "Percentage";
            this.radResizePercentage.UseVisualStyleBackColor = true;
            this.radResizePercentage.CheckedChanged += new System.EventHandler(this.radResizePercentage_CheckedChanged);
            // 
            // radHeight
            // 
            this.radHeight.AutoSize = true;
            this.radHeight.Location = new System.Drawing.Point(54, 115);
            this.radHeight.Name = "radHeight";
            this.radHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radHeight.Size = new System.Drawing.Size(56, 17);
            this.radHeight.TabIndex = 23;
            this.radHeight.TabStop = true;
            this.radHeight.Text = "Height";
            this.radHeight.UseVisualStyleBackColor = true;
            this.radHeight.CheckedChanged += new System.EventHandler(this.radHeight_CheckedChanged);
            // 
            // chkResizeMaintain
            // 
            this.chkResizeMaintain.AutoSize = true;
            this.chkResizeMaintain.Location = new System.Drawing.Point(91, 19);
            this.chkResizeMaintain.Name = "chkResizeMaintain";
            this.chkResizeMaintain.Size = new System.Drawing.Size(130, 17);
            this.chkResizeMaintain.TabIndex = 20;
            this.chkResizeMaintain.Text = "Maintain Aspect Ratio";
            this.chkResizeMaintain.UseVisualStyleBackColor = true;
            this.chkResizeMaintain.CheckedChanged += new System.EventHandler(this.chkResizeMaintain_CheckedChanged);
            // 
            // chkResize
            // 
            this.chkResize.AutoSize = true;
            this.chkResize.Location = new System.Drawing.Point(18, 19);
            this.chkResize.Name = "chkResize";
            this.chkResize.Size = new System.Drawing.Size(58, 17);
            this.chkResize.TabIndex = 19;
            this.chkResize.Text = "Resize";
            this.chkResize.UseVisualStyleBackColor = true;
            this.chkResize.CheckedChanged += new System.EventHandler(this.chkResize_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radEffectGray);
            this.groupBox7.Controls.Add(this.button4);
            this.groupBox7.Controls.Add(this.radEffectBW);
            this.groupBox7.Controls.Add(this.radEffectSepia);
            this.groupBox7.Controls.Add(this.button3);
            this.groupBox7.Controls.Add(this.radEffectNormal);
            this.groupBox7.Controls.Add(this.button1);
            this.groupBox7.Controls.Add(this.button2);
            this.groupBox7.Location = new System.Drawing.Point(13, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(249, 105);
            this.groupBox7.TabIndex = 10;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Effect";
            // 
            // radEffectGray
            // 
            this.radEffectGray.AutoSize = true;
            this.radEffectGray.Location = new System.Drawing.Point(134, 70);
            this.radEffectGray.Name = "radEffectGray";
            this.radEffectGray.Size = new System.Drawing.Size(47, 17);
            this.radEffectGray.TabIndex = 5;
            this.radEffectGray.Text = "Gray";
            this.radEffectGray.UseVisualStyleBackColor = true;
            this.radEffectGray.CheckedChanged += new System.EventHandler(this.radEffectGray_CheckedChanged);
            // 
            // button4
            // 
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(189, 22);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(43, 42);
            this.button4.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button4, "Monotone");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // radEffectBW
            // 
            this.radEffectBW.AutoSize = true;
            this.radEffectBW.Location = new System.Drawing.Point(191, 70);
            this.radEffectBW.Name = "radEffectBW";
            this.radEffectBW.Size = new System.Drawing.Size(43, 17);
            this.radEffectBW.TabIndex = 7;
            this.radEffectBW.Text = "BW";
            this.radEffectBW.UseVisualStyleBackColor = true;
            this.radEffectBW.CheckedChanged += new System.EventHandler(this.radEffectBW_CheckedChanged);
            // 
            // radEffectSepia
            // 
            this.radEffectSepia.AutoSize = true;
            this.radEffectSepia.Location = new System.Drawing.Point(75, 70);
            this.radEffectSepia.Name = "radEffectSepia";
            this.radEffectSepia.Size = new System.Drawing.Size(52, 17);
            this.radEffectSepia.TabIndex = 3;
            this.radEffectSepia.Text = "Sepia";
            this.radEffectSepia.UseVisualStyleBackColor = true;
            this.radEffectSepia.CheckedChanged += new System.EventHandler(this.radEffectSepia_CheckedChanged);
            // 
            // button3
            // 
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(75, 22);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(43, 42);
            this.button3.TabIndex = 2;
            this.toolTip1.SetToolTip(this.button3, "Sepia Tone");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // radEffectNormal
            // 
            this.radEffectNormal.AutoSize = true;
            this.radEffectNormal.Checked = true;
            this.radEffectNormal.Location = new System.Drawing.Point(11, 70);
            this.radEffectNormal.Name = "radEffectNormal";
            this.radEffectNormal.Size = new System.Drawing.Size(58, 17);
            this.radEffectNormal.TabIndex = 1;
            this.radEffectNormal.TabStop = true;
            this.radEffectNormal.Text = "Normal";
            this.radEffectNormal.UseVisualStyleBackColor = true;
            this.radEffectNormal.CheckedChanged += new System.EventHandler(this.radEffectNormal_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(18, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(43, 42);
            this.button1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.button1, "Standard");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(132, 22);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(43, 42);
            this.button2.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button2, "Grayscale");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkX1Y2);
            this.groupBox5.Controls.Add(this.chkFillOffset);
            this.groupBox5.Controls.Add(this.chkFlood);
            this.groupBox5.Controls.Add(this.button6);
            this.groupBox5.Controls.Add(this.chkWatermarkDiag);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.txtWatermark);
            this.groupBox5.Controls.Add(this.chkMist);
            this.groupBox5.Controls.Add(this.chkSubtleWM);
            this.groupBox5.Controls.Add(this.chkCenterWatermark);
            this.groupBox5.Controls.Add(this.chkWatermarkImages);
            this.groupBox5.Location = new System.Drawing.Point(13, 187);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(249, 158);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Watermark";
            // 
            // chkWatermarkDiag
            // 
            this.chkWatermarkDiag.AutoSize = true;
            this.chkWatermarkDiag.Location = new System.Drawing.Point(22, 65);
            this.chkWatermarkDiag.Name = "chkWatermarkDiag";
            this.chkWatermarkDiag.Size = new System.Drawing.Size(68, 17);
            this.chkWatermarkDiag.TabIndex = 18;
            this.chkWatermarkDiag.Text = "Diagonal";
            this.toolTip1.SetToolTip(this.chkWatermarkDiag, "Set the watermark to be printed diagonaly");
            this.chkWatermarkDiag.UseVisualStyleBackColor = true;
            this.chkWatermarkDiag.CheckedChanged += new System.EventHandler(this.chkWatermarkDiag_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Text:";
            // 
            // txtWatermark
            // 
            this.txtWatermark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWatermark.Location = new System.Drawing.Point(54, 116);
            this.txtWatermark.Name = "txtWatermark";
            this.txtWatermark.Size = new System.Drawing.Size(167, 20);
            this.txtWatermark.TabIndex = 16;
            this.txtWatermark.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtWatermark.WaterMarkText = "Type a Watermark Here";
            this.txtWatermark.TextChanged += new System.EventHandler(this.txtWatermark_TextChanged);
            // 
            // chkMist
            // 
            this.chkMist.AutoSize = true;
            this.chkMist.Location = new System.Drawing.Point(128, 42);
            this.chkMist.Name = "chkMist";
            this.chkMist.Size = new System.Drawing.Size(45, 17);
            this.chkMist.TabIndex = 15;
            this.chkMist.Text = "Mist";
            this.chkMist.UseVisualStyleBackColor = true;
            this.chkMist.CheckedChanged += new System.EventHandler(this.chkMist_CheckedChanged);
            // 
            // chkSubtleWM
            // 
            this.chkSubtleWM.AutoSize = true;
            this.chkSubtleWM.Location = new System.Drawing.Point(128, 19);
            this.chkSubtleWM.Name = "chkSubtleWM";
            this.chkSubtleWM.Size = new System.Drawing.Size(56, 17);
            this.chkSubtleWM.TabIndex = 14;
            this.chkSubtleWM.Text = "Subtle";
            this.chkSubtleWM.UseVisualStyleBackColor = true;
            this.chkSubtleWM.CheckedChanged += new System.EventHandler(this.chkSubtleWM_CheckedChanged);
            // 
            // chkCenterWatermark
            // 
            this.chkCenterWatermark.AutoSize = true;
            this.chkCenterWatermark.Location = new System.Drawing.Point(22, 42);
            this.chkCenterWatermark.Name = "chkCenterWatermark";
            this.chkCenterWatermark.Size = new System.Drawing.Size(100, 17);
            this.chkCenterWatermark.TabIndex = 13;
            this.chkCenterWatermark.Text = "Center in Image";
            this.chkCenterWatermark.UseVisualStyleBackColor = true;
            this.chkCenterWatermark.CheckedChanged += new System.EventHandler(this.chkCenterWatermark_CheckedChanged);
            // 
            // chkWatermarkImages
            // 
            this.chkWatermarkImages.AutoSize = true;
            this.chkWatermarkImages.Location = new System.Drawing.Point(22, 19);
            this.chkWatermarkImages.Name = "chkWatermarkImages";
            this.chkWatermarkImages.Size = new System.Drawing.Size(100, 17);
            this.chkWatermarkImages.TabIndex = 12;
            this.chkWatermarkImages.Text = "Add Watermark";
            this.chkWatermarkImages.UseVisualStyleBackColor = true;
            this.chkWatermarkImages.CheckedChanged += new System.EventHandler(this.chkWatermarkImages_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radQualMed);
            this.groupBox2.Controls.Add(this.radQualLow);
            this.groupBox2.Controls.Add(this.radQualHigh);
            this.groupBox2.Controls.Add(this.radQualBest);
            this.groupBox2.Location = new System.Drawing.Point(13, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 64);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Quality";
            // 
            // radQualMed
            // 
            this.radQualMed.AutoSize = true;
            this.radQualMed.Location = new System.Drawing.Point(116, 22);
            this.radQualMed.Name = "radQualMed";
            this.radQualMed.Size = new System.Drawing.Size(62, 17);
            this.radQualMed.TabIndex = 10;
            this.radQualMed.Text = "Medium";
            this.radQualMed.UseVisualStyleBackColor = true;
            this.radQualMed.CheckedChanged += new System.EventHandler(this.radQualMed_CheckedChanged);
            // 
            // radQualLow
            // 
            this.radQualLow.AutoSize = true;
            this.radQualLow.Location = new System.Drawing.Point(184, 22);
            this.radQualLow.Name = "radQualLow";
            this.radQualLow.Size = new System.Drawing.Size(45, 17);
            this.radQualLow.TabIndex = 11;
            this.radQualLow.Text = "Low";
            this.radQualLow.UseVisualStyleBackColor = true;
            this.radQualLow.CheckedChanged += new System.EventHandler(this.radQualLow_CheckedChanged);
            // 
            // radQualHigh
            // 
            this.radQualHigh.AutoSize = true;
            this.radQualHigh.Location = new System.Drawing.Point(63, 22);
            this.radQualHigh.Name = "radQualHigh";
            this.radQualHigh.Size = new System.Drawing.Size(47, 17);
            this.radQualHigh.TabIndex = 9;
            this.radQualHigh.Text = "High";
            this.radQualHigh.UseVisualStyleBackColor = true;
            this.radQualHigh.CheckedChanged += new System.EventHandler(this.radQualHigh_CheckedChanged);
            // 
            // radQualBest
            // 
            this.radQualBest.AutoSize = true;
            this.radQualBest.Checked = true;
            this.radQualBest.Location = new System.Drawing.Point(11, 22);
            this.radQualBest.Name = "radQualBest";
            this.radQualBest.Size = new System.Drawing.Size(46, 17);
            this.radQualBest.TabIndex = 8;
            this.radQualBest.TabStop = true;
            this.radQualBest.Text = "Best";
            this.radQualBest.UseVisualStyleBackColor = true;
            this.radQualBest.CheckedChanged += new System.EventHandler(this.radQualBest_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.props);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(285, 674);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Advanced";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(226, 113);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(16, 23);
            this.button6.TabIndex = 19;
            this.button6.Text = "U";
            this.toolTip1.SetToolTip(this.button6, "Update Values and Preview");
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipTitle = "About:";
            // 
            // chkFlood
            // 
            this.chkFlood.AutoSize = true;
            this.chkFlood.Location = new System.Drawing.Point(128, 65);
            this.chkFlood.Name = "chkFlood";
            this.chkFlood.Size = new System.Drawing.Size(67, 17);
            this.chkFlood.TabIndex = 20;
            this.chkFlood.Text = "Flood Fill";
            this.toolTip1.SetToolTip(this.chkFlood, "Repeat Text to fill Image");
            this.chkFlood.UseVisualStyleBackColor = true;
            this.chkFlood.CheckedChanged += new System.EventHandler(this.chkFlood_CheckedChanged);
            // 
            // chkFillOffset
            // 
            this.chkFillOffset.AutoSize = true;
            this.chkFillOffset.Location = new System.Drawing.Point(128, 88);
            this.chkFillOffset.Name = "chkFillOffset";
            this.chkFillOffset.Size = new System.Drawing.Size(98, 17);
            this.chkFillOffset.TabIndex = 21;
            this.chkFillOffset.Text = "Flood Fill Offset";
            this.toolTip1.SetToolTip(this.chkFillOffset, "When in Flodd Fill mode, the text on the next line wil be offset to the previous " +
                    "line");
            this.chkFillOffset.UseVisualStyleBackColor = true;
            this.chkFillOffset.CheckedChanged += new System.EventHandler(this.chkFillOffset_CheckedChanged);
            // 
            // chkX1Y2
            // 
            this.chkX1Y2.AutoSize = true;
            this.chkX1Y2.Location = new System.Drawing.Point(22, 88);
            this.chkX1Y2.Name = "chkX1Y2";
            this.chkX1Y2.Size = new System.Drawing.Size(82, 17);
            this.chkX1Y2.TabIndex = 22;
            this.chkX1Y2.Text = "X1Y2 Angle";
            this.toolTip1.SetToolTip(this.chkX1Y2, resources.GetString("chkX1Y2.ToolTip"));
            this.chkX1Y2.UseVisualStyleBackColor = true;
            this.chkX1Y2.CheckedChanged += new System.EventHandler(this.chkX1Y2_CheckedChanged);
            // 
            // ImageObjectPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "ImageObjectPropertyGrid";
            this.Size = new System.Drawing.Size(293, 700);
            this.Load += new System.EventHandler(this.ImageObjectPropertyGrid_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PropertyGrid props;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radQualLow;
        private System.Windows.Forms.RadioButton radQualHigh;
        private System.Windows.Forms.RadioButton radQualBest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkCenterWatermark;
        private System.Windows.Forms.CheckBox chkWatermarkImages;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton radEffectBW;
        private System.Windows.Forms.RadioButton radEffectSepia;
        private System.Windows.Forms.RadioButton radEffectNormal;
        private System.Windows.Forms.RadioButton radEffectGray;
        private System.Windows.Forms.CheckBox chkSubtleWM;
        private System.Windows.Forms.CheckBox chkMist;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chkResize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radWidth;
        private System.Windows.Forms.RadioButton radResizePercentage;
        private System.Windows.Forms.RadioButton radHeight;
        private System.Windows.Forms.CheckBox chkResizeMaintain;
        private DTTextBox txtPercentage;
        private DTTextBox txtWidth;
        private DTTextBox txtHeight;
        private DTTextBox txtWatermark;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radQualMed;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.CheckBox chkWatermarkDiag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox chkFlood;
        private System.Windows.Forms.CheckBox chkFillOffset;
        private System.Windows.Forms.CheckBox chkX1Y2;
    }
}
