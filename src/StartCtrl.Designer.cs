namespace Dravevex
{
    partial class StartCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartCtrl));
            this.panelStart = new System.Windows.Forms.Panel();
            this.labelClick3 = new System.Windows.Forms.Label();
            this.labelStep4 = new System.Windows.Forms.Label();
            this.labelStep3 = new System.Windows.Forms.Label();
            this.labelStep2 = new System.Windows.Forms.Label();
            this.labelStep1 = new System.Windows.Forms.Label();
            this.labelReport = new System.Windows.Forms.Label();
            this.labelImport = new System.Windows.Forms.Label();
            this.labelOpen = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.labelClick2 = new System.Windows.Forms.Label();
            this.labelClick1 = new System.Windows.Forms.Label();
            this.labelClick = new System.Windows.Forms.Label();
            this.pictureBoxClick3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxClick2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxClick1 = new System.Windows.Forms.PictureBox();
            this.labelGuide = new System.Windows.Forms.Label();
            this.buttonGraph = new System.Windows.Forms.Button();
            this.buttonCurve = new System.Windows.Forms.Button();
            this.buttonStatics = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.pictureBoxreport = new System.Windows.Forms.PictureBox();
            this.pictureBoxImport = new System.Windows.Forms.PictureBox();
            this.pictureBoxOpen = new System.Windows.Forms.PictureBox();
            this.pictureBoxNew = new System.Windows.Forms.PictureBox();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.labelvideo = new System.Windows.Forms.Label();
            this.panelStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxreport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelStart
            // 
            this.panelStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStart.AutoScroll = true;
            this.panelStart.BackColor = System.Drawing.Color.FromArgb(219, 226, 242);
            this.panelStart.Controls.Add(this.labelClick3);
            this.panelStart.Controls.Add(this.labelStep4);
            this.panelStart.Controls.Add(this.labelStep3);
            this.panelStart.Controls.Add(this.labelStep2);
            this.panelStart.Controls.Add(this.labelStep1);
            this.panelStart.Controls.Add(this.labelReport);
            this.panelStart.Controls.Add(this.labelImport);
            this.panelStart.Controls.Add(this.labelOpen);
            this.panelStart.Controls.Add(this.labelNew);
            this.panelStart.Controls.Add(this.labelClick2);
            this.panelStart.Controls.Add(this.labelClick1);
            this.panelStart.Controls.Add(this.labelClick);
            this.panelStart.Controls.Add(this.pictureBoxClick3);
            this.panelStart.Controls.Add(this.pictureBoxClick2);
            this.panelStart.Controls.Add(this.pictureBoxClick1);
            this.panelStart.Controls.Add(this.labelGuide);
            this.panelStart.Controls.Add(this.buttonGraph);
            this.panelStart.Controls.Add(this.buttonCurve);
            this.panelStart.Controls.Add(this.buttonStatics);
            this.panelStart.Controls.Add(this.buttonSetting);
            this.panelStart.Controls.Add(this.pictureBoxreport);
            this.panelStart.Controls.Add(this.pictureBoxImport);
            this.panelStart.Controls.Add(this.pictureBoxOpen);
            this.panelStart.Controls.Add(this.pictureBoxNew);
            this.panelStart.Controls.Add(this.axWindowsMediaPlayer1);
            this.panelStart.Controls.Add(this.labelvideo);
            this.panelStart.Location = new System.Drawing.Point(3, 1);
            this.panelStart.Name = "panelStart";
            this.panelStart.Size = new System.Drawing.Size(1102, 695);
            this.panelStart.TabIndex = 42;
            this.panelStart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelStart_MouseMove);
            // 
            // labelClick3
            // 
            this.labelClick3.AutoSize = true;
            this.labelClick3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelClick3.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelClick3.Location = new System.Drawing.Point(938, 318);
            this.labelClick3.Name = "labelClick3";
            this.labelClick3.Size = new System.Drawing.Size(42, 21);
            this.labelClick3.TabIndex = 67;
            this.labelClick3.Text = "点击";
            // 
            // labelStep4
            // 
            this.labelStep4.AutoSize = true;
            this.labelStep4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStep4.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelStep4.Location = new System.Drawing.Point(961, 394);
            this.labelStep4.Name = "labelStep4";
            this.labelStep4.Size = new System.Drawing.Size(58, 21);
            this.labelStep4.TabIndex = 66;
            this.labelStep4.Text = "第四步";
            // 
            // labelStep3
            // 
            this.labelStep3.AutoSize = true;
            this.labelStep3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStep3.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelStep3.Location = new System.Drawing.Point(703, 394);
            this.labelStep3.Name = "labelStep3";
            this.labelStep3.Size = new System.Drawing.Size(58, 21);
            this.labelStep3.TabIndex = 65;
            this.labelStep3.Text = "第三步";
            // 
            // labelStep2
            // 
            this.labelStep2.AutoSize = true;
            this.labelStep2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStep2.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelStep2.Location = new System.Drawing.Point(391, 394);
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new System.Drawing.Size(58, 21);
            this.labelStep2.TabIndex = 64;
            this.labelStep2.Text = "第二步";
            // 
            // labelStep1
            // 
            this.labelStep1.AutoSize = true;
            this.labelStep1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStep1.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelStep1.Location = new System.Drawing.Point(158, 394);
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new System.Drawing.Size(58, 21);
            this.labelStep1.TabIndex = 63;
            this.labelStep1.Text = "第一步";
            // 
            // labelReport
            // 
            this.labelReport.AutoSize = true;
            this.labelReport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelReport.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelReport.Location = new System.Drawing.Point(1006, 358);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(32, 17);
            this.labelReport.TabIndex = 62;
            this.labelReport.Text = "报表";
            // 
            // labelImport
            // 
            this.labelImport.AutoSize = true;
            this.labelImport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelImport.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelImport.Location = new System.Drawing.Point(417, 358);
            this.labelImport.Name = "labelImport";
            this.labelImport.Size = new System.Drawing.Size(56, 17);
            this.labelImport.TabIndex = 61;
            this.labelImport.Text = "导入数据";
            // 
            // labelOpen
            // 
            this.labelOpen.AutoSize = true;
            this.labelOpen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOpen.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelOpen.Location = new System.Drawing.Point(208, 358);
            this.labelOpen.Name = "labelOpen";
            this.labelOpen.Size = new System.Drawing.Size(32, 17);
            this.labelOpen.TabIndex = 60;
            this.labelOpen.Text = "打开";
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNew.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelNew.Location = new System.Drawing.Point(141, 358);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(32, 17);
            this.labelNew.TabIndex = 59;
            this.labelNew.Text = "新建";
            // 
            // labelClick2
            // 
            this.labelClick2.AutoSize = true;
            this.labelClick2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelClick2.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelClick2.Location = new System.Drawing.Point(591, 315);
            this.labelClick2.Name = "labelClick2";
            this.labelClick2.Size = new System.Drawing.Size(42, 21);
            this.labelClick2.TabIndex = 58;
            this.labelClick2.Text = "点击";
            // 
            // labelClick1
            // 
            this.labelClick1.AutoSize = true;
            this.labelClick1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelClick1.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelClick1.Location = new System.Drawing.Point(370, 315);
            this.labelClick1.Name = "labelClick1";
            this.labelClick1.Size = new System.Drawing.Size(42, 21);
            this.labelClick1.TabIndex = 57;
            this.labelClick1.Text = "点击";
            // 
            // labelClick
            // 
            this.labelClick.AutoSize = true;
            this.labelClick.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelClick.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelClick.Location = new System.Drawing.Point(80, 315);
            this.labelClick.Name = "labelClick";
            this.labelClick.Size = new System.Drawing.Size(42, 21);
            this.labelClick.TabIndex = 56;
            this.labelClick.Text = "点击";
            // 
            // pictureBoxClick3
            // 
            this.pictureBoxClick3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxClick3.BackgroundImage")));
            this.pictureBoxClick3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxClick3.Location = new System.Drawing.Point(848, 308);
            this.pictureBoxClick3.Name = "pictureBoxClick3";
            this.pictureBoxClick3.Size = new System.Drawing.Size(60, 40);
            this.pictureBoxClick3.TabIndex = 55;
            this.pictureBoxClick3.TabStop = false;
            // 
            // pictureBoxClick2
            // 
            this.pictureBoxClick2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxClick2.BackgroundImage")));
            this.pictureBoxClick2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxClick2.Location = new System.Drawing.Point(501, 308);
            this.pictureBoxClick2.Name = "pictureBoxClick2";
            this.pictureBoxClick2.Size = new System.Drawing.Size(60, 40);
            this.pictureBoxClick2.TabIndex = 54;
            this.pictureBoxClick2.TabStop = false;
            // 
            // pictureBoxClick1
            // 
            this.pictureBoxClick1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxClick1.BackgroundImage")));
            this.pictureBoxClick1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxClick1.Location = new System.Drawing.Point(280, 308);
            this.pictureBoxClick1.Name = "pictureBoxClick1";
            this.pictureBoxClick1.Size = new System.Drawing.Size(60, 40);
            this.pictureBoxClick1.TabIndex = 53;
            this.pictureBoxClick1.TabStop = false;
            // 
            // labelGuide
            // 
            this.labelGuide.AutoSize = true;
            this.labelGuide.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelGuide.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelGuide.Location = new System.Drawing.Point(500, 230);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(131, 31);
            this.labelGuide.TabIndex = 52;
            this.labelGuide.Text = "使 用 指 南";
            // 
            // buttonGraph
            // 
            this.buttonGraph.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.buttonGraph.FlatAppearance.BorderSize = 2;
            this.buttonGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGraph.Font = new System.Drawing.Font("幼圆", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonGraph.Location = new System.Drawing.Point(733, 333);
            this.buttonGraph.Name = "buttonGraph";
            this.buttonGraph.Size = new System.Drawing.Size(85, 40);
            this.buttonGraph.TabIndex = 51;
            this.buttonGraph.Text = "直方图";
            this.buttonGraph.UseVisualStyleBackColor = true;
            this.buttonGraph.Click += new System.EventHandler(this.buttonGraph_Click);
            // 
            // buttonCurve
            // 
            this.buttonCurve.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.buttonCurve.FlatAppearance.BorderSize = 2;
            this.buttonCurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCurve.Font = new System.Drawing.Font("幼圆", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCurve.Location = new System.Drawing.Point(642, 333);
            this.buttonCurve.Name = "buttonCurve";
            this.buttonCurve.Size = new System.Drawing.Size(85, 40);
            this.buttonCurve.TabIndex = 50;
            this.buttonCurve.Text = "曲线图";
            this.buttonCurve.UseVisualStyleBackColor = true;
            this.buttonCurve.Click += new System.EventHandler(this.buttonCurve_Click);
            // 
            // buttonStatics
            // 
            this.buttonStatics.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.buttonStatics.FlatAppearance.BorderSize = 2;
            this.buttonStatics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStatics.Font = new System.Drawing.Font("幼圆", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStatics.Location = new System.Drawing.Point(733, 287);
            this.buttonStatics.Name = "buttonStatics";
            this.buttonStatics.Size = new System.Drawing.Size(85, 40);
            this.buttonStatics.TabIndex = 49;
            this.buttonStatics.Text = "统计信息";
            this.buttonStatics.UseVisualStyleBackColor = true;
            this.buttonStatics.Click += new System.EventHandler(this.buttonStatics_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.buttonSetting.FlatAppearance.BorderSize = 2;
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetting.Font = new System.Drawing.Font("幼圆", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSetting.Location = new System.Drawing.Point(642, 287);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(85, 40);
            this.buttonSetting.TabIndex = 48;
            this.buttonSetting.Text = "设置信息";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // pictureBoxreport
            // 
            this.pictureBoxreport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxreport.BackgroundImage")));
            this.pictureBoxreport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxreport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxreport.InitialImage = null;
            this.pictureBoxreport.Location = new System.Drawing.Point(985, 303);
            this.pictureBoxreport.Name = "pictureBoxreport";
            this.pictureBoxreport.Size = new System.Drawing.Size(70, 50);
            this.pictureBoxreport.TabIndex = 47;
            this.pictureBoxreport.TabStop = false;
            this.pictureBoxreport.Click += new System.EventHandler(this.pictureBoxreport_Click);
            // 
            // pictureBoxImport
            // 
            this.pictureBoxImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxImport.BackgroundImage")));
            this.pictureBoxImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxImport.InitialImage = null;
            this.pictureBoxImport.Location = new System.Drawing.Point(416, 298);
            this.pictureBoxImport.Name = "pictureBoxImport";
            this.pictureBoxImport.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxImport.TabIndex = 46;
            this.pictureBoxImport.TabStop = false;
            this.pictureBoxImport.Click += new System.EventHandler(this.pictureBoxImport_Click);
            // 
            // pictureBoxOpen
            // 
            this.pictureBoxOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxOpen.BackgroundImage")));
            this.pictureBoxOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxOpen.InitialImage = null;
            this.pictureBoxOpen.Location = new System.Drawing.Point(195, 298);
            this.pictureBoxOpen.Name = "pictureBoxOpen";
            this.pictureBoxOpen.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxOpen.TabIndex = 45;
            this.pictureBoxOpen.TabStop = false;
            this.pictureBoxOpen.Click += new System.EventHandler(this.pictureBoxOpen_Click);
            // 
            // pictureBoxNew
            // 
            this.pictureBoxNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxNew.BackgroundImage")));
            this.pictureBoxNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxNew.InitialImage = null;
            this.pictureBoxNew.Location = new System.Drawing.Point(128, 298);
            this.pictureBoxNew.Name = "pictureBoxNew";
            this.pictureBoxNew.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxNew.TabIndex = 44;
            this.pictureBoxNew.TabStop = false;
            this.pictureBoxNew.Click += new System.EventHandler(this.pictureBoxNew_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(1000, 592);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(77, 103);
            this.axWindowsMediaPlayer1.TabIndex = 43;
            this.axWindowsMediaPlayer1.Visible = false;
            // 
            // labelvideo
            // 
            this.labelvideo.AutoSize = true;
            this.labelvideo.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelvideo.ForeColor = System.Drawing.Color.FromArgb(69, 91, 160);
            this.labelvideo.Location = new System.Drawing.Point(1002, 534);
            this.labelvideo.Name = "labelvideo";
            this.labelvideo.Size = new System.Drawing.Size(76, 31);
            this.labelvideo.TabIndex = 42;
            this.labelvideo.Text = "视  频";
            this.labelvideo.Visible = false;
            // 
            // StartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(219, 226, 242);
            this.Controls.Add(this.panelStart);
            this.Name = "StartCtrl";
            this.Size = new System.Drawing.Size(1105, 695);
            this.Load += new System.EventHandler(this.StartCtrl_Load);
            this.panelStart.ResumeLayout(false);
            this.panelStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxreport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelStart;
        private System.Windows.Forms.Label labelClick3;
        private System.Windows.Forms.Label labelStep4;
        private System.Windows.Forms.Label labelStep3;
        private System.Windows.Forms.Label labelStep2;
        private System.Windows.Forms.Label labelStep1;
        private System.Windows.Forms.Label labelReport;
        private System.Windows.Forms.Label labelImport;
        private System.Windows.Forms.Label labelOpen;
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.Label labelClick2;
        private System.Windows.Forms.Label labelClick1;
        private System.Windows.Forms.Label labelClick;
        private System.Windows.Forms.PictureBox pictureBoxClick3;
        private System.Windows.Forms.PictureBox pictureBoxClick2;
        private System.Windows.Forms.PictureBox pictureBoxClick1;
        private System.Windows.Forms.Label labelGuide;
        private System.Windows.Forms.Button buttonGraph;
        private System.Windows.Forms.Button buttonCurve;
        private System.Windows.Forms.Button buttonStatics;
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.PictureBox pictureBoxreport;
        private System.Windows.Forms.PictureBox pictureBoxImport;
        private System.Windows.Forms.PictureBox pictureBoxOpen;
        private System.Windows.Forms.PictureBox pictureBoxNew;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.Label labelvideo;
    }
}
