/*
 * Stacks one CPrintCurveCtrl per date of dateList, top to bottom, until the next one would run
 * past a fixed height. It remembers where it stopped so the remaining dates can go on a later
 * page. Call setCtrlPos first, then setData to build and position the curves, then AddCtrl to put
 * them into panelCurve. Call setSize or setBackColor only after setData, since they act on the
 * curves already built. Events from every curve are passed on through SendValue.
 */
namespace Dravevex
{
    using PubLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CMultiPrintCurveCtrl : CBaseCtrl 
    {
        private int m_height = 0;
        private System.Collections.Generic.List<CURVEVIEW_E> m_curveList = new System.Collections.Generic.List<CURVEVIEW_E>();
        /// <summary>
        /// Height limit in pixels for the stacked curves.
        /// </summary>
        private int m_heihtMax = 1170;
        /// <summary>
        /// Set at the start of each loop pass. After a break it is the index of the first date left
        /// out; when every date fits it is the last index, so read it together with isCrossPage. An
        /// empty list leaves it at 0.
        /// </summary>
        private int m_dateIndex = 0;
        private bool m_bCrossPage = false;
        private System.Collections.Generic.List<CPrintCurveCtrl> m_curveCtrlList = new System.Collections.Generic.List<CPrintCurveCtrl>();
        private System.ComponentModel.IContainer components = null;
        public event System.EventHandler SendValue;

        public System.Windows.Forms.Panel panelCurve;
        public CMultiPrintCurveCtrl()
        {
            this.InitializeComponent();
        }
        protected override void InitMultiCtl()
        {
        }

        /// <summary>
        /// Re-raises a curve's SendValue unchanged, so listeners subscribe once here.
        /// </summary>
        private void GetValue(object sender, System.EventArgs e)
        {
            if (this.SendValue != null)
            {
                this.SendValue(sender, e);
            }
        }

        public void setCtrlPos(System.Collections.Generic.List<CURVEVIEW_E> curveList)
        {
            this.m_curveList = curveList;
        }

        public void setData(EdfLogic.CEdfLogic logic, System.Collections.Generic.List<CMyDate> dateList,
           CMyDate curDate, System.Collections.Generic.Dictionary<int, string> nameDic, VIEWMODE_E viewMode)
        {
            this.panelCurve.Controls.Clear();
            this.m_curveCtrlList.Clear();
            this.m_height = 0;
            this.m_dateIndex = 0;
            this.m_bCrossPage = false;
            int dateCount = dateList.Count;
            int w = 0;
            int h = 0;
            for (int i = 0; i < dateCount; i++)
            {
                bool isCur = false;
                this.m_dateIndex = i;
                // h is 0 until the first curve is measured, so the first date is always laid out.
                // With curves 390 high they go at 0, 390 and 780, since 780 + 390 = 1170 is not
                // over the limit. Before the fourth, 1170 + 390 = 1560 breaks the loop with
                // m_dateIndex 3.
                if (this.m_height + h > this.m_heihtMax)
                {
                    this.m_bCrossPage = true;
                    break;
                }
                CPrintCurveCtrl curve = new CPrintCurveCtrl();
                curve.SendValue += new System.EventHandler(this.GetValue);
                curve.setCtrlPos(this.m_curveList);
                // Only the first curve is measured; later curves reuse its size.
                if (this.m_height == 0)
                {
                    w = curve.GetWidth();
                    h = curve.GetHeight();
                }
                // Marks the curve whose date is curDate.
                if (curDate == dateList[i])
                {
                    isCur = true;
                }
                curve.setData(logic, dateList[i], nameDic, viewMode, isCur);
                curve.Location = new System.Drawing.Point(0, this.m_height);
                curve.Size = new System.Drawing.Size(w, h);
                m_curveCtrlList.Add(curve);
                m_height += h;
            }                 
        }
        public void AddCtrl()
        {
            foreach (CPrintCurveCtrl ctrl in this.m_curveCtrlList)
            {
                this.panelCurve.Controls.Add(ctrl);
            }
        }
        public void setBackColor(System.Drawing.Color color)
        {
            foreach (CPrintCurveCtrl ctrl in this.m_curveCtrlList)
            {
                ctrl.setBackColor(color);   
            }
        }
        /// <summary>
        /// Gives each curve this control's width, then lets each curve lay itself out.
        /// </summary>
        public void setSize()
        {
            foreach (CPrintCurveCtrl ctrl in this.m_curveCtrlList)
            {
                ctrl.Width = this.Size.Width;
                ctrl.setSize();
            }
        }

        public int GetDateIndex()
        {
            return this.m_dateIndex;
        }
        public bool isCrossPage()
        {
            return this.m_bCrossPage;
        }
        public int GetHeight()
        {
            return this.m_height;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelCurve = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelCurve
            // 
            this.panelCurve.Location = new System.Drawing.Point(0, 0);
            this.panelCurve.Name = "panelCurve";
            this.panelCurve.Size = new System.Drawing.Size(788, 1170);
            this.panelCurve.TabIndex = 0;
            // 
            // CMultiPrintCurveCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCurve);
            this.Name = "CMultiPrintCurveCtrl";
            this.Size = new System.Drawing.Size(671, 199);
            this.ResumeLayout(false);

        }
    }
}
