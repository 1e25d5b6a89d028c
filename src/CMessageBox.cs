/*
 * The confirmation shown before a patient group is deleted: the question and OK / Cancel. OK
 * closes it with DialogResult.OK, Cancel (or closing the window) with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public class CMessageBox : CBaseForm
    {
        private Label labelInfo;
        private Button buttonOk;
        private Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        public CMessageBox()
        {
            InitializeComponent();
            // InitFont must run after InitializeComponent, which creates the label and buttons;
            // called before it, each control would still be null and the first assignment would
            // throw.
            InitFont();
        }

        protected override void InitMultiCtl()
        {
            // The designer's fixed texts are replaced here with strings looked up by key in the
            // current language, so the title, the question and both button captions follow the
            // chosen language.
            this.Text = DmLanguage.LoadString("delete");
            labelInfo.Text = DmLanguage.LoadString("suretodelgroup");
            buttonOk.Text = DmLanguage.LoadString("ok");
            buttonCancel.Text = DmLanguage.LoadString("cancel");
        }

        private void InitFont()
        {
            labelInfo.Font = DmFont.defaultFont_9F;
            buttonOk.Font = DmFont.defaultFont_9F;
            buttonCancel.Font = DmFont.defaultFont_9F;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form itself, along with the label and the two buttons it
            // holds in Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons carry their DialogResult, so a click closes the modal dialog with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(26, 24);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(400, 48);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = "确定删除该组及其患者的数据吗？";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(265, 91);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(349, 91);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CMessageBox
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(443, 133);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CMessageBox";
            this.ResumeLayout(false);
        }
    }
}
