namespace Dravevex
{
    partial class GraphicAreaCtl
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
            this.components = new System.ComponentModel.Container();
            this.panelCurve = new System.Windows.Forms.Panel();
            this.toolTipPoint = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // panelCurve
            // 
            this.panelCurve.BackColor = System.Drawing.Color.White;
            this.panelCurve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCurve.Location = new System.Drawing.Point(0, 0);
            this.panelCurve.Name = "panelCurve";
            this.panelCurve.Size = new System.Drawing.Size(814, 170);
            this.panelCurve.TabIndex = 0;
            this.panelCurve.MouseCaptureChanged += new System.EventHandler(this.panelCurve_MouseCaptureChanged);
            this.panelCurve.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCurve_MouseDown);
            this.panelCurve.MouseLeave += new System.EventHandler(this.panelCurve_MouseLeave);
            this.panelCurve.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelCurve_MouseMove);
            // 
            // GraphicAreaCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panelCurve);
            this.Name = "GraphicAreaCtl";
            this.Size = new System.Drawing.Size(814, 170);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelCurve;
        private System.Windows.Forms.ToolTip toolTipPoint;
    }
}
