/*
 * Lays out a printable stack of chart rows, each a left label-and-scale control paired with a
 * chart to its right. On Load every pair gets matching axis ranges, localized captions, and
 * forwarding of the chart's SendValue event to this control's own SendValue. setData asks a
 * CEdfLogic for each date's usage, event-index, leak and pressure data, plus pressure-percentage
 * maps, and hands them to the charts. setCtrlPos shows only the rows named in the chosen view list
 * and packs them upward with no gaps, recording the stack's height and width. setSize stretches
 * each chart to the control's current width, and GetHeight and GetWidth report 0 until setCtrlPos
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PubLib;
using EdfLogic;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public partial class CPrintGramCtrl : CBaseCtrl
    {
        /// <summary>
        /// Views chosen by the last setCtrlPos call; a row is shown only if its view is in this
        /// list, so an empty list hides every row.
        /// </summary>
        List<GRAMVIEW_E> m_gramList = new List<GRAMVIEW_E>();
        /// <summary>
        /// Top-left corners of the first row (the therapy-pressure bar row), used as the anchor
        /// every visible row is offset from.
        /// </summary>
        CScaleY m_beginScale = new CScaleY();
        /// <summary>
        /// Raised whenever any child chart raises its SendValue; the sender passed on is that
        /// chart, not this control.
        /// </summary>
        public event EventHandler SendValue;

        /// <summary>
        /// Row pitch, taken from the therapy bar chart's height (195 in the designer layout) and
        /// used for every row, although the left controls are only 160 or 180 tall.
        /// </summary>
        private int m_ctrlH = 0;
        private int m_Height = 0;
        private int m_Width = 0;

        public CPrintGramCtrl()
        {
            InitializeComponent();
            // Scales, captions and event forwarding are only in place once the Load event has
            // fired, not right after construction.
            Load += CPrintGramCtrl_Load;
        }
        protected override void InitMultiCtl()
        {
        }
        /// <summary>
        /// Visible row count times the row pitch, as set by setCtrlPos; for example 3 rows give 3 ×
        /// 195 = 585.
        /// </summary>
        public int GetHeight()
        {
            return m_Height;
        }
        public int GetWidth()
        {
            return m_Width;
        }
        private void CPrintGramCtrl_Load(object sender, EventArgs e)
        {
            InitFont();
            //使用量
            cTimeRangeCtrlUsage.setScale(3);
            cTimeRangeCtrlUsage.setData(DmLanguage.LoadString("usage"), "(hour)");
            // The nightly usage chart spans -12 to 12 in steps of 3, a 24-unit window, while its
            // time-range label takes only the step.
            cDateGramCtrlUsage.setScale(-12, 12, 3);
            cDateGramCtrlUsage.SendValue += GetValue;

            //累积面部使用时间
            leftScaleCtlTotalUsage.setScale(0, 12, 2);
            leftScaleCtlTotalUsage.setData(DmLanguage.LoadString("totalusage"), "(hour)");
            cDateGramCtrlTotalUsage.setScale(0, 12, 2);
            cDateGramCtrlTotalUsage.SendValue += GetValue;

            //治疗压力 hPa
            leftScaleCtlPres.setScale(0, 30, 5);
            leftScaleCtlPres.setData(DmLanguage.LoadString("therapres"), "(hPa)");
            leftScaleCtlPres.setEdfType(EDFTYPE_E.EDF_PRES);
            cDateGramCtrlPres.setScale(0, 30, 5);
            cDateGramCtrlPres.SendValue += GetValue;

            //AHI
            leftScaleCtlAhi.setScale(0, 40, 10);
            leftScaleCtlAhi.setData("AHI && AI", "(events/hour)");
            leftScaleCtlAhi.setEdfType(EDFTYPE_E.EDF_AHI);
            cDateGramCtrlAhi.setScale(0, 40, 10);
            cDateGramCtrlAhi.SendValue += GetValue;

            //面部漏气
            leftScaleCtlLeak.setScale(0, 40, 10);
            leftScaleCtlLeak.setData(DmLanguage.LoadString("leak"), "(L/min)");
            leftScaleCtlLeak.setEdfType(EDFTYPE_E.EDF_LEAK);
            cDateGramCtrlLeak.setScale(0, 40, 10);
            cDateGramCtrlLeak.SendValue += GetValue;

            //治疗压力条形图
            leftScaleCtlTheraTime.setScale(0, 100, 10);
            leftScaleCtlTheraTime.setData(DmLanguage.LoadString("presandtime") + "\n\n" + DmLanguage.LoadString("horizontal") + ":\n" + DmLanguage.LoadString("therapres") + "\n(hPa)",
                DmLanguage.LoadString("vertical") + ":\n" + DmLanguage.LoadString("theratime") + "\n(%)");
            cPresTimeCtrlTheraTime.setScaleV(0, 100, 10);
            cPresTimeCtrlTheraTime.setScaleH(0, 30, 1);
            cPresTimeCtrlTheraTime.SetGramWidth(8);
            cPresTimeCtrlTheraTime.SendValue += GetValue;

            //吸气压力 hPa
            leftScaleCtlInsp.setScale(0, 30, 5);
            leftScaleCtlInsp.setData(DmLanguage.LoadString("ipap"), "(hPa)");
            leftScaleCtlInsp.setEdfType(EDFTYPE_E.EDF_PRES);
            cDateGramCtrlInsp.setScale(0, 30, 5);
            cDateGramCtrlInsp.SendValue += GetValue;

            //呼气压力 hPa
            leftScaleCtlExp.setScale(0, 30, 5);
            leftScaleCtlExp.setData(DmLanguage.LoadString("epap"), "(hPa)");
            leftScaleCtlExp.setEdfType(EDFTYPE_E.EDF_PRES);
            cDateGramCtrlExp.setScale(0, 30, 5);
            cDateGramCtrlExp.SendValue += GetValue;

            //吸气压力条形图
            leftScaleCtlInspTime.setScale(0, 100, 10);
            leftScaleCtlInspTime.setData(DmLanguage.LoadString("ipapandtime") + "\n\n" + DmLanguage.LoadString("horizontal") + ":\n" + DmLanguage.LoadString("ipap") + "\n(hPa)",
                DmLanguage.LoadString("vertical") + ":\n" + DmLanguage.LoadString("theratime") + "\n(%)");
            cPresTimeCtrlInspTime.setScaleV(0, 100, 10);
            cPresTimeCtrlInspTime.setScaleH(0, 30, 1);
            cPresTimeCtrlInspTime.SetGramWidth(8);
            cPresTimeCtrlInspTime.SendValue += GetValue;

            //呼气压力条形图
            leftScaleCtlExpTime.setScale(0, 100, 10);
            leftScaleCtlExpTime.setData(DmLanguage.LoadString("epapandtime") + "\n\n" + DmLanguage.LoadString("horizontal") + ":\n" + DmLanguage.LoadString("epap") + "\n(hPa)",
                DmLanguage.LoadString("vertical") + ":\n" + DmLanguage.LoadString("theratime") + "\n(%)");
            cPresTimeCtrlExpTime.setScaleV(0, 100, 10);
            cPresTimeCtrlExpTime.setScaleH(0, 30, 1);
            cPresTimeCtrlExpTime.SetGramWidth(8);
            cPresTimeCtrlExpTime.SendValue += GetValue;
        }
        private void InitFont()
        {
            // Only the left-side controls get the bold font; the charts keep their own.
            cTimeRangeCtrlUsage.Font = DmFont.boldFont_9F;
            leftScaleCtlTotalUsage.Font = DmFont.boldFont_9F;
            leftScaleCtlPres.Font = DmFont.boldFont_9F;
            leftScaleCtlAhi.Font = DmFont.boldFont_9F;
            leftScaleCtlLeak.Font = DmFont.boldFont_9F;
            leftScaleCtlTheraTime.Font = DmFont.boldFont_9F;
            leftScaleCtlInsp.Font = DmFont.boldFont_9F;
            leftScaleCtlExp.Font = DmFont.boldFont_9F;
            leftScaleCtlInspTime.Font = DmFont.boldFont_9F;
            leftScaleCtlExpTime.Font = DmFont.boldFont_9F;
        }
        /// <summary>
        /// Colors only the left-side controls, which start with a fixed designer color; chart
        /// backgrounds are untouched.
        /// </summary>
        public void setBackColor(Color color)
        {
            cTimeRangeCtrlUsage.BackColor = color;
            leftScaleCtlTotalUsage.BackColor = color;
            leftScaleCtlPres.BackColor = color;
            leftScaleCtlAhi.BackColor = color;
            leftScaleCtlLeak.BackColor = color;
            leftScaleCtlTheraTime.BackColor = color;
            leftScaleCtlInsp.BackColor = color;
            leftScaleCtlExp.BackColor = color;
            leftScaleCtlInspTime.BackColor = color;
            leftScaleCtlExpTime.BackColor = color;
        }
        private void GetValue(object sender, EventArgs e)
        {
            // With no subscriber the chart's event is simply dropped.
            if(SendValue != null)
            {
                SendValue(sender, e);
            }
        }
        /// <summary>
        /// dateList feeds only the three pressure-percentage maps. totalDateList gives every date
        /// chart its axis and is walked one date at a time for the per-date series.
        /// </summary>
        public void setData(CEdfLogic logic, List<CMyDate> dateList, List<CMyDate> totalDateList)
        {
            List<CUsageDateV> usageList = new List<CUsageDateV>();
            List<CAhiDateV> ahiList = new List<CAhiDateV>();

            List<CParamDateV> presList = new List<CParamDateV>();
            List<CParamDateV> leakList = new List<CParamDateV>();
            List<CUsageInfo> infoList = new List<CUsageInfo>();

            List<CParamDateV> inspList = new List<CParamDateV>();
            List<CParamDateV> expList = new List<CParamDateV>();

            // Each map is computed once over the whole dateList, not per date, and passed to its
            // bar chart unchanged.
            Dictionary<int, CPresPercent> theraPresPer = logic.GetPresPercent(dateList, PRESTYPE_E.TOTAL_PERCENT);
            Dictionary<int, CPresPercent> inspPresPer = logic.GetPresPercent(dateList, PRESTYPE_E.INSP_PERCENT);
            Dictionary<int, CPresPercent> expPresPer = logic.GetPresPercent(dateList, PRESTYPE_E.EXP_PERCENT);
            foreach (CMyDate date in totalDateList)
            {
                // A one-element list makes GetUsageData and GetParamData return values for this
                // date alone.
                List<CMyDate> tempDateList = new List<CMyDate>();
                tempDateList.Add(date);
                APMODE_E mode = logic.GetApMode(date);
                CUsageData usageData = logic.GetUsageData(tempDateList);
                CDateParam paramData = logic.GetParamData(tempDateList);
                List<CUsageSec> infoData = logic.GetUsageInfo(date);

                // Fresh objects each pass; reusing them would make every list entry point to the
                // last date's values.
                CUsageDateV usageTemp = new CUsageDateV();
                CAhiDateV ahiTemp = new CAhiDateV();
                CParamDateV prestmp = new CParamDateV();
                CParamDateV leaktmp = new CParamDateV();
                CUsageInfo infotmp = new CUsageInfo();
                CParamDateV insptmp = new CParamDateV();
                CParamDateV exptmp = new CParamDateV();

                usageTemp.Date = date;
                usageTemp.UsageData = usageData;
                usageList.Add(usageTemp);

                ahiTemp.Date = date;
                ahiTemp.AhiData = paramData.AhiData;
                ahiList.Add(ahiTemp);
                // The therapy mode decides which pressure series gets this date. The two BIPAP
                // modes feed the inspiratory and expiratory lists, CPAP and APAP feed therapy
                // pressure, and any other mode feeds neither. With 7 dates of which 2 are BIPAP,
                // inspList holds 2 entries and presList at most 5.
                if(mode == APMODE_E.BIPAP_AVAPS || mode == APMODE_E.BIPAP_ST)
                {
                    insptmp.Date = date;
                    insptmp.ParamData = paramData.InspData;
                    inspList.Add(insptmp);

                    exptmp.Date = date;
                    exptmp.ParamData = paramData.ExpData;
                    expList.Add(exptmp);
                }
                else if(mode == APMODE_E.CPAP || mode == APMODE_E.APAP)
                {
                    prestmp.Date = date;
                    prestmp.ParamData = paramData.PresData;
                    presList.Add(prestmp);
                }
                // Leak, event-index, usage and nightly usage entries are added for every date,
                // whatever the mode.
                leaktmp.Date = date;
                leaktmp.ParamData = paramData.LeakData;
                leakList.Add(leaktmp);

                infotmp.Date = date;
                infotmp.UseList = infoData;
                infoList.Add(infotmp);
            }
            // Every chart gets the full date list as its axis, so a date missing from its series
            // shows as an empty slot rather than shifting the others.
            cDateGramCtrlTotalUsage.setDateList(totalDateList);
            cDateGramCtrlTotalUsage.setUsageList(usageList);

            cDateGramCtrlAhi.setDateList(totalDateList);
            cDateGramCtrlAhi.setAhiList(ahiList);

            cDateGramCtrlPres.setDateList(totalDateList);
            cDateGramCtrlPres.setPresList(presList);

            cDateGramCtrlLeak.setDateList(totalDateList);
            cDateGramCtrlLeak.setPresList(leakList);

            cDateGramCtrlUsage.setDateList(totalDateList);
            cDateGramCtrlUsage.setData(infoList);

            cPresTimeCtrlTheraTime.setPresPer(theraPresPer);
            cPresTimeCtrlInspTime.setPresPer(inspPresPer);
            cPresTimeCtrlExpTime.setPresPer(expPresPer);

            cDateGramCtrlInsp.setDateList(totalDateList);
            cDateGramCtrlInsp.setPresList(inspList);

            cDateGramCtrlExp.setDateList(totalDateList);
            cDateGramCtrlExp.setPresList(expList);
        }

        /// <summary>
        /// Each chart runs from its left control's right edge to 5 pixels short of this control's
        /// current width. With width 787 and a left edge of 133 this gives 787 - 133 - 5 = 649.
        /// Call it after the control has its final size.
        /// </summary>
        public void setSize()
        {
            int w = this.Size.Width;
            cDateGramCtrlTotalUsage.Width = w - leftScaleCtlTotalUsage.Right - 5;
            cDateGramCtrlAhi.Width = w - leftScaleCtlAhi.Right - 5;
            cDateGramCtrlPres.Width = w - leftScaleCtlPres.Right - 5;
            cDateGramCtrlLeak.Width = w - leftScaleCtlLeak.Right - 5;
            // The nightly usage chart is sized against its time-range control rather than a left
            // scale.
            cDateGramCtrlUsage.Width = w - cTimeRangeCtrlUsage.Right - 5;

            cPresTimeCtrlTheraTime.Width = w - leftScaleCtlTheraTime.Right - 5;
            cDateGramCtrlInsp.Width = w - leftScaleCtlInsp.Right - 5;
            cDateGramCtrlExp.Width = w - leftScaleCtlExp.Right - 5;
            cPresTimeCtrlInspTime.Width = w - leftScaleCtlInspTime.Right - 5;
            cPresTimeCtrlExpTime.Width = w - leftScaleCtlExpTime.Right - 5;
        }
        /// <summary>
        /// The call order below fixes the printed order: the three bar rows first, then usage,
        /// total usage, AHI, leak, pressure, inspiratory and expiratory. This differs from the
        /// designer layout.
        /// </summary>
        public void setCtrlPos(List<GRAMVIEW_E> gramList)
        {
            m_gramList = gramList;
            // The therapy row is either placed exactly at the anchor or left where it is, so
            // repeated calls read the same anchor.
            m_beginScale.LeftPoint = leftScaleCtlTheraTime.Location;
            m_beginScale.RightPoint = cPresTimeCtrlTheraTime.Location;
            m_ctrlH = cPresTimeCtrlTheraTime.Height;

            // count is shared by reference across the calls. Each shown row takes the next slot,
            // and a hidden row takes none, leaving no gap. For views {GRAM_TIME, GRAM_AHI,
            // GRAM_LEAK}, the rows land at offsets 0, 195 and 390, and count ends at 3.
            int count = 0;
            setCtrlView(leftScaleCtlTheraTime, cPresTimeCtrlTheraTime, GRAMVIEW_E.GRAM_TIME, ref count);
            setCtrlView(leftScaleCtlInspTime, cPresTimeCtrlInspTime, GRAMVIEW_E.GRAM_INSPTIME, ref count);
            setCtrlView(leftScaleCtlExpTime, cPresTimeCtrlExpTime, GRAMVIEW_E.GRAM_EXPTIME, ref count);

            setCtrlView(cTimeRangeCtrlUsage, cDateGramCtrlUsage, GRAMVIEW_E.GRAM_USAGE, ref count);
            setCtrlView(leftScaleCtlTotalUsage, cDateGramCtrlTotalUsage, GRAMVIEW_E.GRAM_TOTAL, ref count);
            setCtrlView(leftScaleCtlAhi, cDateGramCtrlAhi, GRAMVIEW_E.GRAM_AHI, ref count);
            setCtrlView(leftScaleCtlLeak, cDateGramCtrlLeak, GRAMVIEW_E.GRAM_LEAK, ref count);
            setCtrlView(leftScaleCtlPres, cDateGramCtrlPres, GRAMVIEW_E.GRAM_PRES, ref count);
            setCtrlView(leftScaleCtlInsp, cDateGramCtrlInsp, GRAMVIEW_E.GRAM_INSP, ref count);
            setCtrlView(leftScaleCtlExp, cDateGramCtrlExp, GRAMVIEW_E.GRAM_EXP, ref count);

            // The width is taken from the leak chart's right edge whether or not that row is
            // shown. In the designer layout this is 133 + 630 = 763, and setSize changes it.
            m_Height = count * m_ctrlH;
            m_Width = cDateGramCtrlLeak.Right;
        }
        /// <summary>
        /// The row's offset is computed from count before the increment, so the nth visible row
        /// (0-based) sits n pitches below the anchor. Both controls of a pair move and toggle
        /// together.
        /// </summary>
        private void setCtrlView(CTimeRangeCtrl cTimeRangeCtrl, CDateGramCtrl cDateGramCtrl,
            GRAMVIEW_E view, ref int count)
        {
            int height = m_ctrlH * count;
            if (m_gramList.Contains(view))
            {
                cTimeRangeCtrl.Show();
                cDateGramCtrl.Show();
                cTimeRangeCtrl.Location = new Point(m_beginScale.LeftPoint.X, m_beginScale.LeftPoint.Y + height);
                cDateGramCtrl.Location = new Point(m_beginScale.RightPoint.X, m_beginScale.RightPoint.Y + height);
                count = count + 1;
            }
            else
            {
                cTimeRangeCtrl.Hide();
                cDateGramCtrl.Hide();
            }
        }
        /// <summary>
        /// Same placement and show or hide rule as the other overloads, for a scale control paired
        /// with a date chart.
        /// </summary>
        private void setCtrlView(LeftScaleCtl leftScaleCtl, CDateGramCtrl cDateGramCtrl,
            GRAMVIEW_E view, ref int count)
        {
            int height = m_ctrlH * count;
            if (m_gramList.Contains(view))
            {
                leftScaleCtl.Show();
                cDateGramCtrl.Show();
                leftScaleCtl.Location = new Point(m_beginScale.LeftPoint.X, m_beginScale.LeftPoint.Y + height);
                cDateGramCtrl.Location = new Point(m_beginScale.RightPoint.X, m_beginScale.RightPoint.Y + height);
                count = count + 1;
            }
            else
            {
                leftScaleCtl.Hide();
                cDateGramCtrl.Hide();
            }
        }
        /// <summary>
        /// Same rule again, for a scale control paired with a pressure-percentage bar chart.
        /// </summary>
        private void setCtrlView(LeftScaleCtl leftScaleCtl, CPresTimeCtrl cPresTimeCtrl,
            GRAMVIEW_E view, ref int count)
        {
            int height = m_ctrlH * count;
            if (m_gramList.Contains(view))
            {
                leftScaleCtl.Show();
                cPresTimeCtrl.Show();
                leftScaleCtl.Location = new Point(m_beginScale.LeftPoint.X, m_beginScale.LeftPoint.Y + height);
                cPresTimeCtrl.Location = new Point(m_beginScale.RightPoint.X, m_beginScale.RightPoint.Y + height);
                count = count + 1;
            }
            else
            {
                leftScaleCtl.Hide();
                cPresTimeCtrl.Hide();
            }
        }
    }
}
