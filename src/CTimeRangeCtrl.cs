/*
 * Draws a vertical time-of-day scale at the right edge of its panel, on the same noon-to-noon
 * layout as the usage chart. It puts a tick and an hour label every m_scapeV hours, joined by one
 * axis line, with a name and unit label docked at the left. Drawing happens only in the panel's
 * Paint handler, so a new setScale value shows on the next repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PubLib;

namespace Dravevex
{
	public class CTimeRangeCtrl : CBaseCtrl
	{
		private const int m_hourMax = 24;
		private Panel panelTime;
		private Label labelName;
		private float m_scapeV = 3;
		private System.ComponentModel.IContainer components = null;

		public CTimeRangeCtrl()
		{
			InitializeComponent();
			this.BackColor = CMyPubData.GraphBackColor();

			panelTime.Paint += new PaintEventHandler(panelTime_Paint);
		}

		protected override void InitMultiCtl()
		{ 
		
		}

		private void panelTime_Paint(object sender, PaintEventArgs e)
		{
			Draw(e.Graphics);
		}

		private void Draw(Graphics graph)
		{
			Pen pen = new Pen(Color.Black, 0.5f);
			Font font = DmFont.defaultFont_8F;

			PointF tickPoint = new PointF();
			float hourNum = 0;
			try
			{
				hourNum = m_hourMax / m_scapeV;
			}
			catch (Exception ex)
			{
				CPubLib.ExceptionLog(ex);
			}
			float intervalHigh = 0;
			try
			{
				// Leaves a 5-pixel margin at the top and bottom; the +5 below offsets every tick
				// by that margin.
				intervalHigh = (panelTime.Height - 10) / hourNum;
			}
			catch (Exception ex)
			{
				CPubLib.ExceptionLog(ex);
			}

			PointF[] pointArr = new PointF[(int)hourNum + 1];
			for (int i = 0; i < pointArr.Length; i++)
			{
				pointArr[i].X = panelTime.Width - 1;
				pointArr[i].Y = i * intervalHigh + 5;
				tickPoint.X = pointArr[i].X - 5;
				tickPoint.Y = pointArr[i].Y;
				graph.DrawLine(pen, tickPoint, pointArr[i]);
				// Labels count back from noon at the top and wrap to 12 + scale × remaining steps
				// once they go negative. With scale 3 the axis reads 12, 9, 6, 3, 0, 21, 18, 15,
				// 12 from top to bottom.
				float key = 12 - i * m_scapeV;
				if (key < 0)
				{
					key = 12 + m_scapeV * (hourNum - i);
				}
				string strKey = key.ToString() + ":00";
				graph.DrawString(strKey, font, Brushes.Black, new PointF(pointArr[i].X - 40, pointArr[i].Y - 6));
			}
			if (pointArr.Length > 1)
			{
				// Joins the tick ends at the right edge into the vertical axis line.
				graph.DrawLines(pen, pointArr);
			}
			pen.Dispose();
		}

		public void setScale(int scape)
		{
			m_scapeV = scape;
		}

		public void setData(string name,string unit) {
			labelName.Text = name + "\n" + unit;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelTime = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.panelTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTime
			// 
			this.panelTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(207)))), ((int)(((byte)(230)))));
			this.panelTime.Controls.Add(this.labelName);
			this.panelTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.panelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.panelTime.Location = new System.Drawing.Point(0, 0);
			this.panelTime.Name = "panelTime";
			this.panelTime.Size = new System.Drawing.Size(150, 170);
			this.panelTime.TabIndex = 0;
			// 
			// labelName
			// 
			this.labelName.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelName.Location = new System.Drawing.Point(0, 0);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(75, 170);
			this.labelName.TabIndex = 1;
			// 
			// CTimeRangeCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.panelTime);
			this.Name = "CTimeRangeCtrl";
			this.Size = new System.Drawing.Size(150, 170);
			this.panelTime.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
