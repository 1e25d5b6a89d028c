/*
 * One tick layout of the time ruler for one view mode: the names of a therapy day from noon to
 * the next noon in steps of one division (CurveCtrl.GetInterS), and the 13 ticks the ruler draws,
 * one division apart from the origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PubLib;

namespace Dravevex
{
    public class CTimeInfo
    {
        /// <summary>
        /// "HH:mm:ss" from 12:00:00 to the next 12:00:00: with 7200 s per division 13 names,
        /// with 1 s 86401.
        /// </summary>
        public List<string> NameList = new List<string>();
        /// <summary>
        /// DateAndTimeCtl.ScaleMax() ticks; X grows by interval, so every tick has its own X
        /// when interval is above 0.
        /// </summary>
        public List<CScaleX> ScaleXList = new List<CScaleX>();

        private const int m_tickH = 5;

        public CTimeInfo(Point origin, VIEWMODE_E mode, int interval)
        {
            int interS = CurveCtrl.GetInterS(mode);
            int noonS = CPubLib.OneDayS() / 2;
            for (int s = 0; s <= CPubLib.OneDayS(); s += interS)
            {
                NameList.Add(CPubLib.getStrByTime(CPubLib.SecToTime((noonS + s) % CPubLib.OneDayS())));
            }
            for (int i = 0; i < DateAndTimeCtl.ScaleMax(); i++)
            {
                CScaleX scale = new CScaleX();
                scale.DownPoint = new Point(origin.X + i * interval, origin.Y);
                scale.UpPoint = new Point(origin.X + i * interval, origin.Y - m_tickH);
                ScaleXList.Add(scale);
            }
        }
    }
}
