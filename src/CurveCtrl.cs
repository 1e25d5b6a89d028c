/*
 * The curve screen: one night's curves under a time ruler. A day chooser lists the chosen dates
 * and a view-mode chooser the window lengths from 12 s to 24 h; the DateAndTimeCtl ruler shows
 * the window, and below it, in a vertically scrolling panel, one LeftScaleCtl + GraphicAreaCtl
 * row per CURVEVIEW_E (therapy pressure with the mode's limit lines, flow, events, flow
 * limitation, snore, leak), stacked by the curve list. The horizontal scrollbar moves the ruler;
 * every paint of the ruler hands its tick names to all rows, so they show the same clock times.
 * The static GetInterS and TimeInZone give every curve control its window and thinning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PubLib;
using EdfLogic;
using EdfFile;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public partial class CurveCtrl : CBaseCtrl
    {
        /// <summary>
        /// Replaced by the logic passed to setData; the chosen day is read from it.
        /// </summary>
        private CEdfLogic m_logic = new CEdfLogic();
        /// <summary>
        /// The dates of the day chooser, in the caller's order; the chosen one is m_curDate, null
        /// while the list is empty.
        /// </summary>
        private List<CMyDate> m_dateList = new List<CMyDate>();
        private CMyDate m_curDate = null;
        private VIEWMODE_E m_viewMode = VIEWMODE_E.VIEW_24H;
        /// <summary>
        /// The ruler's tick names: built here for the first window until the ruler's first paint
        /// sends its own dictionary, which is refilled on every paint after that.
        /// </summary>
        private Dictionary<int, string> m_nameDic = new Dictionary<int, string>();
        private List<CURVEVIEW_E> m_curveList = new List<CURVEVIEW_E>();
        /// <summary>
        /// The first row's scale and curve positions, captured by setSize; rows are offset from
        /// them by m_ctrlH + 5 each.
        /// </summary>
        private CScaleY m_beginScale = new CScaleY();
        private int m_ctrlH = 0;

        public CurveCtrl()
        {
            InitializeComponent();
            dateAndTimeCtl.m_sendNameDic += dateAndTimeCtl_m_sendNameDic;
            InitScale();
            comboBoxView.SelectedIndex = (int)m_viewMode;
            // The ruler gets its layouts from the designer size, so the name dictionary is valid
            // before the screen is first sized or shown.
            setSize();
            SetFirstNameDic();
        }

        #region static

        /// <summary>
        /// Seconds per division: VIEWMODE_E and TIMEMODE_E list their 11 members in the same
        /// order and a window is 12 divisions, so VIEW_30M gives 150 and VIEW_24H 7200.
        /// </summary>
        public static int GetInterS(VIEWMODE_E mode)
        {
            switch (mode)
            {
                case VIEWMODE_E.VIEW_12S: return (int)TIMEMODE_E.TIME_ONESEC;
                case VIEWMODE_E.VIEW_36S: return (int)TIMEMODE_E.TIME_THREESEC;
                case VIEWMODE_E.VIEW_1M: return (int)TIMEMODE_E.TIME_FIVESEC;
                case VIEWMODE_E.VIEW_6M: return (int)TIMEMODE_E.TIME_THIRTYSEC;
                case VIEWMODE_E.VIEW_12M: return (int)TIMEMODE_E.TIME_ONEMIN;
                case VIEWMODE_E.VIEW_30M: return (int)TIMEMODE_E.TIME_TWOFIVEMIN;
                case VIEWMODE_E.VIEW_1H: return (int)TIMEMODE_E.TIME_FIVEMIN;
                case VIEWMODE_E.VIEW_2H: return (int)TIMEMODE_E.TIME_TENMIN;
                case VIEWMODE_E.VIEW_6H: return (int)TIMEMODE_E.TIME_THIRTYMIN;
                case VIEWMODE_E.VIEW_12H: return (int)TIMEMODE_E.TIME_ONEHOUR;
                default: return (int)TIMEMODE_E.TIME_TWOHOUR;
            }
        }

        /// <summary>
        /// Keeps a sample whose gap from the last kept one is at least a thousandth of the
        /// window, about one sample per pixel: 86400 ms in the 24 h view, 12 ms in the 12 s view.
        /// CPubLib.MaxSampleMs stays above the widest step, so thinning never breaks a line.
        /// </summary>
        public static bool TimeInZone(int intervalMs, VIEWMODE_E mode)
        {
            return intervalMs >= GetInterS(mode) * 12;
        }

        #endregion

        #region public interface

        public CMyDate CurDate
        {
            get { return m_curDate; }
        }

        public VIEWMODE_E ViewMode
        {
            get { return m_viewMode; }
        }

        public Dictionary<int, string> NameDic
        {
            get { return m_nameDic; }
        }

        /// <summary>
        /// The ruler and the panel take the control's width less a 10 px margin; the curves and
        /// the scrollbar take the ruler's 12 divisions, so their X matches the ruler's ticks.
        /// </summary>
        public void setSize()
        {
            int w = this.Size.Width;
            int h = this.Size.Height;
            // As in GraphCtrl.setSize: the origin and the rows are taken from the unscrolled panel.
            panelCurve.AutoScrollPosition = new Point(0, 0);

            dateAndTimeCtl.Width = w - dateAndTimeCtl.Location.X - 10;
            panelCurve.Width = w - panelCurve.Location.X - 10;
            panelCurve.Height = h - panelCurve.Location.Y - hScrollBar.Height - 10;
            dateAndTimeCtl.setSize();

            hScrollBar.Width = dateAndTimeCtl.InterverMax() * (DateAndTimeCtl.ScaleMax() - 1);
            graphicAreaCtlTheraPres.Width = hScrollBar.Width;
            graphicAreaCtlFlow.Width = hScrollBar.Width;
            graphicAreaCtlEvent.Width = hScrollBar.Width;
            graphicAreaCtlFfl.Width = hScrollBar.Width;
            graphicAreaCtlSnore.Width = hScrollBar.Width;
            graphicAreaCtlLeak.Width = hScrollBar.Width;

            m_beginScale.LeftPoint = leftScaleCtlTheraPres.Location;
            m_beginScale.RightPoint = graphicAreaCtlTheraPres.Location;
            m_ctrlH = graphicAreaCtlTheraPres.Height;
            dateAndTimeCtl.UpdateWnd();
        }

        /// <summary>
        /// Rows go in a fixed order: pressure, flow, event, FFL, snore, leak; hidden rows leave
        /// no gap. The scrollbar goes under the last row, no lower than 5 px under the panel.
        /// </summary>
        public void setCtrlPos(List<CURVEVIEW_E> curveList)
        {
            m_curveList = curveList;
            int count = 0;
            setCtrlView(leftScaleCtlTheraPres, graphicAreaCtlTheraPres, CURVEVIEW_E.CURVE_THERAPY, ref count);
            setCtrlView(leftScaleCtlFlow, graphicAreaCtlFlow, CURVEVIEW_E.CURVE_FLOW, ref count);
            setCtrlView(leftScaleCtlEvent, graphicAreaCtlEvent, CURVEVIEW_E.CURVE_EVENT, ref count);
            setCtrlView(leftScaleCtlFfl, graphicAreaCtlFfl, CURVEVIEW_E.CURVE_FFL, ref count);
            setCtrlView(leftScaleCtlSnore, graphicAreaCtlSnore, CURVEVIEW_E.CURVE_SNORE, ref count);
            setCtrlView(leftScaleCtlLeak, graphicAreaCtlLeak, CURVEVIEW_E.CURVE_LEAK, ref count);

            int ctrlPix = panelCurve.Location.Y + m_beginScale.LeftPoint.Y + (m_ctrlH + 5) * count;
            if (ctrlPix > panelCurve.Bottom + 5)
            {
                ctrlPix = panelCurve.Bottom + 5;
            }
            hScrollBar.Location = new Point(dateAndTimeCtl.Location.X, ctrlPix);
        }

        /// <summary>
        /// Lists the dates in the day chooser and shows the day chosen before if it is still
        /// listed, otherwise the last one.
        /// </summary>
        public void setData(List<CMyDate> dateList, CEdfLogic logic)
        {
            m_logic = logic;
            m_dateList = dateList;
            int index = m_dateList.IndexOf(m_curDate);
            if (index < 0)
            {
                index = m_dateList.Count - 1;
            }
            comboBoxDate.SelectedIndexChanged -= comboBoxDate_SelectedIndexChanged;
            comboBoxDate.Items.Clear();
            foreach (CMyDate date in m_dateList)
            {
                comboBoxDate.Items.Add(CPubLib.getStrByDate(date, true));
            }
            comboBoxDate.SelectedIndex = index;
            comboBoxDate.SelectedIndexChanged += comboBoxDate_SelectedIndexChanged;
            ShowDay();
        }

        #endregion

        #region private function

        protected override void InitMultiCtl()
        {
            LoadLan();
        }

        private void LoadLan()
        {
            labelDate.Text = DmLanguage.LoadString("date");
            labelView.Text = DmLanguage.LoadString("viewmode");
            leftScaleCtlTheraPres.setData(DmLanguage.LoadString("therapres"), "(hPa)");
            leftScaleCtlFlow.setData(DmLanguage.LoadString("flow"), "(L/min)");
            leftScaleCtlEvent.setData(DmLanguage.LoadString("event"), string.Empty);
            leftScaleCtlFfl.setData(DmLanguage.LoadString("ffl"), string.Empty);
            leftScaleCtlSnore.setData(DmLanguage.LoadString("snoreindex"), string.Empty);
            leftScaleCtlLeak.setData(DmLanguage.LoadString("leak"), "(L/min)");
        }

        /// <summary>
        /// Each scale and its curve get the same range as in the report (CPrintCurveCtrl), so the
        /// gridlines line up with the labels.
        /// </summary>
        private void InitScale()
        {
            leftScaleCtlTheraPres.setScale(0, 25, 5);
            graphicAreaCtlTheraPres.setScale(0, 25, 5);
            leftScaleCtlFlow.setScale(-200, 200, 50);
            graphicAreaCtlFlow.setScale(-200, 200, 50);
            leftScaleCtlEvent.setScale(0, 120, 20);
            leftScaleCtlEvent.setEdfType(EDFTYPE_E.EDF_EVE);
            graphicAreaCtlEvent.setScale(0, 120, 20);
            leftScaleCtlFfl.setScale(0, 1, 0.2f);
            graphicAreaCtlFfl.setScale(0, 1, 0.2f);
            leftScaleCtlSnore.setScale(0, 1, 0.2f);
            graphicAreaCtlSnore.setScale(0, 1, 0.2f);
            leftScaleCtlLeak.setScale(0, 40, 10);
            graphicAreaCtlLeak.setScale(0, 40, 10);
        }

        /// <summary>
        /// Fills every row for the chosen day as the report does: CPAP gives the set pressure
        /// line alone, APAP the therapy pressure between the minimum and maximum lines, bilevel
        /// the inspiratory and expiratory pressures between EPAP and IPAP. With no day chosen the
        /// rows are emptied.
        /// </summary>
        private void ShowDay()
        {
            int index = comboBoxDate.SelectedIndex;
            m_curDate = index < 0 ? null : m_dateList[index];

            APMODE_E apMode = APMODE_E.CPAP;
            float beginV = 0, endV = 0;
            List<CEdfValueT> theraPresList = null;
            List<CEdfValueT> inspList = null;
            List<CEdfValueT> expList = null;
            Dictionary<string, CEdfData> eveDic = new Dictionary<string, CEdfData>();
            if (m_curDate != null)
            {
                m_logic.LoadOneDay(m_curDate);
                apMode = m_logic.GetApMode(m_curDate);
                CSettingInfo settingInfo = m_logic.GetValueUnit(m_curDate);
                if (apMode == APMODE_E.MODE_MANUAL)
                {
                    beginV = endV = settingInfo.SetPres;
                }
                else
                {
                    beginV = settingInfo.MinPres;
                    endV = settingInfo.MaxPres;
                    if (apMode == APMODE_E.MODE_A)
                    {
                        theraPresList = m_logic.GetEdfList(CEdfParams.strTheraPres, m_curDate);
                    }
                    else if (apMode == APMODE_E.MODE_S)
                    {
                        inspList = m_logic.GetEdfList(CEdfParams.strInsp, m_curDate);
                        expList = m_logic.GetEdfList(CEdfParams.strExp, m_curDate);
                    }
                }
                eveDic = m_logic.GetEdfData(m_curDate);
                dateAndTimeCtl.setDate(m_curDate);
            }
            leftScaleCtlTheraPres.setEdfType(leftScaleCtlTheraPres.GetEdfTypeByMode(apMode));
            leftScaleCtlTheraPres.UpdateWnd();
            graphicAreaCtlTheraPres.setApMode(apMode);
            graphicAreaCtlTheraPres.setPressV(beginV, endV);
            graphicAreaCtlTheraPres.setData(theraPresList, inspList, expList);
            graphicAreaCtlEvent.setEveData(eveDic);
            graphicAreaCtlFlow.setData(GetDayList(CEdfParams.strFlow), null, null);
            graphicAreaCtlFfl.setData(GetDayList(CEdfParams.strFfl), null, null);
            graphicAreaCtlSnore.setData(GetDayList(CEdfParams.strSnore), null, null);
            graphicAreaCtlLeak.setData(GetDayList(CEdfParams.strLeak), null, null);
            UpdateRows();
        }

        private List<CEdfValueT> GetDayList(string name)
        {
            return m_curDate == null ? null : m_logic.GetEdfList(name, m_curDate);
        }

        private void UpdateRows()
        {
            graphicAreaCtlTheraPres.UpdateWnd();
            graphicAreaCtlFlow.UpdateWnd();
            graphicAreaCtlEvent.UpdateWnd();
            graphicAreaCtlFfl.UpdateWnd();
            graphicAreaCtlSnore.UpdateWnd();
            graphicAreaCtlLeak.UpdateWnd();
        }

        /// <summary>
        /// Every row takes the ruler's dictionary itself, so all of them map the same clock
        /// times to the same X.
        /// </summary>
        private void setNameDic(Dictionary<int, string> nameDic)
        {
            m_nameDic = nameDic;
            graphicAreaCtlTheraPres.setNameDic(nameDic);
            graphicAreaCtlFlow.setNameDic(nameDic);
            graphicAreaCtlEvent.setNameDic(nameDic);
            graphicAreaCtlFfl.setNameDic(nameDic);
            graphicAreaCtlSnore.setNameDic(nameDic);
            graphicAreaCtlLeak.setNameDic(nameDic);
        }

        private void dateAndTimeCtl_m_sendNameDic(Dictionary<int, string> nameDic)
        {
            setNameDic(nameDic);
            UpdateRows();
        }

        /// <summary>
        /// The ticks of the ruler's first window (24 h from noon), as its first paint will send
        /// them.
        /// </summary>
        private void SetFirstNameDic()
        {
            Dictionary<int, string> nameDic = new Dictionary<int, string>();
            CTimeInfo timeInfo = new CTimeInfo(new Point(0, 0), m_viewMode, dateAndTimeCtl.InterverMax());
            for (int i = 0; i < timeInfo.ScaleXList.Count; i++)
            {
                nameDic.Add(timeInfo.ScaleXList[i].DownPoint.X, timeInfo.NameList[i]);
            }
            setNameDic(nameDic);
        }

        /// <summary>
        /// A scroll position is the index of the ruler's first name: one division per small step,
        /// a window per large step, and the last window starts 12 divisions before the next noon.
        /// The position becomes a fraction of the name count, half a name in, so the ruler's
        /// rounding down lands on the same index.
        /// </summary>
        private void SetScrollRange(int firstIndex)
        {
            int divisions = CPubLib.OneDayS() / GetInterS(m_viewMode);
            int lastIndex = divisions - (DateAndTimeCtl.ScaleMax() - 1);
            hScrollBar.Minimum = 0;
            hScrollBar.SmallChange = 1;
            hScrollBar.LargeChange = DateAndTimeCtl.ScaleMax() - 1;
            hScrollBar.Maximum = lastIndex + hScrollBar.LargeChange - 1;
            hScrollBar.Value = Math.Max(0, Math.Min(firstIndex, lastIndex));
            SetPercent(hScrollBar.Value);
        }

        private void SetPercent(int firstIndex)
        {
            int nameCount = CPubLib.OneDayS() / GetInterS(m_viewMode) + 1;
            dateAndTimeCtl.setPercent((firstIndex + 0.5f) / nameCount);
        }

        /// <summary>
        /// Places one row at slot count, measured from the scrolled view of the panel.
        /// </summary>
        private void setCtrlView(LeftScaleCtl leftScaleCtl, GraphicAreaCtl ctrl, CURVEVIEW_E view, ref int count)
        {
            int pix = (m_ctrlH + 5) * count - panelCurve.VerticalScroll.Value;
            if (m_curveList.Contains(view))
            {
                leftScaleCtl.Show();
                ctrl.Show();
                leftScaleCtl.Location = new Point(m_beginScale.LeftPoint.X, m_beginScale.LeftPoint.Y + pix);
                ctrl.Location = new Point(m_beginScale.RightPoint.X, m_beginScale.RightPoint.Y + pix);
                ++count;
            }
            else
            {
                leftScaleCtl.Hide();
                ctrl.Hide();
            }
        }

        private void comboBoxDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDay();
        }

        /// <summary>
        /// A new view mode keeps the clock time at the ruler's left edge, within the day.
        /// </summary>
        private void comboBoxView_SelectedIndexChanged(object sender, EventArgs e)
        {
            int leftS = Math.Max(0, dateAndTimeCtl.leftS());
            m_viewMode = (VIEWMODE_E)comboBoxView.SelectedIndex;
            dateAndTimeCtl.setViewMode(m_viewMode);
            graphicAreaCtlTheraPres.setViewMode(m_viewMode);
            graphicAreaCtlFlow.setViewMode(m_viewMode);
            graphicAreaCtlEvent.setViewMode(m_viewMode);
            graphicAreaCtlFfl.setViewMode(m_viewMode);
            graphicAreaCtlSnore.setViewMode(m_viewMode);
            graphicAreaCtlLeak.setViewMode(m_viewMode);
            SetScrollRange(leftS / GetInterS(m_viewMode));
        }

        /// <summary>
        /// The final event of a drag repeats the value and is dropped.
        /// </summary>
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue == e.NewValue)
            {
                return;
            }
            SetPercent(e.NewValue);
        }

        #endregion
    }
}
