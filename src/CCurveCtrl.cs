/*
 * The base of the time-curve controls, the curve screen's GraphicAreaCtl and the report's
 * CTimeCurveCtrl. It holds what a curve shows: the pixel scale of CPaintBaseCtrl's value range,
 * one sample list or the inspiratory and expiratory lists, the event dictionary, the ruler's name
 * dictionary, the view mode, the therapy mode and its pressure limits. DrawLine draws one
 * polyline per gap-free run, and DrawApMode the pressure-limit lines of the day's mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using EdfLogic;
using EdfFile;

namespace Dravevex
{
    public class CCurveCtrl : CPaintBaseCtrl
    {
        /// <summary>
        /// Pixels per value unit, set by the subclass's paint: y = (m_maxV - value) * m_interV + 5.
        /// </summary>
        protected float m_interV;
        /// <summary>
        /// The set pressure (both equal in CPAP mode), or the minimum (EPAP) and maximum (IPAP).
        /// </summary>
        protected float m_minPres;
        protected float m_maxPres;
        protected VIEWMODE_E m_viewMode = VIEWMODE_E.VIEW_24H;
        protected APMODE_E m_mode;
        protected List<CEdfValueT> m_edfList = new List<CEdfValueT>();
        protected List<CEdfValueT> m_edfInspList;
        protected List<CEdfValueT> m_edfExpList;
        /// <summary>
        /// Pixel X of each ruler tick and its "HH:mm:ss" label; read on every paint.
        /// </summary>
        protected Dictionary<int, string> m_nameDic = new Dictionary<int, string>();
        /// <summary>
        /// Events by name; a non-empty dictionary makes the control draw event bars, not curves.
        /// </summary>
        protected Dictionary<string, CEdfData> m_eveDic = new Dictionary<string, CEdfData>();
        /// <summary>
        /// Whether DrawApMode draws the pressure-limit lines; only the pressure curve sets it.
        /// </summary>
        public bool IsApLine;

        public void setPressV(float minV, float maxV) { m_minPres = minV; m_maxPres = maxV; }
        public void setEveData(Dictionary<string, CEdfData> eveDic) { m_eveDic = eveDic; }
        public void setData(List<CEdfValueT> values, List<CEdfValueT> insp, List<CEdfValueT> exp) { m_edfList = values; m_edfInspList = insp; m_edfExpList = exp; }
        public void setViewMode(VIEWMODE_E mode) { m_viewMode = mode; }
        public void setApMode(APMODE_E mode) { m_mode = mode; }
        public void setNameDic(Dictionary<int, string> nameDic) { m_nameDic = nameDic; }

        /// <summary>
        /// CPAP has one line at the set pressure; the other modes a minimum (EPAP) line and a
        /// maximum (IPAP) line across the whole width, at the Y their tooltips test. The lines
        /// are dashed, so a pressure curve at the limit still shows.
        /// </summary>
        protected void DrawApMode(Graphics g)
        {
            if (!IsApLine)
            {
                return;
            }
            Pen minPen = new Pen(LeftScaleCtl.getMinPresColor(), 2);
            minPen.DashStyle = DashStyle.Dash;
            float y = (m_maxV - m_minPres) * m_interV + 5;
            g.DrawLine(minPen, 0, y, Width, y);
            minPen.Dispose();
            if (m_mode != APMODE_E.CPAP)
            {
                Pen maxPen = new Pen(LeftScaleCtl.getMaxPresColor(), 2);
                maxPen.DashStyle = DashStyle.Dash;
                y = (m_maxV - m_maxPres) * m_interV + 5;
                g.DrawLine(maxPen, 0, y, Width, y);
                maxPen.Dispose();
            }
        }

        /// <summary>
        /// Each entry is a run without a gap longer than CPubLib.MaxSampleMs; a run of one
        /// sample is drawn as a dot.
        /// </summary>
        protected void DrawLine(Graphics g, Dictionary<int, List<PointF>> segments)
        {
            Pen pen = new Pen(Color.Blue, 1);
            foreach (List<PointF> points in segments.Values)
            {
                if (points.Count > 1)
                {
                    g.DrawLines(pen, points.ToArray());
                }
                else
                {
                    g.FillRectangle(Brushes.Blue, points[0].X - 1, points[0].Y - 1, 2, 2);
                }
            }
            pen.Dispose();
        }

        public virtual void UpdateWnd() { Invalidate(true); }
    }
}
