/*
 * Draws a fixed-width ruler of m_scaleMax tick marks for a sorted list of date strings, and
 * records which dates it drew so other views can look up a day's horizontal offset. The date list,
 * the drawn list and the tick spacing are static, so every instance and the static lookups share
 * them. Callers should run setSize before the first paint, then setDateList and setPercent, each
 * of which repaints. isDateExist and getDayPos only see the dates drawn by the most recent paint.
 */
using PubLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dravevex
{
    public partial class MyDateCtrl : CBaseCtrl
    {
        /// <summary>
        /// Pixel gap between ticks, set only by setSize; until then it is 0 and every tick lands at
        /// the same x.
        /// </summary>
        private static int m_dayInterMax = 0;
        /// <summary>
        /// Every date as a string, sorted as strings; characters 0-6, 0-3, 5-6 and 8-9 are cut out
        /// as labels.
        /// </summary>
        private static List<string> m_dateList = new List<string>();
        /// <summary>
        /// Scroll position as a fraction of the list length, turned into the first index drawn.
        /// </summary>
        private float m_percent = 0;
        private const int m_scaleMax = 60;
        /// <summary>
        /// Dates actually labelled in the last paint, in ruler order; its index times the tick gap
        /// gives a day's position.
        /// </summary>
        private static List<string> m_dateShowList = new List<string>();

        public MyDateCtrl()
        {
            InitializeComponent();
            Load += MyDateCtrl_Load;
            panelDate.Paint += panelDate_Paint;
        }

        protected override void InitMultiCtl()
        {

        }

        private void MyDateCtrl_Load(object sender, EventArgs e)
        {

        }

        private void panelDate_Paint(object sender, PaintEventArgs e)
        {
            Draw(e.Graphics);
        }

        private void Draw(Graphics graph)
        {
            // Cleared on every paint so lookups never mix entries from an earlier scroll position.
            m_dateShowList.Clear();
            Pen pn = new Pen(Color.Black, 1);
            Font font38 = DmFont.defaultFont3_8F;
            List<Point> PointList = new List<Point>();

            // With 100 dates and percent 0.5, start is 50, which the clamp below pulls back to 40
            // so the last 60 dates fill the ruler.
            int startpos = (int)(m_dateList.Count * m_percent);
            if (startpos > m_dateList.Count - m_scaleMax)
            {
                startpos = m_dateList.Count - m_scaleMax;
            }
            // When there are fewer dates than ticks the clamp above goes negative, so the ruler
            // starts at the first date.
            if (startpos < 0)
            {
                startpos = 0;
            }

            int j = 0;
            string str;
            // Always draws m_scaleMax ticks; with only 30 dates, 60 ticks are drawn and just the
            // first 30 get labels.
            for (int i = startpos; i < startpos + m_scaleMax; i++)
            {
                j = i - startpos;
                Point poi2, poi1;
                poi1 = new Point();
                poi2 = new Point();
                poi2.X = this.panelDate.Location.X + j * m_dayInterMax;
                poi2.Y = this.panelDate.Bottom - 2;

                poi1.X = poi2.X;
                poi1.Y = poi2.Y - 5;

                graph.DrawLine(pn, poi1, poi2);
                // Ticks past the end of the list stay unlabelled and are not added to
                // m_dateShowList.
                if (m_dateList.Count > i)
                {
                    // The first visible tick always shows the first seven characters above the day
                    // digits.
                    if ( i == startpos )
                    {
                        str = m_dateList[i].Substring(0, 7);
                        graph.DrawString(str, font38, Brushes.Blue, poi1.X, poi1.Y - 30);
                        str = m_dateList[i].Substring(8, 2);
                        graph.DrawString(str, font38, Brushes.Black, poi1.X - 2, poi1.Y - 15);
                    }
                    else
                    {
                        // If the first seven characters match the previous date, only the day
                        // characters are drawn.
                        if (m_dateList[i].Substring(0, 7).Equals(m_dateList[i - 1].Substring(0, 7)))
                        {
                            str = m_dateList[i].Substring(8, 2);
                            graph.DrawString(str, font38, Brushes.Black, poi1.X - 6, poi1.Y - 15);
                        }
                        else if (m_dateList[i].Substring(0, 4).Equals(m_dateList[i - 1].Substring(0, 4)))
                        {
                            str = m_dateList[i].Substring(5, 2);
                            // Upper labels for ticks left of x = 50 are drawn at x = 50.
                            if (poi1.X < 50)
                            {
                                graph.DrawString(str, font38, Brushes.Blue, 50, poi1.Y - 30);
                            }
                            else
                            {
                                graph.DrawString(str, font38, Brushes.Blue, poi1.X, poi1.Y - 30);
                            }
                            str = m_dateList[i].Substring(8, 2);
                            graph.DrawString(str, font38, Brushes.Black,  poi1.X - 4, poi1.Y - 15);
                        }
                        else
                        {
                            str = m_dateList[i].Substring(0, 7);
                            if (poi1.X < 50)
                            {
                                graph.DrawString(str, font38, Brushes.Blue, 50, poi1.Y - 30);
                            }
                            else
                            {
                                graph.DrawString(str, font38, Brushes.Blue, poi1.X, poi1.Y - 30);
                            }
                            str = m_dateList[i].Substring(8, 2);
                            graph.DrawString(str, font38, Brushes.Black, poi1.X - 4, poi1.Y - 15);
                        }
                    }
                    m_dateShowList.Add(m_dateList[i]);
                }

                PointList.Add(poi2);
            }
            if (PointList.Count > 1)
            {
                // Joins the bottom ends of all the ticks into one baseline.
                graph.DrawLines(pn, PointList.ToArray());
            }
            pn.Dispose();
        }

        public int DayInterMax()
        {
            return m_dayInterMax;
        }

        public void setSize()
        {
            // A width of 810 gives (810 - 30) / 59 = 13 pixels between ticks.
            m_dayInterMax = (this.Width - 30) / (m_scaleMax-1);
        }

        public static int ScaleMax()
        {
            return m_scaleMax;
        }

        /// <summary>
        /// Years below MinYear get BaseYear added on the caller's objects themselves, then each
        /// date is stored as a string and the list is re-sorted.
        /// </summary>
        public void setDateList( List<CMyDate> dateList )
        {
            m_dateList.Clear();
            foreach( CMyDate tm in dateList )
            {
                if( tm.Year < CPubLib.MinYear())
                {
                    tm.Year += CPubLib.BaseYear();
                }
                string str = CPubLib.getStrByDate(tm, true);
                m_dateList.Add(str);
            }
            
            m_dateList.Sort();

            UpdateWnd();
        }
        public void UpdateWnd()
        {
            panelDate.Invalidate();
        }

        public void setPercent(float percent)
        {
            m_percent = percent;
            UpdateWnd();
        }

        /// <summary>
        /// Checks against the last paint only, so before any paint it returns false.
        /// </summary>
        public static  bool isDateExist(CMyDate date)
        {
            string strT = CPubLib.getStrByDate(date, true);
            return m_dateShowList.Contains(strT);
        }
        public static int getDayPos(CMyDate date)
        {
            string strT = CPubLib.getStrByDate(date, true);

            for ( int i = 0; i < m_dateShowList.Count; i++)
            {
                if( strT == m_dateShowList[i])
                {
                    // The third drawn date, index 2, with a 13-pixel gap returns 2 * 13 + 5 = 31;
                    // -1 means not on screen.
                    return i * m_dayInterMax + 5;
                }
            }
            return -1;


        }

    }
}
