namespace Dravevex
{
    partial class CurveCtrl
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
            this.labelDate = new System.Windows.Forms.Label();
            this.comboBoxDate = new System.Windows.Forms.ComboBox();
            this.labelView = new System.Windows.Forms.Label();
            this.comboBoxView = new System.Windows.Forms.ComboBox();
            this.dateAndTimeCtl = new DateAndTimeCtl();
            this.panelCurve = new System.Windows.Forms.Panel();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.leftScaleCtlTheraPres = new LeftScaleCtl();
            this.graphicAreaCtlTheraPres = new GraphicAreaCtl();
            this.leftScaleCtlFlow = new LeftScaleCtl();
            this.graphicAreaCtlFlow = new GraphicAreaCtl();
            this.leftScaleCtlEvent = new LeftScaleCtl();
            this.graphicAreaCtlEvent = new GraphicAreaCtl();
            this.leftScaleCtlFfl = new LeftScaleCtl();
            this.graphicAreaCtlFfl = new GraphicAreaCtl();
            this.leftScaleCtlSnore = new LeftScaleCtl();
            this.graphicAreaCtlSnore = new GraphicAreaCtl();
            this.leftScaleCtlLeak = new LeftScaleCtl();
            this.graphicAreaCtlLeak = new GraphicAreaCtl();
            this.panelCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(3, 7);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(29, 12);
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = "日期";
            // 
            // comboBoxDate
            // 
            this.comboBoxDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDate.Location = new System.Drawing.Point(60, 3);
            this.comboBoxDate.Name = "comboBoxDate";
            this.comboBoxDate.Size = new System.Drawing.Size(93, 20);
            this.comboBoxDate.TabIndex = 1;
            this.comboBoxDate.SelectedIndexChanged += new System.EventHandler(this.comboBoxDate_SelectedIndexChanged);
            // 
            // labelView
            // 
            this.labelView.AutoSize = true;
            this.labelView.Location = new System.Drawing.Point(3, 30);
            this.labelView.Name = "labelView";
            this.labelView.Size = new System.Drawing.Size(53, 12);
            this.labelView.TabIndex = 2;
            this.labelView.Text = "查看模式";
            // 
            // comboBoxView
            // 
            this.comboBoxView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxView.Items.AddRange(new object[] {
            "12s",
            "36s",
            "1min",
            "6min",
            "12min",
            "30min",
            "1h",
            "2h",
            "6h",
            "12h",
            "24h"});
            this.comboBoxView.Location = new System.Drawing.Point(60, 26);
            this.comboBoxView.Name = "comboBoxView";
            this.comboBoxView.Size = new System.Drawing.Size(93, 20);
            this.comboBoxView.TabIndex = 3;
            this.comboBoxView.SelectedIndexChanged += new System.EventHandler(this.comboBoxView_SelectedIndexChanged);
            // 
            // dateAndTimeCtl
            // 
            this.dateAndTimeCtl.Location = new System.Drawing.Point(159, 3);
            this.dateAndTimeCtl.Name = "dateAndTimeCtl";
            this.dateAndTimeCtl.Size = new System.Drawing.Size(936, 45);
            this.dateAndTimeCtl.TabIndex = 4;
            // 
            // panelCurve
            // 
            this.panelCurve.AutoScroll = true;
            this.panelCurve.Controls.Add(this.graphicAreaCtlTheraPres);
            this.panelCurve.Controls.Add(this.leftScaleCtlTheraPres);
            this.panelCurve.Controls.Add(this.graphicAreaCtlFlow);
            this.panelCurve.Controls.Add(this.leftScaleCtlFlow);
            this.panelCurve.Controls.Add(this.graphicAreaCtlEvent);
            this.panelCurve.Controls.Add(this.leftScaleCtlEvent);
            this.panelCurve.Controls.Add(this.graphicAreaCtlFfl);
            this.panelCurve.Controls.Add(this.leftScaleCtlFfl);
            this.panelCurve.Controls.Add(this.graphicAreaCtlSnore);
            this.panelCurve.Controls.Add(this.leftScaleCtlSnore);
            this.panelCurve.Controls.Add(this.graphicAreaCtlLeak);
            this.panelCurve.Controls.Add(this.leftScaleCtlLeak);
            this.panelCurve.Location = new System.Drawing.Point(3, 50);
            this.panelCurve.Name = "panelCurve";
            this.panelCurve.Size = new System.Drawing.Size(1092, 598);
            this.panelCurve.TabIndex = 5;
            // 
            // leftScaleCtlTheraPres
            // 
            this.leftScaleCtlTheraPres.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlTheraPres.Location = new System.Drawing.Point(2, 5);
            this.leftScaleCtlTheraPres.Name = "leftScaleCtlTheraPres";
            this.leftScaleCtlTheraPres.Size = new System.Drawing.Size(150, 130);
            this.leftScaleCtlTheraPres.TabIndex = 10;
            // 
            // graphicAreaCtlTheraPres
            // 
            this.graphicAreaCtlTheraPres.AutoSize = false;
            this.graphicAreaCtlTheraPres.IsApLine = true;
            this.graphicAreaCtlTheraPres.Location = new System.Drawing.Point(156, 5);
            this.graphicAreaCtlTheraPres.Name = "graphicAreaCtlTheraPres";
            this.graphicAreaCtlTheraPres.Size = new System.Drawing.Size(900, 130);
            this.graphicAreaCtlTheraPres.TabIndex = 11;
            // 
            // leftScaleCtlFlow
            // 
            this.leftScaleCtlFlow.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlFlow.Location = new System.Drawing.Point(2, 140);
            this.leftScaleCtlFlow.Name = "leftScaleCtlFlow";
            this.leftScaleCtlFlow.Size = new System.Drawing.Size(150, 130);
            this.leftScaleCtlFlow.TabIndex = 12;
            // 
            // graphicAreaCtlFlow
            // 
            this.graphicAreaCtlFlow.AutoSize = false;
            this.graphicAreaCtlFlow.IsApLine = false;
            this.graphicAreaCtlFlow.Location = new System.Drawing.Point(156, 140);
            this.graphicAreaCtlFlow.Name = "graphicAreaCtlFlow";
            this.graphicAreaCtlFlow.Size = new System.Drawing.Size(900, 130);
            this.graphicAreaCtlFlow.TabIndex = 13;
            // 
            // leftScaleCtlEvent
            // 
            this.leftScaleCtlEvent.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlEvent.Location = new System.Drawing.Point(2, 275);
            this.leftScaleCtlEvent.Name = "leftScaleCtlEvent";
            this.leftScaleCtlEvent.Size = new System.Drawing.Size(150, 130);
            this.leftScaleCtlEvent.TabIndex = 14;
            // 
            // graphicAreaCtlEvent
            // 
            this.graphicAreaCtlEvent.AutoSize = false;
            this.graphicAreaCtlEvent.IsApLine = false;
            this.graphicAreaCtlEvent.Location = new System.Drawing.Point(156, 275);
            this.graphicAreaCtlEvent.Name = "graphicAreaCtlEvent";
            this.graphicAreaCtlEvent.Size = new System.Drawing.Size(900, 130);
            this.graphicAreaCtlEvent.TabIndex = 15;
            // 
            // leftScaleCtlFfl
            // 
            this.leftScaleCtlFfl.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlFfl.Location = new System.Drawing.Point(2, 410);
            this.leftScaleCtlFfl.Name = "leftScaleCtlFfl";
            this.leftScaleCtlFfl.Size = new System.Drawing.Size(150, 130);
            this.leftScaleCtlFfl.TabIndex = 16;
            // 
            // graphicAreaCtlFfl
            // 
            this.graphicAreaCtlFfl.AutoSize = false;
            this.graphicAreaCtlFfl.IsApLine = false;
            this.graphicAreaCtlFfl.Location = new System.Drawing.Point(156, 410);
            this.graphicAreaCtlFfl.Name = "graphicAreaCtlFfl";
            this.graphicAreaCtlFfl.Size = new System.Drawing.Size(900, 130);
            this.graphicAreaCtlFfl.TabIndex = 17;
            // 
            // leftScaleCtlSnore
            // 
            this.leftScaleCtlSnore.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlSnore.Location = new System.Drawing.Point(2, 545);
            this.leftScaleCtlSnore.Name = "leftScaleCtlSnore";
            this.leftScaleCtlSnore.Size = new System.Drawing.Size(150, 130);
            this.leftScaleCtlSnore.TabIndex = 18;
            // 
            // graphicAreaCtlSnore
            // 
            this.graphicAreaCtlSnore.AutoSize = false;
            this.graphicAreaCtlSnore.IsApLine = false;
            this.graphicAreaCtlSnore.Location = new System.Drawing.Point(156, 545);
            this.graphicAreaCtlSnore.Name = "graphicAreaCtlSnore";
            this.graphicAreaCtlSnore.Size = new System.Drawing.Size(900, 130);
            this.graphicAreaCtlSnore.TabIndex = 19;
            // 
            // leftScaleCtlLeak
            // 
            this.leftScaleCtlLeak.BackColor = System.Drawing.Color.FromArgb(189, 190, 231);
            this.leftScaleCtlLeak.Location = new System.Drawing.Point(2, 680);
            this.leftScaleCtlLeak.Name = "leftScaleCtlLeak";
            this.leftScaleCtlLeak.Size = new System.Drawing.Size(150, 130);
            this.leftScaleCtlLeak.TabIndex = 20;
            // 
            // graphicAreaCtlLeak
            // 
            this.graphicAreaCtlLeak.AutoSize = false;
            this.graphicAreaCtlLeak.IsApLine = false;
            this.graphicAreaCtlLeak.Location = new System.Drawing.Point(156, 680);
            this.graphicAreaCtlLeak.Name = "graphicAreaCtlLeak";
            this.graphicAreaCtlLeak.Size = new System.Drawing.Size(900, 130);
            this.graphicAreaCtlLeak.TabIndex = 21;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Location = new System.Drawing.Point(159, 653);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(900, 21);
            this.hScrollBar.TabIndex = 6;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // CurveCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.comboBoxDate);
            this.Controls.Add(this.labelView);
            this.Controls.Add(this.comboBoxView);
            this.Controls.Add(this.dateAndTimeCtl);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.panelCurve);
            this.Name = "CurveCtrl";
            this.Size = new System.Drawing.Size(1105, 679);
            this.panelCurve.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.ComboBox comboBoxDate;
        private System.Windows.Forms.Label labelView;
        private System.Windows.Forms.ComboBox comboBoxView;
        private DateAndTimeCtl dateAndTimeCtl;
        private System.Windows.Forms.Panel panelCurve;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private LeftScaleCtl leftScaleCtlTheraPres;
        private GraphicAreaCtl graphicAreaCtlTheraPres;
        private LeftScaleCtl leftScaleCtlFlow;
        private GraphicAreaCtl graphicAreaCtlFlow;
        private LeftScaleCtl leftScaleCtlEvent;
        private GraphicAreaCtl graphicAreaCtlEvent;
        private LeftScaleCtl leftScaleCtlFfl;
        private GraphicAreaCtl graphicAreaCtlFfl;
        private LeftScaleCtl leftScaleCtlSnore;
        private GraphicAreaCtl graphicAreaCtlSnore;
        private LeftScaleCtl leftScaleCtlLeak;
        private GraphicAreaCtl graphicAreaCtlLeak;
    }
}
