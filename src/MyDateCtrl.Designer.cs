namespace Dravevex
{
    partial class MyDateCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelDate;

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
            this.panelDate = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelDate
            // 
            this.panelDate.BackColor = System.Drawing.Color.White;
            this.panelDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDate.Location = new System.Drawing.Point(0, 0);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(810, 150);
            this.panelDate.TabIndex = 0;
            // 
            // MyDateCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelDate);
            this.Name = "MyDateCtrl";
            this.Size = new System.Drawing.Size(810, 150);
            this.ResumeLayout(false);
        }
    }
}
