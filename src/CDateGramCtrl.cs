/*
 * One chart row of a printed gram page: a bar per date over the page's own date list. The grid and
 * the bars take the top m_gramH pixels, as tall as the scale beside the chart, so the grid lines
 * meet its ticks; under them each date gets its day and, at the first date and at each new month,
 * its year and month. A date's slot is its place in the date list, one of GetPageDays() slots
 * across the width, so a date that a series lacks stays an empty slot. The series come from the
 * CGramCtrl lists (usage hours, AHI over AI, median / 95th / maximum) or, through setData, the
 * night's usage sections on a noon-to-noon axis. Mouse presses are passed on through SendValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EdfLogic;
using PubLib;

namespace Dravevex
{
    public class CDateGramCtrl : CGramCtrl
    {
        /// <summary>
        /// Days one printed page spans: CPreViewPrintForm.getDateList starts a new group of dates
        /// when a date lies this many days after the group's first.
        /// </summary>
        private const int m_pageDays = 30;
        /// <summary>
        /// Height of the grid, equal to the 160-pixel scale controls beside the chart; the date
        /// labels go below it.
        /// </summary>
        private const int m_gramH = 160;
        private List<CMyDate> m_dateList = new List<CMyDate>();
        private List<CUsageInfo> m_infoList = new List<CUsageInfo>();
        private Panel panelGram;
        private System.ComponentModel.IContainer components = null;
        public event EventHandler SendValue;

        public CDateGramCtrl()
        {
            InitializeComponent();
            panelGram.Paint += panelGram_Paint;
        }

        protected override void InitMultiCtl()
        {
        }

        public static int GetPageDays()
        {
            return m_pageDays;
        }

        /// <summary>
        /// The axis: one slot per date, in the order given.
        /// </summary>
        public void setDateList(List<CMyDate> dates)
        {
            m_dateList = dates;
            UpdateWnd();
        }

        /// <summary>
        /// Usage sections per date, drawn as bars from each start upward for its length.
        /// </summary>
        public void setData(List<CUsageInfo> list)
        {
            m_infoList = list;
            UpdateWnd();
        }

        public override void UpdateWnd()
        {
            panelGram.Invalidate();
        }

        private void panelGram_Paint(object sender, PaintEventArgs e)
        {
            lock (e.Graphics)
            {
                PaintLine(e.Graphics);
                PaintDate(e.Graphics);
                PaintUsage(e.Graphics);
                PaintAhi(e.Graphics);
                PaintPres(e.Graphics);
                PaintTime(e.Graphics);
            }
        }

        /// <summary>
        /// Grid with 5-pixel margins: 0 to 40 in steps of 10 gives lines at 5, 42.5, 80, 117.5
        /// and 155, m_interV 3.75 pixels per unit and m_baseY 155.
        /// </summary>
        private void PaintLine(Graphics graph)
        {
            Pen pen = new Pen(Color.LightGray, 1);
            // A zero step gives no interval and a spacing of 0: one line.
            float count = CPubLib.IsZero(m_scapeV) ? 0 : (m_maxV - m_minV) / m_scapeV;
            float inter = CPubLib.IsZero(count) ? 0 : (m_gramH - 10) / count;
            for (int i = 0; i < count + 1; i++)
            {
                graph.DrawLine(pen, 0, i * inter + 5, this.Width, i * inter + 5);
            }
            pen.Dispose();
            m_interV = (m_gramH - 10) / (m_maxV - m_minV);
            m_baseY = count * inter + 5;
        }

        /// <summary>
        /// Slot width is the width less 10 over GetPageDays(); with 649 pixels each of the 30
        /// slots is 21.3 pixels and the first date sits at x 15.65.
        /// </summary>
        private float GetDayPos(CMyDate date)
        {
            int index = m_dateList.IndexOf(date);
            if (index < 0)
            {
                return -1;
            }
            float slot = (float)(this.Width - 10) / m_pageDays;
            return 5 + index * slot + slot / 2;
        }

        /// <summary>
        /// A year and month label that would run into the one before it is moved right: dates
        /// 01/31 and 02/01 side by side give "2026/01" at the first and "2026/02" just after it.
        /// </summary>
        private void PaintDate(Graphics graph)
        {
            Pen pen = new Pen(Color.Black, 1);
            Font font = DmFont.defaultFont_8F;
            float monthRight = 0;
            graph.DrawLine(pen, 0, m_gramH - 5, this.Width, m_gramH - 5);
            for (int i = 0; i < m_dateList.Count; i++)
            {
                CMyDate date = m_dateList[i];
                float x = GetDayPos(date);
                graph.DrawLine(pen, x, m_gramH - 5, x, m_gramH - 1);
                graph.DrawString(string.Format("{0:D2}", date.Day), font, Brushes.Black, x - 7, m_gramH);
                if (i == 0 || m_dateList[i - 1].Month != date.Month)
                {
                    string str = CPubLib.getStrByDate(date, true).Substring(0, 7);
                    float left = Math.Max(x - 7, monthRight);
                    graph.DrawString(str, font, Brushes.Blue, left, m_gramH + 15);
                    monthRight = left + graph.MeasureString(str, font).Width + 4;
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// A bar runs from top to the baseline, at least 1 pixel tall.
        /// </summary>
        private void DrawBar(Graphics graph, Color color, float x, float top, float bottom)
        {
            if (bottom - top < 1)
            {
                top = bottom - 1;
            }
            using (Pen pen = new Pen(color, m_penW))
            {
                graph.DrawLine(pen, x, top, x, bottom);
            }
        }

        private float GetY(float value)
        {
            return (m_maxV - value) * m_interV + 5;
        }

        private void PaintUsage(Graphics graph)
        {
            foreach (CUsageDateV view in m_usageList)
            {
                float x = GetDayPos(view.Date);
                if (x < 0 || view.UsageData.TotalSecs == 0)
                {
                    continue;
                }
                DrawBar(graph, Color.FromArgb(204, 73, 100), x, GetY((float)view.UsageData.TotalSecs / 3600), m_baseY);
            }
        }

        /// <summary>
        /// The AHI colour from the AHI top down to the AI level, then the AI colour to the baseline.
        /// </summary>
        private void PaintAhi(Graphics graph)
        {
            foreach (CAhiDateV view in m_ahiList)
            {
                float x = GetDayPos(view.Date);
                if (x < 0 || (CPubLib.IsZero(view.AhiData.Ahi) && CPubLib.IsZero(view.AhiData.Ai)))
                {
                    continue;
                }
                float aiY = GetY(view.AhiData.Ai);
                DrawBar(graph, LeftScaleCtl.getAhiColor(), x, GetY(view.AhiData.Ahi), aiY);
                DrawBar(graph, LeftScaleCtl.getAiColor(), x, aiY, m_baseY);
            }
        }

        /// <summary>
        /// Maximum to 95th in the maximum colour, 95th to median, then median to the baseline.
        /// </summary>
        private void PaintPres(Graphics graph)
        {
            foreach (CParamDateV view in m_paramList)
            {
                float x = GetDayPos(view.Date);
                if (x < 0 || (CPubLib.IsZero(view.ParamData.Maximum) && CPubLib.IsZero(view.ParamData.NineFive)
                    && CPubLib.IsZero(view.ParamData.Median)))
                {
                    continue;
                }
                float medY = GetY(view.ParamData.Median);
                float nfY = GetY(view.ParamData.NineFive);
                DrawBar(graph, LeftScaleCtl.getMaxColor(), x, GetY(view.ParamData.Maximum), nfY);
                DrawBar(graph, LeftScaleCtl.getNfColor(), x, nfY, medY);
                DrawBar(graph, LeftScaleCtl.getMedColor(), x, medY, m_baseY);
            }
        }

        /// <summary>
        /// Values are hours from the midnight inside the therapy day: a start at 22:00 is -2 and
        /// one at 01:30 is 1.5, so with the -12 to 12 scale noon of the date is at the bottom and
        /// noon of the next day at the top, as the time-range labels beside it read. A section
        /// from 22:00 lasting 8 hours runs from -2 up to 6.
        /// </summary>
        private void PaintTime(Graphics graph)
        {
            Color color = Color.FromArgb(53, 106, 139);
            foreach (CUsageInfo info in m_infoList)
            {
                float x = GetDayPos(info.Date);
                if (x < 0)
                {
                    continue;
                }
                foreach (CUsageSec usage in info.UseList)
                {
                    float begin = (float)CPubLib.TimeToSec(usage.BeginTime) / 3600;
                    if (usage.BeginTime.Hour >= 12)
                    {
                        begin -= 24;
                    }
                    float top = Math.Max(GetY(begin + (float)usage.UsedSec / 3600), 5);
                    DrawBar(graph, color, x, top, GetY(begin));
                }
            }
        }

        private void panelGram_MouseDown(object sender, MouseEventArgs e)
        {
            if (SendValue != null)
            {
                SendValue(sender, e);
            }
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
            this.panelGram = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelGram
            // 
            this.panelGram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGram.Location = new System.Drawing.Point(0, 0);
            this.panelGram.Name = "panelGram";
            this.panelGram.Size = new System.Drawing.Size(630, 195);
            this.panelGram.TabIndex = 0;
            this.panelGram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelGram_MouseDown);
            // 
            // CDateGramCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGram);
            this.Name = "CDateGramCtrl";
            this.Size = new System.Drawing.Size(630, 195);
            this.ResumeLayout(false);
        }
    }
}
