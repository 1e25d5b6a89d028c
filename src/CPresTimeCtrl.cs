/*
 * Draws a bar chart of the share of time at each pressure. Each entry of m_presDic becomes one bar
 * whose height is PresNum as a percentage of PresTotal, placed at its integer key on a horizontal
 * axis with ticks and labels. DrawLine paints the grid and axis and sets the baseline m_baseY,
 * which DrawPoint then uses to scale and place the bars, so the two must run in that order.
 * setScaleH sets the horizontal range, setScaleV passes the vertical one to the base class, and
 * setPresPer supplies the data and repaints. Each paint rebuilds the hover strips behind the
 * tooltip, and mouse presses go out through SendValue.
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

    public class CPresTimeCtrl : CPaintBaseCtrl 
    {
        /// <summary>
        /// Horizontal axis range and tick step; the defaults cover keys 0 to 30 in steps of 1.
        /// </summary>
        private float m_minH = 0.0f;
        private float m_maxH = 30;
        private float m_scapeH = 1;        
        /// <summary>
        /// Pixel y of the axis line, set by DrawLine on each paint to the panel height less 20 px
        /// for the tick labels.
        /// </summary>
        private float m_baseY = 0.0f;
        /// <summary>
        /// Bar pen width in pixels, which is also the width of each hover strip.
        /// </summary>
        private int m_penW = 15;

        /// <summary>
        /// Each key is that bar's position on the horizontal axis.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, CPresPercent> m_presDic = new System.Collections.Generic.Dictionary<int, CPresPercent>();        
        private System.Collections.Generic.List<CRectTip> m_valueRList = new System.Collections.Generic.List<CRectTip>();
        private bool m_showTip = false;
        private System.ComponentModel.IContainer components = null;
        public event System.EventHandler SendValue;

        private System.Windows.Forms.Panel panelPres;
        private System.Windows.Forms.ToolTip toolTipPoint;
        public CPresTimeCtrl()
        {
            this.InitializeComponent();
            this.panelPres.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPres_Paint);
            this.panelPres.MouseMove += new System.Windows.Forms.MouseEventHandler(panelPres_MouseMove);
            this.panelPres.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelPres_MouseDown);
        }

        protected override void InitMultiCtl()
        {
        }

        /// <summary>
        /// Leaves the tooltip as it is while the pointer is inside any strip; outside all of them
        /// the flag is cleared and the tooltip removed.
        /// </summary>
        private void panelPres_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (CRectTip tip in m_valueRList)
            {
                if (ContainRect(tip, e.Location))
                {
                    return;
                }
            }
            m_showTip = false;
            this.toolTipPoint.RemoveAll();
        }
        /// <summary>
        /// Tests one strip; the text is set only on the first hit after the tooltip was removed.
        /// </summary>
        private bool ContainRect(CRectTip tip, System.Drawing.Point point)
        {
            bool bContain = false;
            if (tip.MyRect.Contains(point))
            {
                bContain = true;
                if (m_showTip == false)
                {
                    m_showTip = true;
                    this.toolTipPoint.SetToolTip(this.panelPres, tip.Text);
                }
            }
            return bContain;
        }

        /// <summary>
        /// Takes effect at the next paint, for both the bars and their hover strips.
        /// </summary>
        public void SetGramWidth(int width)
        {
            m_penW = width;
        }
        private void panelPres_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.Draw(e.Graphics);
        }
        private void Draw(System.Drawing.Graphics graph)
        {
            lock (graph)
            {
                this.DrawLine(graph);
                this.DrawPoint(graph);
            }
        }

        private void DrawLine(System.Drawing.Graphics graph)
        {
            System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.LightGray, 1F);
            System.Drawing.Pen pen2 = new System.Drawing.Pen(System.Drawing.Color.Black, 1F);
            System.Drawing.Font font = DmFont.defaultFont_8F;
            System.Drawing.PointF tickTop, tickEnd;
            tickTop = new PointF();

            float scape = 0;
            try
            {
                scape = CPubLib.IsZero(m_scapeV) ? 0 : (m_maxV - m_minV) / m_scapeV;
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }

            float vStep = 0;
            try
            {
                // Grid spacing is the height less a 5 px top margin and a 20 px bottom band, split
                // into scape intervals, so the last grid line falls on the axis at height - 20. A
                // zero step gives no interval and a spacing of 0.
                vStep = CPubLib.IsZero(scape) ? 0 : (this.panelPres.Height - 25) / scape;
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            for (int index = 0; index < (scape + 1); index++)
            {
                graph.DrawLine(pen1, new System.Drawing.PointF(0F, (index * vStep) + 5),
                    new System.Drawing.PointF(this.Width, (index * vStep) + 5));
            }
            pen1.Dispose();
            m_baseY = this.panelPres.Height - 20;

            float step = 0;
            tickEnd = new PointF();
            try
            {
                // scape is reused here, now as the number of horizontal intervals.
                scape = CPubLib.IsZero(m_scapeH) ? 0 : (m_maxH - m_minH) / m_scapeH;
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            try
            {
                // Example: the default 0 to 30 in steps of 1 on a 760 px panel gives 30 intervals
                // of about 25.3 px.
                step = CPubLib.IsZero(scape) ? 0 : this.panelPres.Width / scape;
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            for (int index = 0; index < (scape + 1); index++)
            {
                tickTop.X = index * step;
                tickTop.Y = this.panelPres.Height - 20;
                tickEnd.X = tickTop.X;
                // Each tick is a 3 px mark below the axis, with its label starting 5 px below the
                // axis.
                tickEnd.Y = tickTop.Y + 3;
                graph.DrawLine(pen2, tickTop, tickEnd);
                // Shifts each label left of its tick: 3 px for one-digit labels at the default
                // step, 15 px for the last tick so it stays inside the right edge, and 10 px for
                // the rest.
                if (index < 10)
                {
                    // Labels read m_minH + index * m_scapeH.
                    graph.DrawString((m_minH + index * m_scapeH).ToString(), font, System.Drawing.Brushes.Black, new System.Drawing.PointF(tickTop.X - 3, tickTop.Y + 5));
                }
                else if (index == scape)
                {
                    graph.DrawString((m_minH + index * m_scapeH).ToString(), font, System.Drawing.Brushes.Black, new System.Drawing.PointF(tickTop.X - 15, tickTop.Y + 5));
                }
                else
                {
                    graph.DrawString((m_minH + index * m_scapeH).ToString(), font, System.Drawing.Brushes.Black, new System.Drawing.PointF(tickTop.X - 10, tickTop.Y + 5));                
                }
            }
            pen2.Dispose();
        }

        private void DrawPoint(System.Drawing.Graphics graph)
        {
            // Cleared on each paint so the hover strips match the bars just drawn.
            m_valueRList.Clear();
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(235, 164, 72), m_penW);
            float vStep = 0;
            
            try
            {
                // Pixels per percentage point, from the 5 px top margin down to the axis.
                vStep = (this.m_baseY - 5) / (m_maxV - m_minV);
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }

            float hStep = 0;
            try
            {
                // Pixels per key unit across the full width.
                hStep = this.panelPres.Width / (m_maxH - m_minH);
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
            }
            float percent = 0;
            foreach (KeyValuePair<int,CPresPercent> kv in m_presDic)
            {
                // Example: PresNum 30 of PresTotal 120 gives 25%; no PresTotal gives 0%.
                percent = 0;
                if (kv.Value.PresTotal > 0)
                    percent = kv.Value.PresNum * 100.0f / kv.Value.PresTotal;
                System.Drawing.PointF barTop;
                barTop = new PointF();
                CRectTip tip = new CRectTip();

                // Centres the bar in its key's cell between ticks: key 10 with the defaults on a
                // 760 px panel gives 10 * 25.33 + 12.67 ≈ 266.
                barTop.X = (kv.Key - m_minH) * hStep + hStep / 2;
                barTop.Y = (m_maxV - percent) * vStep + 5;
                if (m_baseY - barTop.Y < 1)
                {
                    barTop.Y = m_baseY + 1;
                }
                graph.DrawLine(pen, barTop, new System.Drawing.PointF(barTop.X, m_baseY));

                tip.MyRect = new RectangleF(barTop.X - (m_penW / 2), 0, m_penW, this.Height);
                tip.Text = percent.ToString("f2") + "%";
                m_valueRList.Add(tip);

            }
            pen.Dispose();
        }
        /// <summary>
        /// Stores the caller's dictionary itself, not a copy, then repaints.
        /// </summary>
        public void setPresPer(System.Collections.Generic.Dictionary<int, CPresPercent> presDic)
        {
            m_presDic = presDic;
            UpdateWnd();
        }
        public void UpdateWnd()
        {
            this.panelPres.Invalidate();
        }

        /// <summary>
        /// Doesn't repaint; the new axis shows at the next paint, such as after UpdateWnd or
        /// setPresPer.
        /// </summary>
        public void setScaleH(float minH, float maxH, float scapeH)
        {
            m_minH = minH;
            m_maxH = maxH;
            m_scapeH = scapeH;
        }
        /// <summary>
        /// Passes the vertical range on unchanged to the base class's setScale.
        /// </summary>
        public void setScaleV(float minV, float maxV, float scapeV)
        {
            setScale(minV, maxV, scapeV);
        }

        /// <summary>
        /// Passes a press on the panel to SendValue listeners, with the panel as sender.
        /// </summary>
        private void panelPres_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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
            this.panelPres = new System.Windows.Forms.Panel();
            this.toolTipPoint = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            this.panelPres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPres.Location = new System.Drawing.Point(0, 0);
            this.panelPres.Name = "panelPres";
            this.panelPres.Size = new System.Drawing.Size(760, 200);
            this.panelPres.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPres);
            this.Name = "CPresTimeCtrl";
            this.Size = new System.Drawing.Size(760, 200);
            this.ResumeLayout(false);

        }
    }
}
