using PubLib;
using EdfLogic;

namespace Dravevex
{
    partial class GraphCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.myDateCtrl = new MyDateCtrl();
            this.cPresTimeCtrlExpPer = new CPresTimeCtrl();
            this.leftScaleCtlExpPer = new LeftScaleCtl();
            this.cPresTimeCtrlInspPer = new CPresTimeCtrl();
            this.leftScaleCtlInspPer = new LeftScaleCtl();
            this.cHistogramCtrlExp = new CHistogramCtrl();
            this.leftScaleCtlExp = new LeftScaleCtl();
            this.cHistogramCtrlInsp = new CHistogramCtrl();
            this.leftScaleCtlInsp = new LeftScaleCtl();
            this.cHistogramCtrlLeak = new CHistogramCtrl();
            this.leftScaleCtlLeak = new LeftScaleCtl();
            this.cPresTimeCtrlPres = new CPresTimeCtrl();
            this.leftScaleCtlTheraTime = new LeftScaleCtl();
            this.cTimeUsageCtrl = new CTimeUsageCtrl();
            this.cTimeRangeCtrl = new CTimeRangeCtrl();
            this.cHistogramCtrlTheraPres = new CHistogramCtrl();
            this.leftScaleCtlTheraPres = new LeftScaleCtl();
            this.cHistogramCtrlAhi = new CHistogramCtrl();
            this.leftScaleCtlAhi = new LeftScaleCtl();
            this.cHistogramCtrlUsage = new CHistogramCtrl();
            this.leftScaleCtlUsage = new LeftScaleCtl();
            this.panelGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            this.hScrollBar.Location = new System.Drawing.Point(159, 658);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(920, 21);
            this.hScrollBar.TabIndex = 2;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // panelGraph
            // 
            this.panelGraph.AutoScroll = true;
            this.panelGraph.Controls.Add(this.cPresTimeCtrlExpPer);
            this.panelGraph.Controls.Add(this.leftScaleCtlExpPer);
            this.panelGraph.Controls.Add(this.cPresTimeCtrlInspPer);
            this.panelGraph.Controls.Add(this.leftScaleCtlInspPer);
            this.panelGraph.Controls.Add(this.cHistogramCtrlExp);
            this.panelGraph.Controls.Add(this.leftScaleCtlExp);
            this.panelGraph.Controls.Add(this.cHistogramCtrlInsp);
            this.panelGraph.Controls.Add(this.leftScaleCtlInsp);
            this.panelGraph.Controls.Add(this.cHistogramCtrlLeak);
            this.panelGraph.Controls.Add(this.leftScaleCtlLeak);
            this.panelGraph.Controls.Add(this.cPresTimeCtrlPres);
            this.panelGraph.Controls.Add(this.leftScaleCtlTheraTime);
            this.panelGraph.Controls.Add(this.cTimeUsageCtrl);
            this.panelGraph.Controls.Add(this.cTimeRangeCtrl);
            this.panelGraph.Controls.Add(this.cHistogramCtrlTheraPres);
            this.panelGraph.Controls.Add(this.leftScaleCtlTheraPres);
            this.panelGraph.Controls.Add(this.cHistogramCtrlAhi);
            this.panelGraph.Controls.Add(this.leftScaleCtlAhi);
            this.panelGraph.Controls.Add(this.cHistogramCtrlUsage);
            this.panelGraph.Controls.Add(this.leftScaleCtlUsage);
            this.panelGraph.Location = new System.Drawing.Point(3, 44);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(1099, 611);
            this.panelGraph.TabIndex = 1;
            // 
            // myDateCtrl
            // 
            this.myDateCtrl.BackColor = System.Drawing.Color.FromArgb(165, 207, 230);
            this.myDateCtrl.Location = new System.Drawing.Point(159, 3);
            this.myDateCtrl.Name = "myDateCtrl";
            this.myDateCtrl.Size = new System.Drawing.Size(943, 35);
            this.myDateCtrl.TabIndex = 0;
            // 
            // cPresTimeCtrlExpPer
            // 
            this.cPresTimeCtrlExpPer.Location = new System.Drawing.Point(156, 1120);
            this.cPresTimeCtrlExpPer.Name = "cPresTimeCtrlExpPer";
            this.cPresTimeCtrlExpPer.Size = new System.Drawing.Size(920, 115);
            this.cPresTimeCtrlExpPer.TabIndex = 55;
            // 
            // leftScaleCtlExpPer
            // 
            this.leftScaleCtlExpPer.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlExpPer.Location = new System.Drawing.Point(3, 1120);
            this.leftScaleCtlExpPer.Name = "leftScaleCtlExpPer";
            this.leftScaleCtlExpPer.Size = new System.Drawing.Size(150, 100);
            this.leftScaleCtlExpPer.TabIndex = 54;
            // 
            // cPresTimeCtrlInspPer
            // 
            this.cPresTimeCtrlInspPer.Location = new System.Drawing.Point(156, 1000);
            this.cPresTimeCtrlInspPer.Name = "cPresTimeCtrlInspPer";
            this.cPresTimeCtrlInspPer.Size = new System.Drawing.Size(920, 115);
            this.cPresTimeCtrlInspPer.TabIndex = 53;
            // 
            // leftScaleCtlInspPer
            // 
            this.leftScaleCtlInspPer.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlInspPer.Location = new System.Drawing.Point(3, 1000);
            this.leftScaleCtlInspPer.Name = "leftScaleCtlInspPer";
            this.leftScaleCtlInspPer.Size = new System.Drawing.Size(150, 100);
            this.leftScaleCtlInspPer.TabIndex = 52;
            // 
            // cHistogramCtrlExp
            // 
            this.cHistogramCtrlExp.Location = new System.Drawing.Point(156, 755);
            this.cHistogramCtrlExp.Name = "cHistogramCtrlExp";
            this.cHistogramCtrlExp.Size = new System.Drawing.Size(920, 120);
            this.cHistogramCtrlExp.TabIndex = 51;
            // 
            // leftScaleCtlExp
            // 
            this.leftScaleCtlExp.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlExp.Location = new System.Drawing.Point(3, 755);
            this.leftScaleCtlExp.Name = "leftScaleCtlExp";
            this.leftScaleCtlExp.Size = new System.Drawing.Size(150, 120);
            this.leftScaleCtlExp.TabIndex = 50;
            // 
            // cHistogramCtrlInsp
            // 
            this.cHistogramCtrlInsp.Location = new System.Drawing.Point(156, 630);
            this.cHistogramCtrlInsp.Name = "cHistogramCtrlInsp";
            this.cHistogramCtrlInsp.Size = new System.Drawing.Size(920, 120);
            this.cHistogramCtrlInsp.TabIndex = 49;
            // 
            // leftScaleCtlInsp
            // 
            this.leftScaleCtlInsp.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlInsp.Location = new System.Drawing.Point(3, 630);
            this.leftScaleCtlInsp.Name = "leftScaleCtlInsp";
            this.leftScaleCtlInsp.Size = new System.Drawing.Size(150, 120);
            this.leftScaleCtlInsp.TabIndex = 48;
            // 
            // cHistogramCtrlLeak
            // 
            this.cHistogramCtrlLeak.Location = new System.Drawing.Point(155, 255);
            this.cHistogramCtrlLeak.Name = "cHistogramCtrlLeak";
            this.cHistogramCtrlLeak.Size = new System.Drawing.Size(920, 120);
            this.cHistogramCtrlLeak.TabIndex = 47;
            // 
            // leftScaleCtlLeak
            // 
            this.leftScaleCtlLeak.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlLeak.Location = new System.Drawing.Point(2, 255);
            this.leftScaleCtlLeak.Name = "leftScaleCtlLeak";
            this.leftScaleCtlLeak.Size = new System.Drawing.Size(150, 120);
            this.leftScaleCtlLeak.TabIndex = 46;
            // 
            // cPresTimeCtrlPres
            // 
            this.cPresTimeCtrlPres.Location = new System.Drawing.Point(156, 880);
            this.cPresTimeCtrlPres.Name = "cPresTimeCtrlPres";
            this.cPresTimeCtrlPres.Size = new System.Drawing.Size(920, 115);
            this.cPresTimeCtrlPres.TabIndex = 45;
            // 
            // leftScaleCtlTheraTime
            // 
            this.leftScaleCtlTheraTime.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlTheraTime.Location = new System.Drawing.Point(3, 880);
            this.leftScaleCtlTheraTime.Name = "leftScaleCtlTheraTime";
            this.leftScaleCtlTheraTime.Size = new System.Drawing.Size(150, 100);
            this.leftScaleCtlTheraTime.TabIndex = 44;
            // 
            // cTimeUsageCtrl
            // 
            this.cTimeUsageCtrl.Location = new System.Drawing.Point(155, 5);
            this.cTimeUsageCtrl.Name = "cTimeUsageCtrl";
            this.cTimeUsageCtrl.Size = new System.Drawing.Size(920, 120);
            this.cTimeUsageCtrl.TabIndex = 41;
            // 
            // cTimeRangeCtrl
            // 
            this.cTimeRangeCtrl.BackColor = System.Drawing.Color.FromArgb(165, 207, 230);
            this.cTimeRangeCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cTimeRangeCtrl.Location = new System.Drawing.Point(2, 5);
            this.cTimeRangeCtrl.Name = "cTimeRangeCtrl";
            this.cTimeRangeCtrl.Size = new System.Drawing.Size(150, 120);
            this.cTimeRangeCtrl.TabIndex = 40;
            // 
            // cHistogramCtrlTheraPres
            // 
            this.cHistogramCtrlTheraPres.Location = new System.Drawing.Point(156, 505);
            this.cHistogramCtrlTheraPres.Name = "cHistogramCtrlTheraPres";
            this.cHistogramCtrlTheraPres.Size = new System.Drawing.Size(920, 120);
            this.cHistogramCtrlTheraPres.TabIndex = 37;
            // 
            // leftScaleCtlTheraPres
            // 
            this.leftScaleCtlTheraPres.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlTheraPres.Location = new System.Drawing.Point(3, 505);
            this.leftScaleCtlTheraPres.Name = "leftScaleCtlTheraPres";
            this.leftScaleCtlTheraPres.Size = new System.Drawing.Size(150, 120);
            this.leftScaleCtlTheraPres.TabIndex = 36;
            // 
            // cHistogramCtrlAhi
            // 
            this.cHistogramCtrlAhi.Location = new System.Drawing.Point(156, 380);
            this.cHistogramCtrlAhi.Name = "cHistogramCtrlAhi";
            this.cHistogramCtrlAhi.Size = new System.Drawing.Size(920, 120);
            this.cHistogramCtrlAhi.TabIndex = 33;
            // 
            // leftScaleCtlAhi
            // 
            this.leftScaleCtlAhi.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlAhi.Location = new System.Drawing.Point(3, 380);
            this.leftScaleCtlAhi.Name = "leftScaleCtlAhi";
            this.leftScaleCtlAhi.Size = new System.Drawing.Size(150, 120);
            this.leftScaleCtlAhi.TabIndex = 32;
            // 
            // cHistogramCtrlUsage
            // 
            this.cHistogramCtrlUsage.Location = new System.Drawing.Point(155, 130);
            this.cHistogramCtrlUsage.Name = "cHistogramCtrlUsage";
            this.cHistogramCtrlUsage.Size = new System.Drawing.Size(920, 120);
            this.cHistogramCtrlUsage.TabIndex = 31;
            // 
            // leftScaleCtlUsage
            // 
            this.leftScaleCtlUsage.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlUsage.Location = new System.Drawing.Point(2, 130);
            this.leftScaleCtlUsage.Name = "leftScaleCtlUsage";
            this.leftScaleCtlUsage.Size = new System.Drawing.Size(150, 120);
            this.leftScaleCtlUsage.TabIndex = 30;
            // 
            // GraphCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.myDateCtrl);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.panelGraph);
            this.Name = "GraphCtrl";
            this.Size = new System.Drawing.Size(1105, 679);
            this.VisibleChanged += new System.EventHandler(this.GraphCtrl_VisibleChanged);
            this.panelGraph.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyDateCtrl myDateCtrl;
        private System.Windows.Forms.Panel panelGraph;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private CHistogramCtrl cHistogramCtrlTheraPres;
        private LeftScaleCtl leftScaleCtlTheraPres;
        private CHistogramCtrl cHistogramCtrlAhi;
        private LeftScaleCtl leftScaleCtlAhi;
        private CHistogramCtrl cHistogramCtrlUsage;
        private LeftScaleCtl leftScaleCtlUsage;
        private CTimeUsageCtrl cTimeUsageCtrl;
        private CTimeRangeCtrl cTimeRangeCtrl;
        private CPresTimeCtrl cPresTimeCtrlPres;
        private LeftScaleCtl leftScaleCtlTheraTime;
        private CHistogramCtrl cHistogramCtrlLeak;
        private LeftScaleCtl leftScaleCtlLeak;
        private CHistogramCtrl cHistogramCtrlExp;
        private LeftScaleCtl leftScaleCtlExp;
        private CHistogramCtrl cHistogramCtrlInsp;
        private LeftScaleCtl leftScaleCtlInsp;
        private CPresTimeCtrl cPresTimeCtrlExpPer;
        private LeftScaleCtl leftScaleCtlExpPer;
        private CPresTimeCtrl cPresTimeCtrlInspPer;
        private LeftScaleCtl leftScaleCtlInspPer;
    }
}
