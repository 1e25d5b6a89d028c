/*
 * Lays out one print chart page (CPrintGramCtrl) per key of a date dictionary, stacked top to
 * bottom, until the next page would run past a fixed height. It then records which keys got a page
 * and whether content spilled over. The expected order is setCtrlPos to choose the views, then
 * setData to build and position the pages, then AddCtrl to put them into panelGram, then setSize
 * to stretch them to this control's width. Events from every page are passed on through this
 * control's SendValue.
 */
namespace Dravevex
{
    using PubLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CMultiPrintGramCtrl : CBaseCtrl 
    {
        private System.Collections.Generic.List<GRAMVIEW_E> m_gramList = new System.Collections.Generic.List<GRAMVIEW_E>();
        private int m_height = 0;
        /// <summary>
        /// Height limit in pixels for stacked pages; a page is added only while the running height
        /// plus one page height stays within it.
        /// </summary>
        private int m_heihtMax = 1560;
        private bool m_bCrossPage = false;
        /// <summary>
        /// Keys of dateDic that got a page, in the dictionary's enumeration order, read back
        /// through GetKeys.
        /// </summary>
        private System.Collections.Generic.List<int> m_keysList = new System.Collections.Generic.List<int>();
        private System.Collections.Generic.List<CPrintGramCtrl> m_gramCtrlList = new System.Collections.Generic.List<CPrintGramCtrl>();
        private System.ComponentModel.IContainer components = null;
        public event System.EventHandler SendValue;
        public System.Windows.Forms.Panel panelGram;
        public CMultiPrintGramCtrl()
        {
            this.InitializeComponent();
        }
        protected override void InitMultiCtl()
        {
        }

        /// <summary>
        /// Re-raises a page's SendValue with that page's sender and arguments, so listeners
        /// subscribe once here instead of on every page.
        /// </summary>
        private void GetValue(object sender, System.EventArgs e)
        {
            if (this.SendValue != null)
            {
                this.SendValue(sender, e);
            }
        }

        /// <summary>
        /// Stores the caller's list itself, not a copy, so the removals in setData also change the
        /// caller's list.
        /// </summary>
        public void setCtrlPos(System.Collections.Generic.List<GRAMVIEW_E> gramList)
        {
            this.m_gramList = gramList;
        }

        public void setData(EdfLogic.CEdfLogic logic, System.Collections.Generic.List<CMyDate> dateList, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CMyDate>> dateDic)
        {
            this.panelGram.Controls.Clear();
            this.m_gramCtrlList.Clear();
            this.m_height = 0;
            this.m_keysList.Clear();
            this.m_bCrossPage = false;
            int w = 0;
            int h = 0;
            foreach (int key in dateDic.Keys)
            {
                // h is 0 until the first page is measured, so the first key always gets a page;
                // after that the test asks whether the next page would end past the limit. With
                // pages 400 high, pages go at 0, 400 and 800; before the fourth, 1200 + 400 = 1600
                // > 1560, so three pages are kept and the flag is set.
                if (this.m_height + h > this.m_heihtMax)
                {
                    this.m_bCrossPage = true;
                    break;
                }
                CPrintGramCtrl page = new CPrintGramCtrl();
                page.SendValue += new System.EventHandler(this.GetValue);
                page.setCtrlPos(this.m_gramList);
                page.setBackColor(System.Drawing.Color.White);
                // Only the first page is measured; every later page reuses its width and height.
                if (m_height == 0) 
                {
                    w = page.GetWidth();
                    h = page.GetHeight();
                    // Pages after the first are handed the view list without these three views.
                    if (this.m_gramList.Contains(GRAMVIEW_E.GRAM_TIME))
                    {
                        m_gramList.Remove(GRAMVIEW_E.GRAM_TIME);
                    }
                    if (this.m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME))
                    {
                        m_gramList.Remove(GRAMVIEW_E.GRAM_INSPTIME);
                    }
                    if (this.m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME))
                    {
                        m_gramList.Remove(GRAMVIEW_E.GRAM_EXPTIME);
                    }
                }
                page.setData(logic, dateList, dateDic[key]);
                // Pages are only positioned here; AddCtrl is what puts them into panelGram.
                page.Location = new System.Drawing.Point(0, this.m_height);
                page.Size = new System.Drawing.Size(w, h);
                this.m_gramCtrlList.Add(page);
                this.m_keysList.Add(key);
                m_height += h;
            }                 
        }
        public void AddCtrl()
        {
            foreach (CPrintGramCtrl ctrl in this.m_gramCtrlList)
            {
                this.panelGram.Controls.Add(ctrl);
            }
        }
        /// <summary>
        /// Each page takes this control's current width and then lays itself out through its own
        /// setSize, so call this once this control has its final size.
        /// </summary>
        public void setSize()
        {
            foreach (CPrintGramCtrl ctrl in this.m_gramCtrlList)
            {
                ctrl.Width = this.Size.Width;
                ctrl.setSize();
            }
        }

        public System.Collections.Generic.List<int> GetKeys()
        {
            return this.m_keysList;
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
            this.panelGram = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            this.panelGram.Location = new System.Drawing.Point(0, 0);
            this.panelGram.Name = "panelGram";
            this.panelGram.Size = new System.Drawing.Size(788, 1950);
            this.panelGram.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGram);
            this.Name = "CMultiPrintGramCtrl";
            this.ResumeLayout(false);

        }
    }
}
