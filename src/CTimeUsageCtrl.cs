/*
 * Chart of daily device usage. setData stores per-day CUsageInfo lists and repaints. Each paint
 * draws light grid lines, then one thick vertical bar per usage period at the day's X position
 * from MyDateCtrl, on a noon-to-noon axis where later times sit higher. Painting also rebuilds
 * m_usageRList: one 10-pixel-wide hover strip per drawn day, holding that day's tooltip text,
 * which mouse moves test to show or clear the tooltip. Mouse clicks are forwarded through
 * SendValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EdfLogic;
using PubLib;
using DmSpLocalizationMgr;

namespace Dravevex
{
	public class CTimeUsageCtrl : CBaseCtrl
	{
		private const int m_penW = 10;
		private Panel panelUsage;
		private ToolTip toolTipPoint;
		public event EventHandler SendValue;
		private float m_scapeV = 3;
		private List<CUsageInfo> m_infoList = new List<CUsageInfo>();
		private List<CRectTip> m_usageRList = new List<CRectTip>();
		/// <summary>
		/// True while a tooltip is set, so moving inside a strip doesn't set it again on every
		/// mouse move.
		/// </summary>
		private bool m_showTip = false;
		private System.ComponentModel.IContainer components = null;

		public CTimeUsageCtrl()
		{
			InitializeComponent();

			panelUsage.Paint += new PaintEventHandler(CTimeUsageCtrl_Paint);
			panelUsage.MouseMove += new MouseEventHandler(panelUsage_MouseMove);
			panelUsage.MouseDown += new MouseEventHandler(panelUsage_MouseDown);
		}

		protected override void InitMultiCtl()
		{
			
		}

		private void panelUsage_MouseMove(object sender, MouseEventArgs e)
		{
			// The first strip that holds the pointer ends the search and keeps the current tip;
			// the tip is cleared only when no strip holds it.
			foreach (CRectTip info in m_usageRList)
			{
				if (ContainRect(info, e.Location))
				{
					return;
				}
			}
			m_showTip = false;
			toolTipPoint.RemoveAll();
		}

		private bool ContainRect(CRectTip tip, Point point) {
			bool contain = false;
			if (tip.MyRect.Contains(point)) {
				contain = true;
				if (!m_showTip)
				{
					m_showTip = true;
					toolTipPoint.SetToolTip(panelUsage, tip.Text);
				}
			}
			return contain;
		}

		private void CTimeUsageCtrl_Paint(object sender, PaintEventArgs e)
		{
			lock (e.Graphics)
			{
				Draw(e.Graphics);
			}
		}

		private void Draw(Graphics graph)
		{
			PaintLine(graph);
			PaintPoint(graph);
		}

		private void PaintLine(Graphics graph)
		{
			Pen pen = new Pen(Color.LightGray, 1);

			float hourNum = 0;
			try
			{
				hourNum = 24 / m_scapeV;
			}
			catch (Exception ex)
			{
				CPubLib.ExceptionLog(ex);
			}
			float intervalHigh = 0;
			try
			{
				// Uses the same height minus pen width and the same 5-pixel offset as PaintPoint,
				// so grid lines line up with the bars; with the default scale of 3 there are 9
				// lines.
				intervalHigh = (panelUsage.Height - m_penW) / hourNum;
			}
			catch (Exception ex)
			{
				CPubLib.ExceptionLog(ex);
			}

			for (int i = 0; i < (int)hourNum + 1; i++)
			{
				graph.DrawLine(pen, new PointF(0, i * intervalHigh + 5), new PointF(this.Width, i * intervalHigh + 5));
			}
			pen.Dispose();
		}

		private void PaintPoint(Graphics graph) {
			// Hover strips are rebuilt on every paint, so tooltips always match the data last
			// drawn.
			m_usageRList.Clear();

			// Pixels per second over the 86400-second day; for example, a height of 205 gives
			// 195/86400.
			float yWidth = (float)(panelUsage.Height - m_penW) / CPubLib.OneDayS();
			Pen pen = new Pen(Color.FromArgb(53, 106, 139), m_penW);
			float yHeight = 0;

			foreach (CUsageInfo info in m_infoList)
			{
				// Days outside the date control's range, or with no periods, get no bar and no
				// hover strip.
				if (!MyDateCtrl.isDateExist(info.Date) || info.UseList.Count == 0) {continue;}

				float xPos = MyDateCtrl.getDayPos(info.Date);
				float minY = 0;
				float maxY = 1000;

				CRectTip tipRect = new CRectTip();

				foreach (CUsageSec usage in info.UseList)
				{
					PointF upPoint = new PointF();
					upPoint.X = xPos;
					// Morning maps to the upper half and afternoon to the lower half. 00:00 lands
					// 43200 s below the top, 11:59:59 lands near the top, and 12:00 lands at the
					// bottom (129600 − 43200 = 86400 s).
					if (usage.BeginTime.Hour < 12)
					{
						upPoint.Y = (43200 - CPubLib.TimeToSec(usage.BeginTime)) * yWidth + 5;
					}
					else
					{
						upPoint.Y = (129600 - CPubLib.TimeToSec(usage.BeginTime)) * yWidth + 5;
					}

					PointF downPoint = new PointF();
					downPoint.X = upPoint.X;
					// At least 1 pixel, so very short periods stay visible; the bar extends upward
					// from the start toward later times. At height 205, one hour is about 8.1 px.
					yHeight = usage.UsedSec * yWidth;
					if (yHeight < 1)
					{
						yHeight = 1;
					}
					downPoint.Y = upPoint.Y - yHeight;
					if (minY < upPoint.Y) { minY = upPoint.Y; }
					if (maxY > downPoint.Y) { maxY = downPoint.Y; }

					string tip = GetTimeTip(usage);
					// A period with an empty tip is neither drawn nor added to the day's tooltip.
					if (!string.IsNullOrEmpty(tip)) {
						tipRect.Text += tip + "\n";

						graph.DrawLine(pen, upPoint, downPoint);
					}
				}
				// The strip spans the full control height, 5 px either side of the day's X.
				tipRect.MyRect = new RectangleF(xPos - 5, 0, 10, this.Height);
				m_usageRList.Add(tipRect);
			}
			pen.Dispose();
		}

		private string GetTimeTip(CUsageSec usage) { 
			string tip = string.Empty;
			CMyTime usedTime = CPubLib.SecToTime(usage.UsedSec);
			CMyTime endTime = new CMyTime();
			int carry = 0;
			// Adds the duration to the start field by field, carrying seconds into minutes and
			// minutes into hours, then wraps the hour past midnight. For example, 23:30:40 plus
			// 1h45m30s gives 01:16:10.
			endTime.Second = (byte)((usage.BeginTime.Second + usedTime.Second) % 60);
			carry = (usage.BeginTime.Second + usedTime.Second) / 60;
			endTime.Minute = (byte)((usage.BeginTime.Minute + usedTime.Minute + carry) % 60);
			carry = (usage.BeginTime.Minute + usedTime.Minute + carry) / 60;
			endTime.Hour = (byte)(usage.BeginTime.Hour + usedTime.Hour + carry);
			if (!(endTime.Hour < 24))
			{
				endTime.Hour %= 24;
			}
			string stBegin = CPubLib.getStrByTime(usage.BeginTime);
			string stEnd = CPubLib.getStrByTime(endTime);
			string stDuration = string.Format("{0:D2}h:{1:D2}m:{2:D2}s", usedTime.Hour, usedTime.Minute, usedTime.Second);
			// The tip stays empty when start and end format alike, such as a zero-second period,
			// and that also stops PaintPoint from drawing it.
			if (stBegin != stEnd)
			{
				tip = DmLanguage.LoadString("from") + " " + stBegin + " " + DmLanguage.LoadString("to") + " " + stEnd + "," + DmLanguage.LoadString("duration") + " " + stDuration;
			}
			return tip;
		}

		/// <summary>
		/// Changes only the grid spacing and does not repaint; call UpdateWnd to redraw.
		/// </summary>
		public void setScale(float scape)
		{
			m_scapeV = scape;
		}

		public void setData(List<CUsageInfo> infoList)
		{
			// Keeps a reference to the caller's list, so later changes to it appear on the next
			// repaint.
			m_infoList = infoList;
			UpdateWnd();
		}

		public void UpdateWnd()
		{
			panelUsage.Invalidate();
		}

		private void panelUsage_MouseDown(object sender, MouseEventArgs e)
		{
			if (SendValue != null)
			{
				SendValue(sender, e);
			}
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
			this.components = new System.ComponentModel.Container();
			this.panelUsage = new System.Windows.Forms.Panel();
			this.toolTipPoint = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// panelUsage
			// 
			this.panelUsage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUsage.Location = new System.Drawing.Point(0, 0);
			this.panelUsage.Name = "panelUsage";
			this.panelUsage.Size = new System.Drawing.Size(794, 205);
			this.panelUsage.TabIndex = 0;
			// 
			// CTimeUsageCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelUsage);
			this.Name = "CTimeUsageCtrl";
			this.Size = new System.Drawing.Size(794, 205);
			this.ResumeLayout(false);

		}
	}
}
