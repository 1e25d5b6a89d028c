/*
 * A Windows Forms control that paints a vertical value scale and a colour legend onto a docked
 * panel, with a two-line name and unit label above the legend. Callers set the range with
 * setScale, the legend kind with setEdfType and the label with setData; setData also refreshes
 * legend names and invalidates the panel, whose Paint handler runs DrawScale and then DrawRect.
 * The legend tables are static, so all instances share them. LoadLan builds them on its first call
 * and only renames them after that. The static colour getters read those same tables.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DmFont = PubLib.DmFont;
using DmSpLocalizationMgr;

namespace Dravevex
{
	public class LeftScaleCtl : CBaseCtrl
	{
		private System.Windows.Forms.Panel panelScale;

		/// <summary>
		/// Scale state read only at paint time. The defaults 0..10 with step 5 give three ticks
		/// labelled 10, 5 and 0.
		/// </summary>
		private float          m_minV  = 0 ;
		private float          m_maxV  = 10 ;
		private float          m_scapeV= 5 ;
		/// <summary>
		/// Stays null until the first LoadLan call on any instance. LoadLan uses its first slot as
		/// the marker that every table has been built.
		/// </summary>
		private static CEveColor[] m_eveColor=new CEveColor[2];
		private static CEveColor[] m_ahiColor=new CEveColor[2];
		private static CEveColor[] m_presColor=new CEveColor[3];
		private static CEveColor[] m_apColor =new CEveColor[2];
		private static CEveColor[] m_sColor  =new CEveColor[2];
		private static CEveColor[] m_tColor  =new CEveColor[2];
		private static CEveColor[] m_stColor =new CEveColor[2];
		private static CEveColor[] m_sautoColor =new CEveColor[4];
		private	EdfLogic.CEdfLogic m_logic=new EdfLogic.CEdfLogic();
		/// <summary>
		/// Chooses both the legend table and the legend drawing style. EDF_UNKNOW maps to an empty
		/// table, so no legend is drawn.
		/// </summary>
		private EDFTYPE_E m_edfType=EDFTYPE_E.EDF_UNKNOW;
		private System.Windows.Forms.Label labelName;
		private System.ComponentModel.IContainer components=null;

		public LeftScaleCtl()
		{
			InitializeComponent();
			this.BackColor=CMyPubData.GraphBackColor();
			this.Load+=new EventHandler(LeftScaleCtl_Load);
			this.panelScale.Paint+=new System.Windows.Forms.PaintEventHandler(this.panelScale_Paint);
		}

		protected override void InitMultiCtl()
		{
			LoadLan();
		}

		private void LeftScaleCtl_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Leaves the control's own type unchanged. Callers pass the result to setEdfType, and
		/// unmapped modes give EDF_UNKNOW.
		/// </summary>
		public EDFTYPE_E GetEdfTypeByMode(EdfLogic.APMODE_E mode)
		{
			EDFTYPE_E edfType=EDFTYPE_E.EDF_UNKNOW;
			switch(mode)
			{
				case EdfLogic.APMODE_E.MODE_APAP:
					edfType=EDFTYPE_E.EDF_APAP;
					break;
				case EdfLogic.APMODE_E.MODE_S:
					edfType=EDFTYPE_E.EDF_S;
					break;
				case EdfLogic.APMODE_E.MODE_AUTOST:
					edfType=EDFTYPE_E.EDF_S_AUTO;
					break;
				case EdfLogic.APMODE_E.MODE_T:
					edfType=EDFTYPE_E.EDF_T;
					break;
				case EdfLogic.APMODE_E.MODE_ST:
					edfType=EDFTYPE_E.EDF_ST;
					break;
			}
			return edfType;
		}
		/// <summary>
		/// The first call creates entries with fixed colours. Later calls only reload names for the
		/// current language, so colours never change after creation. The m_ahiColor names come from
		/// CEdfParams fields and are set only on the first call.
		/// </summary>
		public void LoadLan()
		{
			if(m_eveColor[0]==null)
			{
				m_eveColor[0]=new CEveColor(DmLanguage.LoadString("hypopnea"),Color.FromArgb(121,128,183)) ;
				m_eveColor[1]=new CEveColor(DmLanguage.LoadString("obstrctive"),Color.FromArgb(235,164,72)) ;
				m_ahiColor[0]=new CEveColor(PubLib.CEdfParams.strAhi,Color.FromArgb(121,128,183)) ;
				m_ahiColor[1]=new CEveColor(PubLib.CEdfParams.strAi,Color.FromArgb(235,164,72)) ;
				m_presColor[0]=new CEveColor(DmLanguage.LoadString("maxvalue"),Color.FromArgb(231,145,116)) ;
				m_presColor[1]=new CEveColor(DmLanguage.LoadString("ninefive"),Color.FromArgb(25,153,177)) ;
				m_presColor[2]=new CEveColor(DmLanguage.LoadString("median"),Color.FromArgb(77,179,158)) ;
				m_apColor[0]=new CEveColor(DmLanguage.LoadString("maxpres"),Color.FromArgb(32,169,120)) ;
				m_apColor[1]=new CEveColor(DmLanguage.LoadString("minpres"),Color.FromArgb(221,79,42)) ;
				m_sColor[0]=new CEveColor(DmLanguage.LoadString("ipap"),Color.FromArgb(32,169,120)) ;
				m_sColor[1]=new CEveColor(DmLanguage.LoadString("epap"),Color.FromArgb(221,79,42)) ;
				m_tColor[0]=new CEveColor(DmLanguage.LoadString("ipap"),Color.FromArgb(32,169,120)) ;
				m_tColor[1]=new CEveColor(DmLanguage.LoadString("epap"),Color.FromArgb(221,79,42)) ;
				m_stColor[0]=new CEveColor(DmLanguage.LoadString("ipap"),Color.FromArgb(32,169,120)) ;
				m_stColor[1]=new CEveColor(DmLanguage.LoadString("epap"),Color.FromArgb(221,79,42)) ;
				m_sautoColor[0]=new CEveColor(DmLanguage.LoadString("ipap"),Color.FromArgb(32,169,120)) ;
				m_sautoColor[1]=new CEveColor(DmLanguage.LoadString("epap"),Color.FromArgb(221,79,42)) ;
				m_sautoColor[2]=new CEveColor(DmLanguage.LoadString("insp"),Color.Blue) ;
				m_sautoColor[3]=new CEveColor(DmLanguage.LoadString("exp"),Color.FromArgb(0,0,150)) ;
			}
			else
			{
				m_eveColor[0].Name=DmLanguage.LoadString("hypopnea") ;
				m_eveColor[1].Name=DmLanguage.LoadString("obstrctive") ;
				m_presColor[0].Name=DmLanguage.LoadString("maxvalue") ;
				m_presColor[1].Name=DmLanguage.LoadString("ninefive") ;
				m_presColor[2].Name=DmLanguage.LoadString("median") ;
				m_apColor[0].Name=DmLanguage.LoadString("maxpres") ;
				m_apColor[1].Name=DmLanguage.LoadString("minpres") ;
				m_sColor[0].Name=DmLanguage.LoadString("ipap") ;
				m_sColor[1].Name=DmLanguage.LoadString("epap") ;
				m_tColor[0].Name=DmLanguage.LoadString("ipap") ;
				m_tColor[1].Name=DmLanguage.LoadString("epap") ;
				m_stColor[0].Name=DmLanguage.LoadString("ipap") ;
				m_stColor[1].Name=DmLanguage.LoadString("epap") ;
				m_sautoColor[0].Name=DmLanguage.LoadString("ipap") ;
				m_sautoColor[1].Name=DmLanguage.LoadString("epap") ;
				m_sautoColor[2].Name=DmLanguage.LoadString("insp") ;
				m_sautoColor[3].Name=DmLanguage.LoadString("exp") ;
			}
		}
		private void panelScale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			lock(e.Graphics)
				this.Draw(e.Graphics);
		}

		private void Draw(Graphics graph)
		{
			DrawScale(graph) ;
			DrawRect( graph) ;
		}

		private void DrawScale(Graphics graph)
		{
			float   leftV    = 0 ;
			float   everyPix = 0 ;
			try
			{
				// Number of intervals between the top and bottom ticks. For example, 0..20 with
				// step 5 gives 4. A zero step gives 0: a float divided by it is infinite, no error.
				leftV = PubLib.CPubLib.IsZero(m_scapeV)?0:(m_maxV-m_minV)/m_scapeV ;
			}
			catch(Exception exp)
			{
				PubLib.CPubLib.ExceptionLog(exp);
			}
			try
			{
				// Pixels per interval. A 5-pixel margin is kept at the top and at the bottom. With
				// Height 170 and 4 intervals this is (170-10)/4 = 40, so ticks fall at y 5, 45,
				// 85, 125 and 165 with labels 20, 15, 10, 5 and 0. With no interval it is 0: one tick.
				everyPix = PubLib.CPubLib.IsZero(leftV)?0:(panelScale.Height-10)/leftV ;
			}
			catch(Exception exp)
			{
				PubLib.CPubLib.ExceptionLog(exp);
			}
			Pen scalePen=new Pen(Color.Black ,(float)0.5) ;
			Font scaleFont=DmFont.defaultFont_8F ;
			for(int i=0;i<leftV+1;i++)
			{
				// Each tick is 5 pixels long and ends at the right edge of the panel.
				PointF org=new PointF(panelScale.Width-5,i*everyPix+5) ;
				PointF dst=new PointF(panelScale.Width,i*everyPix+5) ;
				graph.DrawLine(scalePen,org,dst) ;
				float fTemp=m_maxV-i*m_scapeV ;
				// A value that CPubLib.IsZero reports as zero is printed as a plain "0" rather
				// than its float text.
				string str=PubLib.CPubLib.IsZero(fTemp)?"0":fTemp.ToString() ;
				// The label sits 30 pixels left of the tick and is raised 6 pixels so it centres
				// roughly on the tick.
				graph.DrawString(str,scaleFont,Brushes.Black,new PointF(dst.X-30,dst.Y-6)) ;
			}
			// The vertical axis runs at the last pixel column, from the top tick down to the
			// bottom tick.
			graph.DrawLine(scalePen,new PointF(panelScale.Width-1,5),new PointF(panelScale.Width-1,leftV*everyPix+5)) ;
			scalePen.Dispose() ;
		}

		/// <summary>
		/// Legend rows start 20 pixels below the name label and are 20 pixels apart. A taller label
		/// therefore pushes the whole legend down.
		/// </summary>
		private void DrawRect(Graphics graph)
		{
			Font drawFont=DmFont.defaultFont_8F ;
			int x=labelName.Location.X ;
			int y=labelName.Height+20 ;
			int rHeight=15 ;
			int joinV=20 ;

			CEveColor[] c=GetEveColor();
			int len=c.Length ;
			for(int j=0;j<len;j++)
			{
				// Pressure-curve types draw a 15-pixel-thick swatch. Event types draw a thin
				// 5-pixel bar. Every other type fills a 15×20 rectangle. The text is always drawn
				// 40 pixels right of x, in the entry's colour.
				if(m_edfType==EDFTYPE_E.EDF_APAP || m_edfType==EDFTYPE_E.EDF_S || m_edfType==EDFTYPE_E.EDF_T
					|| m_edfType==EDFTYPE_E.EDF_ST || 
					m_edfType==EDFTYPE_E.EDF_S_AUTO)//压力线
				{
					using(Pen pen=new Pen(c[j].MyColor,15))
						graph.DrawLine(pen, new Point(x+25,y+j*joinV+10), new Point(x+25+rHeight,y+j*joinV+10)) ;
				}
				else if(m_edfType==EDFTYPE_E.EDF_EVE)
				{
					using(Pen pen=new Pen(c[j].MyColor,5))
						graph.DrawLine(pen, new Point(x+5,y+j*joinV+10), new Point(x+15,y+j*joinV+10)) ;
				}
				else
				{
					using(SolidBrush brush=new SolidBrush(c[j].MyColor))
						graph.FillRectangle(brush,new Rectangle(x,y+j*joinV,rHeight,joinV)) ;
				}
				using(SolidBrush brush=new SolidBrush(c[j].MyColor))
					graph.DrawString(c[j].Name,drawFont,brush,x+rHeight+25,y+j*joinV+4) ;
			}
		}
		/// <summary>
		/// Pressure and leak share one table. Any type not listed returns an empty array, so
		/// DrawRect's loop does nothing. The returned array is the shared static table itself.
		/// </summary>
		private CEveColor[] GetEveColor()
		{
			CEveColor[] c=new CEveColor[0] ;
			switch(m_edfType)
			{
				case EDFTYPE_E.EDF_EVE:
					c=m_eveColor ;
					break ;
				case EDFTYPE_E.EDF_AHI:
					c=m_ahiColor ;
					break ;
				case EDFTYPE_E.EDF_PRES:
				case EDFTYPE_E.EDF_LEAK:
					c=m_presColor ;
					break ;
				case EDFTYPE_E.EDF_APAP:
					c=m_apColor ;
					break ;
				case EDFTYPE_E.EDF_S:
					c=m_sColor ;
					break ;
				case EDFTYPE_E.EDF_S_AUTO:
					c=m_sautoColor ;
					break ;
				case EDFTYPE_E.EDF_T:
					c=m_tColor ;
					break ;
				case EDFTYPE_E.EDF_ST:
					c=m_stColor ;
					break ;
			}
			return c ;
		}
		/// <summary>
		/// Does not repaint. The new range appears on the next paint, for example after UpdateWnd
		/// or setData.
		/// </summary>
		public void setScale(float minV,float maxV,float scapeV) 
		{
			m_minV   = minV ;
			m_maxV   = maxV ;
			m_scapeV = scapeV ;
		}

		public void setData(string name,string unit) 
		{
			// The newline makes the AutoSize label two lines tall. DrawRect reads that height to
			// place the legend.
			labelName.Text=name+"\n"+unit ;
			LoadLan() ;
			UpdateWnd() ;
		}
		public void UpdateWnd()
		{
			panelScale.Invalidate() ;
		}
		/// <summary>
		/// Does not invalidate. A call to UpdateWnd or setData is needed for the legend to change
		/// on screen.
		/// </summary>
		public void setEdfType(EDFTYPE_E type)
		{
			m_edfType=type ;
		}
		public void setLogic(EdfLogic.CEdfLogic logic)
		{
			m_logic=logic ;
		}
		/// <summary>
		/// The static getters index tables that LoadLan fills. Before any instance has run LoadLan
		/// the slots are null, and reading MyColor throws NullReferenceException.
		/// </summary>
		public static Color getHypopneaColor()
		{
			return m_eveColor[0].MyColor ;
		}
		public static Color getApneaColor()
		{
			return m_eveColor[1].MyColor ;
		}
		public static Color getAiColor()
		{
			return m_ahiColor[1].MyColor ;
		}
		public static Color getAhiColor()
		{
			return m_ahiColor[0].MyColor ;
		}
		public static Color getMedColor()
		{
			return m_presColor[2].MyColor ;
		}
		public static Color getNfColor()
		{
			return m_presColor[1].MyColor ;
		}
		public static Color getMaxColor()
		{
			return m_presColor[0].MyColor ;
		}
		public static Color getMinPresColor()
		{
			return m_apColor[1].MyColor ;
		}
		public static Color getMaxPresColor()
		{
			return m_apColor[0].MyColor ;
		}
		/// <summary>
		/// The inspiration and expiration colours are taken from the S-auto table, slots 3 and 2.
		/// </summary>
		public static Color getExpPresColor()
		{
			return m_sautoColor[3].MyColor ;
		}
		public static Color getInspPresColor()
		{
			return m_sautoColor[2].MyColor ;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelScale = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.panelScale.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelScale
			// 
			this.panelScale.BackColor = System.Drawing.Color.FromArgb(165, 207, 230);
			this.panelScale.Controls.Add(this.labelName);
			this.panelScale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelScale.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.panelScale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.panelScale.Location = new System.Drawing.Point(0, 0);
			this.panelScale.Name = "panelScale";
			this.panelScale.Size = new System.Drawing.Size(150, 170);
			this.panelScale.TabIndex = 2;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(0, 0);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(0, 17);
			this.labelName.TabIndex = 3;
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LeftScaleCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelScale);
			this.Name = "LeftScaleCtl";
			this.Size = new System.Drawing.Size(150, 170);
			this.panelScale.ResumeLayout(false);
			this.panelScale.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
