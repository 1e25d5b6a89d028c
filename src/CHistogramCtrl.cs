/*
 * Draws a per-day bar chart of usage hours, Ahi/Ai pairs and pressure levels onto a panel with a
 * horizontal grid, and shows a value tooltip when the pointer is over a bar. Each paint first runs
 * PaintLine, which draws the grid and derives the pixels-per-unit scale m_interV and the baseline
 * m_baseY. It then runs PaintRect, whose three painters read those two values to place their bars.
 * The bar lists, value range, pen width and day positions come from the CGramCtrl base and
 * MyDateCtrl. Every paint rebuilds m_rectList, the hover strips that the mouse handlers test, and
 * mouse presses are passed on through SendValue.
 */
namespace Dravevex
{
    using EdfLogic;
    using PubLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CHistogramCtrl : CGramCtrl
    {
        /// <summary>
        /// Hover strips from the last paint, one per drawn bar, each carrying its tooltip text.
        /// </summary>
        private System.Collections.Generic.List<CRectTip> m_rectList = new System.Collections.Generic.List<CRectTip>();
        /// <summary>
        /// True while a tooltip text is set, so moving within a strip doesn't set the text again on
        /// every mouse move.
        /// </summary>
        private bool m_showTip = false;
        private System.ComponentModel.IContainer components = null;
        public event System.EventHandler SendValue;

        private System.Windows.Forms.Panel panelGram;
        private System.Windows.Forms.ToolTip toolTipPoint;
        public CHistogramCtrl()
        {
            this.InitializeComponent();
            this.panelGram.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGram_Paint);
        }

        protected override void InitMultiCtl()
        {
        }

