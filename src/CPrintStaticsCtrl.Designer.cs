using System.Drawing;
using System.Windows.Forms;
using DmSpLocalizationMgr;

namespace Dravevex
{
	partial class CPrintStaticsCtrl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelLeakMaxV = new System.Windows.Forms.Label();
            this.labelLeak = new System.Windows.Forms.Label();
            this.labelLeakNfV = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.labelLeakMedV = new System.Windows.Forms.Label();
            this.labelLeakMax = new System.Windows.Forms.Label();
            this.labelLeakMed = new System.Windows.Forms.Label();
            this.labelLeakNf = new System.Windows.Forms.Label();
            this.labelTheraMaxV = new System.Windows.Forms.Label();
            this.labelTheraPres = new System.Windows.Forms.Label();
            this.labelTheraNfV = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.labelTheraMedV = new System.Windows.Forms.Label();
            this.labelTheraMax = new System.Windows.Forms.Label();
            this.labelTheraMed = new System.Windows.Forms.Label();
            this.labelTheraNf = new System.Windows.Forms.Label();
            this.labelAhiV = new System.Windows.Forms.Label();
            this.labelAhiInfo = new System.Windows.Forms.Label();
            this.labelHiV = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.labelAiV = new System.Windows.Forms.Label();
            this.labelAhi = new System.Windows.Forms.Label();
            this.labelAi = new System.Windows.Forms.Label();
            this.labelHi = new System.Windows.Forms.Label();
            this.labelValidDaysV = new System.Windows.Forms.Label();
            this.labelUseInfo = new System.Windows.Forms.Label();
            this.labelAverTimeV = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelTotalDaysV = new System.Windows.Forms.Label();
            this.labelTotalTimeV = new System.Windows.Forms.Label();
            this.labelTotalDays = new System.Windows.Forms.Label();
            this.labelValidDays = new System.Windows.Forms.Label();
            this.labelTotalTime = new System.Windows.Forms.Label();
            this.labelAverTime = new System.Windows.Forms.Label();
            this.labelDateRange = new System.Windows.Forms.Label();
            this.panelStatic = new System.Windows.Forms.Panel();
            this.labelExpMaxV = new System.Windows.Forms.Label();
            this.labelExp = new System.Windows.Forms.Label();
            this.labelExpNfV = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelExpMedV = new System.Windows.Forms.Label();
            this.labelExpMax = new System.Windows.Forms.Label();
            this.labelExpMed = new System.Windows.Forms.Label();
            this.labelExpNf = new System.Windows.Forms.Label();
            this.labelIpapMaxV = new System.Windows.Forms.Label();
            this.labelIpap = new System.Windows.Forms.Label();
            this.labelIpapNfV = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelIpapMedV = new System.Windows.Forms.Label();
            this.labelIpapMax = new System.Windows.Forms.Label();
            this.labelIpapMed = new System.Windows.Forms.Label();
            this.labelIpapNf = new System.Windows.Forms.Label();
            this.panelStatic.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLeakMaxV
            // 
            this.labelLeakMaxV.AutoSize = true;
            this.labelLeakMaxV.Location = new System.Drawing.Point(636, 333);
            this.labelLeakMaxV.Name = "labelLeakMaxV";
            this.labelLeakMaxV.Size = new System.Drawing.Size(0, 12);
            this.labelLeakMaxV.TabIndex = 132;
            // 
            // labelLeak
            // 
            this.labelLeak.Location = new System.Drawing.Point(22, 307);
            this.labelLeak.Name = "labelLeak";
            this.labelLeak.Size = new System.Drawing.Size(394, 19);
            this.labelLeak.TabIndex = 126;
            this.labelLeak.Text = "泄漏(L/min)";
            // 
            // labelLeakNfV
            // 
            this.labelLeakNfV.AutoSize = true;
            this.labelLeakNfV.Location = new System.Drawing.Point(352, 333);
            this.labelLeakNfV.Name = "labelLeakNfV";
            this.labelLeakNfV.Size = new System.Drawing.Size(0, 12);
            this.labelLeakNfV.TabIndex = 131;
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(16, 301);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(862, 2);
            this.groupBox9.TabIndex = 125;
            this.groupBox9.TabStop = false;
            // 
            // labelLeakMedV
            // 
            this.labelLeakMedV.AutoSize = true;
            this.labelLeakMedV.Location = new System.Drawing.Point(105, 333);
            this.labelLeakMedV.Name = "labelLeakMedV";
            this.labelLeakMedV.Size = new System.Drawing.Size(0, 12);
            this.labelLeakMedV.TabIndex = 130;
            // 
            // labelLeakMax
            // 
            this.labelLeakMax.AutoSize = true;
            this.labelLeakMax.Location = new System.Drawing.Point(575, 333);
            this.labelLeakMax.Name = "labelLeakMax";
            this.labelLeakMax.Size = new System.Drawing.Size(47, 12);
            this.labelLeakMax.TabIndex = 129;
            this.labelLeakMax.Text = "最大值:";
            // 
            // labelLeakMed
            // 
            this.labelLeakMed.AutoSize = true;
            this.labelLeakMed.Location = new System.Drawing.Point(50, 333);
            this.labelLeakMed.Name = "labelLeakMed";
            this.labelLeakMed.Size = new System.Drawing.Size(35, 12);
            this.labelLeakMed.TabIndex = 127;
            this.labelLeakMed.Text = "中值:";
            // 
            // labelLeakNf
            // 
            this.labelLeakNf.AutoSize = true;
            this.labelLeakNf.Location = new System.Drawing.Point(279, 333);
            this.labelLeakNf.Name = "labelLeakNf";
            this.labelLeakNf.Size = new System.Drawing.Size(47, 12);
            this.labelLeakNf.TabIndex = 128;
            this.labelLeakNf.Text = "95th值:";
            // 
            // labelTheraMaxV
            // 
            this.labelTheraMaxV.AutoSize = true;
            this.labelTheraMaxV.Location = new System.Drawing.Point(636, 174);
            this.labelTheraMaxV.Name = "labelTheraMaxV";
            this.labelTheraMaxV.Size = new System.Drawing.Size(0, 12);
            this.labelTheraMaxV.TabIndex = 124;
            // 
            // labelTheraPres
            // 
            this.labelTheraPres.Location = new System.Drawing.Point(22, 152);
            this.labelTheraPres.Name = "labelTheraPres";
            this.labelTheraPres.Size = new System.Drawing.Size(394, 20);
            this.labelTheraPres.TabIndex = 118;
            this.labelTheraPres.Text = "治疗压力(L/min)";
            // 
            // labelTheraNfV
            // 
            this.labelTheraNfV.AutoSize = true;
            this.labelTheraNfV.Location = new System.Drawing.Point(352, 174);
            this.labelTheraNfV.Name = "labelTheraNfV";
            this.labelTheraNfV.Size = new System.Drawing.Size(0, 12);
            this.labelTheraNfV.TabIndex = 123;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(16, 142);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(862, 2);
            this.groupBox8.TabIndex = 117;
            this.groupBox8.TabStop = false;
            // 
            // labelTheraMedV
            // 
            this.labelTheraMedV.AutoSize = true;
            this.labelTheraMedV.Location = new System.Drawing.Point(105, 174);
            this.labelTheraMedV.Name = "labelTheraMedV";
            this.labelTheraMedV.Size = new System.Drawing.Size(0, 12);
            this.labelTheraMedV.TabIndex = 122;
            // 
            // labelTheraMax
            // 
            this.labelTheraMax.AutoSize = true;
            this.labelTheraMax.Location = new System.Drawing.Point(575, 174);
            this.labelTheraMax.Name = "labelTheraMax";
            this.labelTheraMax.Size = new System.Drawing.Size(47, 12);
            this.labelTheraMax.TabIndex = 121;
            this.labelTheraMax.Text = "最大值:";
            // 
            // labelTheraMed
            // 
            this.labelTheraMed.AutoSize = true;
            this.labelTheraMed.Location = new System.Drawing.Point(50, 174);
            this.labelTheraMed.Name = "labelTheraMed";
            this.labelTheraMed.Size = new System.Drawing.Size(35, 12);
            this.labelTheraMed.TabIndex = 119;
            this.labelTheraMed.Text = "中值:";
            // 
            // labelTheraNf
            // 
            this.labelTheraNf.AutoSize = true;
            this.labelTheraNf.Location = new System.Drawing.Point(279, 174);
            this.labelTheraNf.Name = "labelTheraNf";
            this.labelTheraNf.Size = new System.Drawing.Size(47, 12);
            this.labelTheraNf.TabIndex = 120;
            this.labelTheraNf.Text = "95th值:";
            // 
            // labelAhiV
            // 
            this.labelAhiV.AutoSize = true;
            this.labelAhiV.Location = new System.Drawing.Point(636, 127);
            this.labelAhiV.Name = "labelAhiV";
            this.labelAhiV.Size = new System.Drawing.Size(0, 12);
            this.labelAhiV.TabIndex = 116;
            // 
            // labelAhiInfo
            // 
            this.labelAhiInfo.Location = new System.Drawing.Point(21, 106);
            this.labelAhiInfo.Name = "labelAhiInfo";
            this.labelAhiInfo.Size = new System.Drawing.Size(394, 23);
            this.labelAhiInfo.TabIndex = 110;
            this.labelAhiInfo.Text = "AHI && AI(events/hr)";
            // 
            // labelHiV
            // 
            this.labelHiV.AutoSize = true;
            this.labelHiV.Location = new System.Drawing.Point(352, 127);
            this.labelHiV.Name = "labelHiV";
            this.labelHiV.Size = new System.Drawing.Size(0, 12);
            this.labelHiV.TabIndex = 115;
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(16, 101);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(862, 2);
            this.groupBox7.TabIndex = 109;
            this.groupBox7.TabStop = false;
            // 
            // labelAiV
            // 
            this.labelAiV.AutoSize = true;
            this.labelAiV.Location = new System.Drawing.Point(105, 127);
            this.labelAiV.Name = "labelAiV";
            this.labelAiV.Size = new System.Drawing.Size(0, 12);
            this.labelAiV.TabIndex = 114;
            // 
            // labelAhi
            // 
            this.labelAhi.AutoSize = true;
            this.labelAhi.Location = new System.Drawing.Point(593, 127);
            this.labelAhi.Name = "labelAhi";
            this.labelAhi.Size = new System.Drawing.Size(29, 12);
            this.labelAhi.TabIndex = 113;
            this.labelAhi.Text = "AHI:";
            // 
            // labelAi
            // 
            this.labelAi.AutoSize = true;
            this.labelAi.Location = new System.Drawing.Point(55, 127);
            this.labelAi.Name = "labelAi";
            this.labelAi.Size = new System.Drawing.Size(23, 12);
            this.labelAi.TabIndex = 111;
            this.labelAi.Text = "AI:";
            // 
            // labelHi
            // 
            this.labelHi.AutoSize = true;
            this.labelHi.Location = new System.Drawing.Point(303, 127);
            this.labelHi.Name = "labelHi";
            this.labelHi.Size = new System.Drawing.Size(23, 12);
            this.labelHi.TabIndex = 112;
            this.labelHi.Text = "HI:";
            // 
            // labelValidDaysV
            // 
            this.labelValidDaysV.AutoSize = true;
            this.labelValidDaysV.Location = new System.Drawing.Point(601, 81);
            this.labelValidDaysV.Name = "labelValidDaysV";
            this.labelValidDaysV.Size = new System.Drawing.Size(0, 12);
            this.labelValidDaysV.TabIndex = 108;
            // 
            // labelUseInfo
            // 
            this.labelUseInfo.Location = new System.Drawing.Point(21, 42);
            this.labelUseInfo.Name = "labelUseInfo";
            this.labelUseInfo.Size = new System.Drawing.Size(394, 22);
            this.labelUseInfo.TabIndex = 100;
            this.labelUseInfo.Text = "使用信息";
            // 
            // labelAverTimeV
            // 
            this.labelAverTimeV.AutoSize = true;
            this.labelAverTimeV.Location = new System.Drawing.Point(601, 63);
            this.labelAverTimeV.Name = "labelAverTimeV";
            this.labelAverTimeV.Size = new System.Drawing.Size(0, 12);
            this.labelAverTimeV.TabIndex = 107;
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(16, 37);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(862, 2);
            this.groupBox6.TabIndex = 99;
            this.groupBox6.TabStop = false;
            // 
            // labelTotalDaysV
            // 
            this.labelTotalDaysV.AutoSize = true;
            this.labelTotalDaysV.Location = new System.Drawing.Point(230, 81);
            this.labelTotalDaysV.Name = "labelTotalDaysV";
            this.labelTotalDaysV.Size = new System.Drawing.Size(0, 12);
            this.labelTotalDaysV.TabIndex = 106;
            // 
            // labelTotalTimeV
            // 
            this.labelTotalTimeV.AutoSize = true;
            this.labelTotalTimeV.Location = new System.Drawing.Point(230, 63);
            this.labelTotalTimeV.Name = "labelTotalTimeV";
            this.labelTotalTimeV.Size = new System.Drawing.Size(0, 12);
            this.labelTotalTimeV.TabIndex = 105;
            // 
            // labelTotalDays
            // 
            this.labelTotalDays.AutoSize = true;
            this.labelTotalDays.Location = new System.Drawing.Point(46, 81);
            this.labelTotalDays.Name = "labelTotalDays";
            this.labelTotalDays.Size = new System.Drawing.Size(107, 12);
            this.labelTotalDays.TabIndex = 103;
            this.labelTotalDays.Text = "总使用天数(days):";
            // 
            // labelValidDays
            // 
            this.labelValidDays.AutoSize = true;
            this.labelValidDays.Location = new System.Drawing.Point(380, 81);
            this.labelValidDays.Name = "labelValidDays";
            this.labelValidDays.Size = new System.Drawing.Size(137, 12);
            this.labelValidDays.TabIndex = 104;
            this.labelValidDays.Text = "有效使用天数(>4hours):";
            // 
            // labelTotalTime
            // 
            this.labelTotalTime.AutoSize = true;
            this.labelTotalTime.Location = new System.Drawing.Point(22, 63);
            this.labelTotalTime.Name = "labelTotalTime";
            this.labelTotalTime.Size = new System.Drawing.Size(131, 12);
            this.labelTotalTime.TabIndex = 101;
            this.labelTotalTime.Text = "总使用时间(hh:mm:ss):";
            // 
            // labelAverTime
            // 
            this.labelAverTime.AutoSize = true;
            this.labelAverTime.Location = new System.Drawing.Point(374, 63);
            this.labelAverTime.Name = "labelAverTime";
            this.labelAverTime.Size = new System.Drawing.Size(143, 12);
            this.labelAverTime.TabIndex = 102;
            this.labelAverTime.Text = "平均使用时间(hh:mm:ss):";
            // 
            // labelDateRange
            // 
            this.labelDateRange.Location = new System.Drawing.Point(14, 10);
            this.labelDateRange.Name = "labelDateRange";
            this.labelDateRange.Size = new System.Drawing.Size(652, 24);
            this.labelDateRange.TabIndex = 88;
            // 
            // panelStatic
            // 
            this.panelStatic.Controls.Add(this.labelExpMaxV);
            this.panelStatic.Controls.Add(this.labelExp);
            this.panelStatic.Controls.Add(this.labelExpNfV);
            this.panelStatic.Controls.Add(this.groupBox2);
            this.panelStatic.Controls.Add(this.labelExpMedV);
            this.panelStatic.Controls.Add(this.labelExpMax);
            this.panelStatic.Controls.Add(this.labelExpMed);
            this.panelStatic.Controls.Add(this.labelExpNf);
            this.panelStatic.Controls.Add(this.labelIpapMaxV);
            this.panelStatic.Controls.Add(this.labelIpap);
            this.panelStatic.Controls.Add(this.labelIpapNfV);
            this.panelStatic.Controls.Add(this.groupBox1);
            this.panelStatic.Controls.Add(this.labelIpapMedV);
            this.panelStatic.Controls.Add(this.labelIpapMax);
            this.panelStatic.Controls.Add(this.labelIpapMed);
            this.panelStatic.Controls.Add(this.labelIpapNf);
            this.panelStatic.Controls.Add(this.labelLeakMaxV);
            this.panelStatic.Controls.Add(this.labelLeak);
            this.panelStatic.Controls.Add(this.labelLeakNfV);
            this.panelStatic.Controls.Add(this.groupBox9);
            this.panelStatic.Controls.Add(this.labelLeakMedV);
            this.panelStatic.Controls.Add(this.labelDateRange);
            this.panelStatic.Controls.Add(this.labelLeakMax);
            this.panelStatic.Controls.Add(this.labelLeakMed);
            this.panelStatic.Controls.Add(this.labelLeakNf);
            this.panelStatic.Controls.Add(this.labelTheraMaxV);
            this.panelStatic.Controls.Add(this.labelTheraPres);
            this.panelStatic.Controls.Add(this.labelTheraNfV);
            this.panelStatic.Controls.Add(this.groupBox8);
            this.panelStatic.Controls.Add(this.labelTheraMedV);
            this.panelStatic.Controls.Add(this.labelAverTime);
            this.panelStatic.Controls.Add(this.labelTheraMax);
            this.panelStatic.Controls.Add(this.labelTotalTime);
            this.panelStatic.Controls.Add(this.labelTheraMed);
            this.panelStatic.Controls.Add(this.labelValidDays);
            this.panelStatic.Controls.Add(this.labelTheraNf);
            this.panelStatic.Controls.Add(this.labelTotalDays);
            this.panelStatic.Controls.Add(this.labelAhiV);
            this.panelStatic.Controls.Add(this.labelTotalTimeV);
            this.panelStatic.Controls.Add(this.labelAhiInfo);
            this.panelStatic.Controls.Add(this.labelTotalDaysV);
            this.panelStatic.Controls.Add(this.labelHiV);
            this.panelStatic.Controls.Add(this.groupBox6);
            this.panelStatic.Controls.Add(this.groupBox7);
            this.panelStatic.Controls.Add(this.labelAverTimeV);
            this.panelStatic.Controls.Add(this.labelAiV);
            this.panelStatic.Controls.Add(this.labelUseInfo);
            this.panelStatic.Controls.Add(this.labelAhi);
            this.panelStatic.Controls.Add(this.labelValidDaysV);
            this.panelStatic.Controls.Add(this.labelAi);
            this.panelStatic.Controls.Add(this.labelHi);
            this.panelStatic.Location = new System.Drawing.Point(0, 0);
            this.panelStatic.Name = "panelStatic";
            this.panelStatic.Size = new System.Drawing.Size(898, 355);
            this.panelStatic.TabIndex = 133;
            // 
            // labelExpMaxV
            // 
            this.labelExpMaxV.AutoSize = true;
            this.labelExpMaxV.Location = new System.Drawing.Point(638, 279);
            this.labelExpMaxV.Name = "labelExpMaxV";
            this.labelExpMaxV.Size = new System.Drawing.Size(0, 12);
            this.labelExpMaxV.TabIndex = 148;
            // 
            // labelExp
            // 
            this.labelExp.Location = new System.Drawing.Point(24, 257);
            this.labelExp.Name = "labelExp";
            this.labelExp.Size = new System.Drawing.Size(394, 20);
            this.labelExp.TabIndex = 142;
            this.labelExp.Text = "呼气压力(L/min)";
            // 
            // labelExpNfV
            // 
            this.labelExpNfV.AutoSize = true;
            this.labelExpNfV.Location = new System.Drawing.Point(354, 279);
            this.labelExpNfV.Name = "labelExpNfV";
            this.labelExpNfV.Size = new System.Drawing.Size(0, 12);
            this.labelExpNfV.TabIndex = 147;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(18, 247);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(862, 2);
            this.groupBox2.TabIndex = 141;
            this.groupBox2.TabStop = false;
            // 
            // labelExpMedV
            // 
            this.labelExpMedV.AutoSize = true;
            this.labelExpMedV.Location = new System.Drawing.Point(107, 279);
            this.labelExpMedV.Name = "labelExpMedV";
            this.labelExpMedV.Size = new System.Drawing.Size(0, 12);
            this.labelExpMedV.TabIndex = 146;
            // 
            // labelExpMax
            // 
            this.labelExpMax.AutoSize = true;
            this.labelExpMax.Location = new System.Drawing.Point(577, 279);
            this.labelExpMax.Name = "labelExpMax";
            this.labelExpMax.Size = new System.Drawing.Size(47, 12);
            this.labelExpMax.TabIndex = 145;
            this.labelExpMax.Text = "最大值:";
            // 
            // labelExpMed
            // 
            this.labelExpMed.AutoSize = true;
            this.labelExpMed.Location = new System.Drawing.Point(52, 279);
            this.labelExpMed.Name = "labelExpMed";
            this.labelExpMed.Size = new System.Drawing.Size(35, 12);
            this.labelExpMed.TabIndex = 143;
            this.labelExpMed.Text = "中值:";
            // 
            // labelExpNf
            // 
            this.labelExpNf.AutoSize = true;
            this.labelExpNf.Location = new System.Drawing.Point(281, 279);
            this.labelExpNf.Name = "labelExpNf";
            this.labelExpNf.Size = new System.Drawing.Size(47, 12);
            this.labelExpNf.TabIndex = 144;
            this.labelExpNf.Text = "95th值:";
            // 
            // labelIpapMaxV
            // 
            this.labelIpapMaxV.AutoSize = true;
            this.labelIpapMaxV.Location = new System.Drawing.Point(638, 230);
            this.labelIpapMaxV.Name = "labelIpapMaxV";
            this.labelIpapMaxV.Size = new System.Drawing.Size(0, 12);
            this.labelIpapMaxV.TabIndex = 140;
            // 
            // labelIpap
            // 
            this.labelIpap.Location = new System.Drawing.Point(24, 202);
            this.labelIpap.Name = "labelIpap";
            this.labelIpap.Size = new System.Drawing.Size(394, 20);
            this.labelIpap.TabIndex = 134;
            this.labelIpap.Text = "吸气压力(L/min)";
            // 
            // labelIpapNfV
            // 
            this.labelIpapNfV.AutoSize = true;
            this.labelIpapNfV.Location = new System.Drawing.Point(354, 230);
            this.labelIpapNfV.Name = "labelIpapNfV";
            this.labelIpapNfV.Size = new System.Drawing.Size(0, 12);
            this.labelIpapNfV.TabIndex = 139;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(18, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 2);
            this.groupBox1.TabIndex = 133;
            this.groupBox1.TabStop = false;
            // 
            // labelIpapMedV
            // 
            this.labelIpapMedV.AutoSize = true;
            this.labelIpapMedV.Location = new System.Drawing.Point(107, 230);
            this.labelIpapMedV.Name = "labelIpapMedV";
            this.labelIpapMedV.Size = new System.Drawing.Size(0, 12);
            this.labelIpapMedV.TabIndex = 138;
            // 
            // labelIpapMax
            // 
            this.labelIpapMax.AutoSize = true;
            this.labelIpapMax.Location = new System.Drawing.Point(577, 230);
            this.labelIpapMax.Name = "labelIpapMax";
            this.labelIpapMax.Size = new System.Drawing.Size(47, 12);
            this.labelIpapMax.TabIndex = 137;
            this.labelIpapMax.Text = "最大值:";
            // 
            // labelIpapMed
            // 
            this.labelIpapMed.AutoSize = true;
            this.labelIpapMed.Location = new System.Drawing.Point(52, 230);
            this.labelIpapMed.Name = "labelIpapMed";
            this.labelIpapMed.Size = new System.Drawing.Size(35, 12);
            this.labelIpapMed.TabIndex = 135;
            this.labelIpapMed.Text = "中值:";
            // 
            // labelIpapNf
            // 
            this.labelIpapNf.AutoSize = true;
            this.labelIpapNf.Location = new System.Drawing.Point(281, 230);
            this.labelIpapNf.Name = "labelIpapNf";
            this.labelIpapNf.Size = new System.Drawing.Size(47, 12);
            this.labelIpapNf.TabIndex = 136;
            this.labelIpapNf.Text = "95th值:";
            // 
            // CPrintStaticsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelStatic);
            this.Name = "CPrintStaticsCtrl";
            this.Size = new System.Drawing.Size(898, 355);
            this.panelStatic.ResumeLayout(false);
            this.panelStatic.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private Label labelLeakMaxV;
        private Label labelLeak;
        private Label labelLeakNfV;
        private GroupBox groupBox9;
        private Label labelLeakMedV;
        private Label labelLeakMax;
        private Label labelLeakMed;
        private Label labelLeakNf;
        private Label labelTheraMaxV;
        private Label labelTheraPres;
        private Label labelTheraNfV;
        private GroupBox groupBox8;
        private Label labelTheraMedV;
        private Label labelTheraMax;
        private Label labelTheraMed;
        private Label labelTheraNf;
        private Label labelAhiV;
        private Label labelAhiInfo;
        private Label labelHiV;
        private GroupBox groupBox7;
        private Label labelAiV;
        private Label labelAhi;
        private Label labelAi;
        private Label labelHi;
        private Label labelValidDaysV;
        private Label labelUseInfo;
        private Label labelAverTimeV;
        private GroupBox groupBox6;
        private Label labelTotalDaysV;
        private Label labelTotalTimeV;
        private Label labelTotalDays;
        private Label labelValidDays;
        private Label labelTotalTime;
        private Label labelAverTime;
        private Label labelDateRange;
        private Panel panelStatic;
        private Label labelExpMaxV;
        private Label labelExp;
        private Label labelExpNfV;
        private GroupBox groupBox2;
        private Label labelExpMedV;
        private Label labelExpMax;
        private Label labelExpMed;
        private Label labelExpNf;
        private Label labelIpapMaxV;
        private Label labelIpap;
        private Label labelIpapNfV;
        private GroupBox groupBox1;
        private Label labelIpapMedV;
        private Label labelIpapMax;
        private Label labelIpapMed;
        private Label labelIpapNf;
	}//end CPrintStaticsCtrl
}//end Dravevex
