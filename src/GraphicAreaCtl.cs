/*
 * Plots pressure data on panelCurve. Each paint first draws grid lines and sets the vertical
 * scale. It then draws either sample curves, when m_eveDic is empty, or apnea and hypopnea bars.
 * Horizontal placement comes from m_nameDic: the first label gives the window's start in seconds,
 * and the last key gives its pixel width. Drawing fills m_valueRList with thin hit strips, which
 * mouse moves and LineValue search for tooltips after the pressure-limit lines. A repeating timer
 * clears the tooltips, and panel mouse events are passed on through the public events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EdfFile;
using PubLib;
using EdfLogic;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public partial class GraphicAreaCtl : CCurveCtrl
    {
        private const int m_penW = 5;

        /// <summary>
        /// Y of the bottom grid line, set by PaintLine; event bars run down to it.
        /// </summary>
        private float m_baseY = 0f;

        /// <summary>
        /// Hit strips with their value text, cleared at the start of each PaintPoint and refilled
        /// by the drawing methods.
        /// </summary>
        private  List<CRectTip> m_valueRList = new List<CRectTip>();
        /// <summary>
        /// Set once a tooltip has been given, so moves inside the same zone don't set it again;
        /// cleared when the pointer is over no zone.
        /// </summary>
        private bool m_showTip = false;
        private String m_toolTip = String.Empty;
        private System.Windows.Forms.Timer m_timerTip= new System.Windows.Forms.Timer();

        public event EventHandler SendValue;
        public event MouseEventHandler DrawLi;
        public event EventHandler LeaveValue;
        public event EventHandler MoveMouse;

        public GraphicAreaCtl()
        {
            InitializeComponent();

            panelCurve.Paint += new System.Windows.Forms.PaintEventHandler(panelCurve_Paint);
            Load += GraphicAreaCtl_Load;
            m_timerTip.Tick += m_timerTip_Tick;
        }

        private void GraphicAreaCtl_Load(object sender, EventArgs e)
        {
            // A Windows Forms timer keeps ticking until stopped, so all tooltips are removed every
            // 3 s.
            m_timerTip.Interval = 3000;
            m_timerTip.Start();

        }
        #region implement

        protected override void InitMultiCtl()
        {

        }


        private void panelCurve_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics);
        }
        #endregion
        #region Private Function

        /// <summary>
        /// PaintLine must run first because it sets m_interV and m_baseY, which the curve and bar
        /// code use for their Y positions.
        /// </summary>
        private void Draw(Graphics graph)
        {
            PaintLine(graph);
            PaintPoint(graph);
        }

        // 画线
        private void PaintLine(Graphics graph)
        {
            Pen pen = new Pen(Color.LightGray, 1);
            float scalecount = 0;
            try
            {
                // Grid steps lie inside a 5 px margin at top and bottom. With height 170, range
                // 0..20 and step 2, there are 10 steps 16 px apart and m_interV is 8 px per unit.
                // The lines sit at 5, 21, ..., 165, and m_baseY is 165. A zero step gives no steps.
                scalecount = CPubLib.IsZero(m_scapeV) ? 0 : (m_maxV - m_minV) / m_scapeV;
            }
            catch (Exception ex)
            {
                CPubLib.ExceptionLog(ex);
            }
            float Y = 0;
            try
            {
                Y = CPubLib.IsZero(scalecount) ? 0 : (panelCurve.Height - 10) / scalecount;
            }
            catch (Exception ex)
            {
                CPubLib.ExceptionLog(ex);
            }
            try
            {
                m_interV = (panelCurve.Height - 10) / (m_maxV - m_minV);
            }
            catch (Exception ex)
            {
                CPubLib.ExceptionLog(ex);
            }

            for (int i = 0; i < scalecount + 1; i++)
            {
                graph.DrawLine(pen, new PointF(0, (i * Y)+5), new PointF(Width, (i * Y)+5));
            }
            pen.Dispose();
            m_baseY = scalecount * Y+5;
        }

        // 绘制折线
        private void DrawCurve(Graphics graph, List<EdfFile.CEdfValueT> edfList)
        {
            if (edfList == null)
            {
                return;
            }

            Dictionary<int, List<PointF>> curveDic = new Dictionary<int, List<PointF>>();

            // Window length in milliseconds is GetInterS's result times the 12 tick intervals
            // times 1000; endS is the window's end in seconds.
            int totalMs = CurveCtrl.GetInterS(m_viewMode) * 12 * 1000;
            int width = 0;
            int beginS = 0;
            GetTimeScale(ref beginS, ref width);
            int endS = beginS + totalMs / 1000;

            // special deal for evry 12h
            int start1 = 0;
            int end1 = 0;
            int start2 = 0;
            int end2 = 0;
            bool anotherDay = false;
            int diffMs = 0;
            int diffLastMs = 0;
            int intervalMs = 0;
            int count = 0;

            // When the window runs past the end of the day, the range test uses two spans: beginS
            // to OneDayS, and 0 to the overflow past it.
            if (endS > CPubLib.OneDayS())
            {
                anotherDay = true;
                start1 = beginS;
                end1 = CPubLib.OneDayS();
                start2 = 0;
                end2 = endS - CPubLib.OneDayS();
            }

            foreach (CEdfValueT value in edfList)
            {
                if (anotherDay)
                {
                    // special for twelve hour per data and time
                    if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, start1, end1, start2, end2))
                    {
                        continue;
                    }
                }
                else
                {
                    if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, beginS, endS))
                    {
                        continue;
                    }
                }
                // intervalMs is the gap from the previous kept sample, or from the window start
                // for the first one. Samples rejected by TimeInZone leave diffLastMs unchanged.
                diffMs = CPubLib.GetDiffMs(value.TimeMs, beginS * 1000);
                intervalMs = diffMs - diffLastMs;
                if (!CurveCtrl.TimeInZone(intervalMs, m_viewMode))
                {
                    continue;
                }
                PointF point = new PointF();
                point.Y = (m_maxV - value.EdfValue) * m_interV + 5f;
                if (totalMs > 0)
                {
                    // X scales the offset by the last tick's X: with width 900 and a one-hour
                    // window of 3600000 ms, a sample 1800000 ms in lands at X 450.
                    point.X = (float)diffMs * width / totalMs;
                }

                // A gap longer than MaxSampleMs opens a new key in curveDic, so each list passed
                // to DrawLine holds a run without such a gap.
                if (intervalMs > PubLib.CPubLib.MaxSampleMs())
                {
                    count++;
                }

                if (!curveDic.ContainsKey(count))
                {
                    curveDic.Add(count, new List<PointF>());
                }

                curveDic[count].Add(point);
                diffLastMs = diffMs;
                CRectTip rectF = new CRectTip();
                rectF.MyRect = new RectangleF(point.X, 0, 2, Height);
                rectF.Text = value.EdfValue.ToString("f2");
                m_valueRList.Add(rectF);

            }

            // Removes strips from the front while the first lies right of the last, keeping at
            // least one. In PB mode this covers both lists, since the second DrawCurve call
            // appends to the first's strips.
            count = m_valueRList.Count;
            for (int k = 0; k < count; k++)
            {
                if (count >1 && m_valueRList[0].MyRect.X> m_valueRList[count-1].MyRect.X)
                {
                    m_valueRList.RemoveAt(0);
                    k--;
                    count--;
                }
                else
                {
                    break;
                }
            }
            DrawLine(graph, curveDic);
        }
        // 绘制波形
        private void DrawGraph(Graphics graph)
        {
            int totalMs = CurveCtrl.GetInterS(m_viewMode) * 12 * 1000;
            int width = 0;
            int beginS = 0;
            GetTimeScale(ref beginS, ref width);
            int endS = beginS + totalMs / 1000;

            // special deal for evry 12h
            int start1 = 0;
            int end1 = 0;
            int start2 = 0;
            int end2 = 0;
            bool anotherDay = false;
            int diffMs = 0;

            if (endS > CPubLib.OneDayS())
            {
                anotherDay = true;
                start1 = beginS;
                end1 = CPubLib.OneDayS();
                start2 = 0;
                end2 = endS - CPubLib.OneDayS();
            }

            Font f = DmFont.defaultFont_8F;

            // Only hypopnea and apnea entries are drawn; any other key is skipped.
            foreach (string name in m_eveDic.Keys)
            {
                Color color = new Color();
                if (name == PubLib.CEdfParams.strHypopnea)
                {
                    color = LeftScaleCtl.getHypopneaColor();
                }
                else if (name == PubLib.CEdfParams.strApnea)
                {
                    color = LeftScaleCtl.getApneaColor();
                }
                else
                {
                    continue;
                }
                Pen p = new Pen(color, m_penW);

                List<CEdfValueT> eveList = m_eveDic[name].EdfValue;
                foreach (CEdfValueT value in eveList)
                {
                    if (anotherDay)
                    {
                        // special for twelve hour per data and time
                        if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, start1, end1, start2, end2))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (!CPubLib.IsTimeInRange(value.TimeMs / 1000, beginS, endS))
                        {
                            continue;
                        }
                    }


                    PointF point = new PointF();
                    point.Y = (m_maxV - value.EdfValue) * m_interV + 5;
                    // Any Y less than 1 px above the baseline is set to m_baseY - 1, so every bar
                    // is at least 1 px tall.
                    if (m_baseY-point.Y<1)
                    {
                        point.Y = m_baseY-1;
                    }
                    diffMs = CPubLib.GetDiffMs(value.TimeMs, beginS * 1000);
                    if (totalMs > 0)
                    {
                        point.X = (float)diffMs * width / totalMs;
                    }


                    // An event stamped at exactly half of OneDayMs is drawn only when it lands
                    // within 100 px of the left edge.
                    if (value.TimeMs == CPubLib.OneDayMs() / 2)
                    {
                        if (point.X > 100)
                            continue;
                    }

                    if (name == PubLib.CEdfParams.strApnea)
                    {
                        // Zero apnea values are skipped. The others get a 1 px hit strip 2 px left
                        // of the bar, a bar down to the baseline and their value as text above it.
                        if (CPubLib.IsZero(value.EdfValue))
                        {
                            continue;
                        }
                        CRectTip rectF = new CRectTip();
                        rectF.MyRect = new RectangleF(point.X - 2, 0, 1, Height);
                        rectF.Text = value.EdfValue.ToString("f2");
                        m_valueRList.Add(rectF);
                        graph.DrawLine(p, new PointF(point.X, point.Y), new PointF(point.X, m_baseY));
                        using (SolidBrush brush = new SolidBrush(color))
                            graph.DrawString(value.EdfValue.ToString(), f, brush, point.X - 5, point.Y - 15);
                    }
                    else
                    {
                        // Hypopnea bars start 5 px higher and get no hit strip or label, so they
                        // show no value tooltip.
                        point.Y -= 5;
                        graph.DrawLine(p, point, new PointF(point.X, m_baseY));
                    }
                }
                p.Dispose();
            }
            
        }

        private void PaintPoint(Graphics graph)
        {
            lock (graph)
            {
                m_valueRList.Clear();
                // With no events, samples are drawn as curves, two lists in PB mode and one
                // otherwise, and then DrawApMode runs; with events, only bars are drawn.
                if (m_eveDic.Count == 0)
                {
                    if (m_mode != APMODE_E.PB)
                    {
                        DrawCurve(graph, m_edfList);
                    }
                    else
                    {
                        DrawCurve(graph, m_edfInspList);
                        DrawCurve(graph, m_edfExpList);
                    }
                    DrawApMode(graph);
                }
                else
                {
                    DrawGraph(graph);
                }
            }
        }

        /// <summary>
        /// Reads m_nameDic in enumeration order. A first value with three ':' parts gives beginS,
        /// so "22:30:00" yields 22 * 3600 + 30 * 60 = 81000. The last key gives scale. With fewer
        /// than two entries, scale keeps the caller's value.
        /// </summary>
        private void GetTimeScale(ref int beginS, ref int scale)
        {
            int nameC = m_nameDic.Count;
            int count = 0;

            foreach (KeyValuePair<int, string> pair in m_nameDic)
            {
                if (count == 0)
                {
                    string[] strArry = pair.Value.Split(':');
                    if (strArry.Length == 3)
                    {
                        beginS = (byte)(Convert.ToInt32(strArry[0])) * 3600 + (byte)(Convert.ToInt32(strArry[1])) * 60 + (byte)(Convert.ToInt32(strArry[2]));
                    }
                }
                else
                {
                    if (count == nameC - 1)
                    {
                        scale = pair.Key;
                    }
                }
                count++;
            }
        }
        #endregion

        #region override

        public override void UpdateWnd()
        {
            panelCurve.Invalidate();
        }


        #endregion
        /// <summary>
        /// DrawLi is forwarded first. Pressure-limit lines (drawn when IsApLine) take priority
        /// over hit strips, each matching within 2 px of its Y: with m_maxV 20, m_minPres 4 and
        /// m_interV 8, the line is at 133, so Y 131 to 135 shows it.
        /// </summary>
        private void panelCurve_MouseMove(object sender, MouseEventArgs e)
        {
            if (DrawLi != null)
            {
                DrawLi(sender, e);
            }
            if (IsApLine && m_mode == APMODE_E.CPAP)
            {
                // show set pressure tooltip
                String strSet = DmLanguage.LoadString("setpres");
                float y = (m_maxV - m_minPres) * m_interV + 5;
                if (e.Location.Y >= (int)y - 2 && e.Location.Y <= (int)y + 2)
                {
                    if (!m_showTip)
                    {
                        m_showTip = true;
                        toolTipPoint.SetToolTip(panelCurve, string.Format("{0}:{1}", strSet, m_minPres.ToString("f2")));
                        m_toolTip = String.Empty;

                    }
                    return;
                }
            }
            else if (IsApLine)
            {
                // show min presseure tooltip
                String strMin = m_mode == APMODE_E.APAP ?
                    DmLanguage.LoadString("minpres") : DmLanguage.LoadString("epap");
                String strIpap = m_mode == APMODE_E.APAP ?
                    DmLanguage.LoadString("maxpres") : DmLanguage.LoadString("ipap");
                float y = (m_maxV - m_minPres) * m_interV + 5;
                if (e.Location.Y >= (int)y - 2 && e.Location.Y <= (int)y + 2)
                {
                    if (!m_showTip)
                    {
                        m_showTip = true;
                        toolTipPoint.SetToolTip(panelCurve, string.Format("{0}:{1}", strMin, m_minPres.ToString("f2")));
                        m_toolTip = String.Empty;

                    }
                    return;
                }
                //// show max pressure tooltip
                float y2 = (m_maxV - m_maxPres) * m_interV + 5;
                if (e.Location.Y >= (int)y2 - 2 && e.Location.Y <= (int)y2 + 2)
                {
                    if (!m_showTip)
                    {
                        m_showTip = true;
                        toolTipPoint.SetToolTip(panelCurve, string.Format("{0}:{1}", strIpap, m_maxPres.ToString("f2")));
                        m_toolTip = String.Empty;

                    }
                    return;
                }
            }
            foreach (var rect in m_valueRList)
            {
                if (rect.MyRect.Contains(e.Location))
                {
                    // The tooltip is set again only when none is marked shown or the text differs,
                    // so after the timer removes it, the same text returns only once the pointer
                    // has left all zones.
                    if (!m_showTip || m_toolTip!=rect.Text)
                    {
                        m_showTip = true;
                        toolTipPoint.SetToolTip(panelCurve, rect.Text);
                        m_toolTip = rect.Text;
                    }
                    return;
                }
            }
            m_showTip = false;
            
        }

        private void m_timerTip_Tick(object sender, EventArgs e)
        {
            toolTipPoint.RemoveAll();


        }

        private void panelCurve_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse arguments are passed on typed as EventArgs; handlers need a cast to read
            // the location.
            EventHandler handler = SendValue;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// Uses the same strip hit test as a mouse move and returns the first matching strip's
        /// text, or null. It also shows the tooltip under the same conditions.
        /// </summary>
        public string LineValue(MouseEventArgs e)
        {
            foreach (var rect in m_valueRList)
            {
                if (rect.MyRect.Contains(e.Location))
                {
                    if (!m_showTip || m_toolTip != rect.Text)
                    {
                        m_showTip = true;
                        toolTipPoint.SetToolTip(panelCurve, rect.Text);
                        m_toolTip = rect.Text;
                    }
                    return rect.Text;
                }
            }
            return null;
        }

        private void panelCurve_MouseLeave(object sender, EventArgs e)
        {
            if (LeaveValue != null)
            {
                LeaveValue(sender, e);
            }
        }

        private void panelCurve_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (MoveMouse != null)
            {
                MoveMouse.Invoke(sender, e);
            }
        }
    }
}