        private void panelGram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.Draw(e.Graphics);
        }

        private void Draw(System.Drawing.Graphics graph)
        {
            lock (graph)
            {
                this.PaintLine(graph);
                this.PaintRect(graph);
            }
        }

        /// <summary>
        /// Lays out the value axis with 5 px margins at top and bottom. Example: m_minV 0, m_maxV
        /// 20, m_scapeV 5 and a 170 px panel give 4 intervals of 40 px, grid lines at 5, 45, 85,
        /// 125 and 165, m_interV of 8 px per unit, and m_baseY of 165.
        /// </summary>
        private void PaintLine(System.Drawing.Graphics graph)
        {
            System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.LightGray, 1F);
            float scalecount = 0;
            try
            {
                scalecount = CPubLib.IsZero(m_scapeV) ? 0 : (m_maxV - m_minV) / m_scapeV;
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }

            float vStep;
            // Pixel gap between grid lines: the usable height (panel less both margins) split into
            // scalecount intervals; 0 for none, as for a zero step.
            vStep = CPubLib.IsZero(scalecount) ? 0 : (this.panelGram.Height - 10) / scalecount;
            for (int index = 0; index < (scalecount + 1); index++)
            {
                graph.DrawLine(pen1, new System.Drawing.PointF(0F, (index * vStep) + 5),
                    new System.Drawing.PointF(this.Width, (index * vStep) + 5));
            }
            pen1.Dispose();
            try
            {
                // Pixels per value unit, which every painter uses to turn a value into y = (m_maxV
                // - value) * m_interV + 5.
                this.m_interV = (this.panelGram.Height - 10) / (this.m_maxV - this.m_minV);
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            // Bottom grid line, where every bar ends.
            this.m_baseY = scalecount * vStep + 5;
        }
        private void PaintRect(System.Drawing.Graphics graph)
        {
            // Cleared before painting so the hover strips always match the bars just drawn.
            m_rectList.Clear();
            this.PaintUsage(graph);
            this.PaintAhi(graph);
            this.PaintPres(graph);
        }
        private void PaintUsage(System.Drawing.Graphics graph)
        {
            foreach (CUsageDateV view in m_usageList)
            {
                // Days outside MyDateCtrl's shown range and days with no usage draw nothing and
                // get no tooltip.
                if (!MyDateCtrl.isDateExist(view.Date))
                {
                    continue;
                }
                if (view.UsageData.TotalSecs == 0)
                {
                    continue;
                }
                // Converts seconds to hours: 27000 s gives 7.5 h, and with the grid example above
                // the bar top lands at (20 - 7.5) * 8 + 5 = 105.
                float totalTime = (float)view.UsageData.TotalSecs / 3600;
                System.Drawing.PointF topPoint;
                topPoint = new PointF();
                topPoint.X = MyDateCtrl.getDayPos(view.Date);
                topPoint.Y = (this.m_maxV - totalTime) * m_interV + 5;
                // A bar shorter than 1 px, or one whose top falls below the baseline, is drawn 1
                // px tall so the day still shows.
                if (m_baseY - topPoint.Y < 1)
                {
                    topPoint.Y = m_baseY - 1;
                }
                System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.FromArgb(204, 73, 100), m_penW);
                CRectTip tip1 = new CRectTip();
                // The hover strip spans the whole control height and the bar's pen width, centred
                // on the day.
                tip1.MyRect = new RectangleF(topPoint.X - (m_penW / 2), 0, m_penW, this.Height);
                tip1.Text = totalTime.ToString("f2");
                m_rectList.Add(tip1);
                // A line drawn with the bar-wide pen forms the bar.
                graph.DrawLine(pen1, topPoint, new System.Drawing.PointF(topPoint.X, this.m_baseY));
                pen1.Dispose();
            }
        }
        private void PaintAhi(System.Drawing.Graphics graph)
        {
            foreach (CAhiDateV view in m_ahiList)
            {
                if (!MyDateCtrl.isDateExist(view.Date))
                {
                    continue;
                }
                // A day is skipped only when both indexes are zero.
                if ((CPubLib.IsZero(view.AhiData.Ahi)) && (CPubLib.IsZero(view.AhiData.Ai)))
                {
                    continue;
                }

                System.Drawing.PointF ahiPoint, aiPoint;
                ahiPoint = new PointF();
                aiPoint = new PointF();
                // Both points share the day's x; ahiPoint is the Ahi top and aiPoint the Ai level.
                ahiPoint.X = aiPoint.X = MyDateCtrl.getDayPos(view.Date);
                aiPoint.Y = (this.m_maxV - view.AhiData.Ai) * m_interV + 5;
                ahiPoint.Y = (this.m_maxV - view.AhiData.Ahi) * m_interV + 5;
                if (m_baseY - ahiPoint.Y < 1)
                {
                    ahiPoint.Y = m_baseY - 1;
                }
                System.Drawing.Pen pen = new System.Drawing.Pen(LeftScaleCtl.getAiColor(), m_penW);
                System.Drawing.Pen pen1 = new System.Drawing.Pen(LeftScaleCtl.getAhiColor(), m_penW);
                CRectTip tip1 = new CRectTip();
                tip1.MyRect = new RectangleF(ahiPoint.X - (m_penW / 2), 0, m_penW, this.Height);
                tip1.Text = string.Format("{0:f2}\n{1:f2}", view.AhiData.Ahi, view.AhiData.Ai);
                m_rectList.Add(tip1); 
          
                // Draws a stacked bar: the Ahi colour runs from the Ahi top down to the Ai level,
                // then the Ai colour runs from there to the baseline.
                graph.DrawLine(pen1, ahiPoint, aiPoint);
                graph.DrawLine(pen, aiPoint, new System.Drawing.PointF(aiPoint.X, this.m_baseY));
                pen.Dispose();
                pen1.Dispose();
            }
        }
        private void PaintPres(System.Drawing.Graphics graph)
        {
            foreach (CParamDateV view in m_paramList)
            {
                if (!MyDateCtrl.isDateExist(view.Date))
                {
                    continue;
                }
                // Skipped only when Maximum, NineFive and Median are all zero.
                if ((CPubLib.IsZero(view.ParamData.Maximum)) && (CPubLib.IsZero(view.ParamData.NineFive)) && (CPubLib.IsZero(view.ParamData.Median)))
                {
                    continue;
                }
                
                System.Drawing.PointF maxPoint, nineFivePoint, medianPoint;
                float dayPos;
                maxPoint = new PointF();
                nineFivePoint = new PointF();
                medianPoint = new PointF();
                medianPoint.X = dayPos = nineFivePoint.X = MyDateCtrl.getDayPos(view.Date);
                maxPoint.X = dayPos;
                medianPoint.Y = (this.m_maxV - view.ParamData.Median) * m_interV + 5;
                nineFivePoint.Y = (this.m_maxV - view.ParamData.NineFive) * m_interV + 5;
                maxPoint.Y = (this.m_maxV - view.ParamData.Maximum) * m_interV + 5;
                if (m_baseY - maxPoint.Y < 1)
                {
                    maxPoint.Y = m_baseY - 1;
                }
                System.Drawing.Pen pen = new System.Drawing.Pen(LeftScaleCtl.getMedColor(), m_penW);
                System.Drawing.Pen pen1 = new System.Drawing.Pen(LeftScaleCtl.getNfColor(), m_penW);
                System.Drawing.Pen pen2 = new System.Drawing.Pen(LeftScaleCtl.getMaxColor(), m_penW);              
                CRectTip tip1 = new CRectTip();
                tip1.MyRect = new RectangleF(maxPoint.X - (m_penW / 2), 0, m_penW, this.Height);
                tip1.Text = string.Format("{0:f2}\n{1:f2}\n{2:f2}", view.ParamData.Maximum, view.ParamData.NineFive, view.ParamData.Median);
                m_rectList.Add(tip1); 
              
                // Draws three stacked segments from top to baseline: Maximum to NineFive in the
                // max colour, NineFive to Median in the NineFive colour, and Median to the
                // baseline in the median colour.
                graph.DrawLine(pen2, maxPoint, nineFivePoint);
                graph.DrawLine(pen1, nineFivePoint, medianPoint);
                graph.DrawLine(pen, medianPoint, new System.Drawing.PointF(medianPoint.X, this.m_baseY));
                pen.Dispose();
                pen1.Dispose();
                pen2.Dispose();
            }
        }
        /// <summary>
        /// Invalidating makes the panel repaint, which redraws the grid and bars from the current
        /// data and rebuilds the hover strips.
        /// </summary>
        public override void UpdateWnd()
        {
            this.panelGram.Invalidate();
        }

        /// <summary>
        /// Inside a strip the tooltip stays. Only when the pointer is outside every strip is the
        /// flag cleared and the tooltip removed, so the next strip entered sets a fresh text.
        /// </summary>
        private void panelGram_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ContainRect( e.Location))
            {
                return;
            }
            m_showTip = false;
            this.toolTipPoint.RemoveAll();
        }

        /// <summary>
        /// Returns true for the first strip containing the point. Its text is set only when no
        /// tooltip is showing, so the text stays as it was until the pointer leaves every strip.
        /// </summary>
        private bool ContainRect(System.Drawing.Point point)
        {
            bool bContain = false;
            foreach (CRectTip tip in m_rectList)
            {
                if (tip.MyRect.Contains(point))
                {
                    bContain = true;
                    if (m_showTip == false)
                    {
                        m_showTip = true;
                        this.toolTipPoint.SetToolTip(this.panelGram, tip.Text);
                    }
                    break;
                }
            }
            return bContain;
        }

        /// <summary>
        /// Passes a press on the panel to SendValue listeners, with the panel as sender.
        /// </summary>
        private void panelGram_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.SendValue != null)
            {
                this.SendValue(sender, e);
            }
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
            this.components = new System.ComponentModel.Container();
            this.panelGram = new System.Windows.Forms.Panel();
            this.toolTipPoint = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            this.panelGram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGram.Location = new System.Drawing.Point(0, 0);
            this.panelGram.Name = "panelGram";
            this.panelGram.Size = new System.Drawing.Size(810, 170);
            this.panelGram.TabIndex = 0;
            this.panelGram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelGram_MouseDown);
            this.panelGram.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelGram_MouseMove);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGram);
            this.Name = "CHistogramCtrl";
            this.Size = new System.Drawing.Size(810, 170);
            this.ResumeLayout(false);

        }
    }
}
