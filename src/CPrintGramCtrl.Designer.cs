namespace Dravevex
{
    partial class CPrintGramCtrl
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
            this.panelGram1 = new System.Windows.Forms.Panel();
            this.cPresTimeCtrlExpTime = new Dravevex.CPresTimeCtrl();
            this.leftScaleCtlExpTime = new Dravevex.LeftScaleCtl();
            this.cPresTimeCtrlInspTime = new Dravevex.CPresTimeCtrl();
            this.leftScaleCtlInspTime = new Dravevex.LeftScaleCtl();
            this.cDateGramCtrlExp = new Dravevex.CDateGramCtrl();
            this.leftScaleCtlExp = new Dravevex.LeftScaleCtl();
            this.cDateGramCtrlInsp = new Dravevex.CDateGramCtrl();
            this.leftScaleCtlInsp = new Dravevex.LeftScaleCtl();
            this.cPresTimeCtrlTheraTime = new Dravevex.CPresTimeCtrl();
            this.leftScaleCtlTheraTime = new Dravevex.LeftScaleCtl();
            this.cDateGramCtrlUsage = new Dravevex.CDateGramCtrl();
            this.cTimeRangeCtrlUsage = new Dravevex.CTimeRangeCtrl();
            this.cDateGramCtrlLeak = new Dravevex.CDateGramCtrl();
            this.leftScaleCtlLeak = new Dravevex.LeftScaleCtl();
            this.cDateGramCtrlAhi = new Dravevex.CDateGramCtrl();
            this.leftScaleCtlAhi = new Dravevex.LeftScaleCtl();
            this.cDateGramCtrlPres = new Dravevex.CDateGramCtrl();
            this.leftScaleCtlPres = new Dravevex.LeftScaleCtl();
            this.cDateGramCtrlTotalUsage = new Dravevex.CDateGramCtrl();
            this.leftScaleCtlTotalUsage = new Dravevex.LeftScaleCtl();
            this.panelGram1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGram1
            // 
            this.panelGram1.Controls.Add(this.cPresTimeCtrlExpTime);
            this.panelGram1.Controls.Add(this.leftScaleCtlExpTime);
            this.panelGram1.Controls.Add(this.cPresTimeCtrlInspTime);
            this.panelGram1.Controls.Add(this.leftScaleCtlInspTime);
            this.panelGram1.Controls.Add(this.cDateGramCtrlExp);
            this.panelGram1.Controls.Add(this.leftScaleCtlExp);
            this.panelGram1.Controls.Add(this.cDateGramCtrlInsp);
            this.panelGram1.Controls.Add(this.leftScaleCtlInsp);
            this.panelGram1.Controls.Add(this.cPresTimeCtrlTheraTime);
            this.panelGram1.Controls.Add(this.leftScaleCtlTheraTime);
            this.panelGram1.Controls.Add(this.cDateGramCtrlUsage);
            this.panelGram1.Controls.Add(this.cTimeRangeCtrlUsage);
            this.panelGram1.Controls.Add(this.cDateGramCtrlLeak);
            this.panelGram1.Controls.Add(this.leftScaleCtlLeak);
            this.panelGram1.Controls.Add(this.cDateGramCtrlAhi);
            this.panelGram1.Controls.Add(this.leftScaleCtlAhi);
            this.panelGram1.Controls.Add(this.cDateGramCtrlPres);
            this.panelGram1.Controls.Add(this.leftScaleCtlPres);
            this.panelGram1.Controls.Add(this.cDateGramCtrlTotalUsage);
            this.panelGram1.Controls.Add(this.leftScaleCtlTotalUsage);
            this.panelGram1.Location = new System.Drawing.Point(0, 0);
            this.panelGram1.Name = "panelGram1";
            this.panelGram1.Size = new System.Drawing.Size(787, 1950);
            this.panelGram1.TabIndex = 0;
            // 
            // cPresTimeCtrlExpTime
            // 
            this.cPresTimeCtrlExpTime.Location = new System.Drawing.Point(133, 390);
            this.cPresTimeCtrlExpTime.Name = "cPresTimeCtrlExpTime";
            this.cPresTimeCtrlExpTime.Size = new System.Drawing.Size(630, 195);
            this.cPresTimeCtrlExpTime.TabIndex = 35;
            // 
            // leftScaleCtlExpTime
            // 
            this.leftScaleCtlExpTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlExpTime.Location = new System.Drawing.Point(3, 390);
            this.leftScaleCtlExpTime.Name = "leftScaleCtlExpTime";
            this.leftScaleCtlExpTime.Size = new System.Drawing.Size(130, 180);
            this.leftScaleCtlExpTime.TabIndex = 34;
            // 
            // cPresTimeCtrlInspTime
            // 
            this.cPresTimeCtrlInspTime.Location = new System.Drawing.Point(133, 195);
            this.cPresTimeCtrlInspTime.Name = "cPresTimeCtrlInspTime";
            this.cPresTimeCtrlInspTime.Size = new System.Drawing.Size(630, 195);
            this.cPresTimeCtrlInspTime.TabIndex = 33;
            // 
            // leftScaleCtlInspTime
            // 
            this.leftScaleCtlInspTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlInspTime.Location = new System.Drawing.Point(3, 195);
            this.leftScaleCtlInspTime.Name = "leftScaleCtlInspTime";
            this.leftScaleCtlInspTime.Size = new System.Drawing.Size(130, 180);
            this.leftScaleCtlInspTime.TabIndex = 32;
            // 
            // cDateGramCtrlExp
            // 
            this.cDateGramCtrlExp.Location = new System.Drawing.Point(133, 1755);
            this.cDateGramCtrlExp.Name = "cDateGramCtrlExp";
            this.cDateGramCtrlExp.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlExp.TabIndex = 31;
            // 
            // leftScaleCtlExp
            // 
            this.leftScaleCtlExp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlExp.Location = new System.Drawing.Point(3, 1755);
            this.leftScaleCtlExp.Name = "leftScaleCtlExp";
            this.leftScaleCtlExp.Size = new System.Drawing.Size(130, 160);
            this.leftScaleCtlExp.TabIndex = 30;
            // 
            // cDateGramCtrlInsp
            // 
            this.cDateGramCtrlInsp.Location = new System.Drawing.Point(133, 1560);
            this.cDateGramCtrlInsp.Name = "cDateGramCtrlInsp";
            this.cDateGramCtrlInsp.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlInsp.TabIndex = 29;
            // 
            // leftScaleCtlInsp
            // 
            this.leftScaleCtlInsp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlInsp.Location = new System.Drawing.Point(3, 1560);
            this.leftScaleCtlInsp.Name = "leftScaleCtlInsp";
            this.leftScaleCtlInsp.Size = new System.Drawing.Size(130, 160);
            this.leftScaleCtlInsp.TabIndex = 28;
            // 
            // cPresTimeCtrlTheraTime
            // 
            this.cPresTimeCtrlTheraTime.Location = new System.Drawing.Point(133, 0);
            this.cPresTimeCtrlTheraTime.Name = "cPresTimeCtrlTheraTime";
            this.cPresTimeCtrlTheraTime.Size = new System.Drawing.Size(630, 195);
            this.cPresTimeCtrlTheraTime.TabIndex = 27;
            // 
            // leftScaleCtlTheraTime
            // 
            this.leftScaleCtlTheraTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlTheraTime.Location = new System.Drawing.Point(3, 0);
            this.leftScaleCtlTheraTime.Name = "leftScaleCtlTheraTime";
            this.leftScaleCtlTheraTime.Size = new System.Drawing.Size(130, 180);
            this.leftScaleCtlTheraTime.TabIndex = 26;
            // 
            // cDateGramCtrlUsage
            // 
            this.cDateGramCtrlUsage.Location = new System.Drawing.Point(134, 585);
            this.cDateGramCtrlUsage.Name = "cDateGramCtrlUsage";
            this.cDateGramCtrlUsage.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlUsage.TabIndex = 11;
            // 
            // cTimeRangeCtrlUsage
            // 
            this.cTimeRangeCtrlUsage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.cTimeRangeCtrlUsage.Location = new System.Drawing.Point(3, 585);
            this.cTimeRangeCtrlUsage.Name = "cTimeRangeCtrlUsage";
            this.cTimeRangeCtrlUsage.Size = new System.Drawing.Size(130, 160);
            this.cTimeRangeCtrlUsage.TabIndex = 10;
            // 
            // cDateGramCtrlLeak
            // 
            this.cDateGramCtrlLeak.Location = new System.Drawing.Point(133, 1365);
            this.cDateGramCtrlLeak.Name = "cDateGramCtrlLeak";
            this.cDateGramCtrlLeak.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlLeak.TabIndex = 7;
            // 
            // leftScaleCtlLeak
            // 
            this.leftScaleCtlLeak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlLeak.Location = new System.Drawing.Point(3, 1365);
            this.leftScaleCtlLeak.Name = "leftScaleCtlLeak";
            this.leftScaleCtlLeak.Size = new System.Drawing.Size(130, 160);
            this.leftScaleCtlLeak.TabIndex = 6;
            // 
            // cDateGramCtrlAhi
            // 
            this.cDateGramCtrlAhi.Location = new System.Drawing.Point(133, 1170);
            this.cDateGramCtrlAhi.Name = "cDateGramCtrlAhi";
            this.cDateGramCtrlAhi.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlAhi.TabIndex = 5;
            // 
            // leftScaleCtlAhi
            // 
            this.leftScaleCtlAhi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlAhi.Location = new System.Drawing.Point(3, 1170);
            this.leftScaleCtlAhi.Name = "leftScaleCtlAhi";
            this.leftScaleCtlAhi.Size = new System.Drawing.Size(130, 160);
            this.leftScaleCtlAhi.TabIndex = 4;
            // 
            // cDateGramCtrlPres
            // 
            this.cDateGramCtrlPres.Location = new System.Drawing.Point(133, 975);
            this.cDateGramCtrlPres.Name = "cDateGramCtrlPres";
            this.cDateGramCtrlPres.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlPres.TabIndex = 3;
            // 
            // leftScaleCtlPres
            // 
            this.leftScaleCtlPres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlPres.Location = new System.Drawing.Point(3, 975);
            this.leftScaleCtlPres.Name = "leftScaleCtlPres";
            this.leftScaleCtlPres.Size = new System.Drawing.Size(130, 160);
            this.leftScaleCtlPres.TabIndex = 2;
            // 
            // cDateGramCtrlTotalUsage
            // 
            this.cDateGramCtrlTotalUsage.Location = new System.Drawing.Point(133, 780);
            this.cDateGramCtrlTotalUsage.Name = "cDateGramCtrlTotalUsage";
            this.cDateGramCtrlTotalUsage.Size = new System.Drawing.Size(630, 195);
            this.cDateGramCtrlTotalUsage.TabIndex = 1;
            // 
            // leftScaleCtlTotalUsage
            // 
            this.leftScaleCtlTotalUsage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlTotalUsage.Location = new System.Drawing.Point(3, 780);
            this.leftScaleCtlTotalUsage.Name = "leftScaleCtlTotalUsage";
            this.leftScaleCtlTotalUsage.Size = new System.Drawing.Size(130, 160);
            this.leftScaleCtlTotalUsage.TabIndex = 0;
            // 
            // CPrintGramCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGram1);
            this.Name = "CPrintGramCtrl";
            this.Size = new System.Drawing.Size(787, 1950);
            this.panelGram1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelGram1;
        private LeftScaleCtl leftScaleCtlTotalUsage;
        private CDateGramCtrl cDateGramCtrlTotalUsage;
        private CDateGramCtrl cDateGramCtrlLeak;
        private LeftScaleCtl leftScaleCtlLeak;
        private CDateGramCtrl cDateGramCtrlAhi;
        private LeftScaleCtl leftScaleCtlAhi;
        private CDateGramCtrl cDateGramCtrlPres;
        private LeftScaleCtl leftScaleCtlPres;
        private CDateGramCtrl cDateGramCtrlUsage;
        private CTimeRangeCtrl cTimeRangeCtrlUsage;
        private CPresTimeCtrl cPresTimeCtrlTheraTime;
        private LeftScaleCtl leftScaleCtlTheraTime;
        private CDateGramCtrl cDateGramCtrlExp;
        private LeftScaleCtl leftScaleCtlExp;
        private CDateGramCtrl cDateGramCtrlInsp;
        private LeftScaleCtl leftScaleCtlInsp;
        private CPresTimeCtrl cPresTimeCtrlExpTime;
        private LeftScaleCtl leftScaleCtlExpTime;
        private CPresTimeCtrl cPresTimeCtrlInspTime;
        private LeftScaleCtl leftScaleCtlInspTime;
    }
}
