/*
 * The date dialog. setDateList fills two drop-downs with the given days, the first and the last
 * chosen to begin with; the user picks the first and the last day, and after OK getDateList
 * hands back the given days between them, both included.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DmSpLocalizationMgr;
using PubLib;

namespace Dravevex
{
    public class CDateChooseForm : CBaseForm
    {
        /// <summary>
        /// The list given to setDateList; combo index i stands for m_dateList[i] because both
        /// drop-downs are filled from it in the same order.
        /// </summary>
        private List<CMyDate> m_dateList = new List<CMyDate>();

        private System.ComponentModel.IContainer components = null;
        private Label labelFrom;
        private ComboBox comboBoxFrom;
        private Label labelTo;
        private ComboBox comboBoxTo;
        private Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// Both drop-downs stay empty until setDateList fills them, and with no selection
        /// getDateList returns an empty list.
        /// </summary>
        public CDateChooseForm()
        {
            InitializeComponent();
            InitFont();
        }

        protected override void InitMultiCtl()
        {
            this.Text = DmLanguage.LoadString("choosedate");
            labelFrom.Text = DmLanguage.LoadString("from");
            labelTo.Text = DmLanguage.LoadString("to");
            buttonOk.Text = DmLanguage.LoadString("ok");
            buttonCancel.Text = DmLanguage.LoadString("cancel");
        }

        private void InitFont()
        {
            labelFrom.Font = DmFont.defaultFont_9F;
            labelTo.Font = DmFont.defaultFont_9F;
            comboBoxFrom.Font = DmFont.defaultFont_9F;
            comboBoxTo.Font = DmFont.defaultFont_9F;
            buttonOk.Font = DmFont.defaultFont_9F;
            buttonCancel.Font = DmFont.defaultFont_9F;
        }

        public void setDateList(List<CMyDate> dates)
        {
            m_dateList = dates;
            comboBoxFrom.Items.Clear();
            comboBoxTo.Items.Clear();
            // Each drop-down gets one string per date, so an index picked in either one maps back
            // to the same element of m_dateList.
            foreach (CMyDate date in dates)
            {
                comboBoxFrom.Items.Add(CPubLib.getStrByDate(date, true));
                comboBoxTo.Items.Add(CPubLib.getStrByDate(date, true));
            }
            // An empty list gives -1 in both boxes: the ternary gives it here, and Count - 1 gives
            // it on the next line.
            comboBoxFrom.SelectedIndex = dates.Count > 0 ? 0 : -1;
            comboBoxTo.SelectedIndex = dates.Count - 1;
        }

        /// <summary>
        /// The given days from the first chosen to the last chosen; a first day picked after the
        /// last one is taken as the last.
        /// </summary>
        public List<CMyDate> getDateList()
        {
            // With 10 days, picking index 7 as first and 2 as last gives from 2 and to 7, so
            // GetRange(2, 6) returns six days.
            int from = Math.Min(comboBoxFrom.SelectedIndex, comboBoxTo.SelectedIndex);
            int to = Math.Max(comboBoxFrom.SelectedIndex, comboBoxTo.SelectedIndex);
            // A negative index means nothing is selected, as after an empty list, so the result is
            // an empty list; otherwise GetRange returns a new list.
            return from < 0 ? new List<CMyDate>() : m_dateList.GetRange(from, to - from + 1);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Only OK sets DialogResult, so the caller reads getDateList only after the user
            // confirms.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both drop-downs are DropDownList, so only the given days can be picked and no typed text
        /// has to be parsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFrom = new System.Windows.Forms.Label();
            this.comboBoxFrom = new System.Windows.Forms.ComboBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.comboBoxTo = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(26, 27);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(17, 12);
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "从";
            // 
            // comboBoxFrom
            // 
            this.comboBoxFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrom.FormattingEnabled = true;
            this.comboBoxFrom.Location = new System.Drawing.Point(70, 24);
            this.comboBoxFrom.Name = "comboBoxFrom";
            this.comboBoxFrom.Size = new System.Drawing.Size(130, 20);
            this.comboBoxFrom.TabIndex = 1;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(222, 27);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(17, 12);
            this.labelTo.TabIndex = 2;
            this.labelTo.Text = "到";
            // 
            // comboBoxTo
            // 
            this.comboBoxTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTo.FormattingEnabled = true;
            this.comboBoxTo.Location = new System.Drawing.Point(260, 24);
            this.comboBoxTo.Name = "comboBoxTo";
            this.comboBoxTo.Size = new System.Drawing.Size(130, 20);
            this.comboBoxTo.TabIndex = 3;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(234, 76);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(315, 76);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CDateChooseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 118);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.comboBoxTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.comboBoxFrom);
            this.Controls.Add(this.labelFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDateChooseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择日期";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
