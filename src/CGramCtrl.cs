/*
 * The base of the per-day bar charts: the pixel scale and baseline that each paint derives from
 * CPaintBaseCtrl's value range, the bar pen width, and the three day lists (usage, AHI, a
 * parameter), of which each chart gets one and paints all three.
 */
using System.Collections.Generic;

namespace Dravevex
{
    public class CGramCtrl : CPaintBaseCtrl
    {
        /// <summary>
        /// Pixels per value unit and the y of the bottom grid line, set by the chart's paint.
        /// </summary>
        protected float m_interV;
        protected float m_baseY;
        /// <summary>
        /// Bar pen width, also the width of a bar's hover strip. In the main window the date strip
        /// spaces days 15 px apart (MyDateCtrl.setSize), so 10 px bars, as wide as the usage-time
        /// bars of CTimeUsageCtrl, leave a gap between days.
        /// </summary>
        protected int m_penW = 10;
        /// <summary>
        /// Empty, never null: every paint walks all three lists, and a chart gets only one.
        /// </summary>
        protected List<CUsageDateV> m_usageList = new List<CUsageDateV>();
        protected List<CAhiDateV> m_ahiList = new List<CAhiDateV>();
        protected List<CParamDateV> m_paramList = new List<CParamDateV>();

        /// <summary>
        /// The three setters keep the caller's list itself and repaint.
        /// </summary>
        public void setUsageList(List<CUsageDateV> list)
        {
            m_usageList = list;
            UpdateWnd();
        }

        public void setAhiList(List<CAhiDateV> list)
        {
            m_ahiList = list;
            UpdateWnd();
        }

        public void setPresList(List<CParamDateV> list)
        {
            m_paramList = list;
            UpdateWnd();
        }

        public virtual void UpdateWnd()
        {
            Invalidate(true);
        }
    }
}
