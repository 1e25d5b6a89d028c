/*
 * Shows a stack of chart rows, each a label-and-scale control on the left beside a chart on the
 * right, inside a vertically scrolling panel, with a date strip above and a horizontal scrollbar
 * below. Load fixes every axis range and sends each chart's SendValue to a handler that refocuses
 * the panel. setSize sizes the charts to the scrollbar width and records where the first row sits
 * and how tall a row is. setCtrlPos stacks the chosen rows from that origin, so it needs setSize
 * to have run first. setData fills the charts from a CEdfLogic and sets the scrollbar's travel,
 * and scrolling converts the bar position into a fraction for the date strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PubLib;
using EdfLogic;

namespace Dravevex
{
    public partial class GraphCtrl : CBaseCtrl
    {


        /// <summary>
        /// Replaced by the logic passed to setData, and that logic is then used for the
        /// pressure-time percentages.
        /// </summary>
        CEdfLogic m_logic = new CEdfLogic();
        /// <summary>
        /// Kinds of row to show. setCtrlPos stores the caller's list itself, not a copy.
        /// </summary>
        List<GRAMVIEW_E> m_gramList = new List<GRAMVIEW_E>();
        /// <summary>
        /// LeftPoint and RightPoint are the first row's left and right control positions. setSize
        /// captures them, and every stacked row is offset from them.
        /// </summary>
        CScaleY m_beginScale = new CScaleY();
        /// <summary>
        /// Row pitch base. It stays 0 until setSize runs, and until then rows would stack only 5 px
        /// apart.
        /// </summary>
        int m_ctrlH = 0;
        /// <summary>
        /// Axis and scrollbar setup waits for Load, not the constructor.
        /// </summary>
        public GraphCtrl()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.GraphCtrl_Load);
        }
        protected override void InitMultiCtl()
        {
            LoadLan();
        }
        public void LoadLan()
        {
            leftScaleCtlUsage.setData(DmSpLocalizationMgr.DmLanguage.LoadString("totalusage"), "(hour)");
            leftScaleCtlAhi.setData("AHI && AI", "(events/hour)");
            leftScaleCtlTheraPres.setData(DmSpLocalizationMgr.DmLanguage.LoadString("therapres"), "(hPa/cmH2O)");
            leftScaleCtlLeak.setData(DmSpLocalizationMgr.DmLanguage.LoadString("leak"), "(L/min)");
            cTimeRangeCtrl.setData(DmSpLocalizationMgr.DmLanguage.LoadString("usage"), "(hour)");
            leftScaleCtlInsp.setData(DmSpLocalizationMgr.DmLanguage.LoadString("ipap"), "(hPa/cmH2O)");
            leftScaleCtlExp.setData(DmSpLocalizationMgr.DmLanguage.LoadString("epap"), "(hPa/cmH2O)");
            // The three pressure-time rows get multi-line titles naming the horizontal axis
            // (pressure in hPa) and the vertical axis (percent of therapy time).
            leftScaleCtlTheraTime.setData(DmSpLocalizationMgr.DmLanguage.LoadString("presandtime") + "\n" + DmSpLocalizationMgr.DmLanguage.LoadString("horizontal") + "(hPa):\n" + DmSpLocalizationMgr.DmLanguage.LoadString("therapres"), DmSpLocalizationMgr.DmLanguage.LoadString("vertical") + "(%):\n" + DmSpLocalizationMgr.DmLanguage.LoadString("theratime"));
            leftScaleCtlInspPer.setData(DmSpLocalizationMgr.DmLanguage.LoadString("ipapandtime") + "\n" + DmSpLocalizationMgr.DmLanguage.LoadString("horizontal") + "(hPa):\n" + DmSpLocalizationMgr.DmLanguage.LoadString("ipap"), DmSpLocalizationMgr.DmLanguage.LoadString("vertical") + "(%):\n" + DmSpLocalizationMgr.DmLanguage.LoadString("theratime"));
            leftScaleCtlExpPer.setData(DmSpLocalizationMgr.DmLanguage.LoadString("epapandtime") + "\n" + DmSpLocalizationMgr.DmLanguage.LoadString("horizontal") + "(hPa):\n" + DmSpLocalizationMgr.DmLanguage.LoadString("epap"), DmSpLocalizationMgr.DmLanguage.LoadString("vertical") + "(%):\n" + DmSpLocalizationMgr.DmLanguage.LoadString("theratime"));
        }

        void InitFont()
        {
            leftScaleCtlUsage.Font = DmFont.boldFont_9F;
            leftScaleCtlAhi.Font = DmFont.boldFont_9F;
            leftScaleCtlTheraPres.Font = DmFont.boldFont_9F;
            leftScaleCtlLeak.Font = DmFont.boldFont_9F;
            cTimeRangeCtrl.Font = DmFont.boldFont_9F;

            leftScaleCtlInsp.Font = DmFont.boldFont_9F;
            leftScaleCtlExp.Font = DmFont.boldFont_9F;

            // The multi-line pressure-time titles use the smaller 8 pt bold font, and the
            // single-line rows use 9 pt.
            leftScaleCtlTheraTime.Font = DmFont.boldFont_8F;
            leftScaleCtlInspPer.Font = DmFont.boldFont_8F;
            leftScaleCtlExpPer.Font = DmFont.boldFont_8F;
        }

        /// <summary>
        /// Each left scale and its chart get the same min, max and step, so the labels line up with
        /// the gridlines. Usage runs 0 to 12 hours in steps of 2, AHI and leak run 0 to 40 in steps
        /// of 10, and pressures run 0 to 30 in steps of 5.
        /// </summary>
        void GraphCtrl_Load(object sender, EventArgs e)
        {

            cTimeRangeCtrl.setScale(3);

            cTimeUsageCtrl.setScale(3);
            cTimeUsageCtrl.SendValue += new EventHandler(GetValue);

            leftScaleCtlUsage.setScale(0, 12, 2);//单位 小时
            cHistogramCtrlUsage.setScale(0, 12, 2);
            cHistogramCtrlUsage.SendValue += new EventHandler(GetValue);

            leftScaleCtlAhi.setScale(0, 40, 10);
            leftScaleCtlAhi.setEdfType(EDFTYPE_E.EDF_AHI);
            cHistogramCtrlAhi.setScale(0, 40, 10);
            cHistogramCtrlAhi.SendValue += new EventHandler(GetValue);

            leftScaleCtlLeak.setScale(0, 40, 10);
            leftScaleCtlLeak.setEdfType(EDFTYPE_E.EDF_LEAK);
            cHistogramCtrlLeak.setScale(0, 40, 10);
            cHistogramCtrlLeak.SendValue += new EventHandler(GetValue);

            leftScaleCtlTheraPres.setScale(0, 30, 5);
            leftScaleCtlTheraPres.setEdfType(EDFTYPE_E.EDF_PRES);
            cHistogramCtrlTheraPres.setScale(0, 30, 5);
            cHistogramCtrlTheraPres.SendValue += new EventHandler(GetValue);


            leftScaleCtlInsp.setScale(0, 30, 5);
            leftScaleCtlInsp.setEdfType(EDFTYPE_E.EDF_PRES);
            cHistogramCtrlInsp.setScale(0, 30, 5);
            cHistogramCtrlInsp.SendValue += new EventHandler(GetValue);

            leftScaleCtlExp.setScale(0, 30, 5);
            leftScaleCtlExp.setEdfType(EDFTYPE_E.EDF_PRES);
            cHistogramCtrlExp.setScale(0, 30, 5);
            cHistogramCtrlExp.SendValue += new EventHandler(GetValue);


            // For the pressure-time charts, the vertical axis runs 0 to 100 percent in steps of 10
            // and the horizontal axis runs 0 to 30 hPa in steps of 1.
            leftScaleCtlTheraTime.setScale(0, 100, 10);//单位1% 
            cPresTimeCtrlPres.setScaleV(0, 100, 10);
            cPresTimeCtrlPres.setScaleH(0, 30, 1);
            cPresTimeCtrlPres.SendValue += new EventHandler(GetValue);

            leftScaleCtlInspPer.setScale(0, 100, 10);//单位1% 
            cPresTimeCtrlInspPer.setScaleV(0, 100, 10);
            cPresTimeCtrlInspPer.setScaleH(0, 30, 1);
            cPresTimeCtrlInspPer.SendValue += new EventHandler(GetValue);

            leftScaleCtlExpPer.setScale(0, 100, 10);//单位1% 
            cPresTimeCtrlExpPer.setScaleV(0, 100, 10);
            cPresTimeCtrlExpPer.setScaleH(0, 30, 1);
            cPresTimeCtrlExpPer.SendValue += new EventHandler(GetValue);

            //设置滚动
            panelGraph.AutoScroll = true;
            // All ten kinds start out chosen. The scrollbar starts with Minimum equal to Maximum,
            // so it cannot move until setData gives it a range.
            m_gramList.AddRange(new GRAMVIEW_E[] {GRAMVIEW_E.GRAM_AHI,GRAMVIEW_E.GRAM_LEAK,
                                                GRAMVIEW_E.GRAM_PRES,GRAMVIEW_E.GRAM_TIME,
                                                GRAMVIEW_E.GRAM_TOTAL,GRAMVIEW_E.GRAM_INSP,
                                                GRAMVIEW_E.GRAM_EXP,GRAMVIEW_E.GRAM_USAGE,GRAMVIEW_E.GRAM_INSPTIME,GRAMVIEW_E.GRAM_EXPTIME });
            //默认设为最大 这样就不会有滚动了
            hScrollBar.Minimum = hScrollBar.Maximum = hScrollBar.Width;
            InitFont();
        }
        /// <summary>
        /// Every chart's SendValue ends here. The sender and args are ignored, and keyboard focus
        /// goes back to panelGraph.
        /// </summary>
        void GetValue(object sender, EventArgs e)
        {
            SetPanelFocus();
        }
        void SetPanelFocus()
        {
            panelGraph.Focus();
        }
        public void SetScrollView(bool show)
        {
            this.hScrollBar.Visible = show;
        }
        /// <summary>
        /// The date strip and panel take the control's width, less their left offset and a 10 px
        /// margin. The panel's height leaves room for the scrollbar, which goes 5 px under it.
        /// </summary>
        public void setSize()
        {
            int w = this.Size.Width;
            int h = this.Size.Height;
            // Back at the top the rows stand at their slots, so the origin read below is the first
            // slot and setCtrlPos starts from an unscrolled panel (Mono hides the scrollbar of a
            // panel whose rows fit without moving them back).
            panelGraph.AutoScrollPosition = new Point(0, 0);

            myDateCtrl.Width = w - myDateCtrl.Location.X - 10;
            panelGraph.Width = w - panelGraph.Location.X - 10;
            panelGraph.Height = h - panelGraph.Location.Y - hScrollBar.Height - 10;
            hScrollBar.Location = new Point(myDateCtrl.Location.X, panelGraph.Bottom + 5);

            myDateCtrl.setSize();
            //改变下面的值就可以改变滚动的平滑程度
            hScrollBar.LargeChange = myDateCtrl.DayInterMax() * 2;
            // One small step moves one day of spacing and one large step moves two.
            hScrollBar.SmallChange = myDateCtrl.DayInterMax();
            // The scrollbar's width is the visible span of days. For example, a day spacing of 30
            // with ScaleMax 31 gives 900 px. The day charts copy this width, and the pressure-time
            // charts are 5 px wider.
            hScrollBar.Width = myDateCtrl.DayInterMax() * (MyDateCtrl.ScaleMax() - 1);
            cHistogramCtrlUsage.Width = hScrollBar.Width;
            cHistogramCtrlAhi.Width = hScrollBar.Width;
            cHistogramCtrlLeak.Width = hScrollBar.Width;
            cHistogramCtrlInsp.Width = hScrollBar.Width;
            cHistogramCtrlExp.Width = hScrollBar.Width;
            cHistogramCtrlTheraPres.Width = hScrollBar.Width;
            cTimeUsageCtrl.Width = hScrollBar.Width;
            cPresTimeCtrlPres.Width = hScrollBar.Width + 5;
            cPresTimeCtrlInspPer.Width = hScrollBar.Width + 5;
            cPresTimeCtrlExpPer.Width = hScrollBar.Width + 5;

            // The origin is read from wherever the usage-time pair sits when this runs, so any
            // offset those two controls carry then is carried into every row.
            m_beginScale.LeftPoint = cTimeRangeCtrl.Location;
            m_beginScale.RightPoint = cTimeUsageCtrl.Location;

            // Every row, whatever its own height, is spaced by this height plus a 5 px gap.
            m_ctrlH = cTimeRangeCtrl.Height;
        }
        /// <summary>
        /// Per-day series cover every used day from logic.TotalUsedDate(). The pressure-time
        /// distributions are computed from dateList instead.
        /// </summary>
        public void setData(List<CMyDate> dateList, CEdfLogic logic)
        {
            m_logic = logic;
            List<CMyDate> totalList = logic.TotalUsedDate();
            // Because && binds tighter than ||, this is true unless every chosen kind is a
            // pressure-time distribution. Then the date strip keeps its old dates. An empty list
            // also leaves it unchanged.
            if ((m_gramList.Count == 1 && !m_gramList.Contains(GRAMVIEW_E.GRAM_TIME) && !m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME) && !m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME)) ||
                (m_gramList.Count == 2 && !(m_gramList.Contains(GRAMVIEW_E.GRAM_TIME) && m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME) || (m_gramList.Contains(GRAMVIEW_E.GRAM_TIME) && m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME) || m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME) && m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME)))) ||
                (m_gramList.Count == 3 && !(m_gramList.Contains(GRAMVIEW_E.GRAM_TIME) && m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME) && m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME))) ||
                (m_gramList.Count > 3))
            {
                SetDateCtrl(totalList);
            }

            List<CUsageDateV> usageList = new List<CUsageDateV>();
            List<CAhiDateV> ahiList = new List<CAhiDateV>();
            List<CParamDateV> presList = new List<CParamDateV>();
            List<CParamDateV> insList = new List<CParamDateV>();
            List<CParamDateV> expList = new List<CParamDateV>();
            List<CParamDateV> leakList = new List<CParamDateV>();
            List<CUsageInfo> infoList = new List<CUsageInfo>();

            foreach (CMyDate mydate in totalList)
            {
                // A one-day list, because GetUsageData and GetParamData take lists of dates.
                List<CMyDate> daylist = new List<CMyDate>();
                daylist.Add(mydate);
                APMODE_E mode = logic.GetApMode(mydate);
                //使用时间
                CUsageDateV useDate = new CUsageDateV();
                useDate.Date = mydate;
                useDate.UsageData = logic.GetUsageData(daylist);
                usageList.Add(useDate);

                CDateParam param = logic.GetParamData(daylist);

                //AHI数值
                CAhiDateV ahiDate = new CAhiDateV();
                ahiDate.Date = mydate;
                ahiDate.AhiData = param.AhiData;
                ahiList.Add(ahiDate);

                // The day's mode decides which pressure series it joins. S and ST days feed
                // inspiratory and expiratory, CPAP and Auto days feed therapy pressure, and other
                // modes feed neither. So those three lists can be shorter than totalList, while
                // usage, AHI, leak and the usage info get every day.
                if (mode == APMODE_E.APM_BIPAP_ST || mode == APMODE_E.APM_BIPAP_S)
                {
                    CParamDateV insDate = new CParamDateV();//吸程
                    insDate.Date = mydate;
                    insDate.ParamData = param.InspData;
                    insList.Add(insDate);
                    CParamDateV expDate = new CParamDateV();//呼程
                    expDate.Date = mydate;
                    expDate.ParamData = param.ExpData;
                    expList.Add(expDate);

                }
                else if (mode == APMODE_E.APM_CPAP || mode == APMODE_E.APM_AUTO)
                {
                    CParamDateV presDate = new CParamDateV();//治疗压力
                    presDate.Date = mydate;
                    presDate.ParamData = param.PresData;
                    presList.Add(presDate);
                }
                CParamDateV leakDate = new CParamDateV();//漏气
                leakDate.Date = mydate;
                leakDate.ParamData = param.LeakData;
                leakList.Add(leakDate);

                CUsageInfo info = new CUsageInfo();
                info.Date = mydate;
                info.UseList = logic.GetUsageInfo(mydate);
                infoList.Add(info);
            }


            //显示数值
            cHistogramCtrlUsage.setUsageList(usageList);
            cHistogramCtrlAhi.setAhiList(ahiList);
            cHistogramCtrlTheraPres.setPresList(presList);
            cHistogramCtrlInsp.setPresList(insList);
            cHistogramCtrlExp.setPresList(expList);

            cHistogramCtrlLeak.setPresList(leakList);

            cTimeUsageCtrl.setData(infoList);


            // These three calls use m_logic, which was just set to logic, and the caller's
            // dateList rather than totalList.
            cPresTimeCtrlPres.setPresPer(m_logic.GetPresPercent(dateList, EdfLogic.PRESTYPE_E.PRESTHER_E));
            cPresTimeCtrlInspPer.setPresPer(m_logic.GetPresPercent(dateList, EdfLogic.PRESTYPE_E.PRESINS_E));
            cPresTimeCtrlExpPer.setPresPer(m_logic.GetPresPercent(dateList, EdfLogic.PRESTYPE_E.PRESEXP_E));


            // Of the left scales, only leak, inspiratory and expiratory receive the logic.
            leftScaleCtlLeak.setLogic(logic);
            leftScaleCtlInsp.setLogic(logic);
            leftScaleCtlExp.setLogic(logic);

            //调整
            int totalWidth = totalList.Count * myDateCtrl.DayInterMax();
            // totalWidth is the number of days times the day spacing. With 60 days at 30 px it is
            // 1800, and against a 900 px bar this gives Minimum 895 and Maximum 1800. If the days
            // fit, Minimum equals Maximum and the bar has no travel.
            if (totalWidth > hScrollBar.Width)
            {
                hScrollBar.Minimum = hScrollBar.Width - 5;
                hScrollBar.Maximum = totalWidth;				//attention : totalWidth > hScrollBar.Width
            }
            else
            {
                hScrollBar.Minimum = hScrollBar.Maximum = hScrollBar.Width;
            }
            // Each new data set starts scrolled to the first day.
            hScrollBar.Value = hScrollBar.Minimum;
        }
        public void SetDateCtrl(List<CMyDate> dateList)
        {
            myDateCtrl.setDateList(dateList);
        }
        private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Repeat events with an unchanged value are dropped, so nothing is redrawn.
            if (e.OldValue == e.NewValue)//为解决滚动条向左-》向右外反弹 空白bar的问题 winform Scroll事件在滚动条移动到头就 OldValue=NewValue
            {
                return;
            }
            // Percent stays 0 unless the orientation is horizontal.
            float percent = 0;
            switch (e.ScrollOrientation)
            {
                // In WinForms, the highest value a user can reach is Maximum minus LargeChange
                // plus 1, so at that end LargeChange is added back. With Minimum 895, Maximum 1800
                // and LargeChange 60, the end value 1741 gives (1741-895+60)/1800, about 0.50. A
                // value of 1000 gives 105/1800, about 0.058.
                case ScrollOrientation.HorizontalScroll:
                    //当NewValue达到Maximum的情况下 bar的最大位置可达到最右边
                    if (e.NewValue == hScrollBar.Maximum - hScrollBar.LargeChange + 1)
                    {
                        //最小pianyi按照 dateValue.Size.Width来计算的， 但是在滚动后 bar大小会发生改变
                        percent = (float)(e.NewValue - hScrollBar.Minimum + hScrollBar.LargeChange) / hScrollBar.Maximum;
                    }
                    else
                    {
                        percent = (float)(e.NewValue - hScrollBar.Minimum) / hScrollBar.Maximum;
                    }
                    break;
            }
            // The date strip takes the fraction, then the day-based charts redraw. The
            // pressure-time charts are not refreshed here.
            myDateCtrl.setPercent(percent);

            cTimeUsageCtrl.UpdateWnd();
            cHistogramCtrlUsage.UpdateWnd();
            cHistogramCtrlAhi.UpdateWnd();
            cHistogramCtrlLeak.UpdateWnd();
            cHistogramCtrlInsp.UpdateWnd();
            cHistogramCtrlExp.UpdateWnd();
            cHistogramCtrlTheraPres.UpdateWnd();
        }

        //设置显示控件位置
        public void setCtrlPos(List<GRAMVIEW_E> gramList)
        {
            // Rows are stacked in a fixed order, whatever order gramList has: usage time, total
            // usage, AHI, leak, therapy pressure, inspiratory, expiratory, then the three
            // distributions. count grows only for rows that are shown.
            m_gramList = gramList;
            int count = 0;
            setCtrlView(cTimeRangeCtrl, cTimeUsageCtrl, GRAMVIEW_E.GRAM_USAGE, ref count);
            setCtrlView(leftScaleCtlUsage, cHistogramCtrlUsage, GRAMVIEW_E.GRAM_TOTAL, ref count);
            setCtrlView(leftScaleCtlAhi, cHistogramCtrlAhi, GRAMVIEW_E.GRAM_AHI, ref count);
            setCtrlView(leftScaleCtlLeak, cHistogramCtrlLeak, GRAMVIEW_E.GRAM_LEAK, ref count);
            setCtrlView(leftScaleCtlTheraPres, cHistogramCtrlTheraPres, GRAMVIEW_E.GRAM_PRES, ref count);
            setCtrlView(leftScaleCtlInsp, cHistogramCtrlInsp, GRAMVIEW_E.GRAM_INSP, ref count);
            setCtrlView(leftScaleCtlExp, cHistogramCtrlExp, GRAMVIEW_E.GRAM_EXP, ref count);

            setCtrlView(leftScaleCtlTheraTime, cPresTimeCtrlPres, GRAMVIEW_E.GRAM_TIME, ref count);
            setCtrlView(leftScaleCtlInspPer, cPresTimeCtrlInspPer, GRAMVIEW_E.GRAM_INSPTIME, ref count);
            setCtrlView(leftScaleCtlExpPer, cPresTimeCtrlExpPer, GRAMVIEW_E.GRAM_EXPTIME, ref count);

            // With no row chosen, the scrollbar is hidden.
            hScrollBar.Visible = m_gramList.Count == 0 ? false : true;

            //有滚动条 
            int ctrlPix = 0;
            // The scrollbar goes just below the last shown row, but no lower than 5 px under the
            // panel. For example, panel Y 44, origin Y 5, row height 120 and 3 rows give 44+5+375
            // = 424.
            ctrlPix = panelGraph.Location.Y + m_beginScale.LeftPoint.Y + (m_ctrlH + 5) * count;
            if (ctrlPix > panelGraph.Bottom + 5)
            {
                ctrlPix = panelGraph.Bottom + 5;
            }
            hScrollBar.Location = new Point(myDateCtrl.Location.X, ctrlPix);
        }
        /// <summary>
        /// Places one row at slot count. The offset subtracts the panel's vertical scroll because
        /// child locations in an AutoScroll panel are measured from the scrolled view. For example,
        /// count 2, row height 120 and scroll 0 give 250. Hidden rows use no slot. The other two
        /// overloads do the same for other control types.
        /// </summary>
        void setCtrlView(CTimeRangeCtrl cTimeRangeCtrl, CTimeUsageCtrl ctrl, GRAMVIEW_E view, ref int count)
        {
            int pix = (m_ctrlH + 5) * count - panelGraph.VerticalScroll.Value;
            if (m_gramList.Contains(view))
            {
                cTimeRangeCtrl.Show();
                ctrl.Show();
                cTimeRangeCtrl.Location = new Point(m_beginScale.LeftPoint.X, m_beginScale.LeftPoint.Y + pix);
                ctrl.Location = new Point(m_beginScale.RightPoint.X, m_beginScale.RightPoint.Y + pix);
                ++count;
            }
            else
            {
                cTimeRangeCtrl.Hide();
                ctrl.Hide();
            }
        }
        /// <summary>
        /// Same slot placement as the first overload, for a scale and histogram pair.
        /// </summary>
        void setCtrlView(LeftScaleCtl leftScaleCtl, CHistogramCtrl ctrl, GRAMVIEW_E view, ref int count)
        {
            int pix = (m_ctrlH + 5) * count - panelGraph.VerticalScroll.Value;
            if (m_gramList.Contains(view))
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
        /// <summary>
        /// Same slot placement, for a scale and pressure-time chart pair.
        /// </summary>
        void setCtrlView(LeftScaleCtl leftScaleCtl, CPresTimeCtrl ctrl, GRAMVIEW_E view, ref int count)
        {
            int pix = (m_ctrlH + 5) * count - panelGraph.VerticalScroll.Value;
            if (m_gramList.Contains(view))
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

        /// <summary>
        /// Showing the control gives focus to panelGraph, the same as a chart's SendValue does.
        /// </summary>
        void GraphCtrl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetPanelFocus();
            }
        }
    }
}
