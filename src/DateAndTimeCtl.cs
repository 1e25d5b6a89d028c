/*
 * Draws a horizontal time ruler in panelTime and reports where each tick lies. setSize builds one
 * tick layout per view mode from the control width. setViewMode and setPercent choose the layout
 * and scroll position, then repaint. Each paint draws a window of labelled ticks, maps each tick's
 * X to its label, passes that map to m_sendNameDic subscribers and remembers the leftmost label
 * for leftS. Nothing is drawn until setSize has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PubLib;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public partial class DateAndTimeCtl : CBaseCtrl
    {
        /// <summary>
        /// Subscribers receive m_namePosDic itself, not a copy, and it is cleared and refilled on
        /// every paint, so a kept reference shows the latest ticks.
        /// </summary>
        public delegate void SendNameDic(Dictionary<int, String> nameDic);
        public event SendNameDic m_sendNameDic;

        /// <summary>
        /// Pixel spacing between ticks, set by setSize as (Width - 30) / 12 with integer division;
        /// a 933 px control gives 903 / 12 = 75.
        /// </summary>
        private int m_interMax = 0;

        private const int m_scaleMax = 13;
        private string leftString;

        private VIEWMODE_E m_viewMode = VIEWMODE_E.VIEW_24H;
        /// <summary>
        /// Holds one tick layout per VIEWMODE_E value, indexed by the enum's integer; entries stay
        /// null until setSize runs.
        /// </summary>
        private CTimeInfo[] m_timeInfo = new CTimeInfo[11];

        private float m_percent = 0f;

        private Dictionary<int, String> m_namePosDic = new Dictionary<int, String>();

        public DateAndTimeCtl()
        {
            InitializeComponent();

            Load += DateAndTimeCtl_Load;
            panelTime.Paint += panelTime_Paint;
        }

        #region implement

        protected override void InitMultiCtl()
        {

        }

        public void setSize()
        {
            m_interMax = (Width - 30) / 12;
            for (int i = 0; i < m_timeInfo.Length; i++)
            {
                m_timeInfo[i] = new CTimeInfo(new Point(panelTime.Left , panelTime.Bottom - 2), (VIEWMODE_E)i, m_interMax);
            }

        }

        /// <summary>
        /// Converts the leftmost label from the last paint to seconds, shifted back by 43200 and
        /// wrapped into 0..86399 for times within a day, or returns -1 before any paint; a label
        /// worth 28800 seconds gives 28800 - 43200 + 86400 = 72000.
        /// </summary>
        public int leftS()
        {
            if (leftString == null)
            {
                return -1;
            }
            CMyTime time = CPubLib.getTimeByStr(leftString);
            int sec = PubLib.CPubLib.TimeToSec(time) - 43200;
            if (sec < 0)
            {
                sec += CPubLib.OneDayS();
            }
            return sec;
        }
        #endregion

        #region Windows Function

        private void DateAndTimeCtl_Load(object sender, EventArgs e)
        {
            labelDate.Location = new Point(Width / 2, 0);
        }

        private void panelTime_Paint(object sender, PaintEventArgs e)
        {
            lock (e.Graphics)
            {
                Draw(e.Graphics);
            }
            
        }
        #endregion

        #region private function

        private void Draw(Graphics graph)
        {
            if (m_timeInfo[0] == null)
            {
                return;
            }
            m_namePosDic.Clear();

            Pen pen = new Pen(Color.Black, 1);

            // draw scale
            Font ft = DmFont.defaultFont_8F;
            List<string> nameList = m_timeInfo[(int)m_viewMode].NameList;
            List<CScaleX> scaleList = m_timeInfo[(int)m_viewMode].ScaleXList;

            // The scroll fraction picks the first name, which is clamped so 13 names remain: with
            // 100 names and m_percent 0.95, index 95 becomes 87.
            int beginIndex = (int)((nameList.Count) * m_percent);
            if (beginIndex > nameList.Count - m_scaleMax)
            {
                beginIndex = nameList.Count - m_scaleMax;
            }
            int scaleCount = 0;
            int scaleT = scaleList.Count;
            // Runs once per tick in the layout, so nameList must hold at least beginIndex +
            // scaleList.Count entries.
            for (int i = beginIndex; i < beginIndex + scaleT; i++)
            {
                scaleCount = i - beginIndex;
                graph.DrawLine(pen, scaleList[scaleCount].UpPoint, scaleList[scaleCount].DownPoint);
                if (i == beginIndex)
                {
                    graph.DrawString(nameList[i], ft, Brushes.Black, scaleList[scaleCount].UpPoint.X - 2, scaleList[scaleCount].UpPoint.Y - 15);
                }
                else
                {
                    graph.DrawString(nameList[i], ft, Brushes.Black, scaleList[scaleCount].UpPoint.X - 20, scaleList[scaleCount].UpPoint.Y - 15);
                }
                // Dictionary.Add throws on a repeated key, so every tick in a layout must have a
                // distinct X.
                m_namePosDic.Add(scaleList[scaleCount].DownPoint.X, nameList[i]);
                if (scaleCount < scaleT - 1)
                {
                    graph.DrawLine(pen, scaleList[scaleCount].DownPoint, scaleList[scaleCount + 1].DownPoint);
                }
            }
            pen.Dispose();
            leftString = nameList[beginIndex];
            m_sendNameDic(m_namePosDic);
        }
        #endregion

        #region public interface

        public Int32 InterverMax()
        {
            return m_interMax;
        }

        public static Int32 ScaleMax()
        {
            return m_scaleMax;
        }

        public void setDate(CMyDate date)
        {
            labelDate.Text = CPubLib.getStrByDate(date,true);
        }

        public void setViewMode(VIEWMODE_E mode)
        {
            m_viewMode = mode;
            UpdateWnd();
        }

        public void setPercent(float percent)
        {
            m_percent = percent;
            UpdateWnd();
        }

        public void UpdateWnd()
        {
            panelTime.Invalidate();
        }
        #endregion


    }
}
