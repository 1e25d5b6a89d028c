/*
 * The modal progress window the report shows while worker threads build its controls or export
 * the PDF: a line of text over a progress bar. The UI thread shows it with ShowDialog; the
 * workers move the bar, change the texts and hide it, so while the window exists every call that
 * comes from another thread is passed to the form's own thread through Invoke (without a window,
 * before or between showings, the values are just set). Hiding ends ShowDialog, and the same form
 * is shown again for the next job; Reset puts the bar and the texts back between jobs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public class CWaitingForm : CBaseForm
    {
        private Label labelText;
        private ProgressBar progressBarWait;
        /// <summary>
        /// Texts set by setTitle and setText; null shows the default text in the current language.
        /// </summary>
        private string m_title = null;
        private string m_text = null;
        private System.ComponentModel.IContainer components = null;

        public CWaitingForm()
        {
            InitializeComponent();
        }

        protected override void InitMultiCtl()
        {
            this.Text = m_title == null ? DmLanguage.LoadString("wait") : m_title;
            labelText.Text = m_text == null ? DmLanguage.LoadString("working") : m_text;
        }

        /// <summary>
        /// percent runs from 0 to 100; values outside are held at the nearer end.
        /// </summary>
        public void SetProgress(int percent)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<int>(SetProgress), percent);
                return;
            }
            progressBarWait.Value = Math.Max(0, Math.Min(100, percent));
        }

        /// <summary>
        /// Empties the bar and brings back the default texts.
        /// </summary>
        public void Reset()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action(Reset));
                return;
            }
            m_title = null;
            m_text = null;
            progressBarWait.Value = 0;
            InitMultiCtl();
        }

        public void setTitle(string title)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<string>(setTitle), title);
                return;
            }
            m_title = title;
            this.Text = title;
        }

        public void setText(string text)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<string>(setText), text);
                return;
            }
            m_text = text;
            labelText.Text = text;
        }

        /// <summary>
        /// Hide, which a worker calls to end ShowDialog, is done on the form's own thread too.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<bool>(SetVisibleCore), value);
                return;
            }
            base.SetVisibleCore(value);
        }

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
            this.labelText = new System.Windows.Forms.Label();
            this.progressBarWait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(20, 18);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(0, 12);
            this.labelText.TabIndex = 0;
            // 
            // progressBarWait
            // 
            this.progressBarWait.Location = new System.Drawing.Point(20, 45);
            this.progressBarWait.Name = "progressBarWait";
            this.progressBarWait.Size = new System.Drawing.Size(320, 20);
            this.progressBarWait.TabIndex = 1;
            // 
            // CWaitingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 85);
            this.ControlBox = false;
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.progressBarWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CWaitingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请稍候";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
