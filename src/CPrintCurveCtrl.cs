/*
 * Builds a printable stack of six time-curve rows for one day: each row pairs a left value scale
 * with a curve control. On Load each pair gets a fixed value range and a handler that relays the
 * curve's SendValue event. setData loads the day through CEdfLogic, clamps pressure samples to the
 * set range in the automatic modes, works out the hour axis from the usage sections and passes
 * data, hours and view mode to every curve. setCtrlPos then places only the chosen rows one below
 * the other and records the resulting size. setSize stretches each curve to the control's current
 * width.
 */
using EdfFile;
using PubLib;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using EdfLogic;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public class CPrintCurveCtrl : CBaseCtrl
    {
        /// <summary>
        /// Curves chosen for display. setCtrlPos replaces it with the caller's list reference, and
        /// setCtrlView checks each row against it.
        /// </summary>
        private List<CURVEVIEW_E> m_curveList = new List<CURVEVIEW_E>();
        /// <summary>
        /// Top-left points of the pressure scale and pressure curve, captured in setCtrlPos; every
        /// row takes its X positions from them.
        /// </summary>
        private CScaleY m_beginScale = new CScaleY();

        /// <summary>
        /// Re-raised by GetValue whenever any of the six curve controls raises its own SendValue.
        /// </summary>
        public event System.EventHandler SendValue;
        /// <summary>
        /// Row height, read from the flow curve in the first setCtrlPos (195 after
        /// InitializeComponent); row n starts n rows below the first.
        /// </summary>
        private int m_ctrlH = 0;
        /// <summary>
        /// Stacked height and right edge, valid only after setCtrlPos; GetHeight and GetWidth
        /// return 0 before then.
        /// </summary>
        private int m_Height = 0;
        private int m_Width = 0;

        public CPrintCurveCtrl()
        {
            InitializeComponent();
            // Scales, labels and event hookups are done on Load, not in the constructor, so they
            // run once the control is loaded.
            this.Load += CPrintCurveCtrl_Load;
        }

        void CPrintCurveCtrl_Load(object sender, EventArgs e)
        {
            InitFont();
            //Pressure
            {
                // Each scale and its curve get the same min, max and step so the gridlines line up
                // with the labels; a range change must be made in both.
                leftScaleCtlTheraPres.setScale(0, 25, 5);
                leftScaleCtlTheraPres.setData(DmLanguage.LoadString("therapres"), "(hPa)");
                cTimeCurveCtrlTheraPres.setScale(0, 25, 5);
                cTimeCurveCtrlTheraPres.SendValue += GetValue;
            }
            
            //FLOW
            {
                leftScaleCtlFlow.setScale(-200, 200, 50);
                leftScaleCtlFlow.setData(DmLanguage.LoadString("flow"), "(L/min)");
                cTimeCurveCtrlFlow.setScale(-200, 200, 50);
                cTimeCurveCtrlFlow.SendValue += GetValue;
            }
            
            //Event
            {
                leftScaleCtlEvent.setScale(0, 120, 20);
                leftScaleCtlEvent.setData(DmLanguage.LoadString("event"), string.Empty);
                // The event row's EDF type is fixed here, while the pressure row's type is set on
                // every setData call from the day's mode.
                leftScaleCtlEvent.setEdfType(EDFTYPE_E.EDF_EVE);
                cTimeCurveCtrlEvent.setScale(0, 120, 20);
                cTimeCurveCtrlEvent.SendValue += GetValue;
            }
            
            //FFL
            {
                // A 0 to 1 range in 0.2 steps, giving five divisions; the snore row uses the same
                // range.
                leftScaleCtlFfl.setScale(0, 1, 0.2f);
                leftScaleCtlFfl.setData(DmLanguage.LoadString("ffl"), string.Empty);
                cTimeCurveCtrlFfl.setScale(0, 1, 0.2f);
                cTimeCurveCtrlFfl.SendValue += GetValue;
            }
            
            //Snore
            {
                leftScaleCtlSnore.setScale(0, 1, 0.2f);
                leftScaleCtlSnore.setData(DmLanguage.LoadString("snoreindex"), string.Empty);
                cTimeCurveCtrlSnore.setScale(0, 1, 0.2f);
                cTimeCurveCtrlSnore.SendValue += GetValue;
            }
            
            //Leak
            {
                leftScaleCtlLeak.setScale(0, 40, 10);
                leftScaleCtlLeak.setData(DmLanguage.LoadString("leak"), "(L/min)");
                cTimeCurveCtrlLeak.setScale(0, 40, 10);
                cTimeCurveCtrlLeak.SendValue += GetValue;
            }
        }

        private void InitFont()
        {
            leftScaleCtlTheraPres.Font = DmFont.boldFont_9F;
            leftScaleCtlFlow.Font = DmFont.boldFont_9F;
            leftScaleCtlEvent.Font = DmFont.boldFont_9F;
            leftScaleCtlFfl.Font = DmFont.boldFont_9F;
            leftScaleCtlSnore.Font = DmFont.boldFont_9F;
            leftScaleCtlLeak.Font = DmFont.boldFont_9F;
        }

        /// <summary>
        /// Only the left scales are recoloured; the curve controls keep their own background.
        /// </summary>
        public void setBackColor(Color color)
        {
            leftScaleCtlTheraPres.BackColor = color;
            leftScaleCtlFlow.BackColor = color;
            leftScaleCtlEvent.BackColor = color;
            leftScaleCtlFfl.BackColor = color;
            leftScaleCtlSnore.BackColor = color;
            leftScaleCtlLeak.BackColor = color;
        }

        /// <summary>
        /// Each curve runs from its scale's right edge to 5 px short of this control's width. With
        /// a width of 788 and a scale Right of 153, that gives 788 - 153 - 5 = 630, the designer
        /// width.
        /// </summary>
        public void setSize()
        {
            int w;
            w = this.Size.Width;

            cTimeCurveCtrlTheraPres.Width = w - leftScaleCtlTheraPres.Right - 5;

            cTimeCurveCtrlFlow.Width = w - leftScaleCtlFlow.Right - 5;
            cTimeCurveCtrlEvent.Width = w - leftScaleCtlEvent.Right - 5;
            cTimeCurveCtrlFfl.Width = w - leftScaleCtlFfl.Right - 5;
            cTimeCurveCtrlSnore.Width = w - leftScaleCtlSnore.Right -5;
            cTimeCurveCtrlLeak.Width = w - leftScaleCtlLeak.Right - 5;
        }

        /// <summary>
        /// The sender stays the child curve, so subscribers can tell which row raised the value.
        /// </summary>
        public void GetValue(object sender, EventArgs e)
        {
            if (SendValue != null)
            {
                SendValue(sender, e);
            }
        }

        protected override void InitMultiCtl()
        {
        }

        public int GetHeight()
        {
            return m_Height;
        }

        public int GetWidth()
        {
            return m_Width;
        }
        /// <summary>
        /// Fills every curve for one date. The pressure range comes from the day's settings, and
        /// the hour axis comes from the usage sections. When the day has no usage, the method stops
        /// after setting the event data and emptying the curves' data and hours. The name
        /// dictionary is passed on only when view is true.
        /// </summary>
        public void setData(CEdfLogic logic, CMyDate date, Dictionary<int, String> nameDic, VIEWMODE_E viewMode, bool view = false)
        {
            {
                // A year below CPubLib.MinYear gets CPubLib.BaseYear added. D4 and D2 zero-pad the
                // date to yyyy/MM/dd.
                labelDate.Text = String.Format("{0:D4}/{1:D2}/{2:D2}", date.Year < CPubLib.MinYear() ? date.Year + CPubLib.BaseYear() : date.Year, date.Month, date.Day);
            }

            logic.LoadOneDay(date);

            APMODE_E apMode = logic.GetApMode(date);
            //switch to Edf type
            EDFTYPE_E theraPresType = leftScaleCtlTheraPres.GetEdfTypeByMode(apMode);
            float beginV = 0, endV = 0;

            CSettingInfo settingInfo = logic.GetValueUnit(date);
            List<CEdfValueT> theraPresList = null;
            List<CEdfValueT> InspList = null;
            List<CEdfValueT> ExpList = null;
            List<CEdfValueT> theraPresListCorrect = new List<CEdfValueT>();
            List<CEdfValueT> InspCorrectList = new List<CEdfValueT>();
            List<CEdfValueT> ExpCorrectList = new List<CEdfValueT>();
            // In manual mode the range collapses to the single set pressure, and no pressure lists
            // are fetched, so the curve later receives three nulls.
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
                    theraPresList = logic.GetEdfList(CEdfParams.strTheraPres, date);
                    // Clamping changes the fetched items themselves, so theraPresList passed to
                    // the curve below carries the clamped values. The maximum is passed before the
                    // minimum.
                    CurveCtrl_SetValue(ref theraPresList, ref theraPresListCorrect, endV, beginV);
                }
                else if (apMode == APMODE_E.MODE_S)
                {
                    // This mode has separate inspiratory and expiratory series, both clamped into
                    // the same min/max range. Any other automatic mode fetches no pressure list.
                    InspList = logic.GetEdfList(CEdfParams.strInsp, date);
                    ExpList = logic.GetEdfList(CEdfParams.strExp, date);

                    CurveCtrl_SetValue(ref InspList, ref InspCorrectList, endV, beginV);
                    CurveCtrl_SetValue(ref ExpList, ref ExpCorrectList, endV, beginV);
                }
            }
            cTimeCurveCtrlTheraPres.setPressV(beginV, endV);
            leftScaleCtlTheraPres.setEdfType(theraPresType);
            // Event data is set before the usage check, so it is updated even when the method
            // returns early.
            cTimeCurveCtrlEvent.setEveData(logic.GetEdfData(date));

            List<CUsageSec> usageList = logic.GetUsageInfo(date);
            int beginH = 0, endH = 0;
            bool cross = false;
            // With no usage sections the method returns here, after emptying every curve's data
            // and hour list so nothing of a previous day stays; the curves keep their modes.
            if (!GetBeginAndEndHour(date, usageList, ref beginH, ref endH, ref cross))
            {
                cTimeCurveCtrlTheraPres.setData(null, null, null);
                cTimeCurveCtrlFlow.setData(null, null, null);
                cTimeCurveCtrlFfl.setData(null, null, null);
                cTimeCurveCtrlSnore.setData(null, null, null);
                cTimeCurveCtrlLeak.setData(null, null, null);

                cTimeCurveCtrlTheraPres.setHourList(new List<int>());
                cTimeCurveCtrlFlow.setHourList(new List<int>());
                cTimeCurveCtrlFfl.setHourList(new List<int>());
                cTimeCurveCtrlSnore.setHourList(new List<int>());
                cTimeCurveCtrlLeak.setHourList(new List<int>());
                cTimeCurveCtrlEvent.setHourList(new List<int>());
                return;
            }

            // One hour list is shared by all six curves so that their time axes line up.
            List<int> hourList = GetHourList(beginH, endH, cross);
            cTimeCurveCtrlTheraPres.setData(theraPresList, InspList, ExpList);
            cTimeCurveCtrlFlow.setData(logic.GetEdfList(CEdfParams.strFlow, date), null, null);
            cTimeCurveCtrlFfl.setData(logic.GetEdfList(CEdfParams.strFfl, date), null, null);
            cTimeCurveCtrlSnore.setData(logic.GetEdfList(CEdfParams.strSnore, date), null, null);
            cTimeCurveCtrlLeak.setData(logic.GetEdfList(CEdfParams.strLeak, date), null, null);

            cTimeCurveCtrlTheraPres.setHourList(hourList);
            cTimeCurveCtrlFlow.setHourList(hourList);
            cTimeCurveCtrlFfl.setHourList(hourList);
            cTimeCurveCtrlSnore.setHourList(hourList);
            cTimeCurveCtrlLeak.setHourList(hourList);
            cTimeCurveCtrlEvent.setHourList(hourList);

            cTimeCurveCtrlTheraPres.setViewMode(viewMode);
            cTimeCurveCtrlFlow.setViewMode(viewMode);
            cTimeCurveCtrlFfl.setViewMode(viewMode);
            cTimeCurveCtrlSnore.setViewMode(viewMode);
            cTimeCurveCtrlLeak.setViewMode(viewMode);
            cTimeCurveCtrlEvent.setViewMode(viewMode);

            cTimeCurveCtrlTheraPres.setApMode(apMode);
            // Only the pressure curve gets the mode and IsApLine; the designer sets IsApLine false
            // on every curve.
            cTimeCurveCtrlTheraPres.IsApLine = true;
            if (view)
            {
                cTimeCurveCtrlTheraPres.setNameDic(nameDic);
                cTimeCurveCtrlFlow.setNameDic(nameDic);
                cTimeCurveCtrlFfl.setNameDic(nameDic);
                cTimeCurveCtrlSnore.setNameDic(nameDic);
                cTimeCurveCtrlLeak.setNameDic(nameDic);
                cTimeCurveCtrlEvent.setNameDic(nameDic);
            }
        }

        /// <summary>
        /// Returns true for hours 12 through 23 and false for everything else, including
        /// out-of-range values.
        /// </summary>
        private bool FindMid(int value)
        {
            if (value >= 12 && value < (24))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for an empty list. beginH is the start hour of the first section. endH is
        /// the hour in which the last section ends, rounded up to the next whole hour, with 24
        /// wrapping to 0.
        /// </summary>
        private bool GetBeginAndEndHour(CMyDate date, List<CUsageSec> usageList, ref int beginH, ref int endH, ref bool cross)
        {
            int count = usageList.Count;
            if (count == 0)
            {
                return false;
            }
            //begin
            {
                beginH = usageList[0].BeginTime.Hour;
            }
            //end
            {
                CUsageSec last = usageList[count - 1];
                // The section's time of day is placed on the report date, so AddSeconds can roll
                // past midnight; only Hour is read afterwards.
                DateTime startTime = new DateTime(date.Year, date.Month, date.Day, last.BeginTime.Hour,
                    last.BeginTime.Minute, last.BeginTime.Second);
                DateTime endTime = startTime.AddSeconds(last.UsedSec);

                endH = endTime.Hour;
                // Rounds up when the end is not exactly on the hour. A section from 05:20 lasting
                // 3600 s ends at 06:20, giving endH 7. One from 23:30 lasting 1800 s ends at
                // 00:00, giving endH 0.
                if (!(endTime.Minute == 0 && endTime.Second == 0))
                {
                    endH = endH + 1;
                    if (endH == 24)
                    {
                        endH = 0;
                    }
                }

                // When both ends fall at 12, the span is either a single hour or a full wrap past
                // midnight. It counts as a wrap if the last section started before noon or ran at
                // least half of CPubLib.OneDayS().
                if (beginH == 12 && endH == 12)
                {
                    if ((last.BeginTime.Hour < 12) || (last.UsedSec >= (CPubLib.OneDayS() / 2)))
                    {
                        cross = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the inclusive list of hours from beginH to endH, wrapping through midnight when
        /// endH is the smaller. For example, 1 to 5 gives 1,2,3,4,5, and 22 to 3 gives
        /// 22,23,0,1,2,3.
        /// </summary>
        private List<int> GetHourList(int beginH, int endH, bool cross)
        {
            List<int> ret = new List<int>();
            if (beginH == endH)
            {
                // Equal ends give one hour, except 12 with cross set. That case gives 12 to 23 and
                // then 0 to 12, which is 25 entries.
                if ((beginH == 12) & cross)
                {
                    for (int i = beginH; i < 24; i++)
                    {
                        ret.Add(i);
                    }
                    for (int i = 0; i < (endH + 1); i++)
                    {
                        ret.Add(i);
                    }
                }
                else
                {
                    ret.Add(beginH);
                }
            }
            else if (beginH < endH)
            {
                for (int i = beginH; i < (endH + 1); i++)
                {
                    ret.Add(i);
                }
            }
            else
            {
                for (int i = beginH; i < 24; i++)
                {
                    ret.Add(i);
                }
                for (int i = 0; i < (endH + 1); i++)
                {
                    ret.Add(i);
                }
            }
            return ret;
        }

        /// <summary>
        /// Rows are placed in a fixed order: pressure, flow, event, FFL, snore, leak. Each chosen
        /// row takes the next free slot and hidden rows leave no gap. The stored height becomes the
        /// list count times the row height, for example 3 × 195 = 585.
        /// </summary>
        public void setCtrlPos(List<CURVEVIEW_E> curveList)
        {
            m_curveList = curveList;

            m_beginScale.LeftPoint = leftScaleCtlTheraPres.Location;
            m_beginScale.RightPoint = cTimeCurveCtrlTheraPres.Location;
            // The row height is read from the flow curve on the first call only: a call with the
            // pressure row hidden gives the flow curve the pressure height.
            if (m_ctrlH == 0)
            {
                m_ctrlH = cTimeCurveCtrlFlow.Height;
            }

            int baseNum = 0;

            //cal position
            setCtrlView(leftScaleCtlTheraPres, cTimeCurveCtrlTheraPres, CURVEVIEW_E.CURVE_THERAPY, ref baseNum);
            setCtrlView(leftScaleCtlFlow, cTimeCurveCtrlFlow, CURVEVIEW_E.CURVE_FLOW, ref baseNum);
            setCtrlView(leftScaleCtlEvent, cTimeCurveCtrlEvent, CURVEVIEW_E.CURVE_EVENT, ref baseNum);
            setCtrlView(leftScaleCtlFfl, cTimeCurveCtrlFfl, CURVEVIEW_E.CURVE_FFL, ref baseNum);
            setCtrlView(leftScaleCtlSnore, cTimeCurveCtrlSnore, CURVEVIEW_E.CURVE_SNORE, ref baseNum);
            setCtrlView(leftScaleCtlLeak, cTimeCurveCtrlLeak, CURVEVIEW_E.CURVE_LEAK, ref baseNum);

            baseNum = this.m_curveList.Count;

            m_Height = baseNum * m_ctrlH;
            // Width is taken from the leak curve's right edge whether or not that row is shown.
            m_Width = cTimeCurveCtrlLeak.Right;
        }

        /// <summary>
        /// count is the number of rows already shown. The first shown row starts at the pressure
        /// scale's Y (25 in the designer). Later rows start at count × m_ctrlH, so the second row
        /// is at 195 and the third at 390. Every row checked while count is 0 takes the pressure
        /// row's heights.
        /// </summary>
        private void setCtrlView(LeftScaleCtl leftScaleCtl, Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrl, CURVEVIEW_E view, ref int count)
        {
            int baseY = (m_ctrlH * count);
            int baseScaleY = 0;

            if (count == 0)
            {
                baseScaleY = m_beginScale.LeftPoint.Y;
                leftScaleCtl.Height = leftScaleCtlTheraPres.Height;
                cTimeCurveCtrl.Height = cTimeCurveCtrlTheraPres.Height;
            }

            if (m_curveList.Contains(view))
            {
                leftScaleCtl.Show();
                cTimeCurveCtrl.Show();

                leftScaleCtl.Location = new Point(m_beginScale.LeftPoint.X, baseScaleY + baseY);
                cTimeCurveCtrl.Location = new Point(m_beginScale.RightPoint.X, baseScaleY + baseY);

                count++;
            }
            else
            {
                leftScaleCtl.Hide();
                cTimeCurveCtrl.Hide();
            }
        }

        /// <summary>
        /// Clamps each item into the range minPres to maxPres in place and appends the same object
        /// to endList. With min 4 and max 20, 22 becomes 20 and 3 becomes 4. If min exceeds max,
        /// the minimum check runs last and wins.
        /// </summary>
        public void CurveCtrl_SetValue(ref List<CEdfValueT> startList, ref List<CEdfValueT> endList, float maxPres, float minPres
            )
        {
            foreach (CEdfValueT eData in startList)
            {
                if (eData.EdfValue > maxPres)
                {
                    eData.EdfValue = maxPres;
                }
                if (eData.EdfValue < minPres)
                {
                    eData.EdfValue = minPres;
                }
                endList.Add(eData);
            }
        }

        #region  Ctrl Define
        /// <summary>
        /// Holds every row and the date label, placed at the control's origin.
        /// </summary>
        private System.Windows.Forms.Panel panelCurve1;
        private Dravevex.LeftScaleCtl leftScaleCtlTheraPres;
        private System.ComponentModel.IContainer components = null;
        private Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrlTheraPres;
        private System.Windows.Forms.Label labelDate;
        private Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrlFlow;
        private Dravevex.LeftScaleCtl leftScaleCtlFlow;
        private Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrlLeak;
        private Dravevex.LeftScaleCtl leftScaleCtlLeak;
        private Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrlSnore;
        private Dravevex.LeftScaleCtl leftScaleCtlSnore;
        private Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrlFfl;
        private Dravevex.LeftScaleCtl leftScaleCtlFfl;
        private Dravevex.LeftScaleCtl leftScaleCtlEvent;
        private Dravevex.Print.CTimeCurveCtrl cTimeCurveCtrlEvent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout: rows are 195 px apart starting at Y 25. The pressure curve is 170 px
        /// high, scales are about 151 px wide and curves 630 px wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCurve1 = new System.Windows.Forms.Panel();
            this.cTimeCurveCtrlEvent = new Dravevex.Print.CTimeCurveCtrl();
            this.leftScaleCtlEvent = new Dravevex.LeftScaleCtl();
            this.cTimeCurveCtrlLeak = new Dravevex.Print.CTimeCurveCtrl();
            this.leftScaleCtlLeak = new Dravevex.LeftScaleCtl();
            this.cTimeCurveCtrlSnore = new Dravevex.Print.CTimeCurveCtrl();
            this.leftScaleCtlSnore = new Dravevex.LeftScaleCtl();
            this.cTimeCurveCtrlFfl = new Dravevex.Print.CTimeCurveCtrl();
            this.leftScaleCtlFfl = new Dravevex.LeftScaleCtl();
            this.cTimeCurveCtrlFlow = new Dravevex.Print.CTimeCurveCtrl();
            this.leftScaleCtlFlow = new Dravevex.LeftScaleCtl();
            this.labelDate = new System.Windows.Forms.Label();
            this.cTimeCurveCtrlTheraPres = new Dravevex.Print.CTimeCurveCtrl();
            this.leftScaleCtlTheraPres = new Dravevex.LeftScaleCtl();
            this.panelCurve1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCurve1
            // 
            this.panelCurve1.Controls.Add(this.cTimeCurveCtrlEvent);
            this.panelCurve1.Controls.Add(this.leftScaleCtlEvent);
            this.panelCurve1.Controls.Add(this.cTimeCurveCtrlLeak);
            this.panelCurve1.Controls.Add(this.leftScaleCtlLeak);
            this.panelCurve1.Controls.Add(this.cTimeCurveCtrlSnore);
            this.panelCurve1.Controls.Add(this.leftScaleCtlSnore);
            this.panelCurve1.Controls.Add(this.cTimeCurveCtrlFfl);
            this.panelCurve1.Controls.Add(this.leftScaleCtlFfl);
            this.panelCurve1.Controls.Add(this.cTimeCurveCtrlFlow);
            this.panelCurve1.Controls.Add(this.leftScaleCtlFlow);
            this.panelCurve1.Controls.Add(this.labelDate);
            this.panelCurve1.Controls.Add(this.cTimeCurveCtrlTheraPres);
            this.panelCurve1.Controls.Add(this.leftScaleCtlTheraPres);
            this.panelCurve1.Location = new System.Drawing.Point(0, 0);
            this.panelCurve1.Name = "panelCurve1";
            this.panelCurve1.Size = new System.Drawing.Size(788, 1170);
            this.panelCurve1.TabIndex = 0;
            // 
            // cTimeCurveCtrlEvent
            // 
            this.cTimeCurveCtrlEvent.IsApLine = false;
            this.cTimeCurveCtrlEvent.Location = new System.Drawing.Point(156, 780);
            this.cTimeCurveCtrlEvent.Name = "cTimeCurveCtrlEvent";
            this.cTimeCurveCtrlEvent.Size = new System.Drawing.Size(630, 195);
            this.cTimeCurveCtrlEvent.TabIndex = 14;
            // 
            // leftScaleCtlEvent
            // 
            this.leftScaleCtlEvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlEvent.Location = new System.Drawing.Point(2, 780);
            this.leftScaleCtlEvent.Name = "leftScaleCtlEvent";
            this.leftScaleCtlEvent.Size = new System.Drawing.Size(151, 160);
            this.leftScaleCtlEvent.TabIndex = 13;
            // 
            // cTimeCurveCtrlLeak
            // 
            this.cTimeCurveCtrlLeak.IsApLine = false;
            this.cTimeCurveCtrlLeak.Location = new System.Drawing.Point(154, 975);
            this.cTimeCurveCtrlLeak.Name = "cTimeCurveCtrlLeak";
            this.cTimeCurveCtrlLeak.Size = new System.Drawing.Size(630, 195);
            this.cTimeCurveCtrlLeak.TabIndex = 10;
            // 
            // leftScaleCtlLeak
            // 
            this.leftScaleCtlLeak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlLeak.Location = new System.Drawing.Point(2, 975);
            this.leftScaleCtlLeak.Name = "leftScaleCtlLeak";
            this.leftScaleCtlLeak.Size = new System.Drawing.Size(151, 160);
            this.leftScaleCtlLeak.TabIndex = 9;
            // 
            // cTimeCurveCtrlSnore
            // 
            this.cTimeCurveCtrlSnore.IsApLine = false;
            this.cTimeCurveCtrlSnore.Location = new System.Drawing.Point(156, 585);
            this.cTimeCurveCtrlSnore.Name = "cTimeCurveCtrlSnore";
            this.cTimeCurveCtrlSnore.Size = new System.Drawing.Size(630, 195);
            this.cTimeCurveCtrlSnore.TabIndex = 8;
            // 
            // leftScaleCtlSnore
            // 
            this.leftScaleCtlSnore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlSnore.Location = new System.Drawing.Point(2, 585);
            this.leftScaleCtlSnore.Name = "leftScaleCtlSnore";
            this.leftScaleCtlSnore.Size = new System.Drawing.Size(151, 160);
            this.leftScaleCtlSnore.TabIndex = 7;
            // 
            // cTimeCurveCtrlFfl
            // 
            this.cTimeCurveCtrlFfl.IsApLine = false;
            this.cTimeCurveCtrlFfl.Location = new System.Drawing.Point(156, 390);
            this.cTimeCurveCtrlFfl.Name = "cTimeCurveCtrlFfl";
            this.cTimeCurveCtrlFfl.Size = new System.Drawing.Size(630, 195);
            this.cTimeCurveCtrlFfl.TabIndex = 6;
            // 
            // leftScaleCtlFfl
            // 
            this.leftScaleCtlFfl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlFfl.Location = new System.Drawing.Point(2, 390);
            this.leftScaleCtlFfl.Name = "leftScaleCtlFfl";
            this.leftScaleCtlFfl.Size = new System.Drawing.Size(151, 160);
            this.leftScaleCtlFfl.TabIndex = 5;
            // 
            // cTimeCurveCtrlFlow
            // 
            this.cTimeCurveCtrlFlow.IsApLine = false;
            this.cTimeCurveCtrlFlow.Location = new System.Drawing.Point(155, 195);
            this.cTimeCurveCtrlFlow.Name = "cTimeCurveCtrlFlow";
            this.cTimeCurveCtrlFlow.Size = new System.Drawing.Size(630, 195);
            this.cTimeCurveCtrlFlow.TabIndex = 4;
            // 
            // leftScaleCtlFlow
            // 
            this.leftScaleCtlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlFlow.Location = new System.Drawing.Point(2, 195);
            this.leftScaleCtlFlow.Name = "leftScaleCtlFlow";
            this.leftScaleCtlFlow.Size = new System.Drawing.Size(151, 160);
            this.leftScaleCtlFlow.TabIndex = 3;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDate.Location = new System.Drawing.Point(3, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(0, 22);
            this.labelDate.TabIndex = 2;
            // 
            // cTimeCurveCtrlTheraPres
            // 
            this.cTimeCurveCtrlTheraPres.IsApLine = false;
            this.cTimeCurveCtrlTheraPres.Location = new System.Drawing.Point(155, 25);
            this.cTimeCurveCtrlTheraPres.Name = "cTimeCurveCtrlTheraPres";
            this.cTimeCurveCtrlTheraPres.Size = new System.Drawing.Size(630, 170);
            this.cTimeCurveCtrlTheraPres.TabIndex = 1;
            // 
            // leftScaleCtlTheraPres
            // 
            this.leftScaleCtlTheraPres.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(231)))));
            this.leftScaleCtlTheraPres.Location = new System.Drawing.Point(0, 25);
            this.leftScaleCtlTheraPres.Name = "leftScaleCtlTheraPres";
            this.leftScaleCtlTheraPres.Size = new System.Drawing.Size(153, 135);
            this.leftScaleCtlTheraPres.TabIndex = 0;
            // 
            // CPrintCurveCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCurve1);
            this.Name = "CPrintCurveCtrl";
            this.Size = new System.Drawing.Size(788, 788);
            this.panelCurve1.ResumeLayout(false);
            this.panelCurve1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
