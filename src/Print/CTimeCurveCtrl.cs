/*
 * Draws one chart panel of recorded device values for a printed report, and repaints it whenever
 * the panel's Paint event fires. Each paint first lays the gridlines and fixes the vertical scale.
 * It then uses one of two time axes: named time points from m_nameDic, which set a start second
 * and a span in milliseconds, or whole-hour marks from m_hourList. Samples become pixel points,
 * split into separate polylines wherever a gap is too long, while apnea and hypopnea events become
 * thick vertical bars rising from the baseline. Calling UpdateWnd starts a fresh paint, and mouse
 * presses on the panel are passed on through SendValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PubLib;
using EdfFile;
using EdfLogic;

namespace Dravevex.Print
{
    public class CTimeCurveCtrl : CCurveCtrl
    {
        /// <summary>
        /// Raised with the panel as sender and the original mouse arguments whenever the panel is
        /// pressed; nothing is raised when no handler is attached.
        /// </summary>
        public event EventHandler SendValue;
        protected override void InitMultiCtl()
        {
        }
        public CTimeCurveCtrl()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because panelTime only exists
            // once that call has created it.
            this.panelTime.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTime_Paint);
            this.Load += new System.EventHandler(this.CTimeCurveCtrl_Load);
            this.panelTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTime_MouseDown);
        }
        private void panelTime_MouseDown(object sender, MouseEventArgs e)
        {
            if(SendValue != null)
            {
                SendValue(sender, e);
            }
        }
        private void CTimeCurveCtrl_Load(object sender, EventArgs e)
        {

        }
        private void panelTime_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics);
        }
        /// <summary>
        /// The order matters: PaintLine must run first because it sets m_interV and m_baseY, which
        /// every later step uses for Y positions. PaintScale must run before PaintView and
        /// PaintGram because it sets m_beginS, m_totalMs and m_maxScale, which they use for X
        /// positions.
        /// </summary>
        private void Draw(Graphics graph)
        {
            lock(graph)
            {
                PaintLine(graph);
                List<CEdfValueT> edfList1 = new List<CEdfValueT>();
                List<CEdfValueT> edfList2 = new List<CEdfValueT>();
                // In auto PAP mode two curves are drawn, inspiratory then expiratory; in every
                // other mode only the single list is drawn and the second is null, which PaintView
                // and PaintCurve skip.
                if (m_mode != EdfLogic.APMODE_E.MODE_AUTO_PAP)
                {
                    edfList1 = m_edfList;
                    edfList2 = null;
                }
                else
                {
                    edfList1 = m_edfInspList;
                    edfList2 = m_edfExpList;
                }
                // A non-empty m_nameDic selects the named-time-point axis; otherwise the chart
                // falls back to whole-hour marks from m_hourList.
                if (m_nameDic.Count > 0)
                {
                    PaintScale(graph);
                    PaintView(graph, edfList1);
                    PaintView(graph, edfList2);

                    PaintGram(graph);
                }
                else
                {
                    PaintHour(graph);
                    PaintCurve(graph, edfList1);
                    PaintCurve(graph, edfList2);
                }
                DrawApMode(graph);
            }
        }
        /// <summary>
        /// Width in pixels of the event bar pens, also kept as a margin when m_baseY is placed.
        /// </summary>
        private const int m_penW = 5;
        private const int m_hourViewMin = 2;
        /// <summary>
        /// Draws the horizontal grid and derives the vertical mapping from a usable height of the
        /// panel height less 45, with a 5-pixel top margin. With m_maxV 20, m_minV 4, m_scapeV 2
        /// and height 195 there are 8 steps of 18.75 pixels, so lines fall at 5, 23.75 and so on up
        /// to 155. m_interV becomes 150/16 = 9.375 pixels per unit and m_baseY becomes 195 - 5 - 35
        /// = 155, the same Y at which m_minV lands.
        /// </summary>
        private void PaintLine(Graphics graph)
        {
            Pen pen = new Pen(Color.LightGray, 1);
            float count = 0;
            try
            {
                count = CPubLib.IsZero(m_scapeV) ? 0 : (m_maxV - m_minV) / m_scapeV;
            }
            catch(Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            float y = 0;
            // With no positive step count the spacing stays 0 and only the top line is drawn.
            if (count > 0)
            {
                y = (panelTime.Height - 45) / (count);
            }
            for (int i = 0; i < count+1; i++)
            {
                graph.DrawLine(pen, new PointF(0, i * y + 5), new PointF(Width, i * y + 5));
            }//横线 
            pen.Dispose();
            // When the scale step is zero, m_interV keeps the value from the previous paint.
            if (!CPubLib.IsZero(m_scapeV))
            {
                m_interV = (panelTime.Height - 45) / (m_maxV - m_minV);
            }
            m_baseY = panelTime.Height - m_penW - 35;
        }
        /// <summary>
        /// Builds the named-time axis. Ticks are spread evenly across the full width and every
        /// second name is written below them; the first name is flush left and the last is pulled
        /// 45 pixels left so it stays inside the panel.
        /// </summary>
        private void PaintScale(Graphics graph)
        {
            Pen pen = new Pen(Color.Black, 1);
            Font fnt1 = DmFont.defaultFont_8F;

            List<string> keyList = new List<string>();
            foreach (string time in m_nameDic.Values)
            {
                keyList.Add(time);
            }
            int count = keyList.Count;
            // With one name or none, nothing is drawn and m_beginS, m_totalMs and m_maxScale keep
            // their previous values.
            if(count <= 1)
            {
                pen.Dispose();
                return;
            }
            float x=(float)panelTime.Width /(count - 1);
            m_maxScale = panelTime.Width;
            
            // Names of the form hh:mm:ss become seconds since midnight, e.g. "01:30:00" gives 3600
            // + 1800 = 5400; a name of any other form leaves the previous value in place.
            string[] times = keyList[0].Split(':');
            if(times.Length == 3)
            {
                m_beginS = (byte)Convert.ToInt32(times[0]) * 3600 + (byte)Convert.ToInt32(times[1]) * 60 + (byte)Convert.ToInt32(times[2]);
            }
            int endS = 0;
            times = keyList[keyList.Count - 1].Split(':');
            if (times.Length == 3)
            {
                endS = (byte)Convert.ToInt32(times[0]) * 3600 + (byte)Convert.ToInt32(times[1]) * 60 + (byte)Convert.ToInt32(times[2]);
            }
            m_totalMs = (endS - m_beginS) * 1000;
            // A span that is zero or negative is read as crossing midnight, so one day is added.
            // From "23:00:00" to "01:00:00" gives (3600 - 82800) * 1000 plus a day's 86400000 ms,
            // which is 7200000 ms. Equal first and last names give a full day.
            if(m_totalMs <= 0)
            {
                m_totalMs = m_totalMs + CPubLib.OneDayMs();
            }
            PointF pot1 = new PointF();
            PointF pot2 = new PointF();
            for (int i = 0; i < count; i++)
            {
                pot1.X = i * x;
                pot1.Y = m_baseY;
                pot2.X = pot1.X;
                pot2.Y = pot1.Y + 3;
                graph.DrawLine(pen, pot1, pot2);
                if (i % 2 == 0)
                {
                    if (i == 0)
                    {
                        graph.DrawString(keyList[i], fnt1, Brushes.Black, x * i, m_baseY + 10);
                    }
                    else if (i == (keyList.Count - 1))
                    {
                        graph.DrawString(keyList[i], fnt1, Brushes.Black, x * i - 45, m_baseY + 10);
                    }
                    else
                    {
                        graph.DrawString(keyList[i], fnt1, Brushes.Black, x * i - 20, m_baseY + 10);
                    }
                }
            }
            pen.Dispose();
        }
        /// <summary>
        /// Turns samples into points on the named-time axis. Only samples inside the window from
        /// m_beginS to m_beginS plus the span are kept. X is the offset from m_beginS scaled so the
        /// whole span fills m_maxScale pixels, and Y uses the mapping set by PaintLine.
        /// </summary>
        private void PaintView(Graphics graph, List<CEdfValueT> edfList)
        {
            if(edfList == null)
            {
                return;
            }
            Dictionary<int, List<PointF>> lineList = new Dictionary<int,List<PointF>>();

            int nCurMs = 0;
            int nPreMs = 0;
            int nDiffMs = 0;

            int nLine = 0;

            int endS = m_beginS + m_totalMs / 1000;
            int start1 = 0;
            int end1 = 0;
            int start2 = 0;
            int end2 = 0;
            bool anotherDay = false;
            // When the window runs past midnight it is checked as two ranges. A start of 82800 s
            // with a 7200 s span gives endS 90000, so samples are kept between 82800 and 86400 or
            // between 0 and 3600.
            if(endS > CPubLib.OneDayS())
            {
                anotherDay = true;
                start1 = m_beginS;
                end1 = CPubLib.OneDayS();
                start2 = 0;
                end2 = endS - CPubLib.OneDayS();
            }
            foreach (CEdfValueT value in edfList)
            {
                if (anotherDay)
                {
                    if(!CPubLib.IsTimeInRange(value.TimeMs / 1000, start1, end1, start2, end2))
                    {
                        continue;
                    }
                }
                else
                {
                    if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, m_beginS, endS))
                    {
                        continue;
                    }
                }
                nCurMs = CPubLib.GetDiffMs(value.TimeMs, m_beginS * 1000);
                nDiffMs = nCurMs - nPreMs;
                // A sample is dropped when its gap from the last kept sample fails
                // CurveCtrl.TimeInZone for the current view mode; nPreMs only moves forward on
                // kept samples.
                if (!CurveCtrl.TimeInZone(nDiffMs, m_viewMode))
                {
                    continue;
                }
                PointF pot;
                pot = new PointF();
                pot.Y = (m_maxV - value.EdfValue) * m_interV + 5;
                if (m_totalMs > 0)
                {
                    pot.X = (float)nCurMs * (float)m_maxScale / m_totalMs;
                }
                // A gap longer than CPubLib.MaxSampleMs starts a new segment key, so DrawLine does
                // not join points across missing data.
                if (nDiffMs > CPubLib.MaxSampleMs())
                {
                    ++nLine;
                }
                if (!lineList.ContainsKey(nLine))
                {
                    lineList.Add(nLine, new List<PointF>());
                }
                lineList[nLine].Add(pot);
                nPreMs = nCurMs;
            }
            DrawLine(graph, lineList);
        }
        /// <summary>
        /// Draws the event bars on the named-time axis, using the same midnight-aware window as
        /// PaintView; only the hypopnea and apnea entries of m_eveDic are drawn.
        /// </summary>
        private void PaintGram(Graphics graph)
        { 
            int endS = m_beginS + m_totalMs / 1000;
            int start1 = 0;
            int end1 = 0;
            int start2 = 0;
            int end2 = 0;
            bool anotherDay = false;
            if(endS > CPubLib.OneDayS())
            {
                anotherDay = true;
                start1 = m_beginS;
                end1 = CPubLib.OneDayS();
                start2 = 0;
                end2 = endS - CPubLib.OneDayS();
            }
            Font fnt1 = DmFont.defaultFont_8F;
            foreach (string key in m_eveDic.Keys)
            {
                Color color;
                color = new Color();
                if(key == CEdfParams.strHypopnea)
                {
                    color = LeftScaleCtl.getHypopneaColor();
                }
                else if(key == CEdfParams.strApnea)
                {
                    color = LeftScaleCtl.getApneaColor();
                }
                else
                {
                    continue;
                }
                Pen pen = new Pen(color, m_penW);
                SolidBrush brush = new SolidBrush(color);

                List<CEdfValueT> list = m_eveDic[key].EdfValue;
                foreach (CEdfValueT value in list)
                {
                    if (anotherDay)
                    {
                        if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, start1, end1, start2, end2))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, m_beginS, endS))
                        {
                            continue;
                        }
                    }
                    PointF pot;
                    pot = new PointF();
                    pot.Y = (m_maxV - value.EdfValue) * m_interV + 5;
                    // Clamping keeps each bar at least one pixel tall even when the event value
                    // maps at or below the baseline.
                    if ((m_baseY - pot.Y) < 1)
                    {
                        pot.Y = m_baseY - 1;
                    }
                    int nMs = CPubLib.GetDiffMs(value.TimeMs, m_beginS * 1000);
                    if (m_totalMs > 0)
                    {
                        pot.X = (float)nMs * (float)m_maxScale / m_totalMs;
                    }

                    // An event stamped exactly at half of CPubLib.OneDayMs is skipped once it
                    // lands more than 100 pixels from the left edge.
                    if ((value.TimeMs == CPubLib.OneDayMs() / 2) && pot.X > 100)
                    {
                        continue;
                    }
                    else
                    {
                        // Apnea bars are drawn only for non-zero values and carry the value as
                        // text just above their top; hypopnea bars have no label and are lifted 5
                        // pixels higher.
                        if (key == CEdfParams.strApnea)
                        {
                            if (!CPubLib.IsZero(value.EdfValue))
                            {

                                graph.DrawLine(pen, pot, new PointF(pot.X, m_baseY));

                                graph.DrawString(value.EdfValue.ToString(), fnt1, brush, pot.X - 5, pot.Y - 15);
                            }
                        }
                        else
                        {
                            pot.Y = (pot.Y - 5);
                            graph.DrawLine(pen, pot, new PointF(pot.X, m_baseY));
                        }
                    }
                }
                pen.Dispose();
                brush.Dispose();
            }
        }
        /// <summary>
        /// Hour numbers shown as axis marks, in order; setHourList guarantees at least two entries
        /// whenever it is given any.
        /// </summary>
        private List<int> m_hourList = new List<int>();
        /// <summary>
        /// Pixel distance between hour ticks, recomputed on each PaintHour.
        /// </summary>
        private float m_hourInterMax = 0;
        /// <summary>
        /// Y of the time axis, set by PaintLine; ticks hang 3 pixels below it and labels sit 10
        /// pixels below it.
        /// </summary>
        private float m_baseY=0;
        /// <summary>
        /// Span of the named-time axis in milliseconds, set by PaintScale.
        /// </summary>
        private int m_totalMs = 0;
        /// <summary>
        /// Pixel width that the named-time span is stretched over.
        /// </summary>
        private int m_maxScale = 0;
        
        /// <summary>
        /// Start of the named-time axis in seconds since midnight.
        /// </summary>
        private int m_beginS = 0;
        /// <summary>
        /// Draws the hour axis with one tick per hour mark spaced across the panel width. With more
        /// than 12 hours only even positions get labels; the first label is flush left and the last
        /// is pulled 30 pixels left.
        /// </summary>
        private void PaintHour(Graphics graph)
        {
            int nCount = m_hourList.Count;
            if (nCount == 0)
            {
                return;
            }
            Pen pen = new Pen(Color.Black, 1);

            Font fnt1 = DmFont.defaultFont_8F;
            PointF pot1;
            pot1 = new PointF();
            PointF pot2;
            pot2 = new PointF();
            // A single hour is treated as two so the divisor below is never zero.
            if(nCount < m_hourViewMin)
            {
                nCount = m_hourViewMin;
            }
            try
            {
                m_hourInterMax = (float)panelTime.Width / (nCount-1);
            }
            catch(Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            // The loop runs one step past the last hour, so one extra tick is drawn at or beyond
            // the right edge with no label, since labels need a matching entry in m_hourList.
            for(int i=0; i<nCount+1; i++)
            {
                pot1.X = i * m_hourInterMax;
                pot1.Y = m_baseY;
                pot2.X = pot1.X;
                pot2.Y = pot1.Y + 3;
                graph.DrawLine(pen, pot1, pot2);
                if (m_hourList.Count > 12 && i % 2 != 0)
                {
                    continue;
                }
                if (m_hourList.Count > i)
                {
                    if(i==0)
                    {
                        graph.DrawString(GetTimeString(m_hourList[i]), fnt1, Brushes.Black, pot1.X, m_baseY + 10);
                    }
                    else if(i==m_hourList.Count-1)
                    {
                        graph.DrawString(GetTimeString(m_hourList[i]), fnt1, Brushes.Black, pot1.X-30, m_baseY + 10);
                    }
                    else
                    {
                        graph.DrawString(GetTimeString(m_hourList[i]), fnt1, Brushes.Black, pot1.X - 15, m_baseY + 10);
                    }
                }
            }
            pen.Dispose();
        }
        /// <summary>
        /// Maps values onto the hour axis, with the first hour as time zero and the last hour at
        /// the right edge. For hours 22, 23 and 0, totalMs is 2 * 3600 * 1000 = 7200000, so a sample
        /// whose offset from 22:00 is 3600000 ms lands in the middle of the panel.
        /// </summary>
        private void PaintCurve(Graphics graph, List<CEdfValueT> edfList)
        {
            if (m_hourList.Count <= 1 || edfList == null)
            {
                return;
            }
            Dictionary<int, List<PointF>> lineList = new Dictionary<int,List<PointF>>();
            int start = m_hourList[0] * 3600;
            int totalMs = (m_hourList.Count - 1) * 3600*1000;
            float scale = 0;
            try
            {
                scale = (float)panelTime.Width / totalMs;
            }
            catch(Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            int nCurMs=0;
            int nPreMs=0;
            int nLine=0;
            int subDifMs = 0;

            // With no events, the value curve is drawn in gap-separated segments as in PaintView.
            // When m_eveDic has entries, only the hypopnea and apnea bars are drawn and edfList is
            // not used.
            if (m_eveDic.Count == 0)
            {
                foreach (CEdfValueT value in edfList)
                {
                    PointF pot;
                    pot = new PointF();
                    pot.Y = (m_maxV - value.EdfValue) * m_interV + 5;
                    nCurMs = CPubLib.GetDiffMs(value.TimeMs, start * 1000);
                    subDifMs = nCurMs - nPreMs;
                    if (!CurveCtrl.TimeInZone(subDifMs, m_viewMode))
                    {
                        continue;
                    }
                    pot.X = nCurMs * scale;
                    if ((nCurMs - nPreMs) > CPubLib.MaxSampleMs())
                    {
                        ++nLine;
                    }
                    if (!lineList.ContainsKey(nLine))
                    {
                        lineList.Add(nLine, new List<PointF>());
                    }
                    lineList[nLine].Add(pot);
                    nPreMs = nCurMs;
                }
                DrawLine(graph, lineList);
            }
            else
            {
                Font fnt1 = DmFont.defaultFont_8F;
                foreach (string key in m_eveDic.Keys)
                {
                    Color color;
                    color = new Color();
                    if (key == CEdfParams.strHypopnea)
                    {
                        color = LeftScaleCtl.getHypopneaColor();
                    }
                    else if (key == CEdfParams.strApnea)
                    {
                        color = LeftScaleCtl.getApneaColor();
                    }
                    else
                    {
                        continue;
                    }
                    List<CEdfValueT> list = m_eveDic[key].EdfValue;
                    Pen pen = new Pen(color, m_penW);
                    SolidBrush brush = new SolidBrush(color);
                    PointF pot;
                    pot = new PointF();
                    foreach (CEdfValueT value in list)
                    {
                        // Unlike in PaintGram, events here are not filtered to a time window; each
                        // one is placed by its offset from the first hour.
                        pot.Y = (m_maxV - value.EdfValue) * m_interV + 5;
                        if ((m_baseY - pot.Y) < 1)
                        {
                            pot.Y = m_baseY - 1;
                        }
                        int nMs = CPubLib.GetDiffMs(value.TimeMs, start * 1000);
                        pot.X = nMs * scale;

                        if ((value.TimeMs == CPubLib.OneDayMs() / 2) && pot.X > 100)
                        {
                            continue;
                        }
                        else
                        {
                            if (key == CEdfParams.strApnea)
                            {
                                if (!CPubLib.IsZero(value.EdfValue))
                                {
                                    graph.DrawLine(pen, pot, new PointF(pot.X, m_baseY));

                                    graph.DrawString(value.EdfValue.ToString(), fnt1, brush, pot.X - 5, pot.Y - 15);
                                }
                            }
                            else
                            {
                                pot.Y = (pot.Y - 5);
                                graph.DrawLine(pen, pot, new PointF(pot.X, m_baseY));
                            }
                        }
                    }
                    pen.Dispose();
                    brush.Dispose();
                }
            }
        }
        /// <summary>
        /// Invalidating the panel queues a Paint event, which runs Draw with the panel's Graphics.
        /// </summary>
        public override void UpdateWnd()
        {
            panelTime.Invalidate();
        }
        private IContainer components = null;

        private Panel panelTime;

        /// <summary>
        /// Copies the given hours, so later changes to the caller's list do not affect the chart. A
        /// single hour gets the next hour added, wrapping 23 to 0, so the axis always spans at
        /// least one hour; an empty list leaves the axis empty and PaintHour draws nothing.
        /// </summary>
        public void setHourList(List<int> hourList)
        {
            m_hourList.Clear();
            foreach (int hour in hourList)
            {
                m_hourList.Add(hour);
            }
            if (m_hourList.Count == 1)
            {
                int nHour = hourList[0]+1;
                if (nHour == 24)
                {
                    nHour = 0;
                }
                m_hourList.Add(nHour);
            }
        }
        /// <summary>
        /// Formats an hour as two digits plus ":00", e.g. 7 becomes "07:00".
        /// </summary>
        private string GetTimeString(int hour)
        {
            return string.Format("{0:D2}", hour) + ":00";
        }
        /// <summary>
        /// Designer components are released only on an explicit dispose; the base class then
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTime = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelTime
            // 
            this.panelTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTime.Location = new System.Drawing.Point(0, 0);
            this.panelTime.Name = "panelTime";
            this.panelTime.Size = new System.Drawing.Size(701, 195);
            this.panelTime.TabIndex = 0;
            // 
            // CTimeCurveCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTime);
            this.Name = "CTimeCurveCtrl";
            this.Size = new System.Drawing.Size(701, 195);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
