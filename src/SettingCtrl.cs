/*
 * A details-view list shows one row per recorded day with that day's device settings. setData is
 * the only way rows get in: it clears the list, then builds each row from the logic object's
 * settings and mode for that date. Pressure cells are filled only for the modes that use them and
 * are left empty otherwise. On Load and on every resize, the control's width is split evenly
 * across the columns, never below COLUMN_WIDTH_MIN, and the ColumnWidthChanging handler holds user
 * drags to that same floor. Header texts come from LoadLan, which the InitMultiCtl override calls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using EdfLogic;
using PubLib;
using DmSpLocalizationMgr;
using System.Drawing;

namespace Dravevex
{
    public class SettingCtrl : CBaseCtrl
    {
        /// <summary>
        /// One floor shared by the even width split and the drag limit, so the two always agree.
        /// </summary>
        private int COLUMN_WIDTH_MIN = 120;
        /// <summary>
        /// Last row clicked, so a click on blank space can bring the selection back to it.
        /// </summary>
        ListViewItem m_selectItem = null;

        private System.ComponentModel.IContainer components = null;
        private ListView listViewSet;
        private ColumnHeader headDate;
        private ColumnHeader headMode;
        private ColumnHeader headXilef;
        private ColumnHeader headSetPres;
        private ColumnHeader headMinPres;
        private ColumnHeader headMaxPres;
        private ColumnHeader headAbsorbSensitivity;
        private ColumnHeader headExpirationSensitivity;
        private ColumnHeader headAbsorbRate;
        private ColumnHeader headIpap;
        private ColumnHeader headEpap;
        private ColumnHeader headPresSup;

        public SettingCtrl()
            :base()
        {
            InitializeComponent();

            // These are subscribed after InitializeComponent, so the designer's Size assignment
            // does not start a width pass.
            Load += SettingCtrl_Load;
            listViewSet.MouseDown += listViewSet_MouseDown;
            SizeChanged += SettingCtrl_SizeChanged;
        }

        private void SettingCtrl_SizeChanged(object sender, EventArgs e)
        {
            InitListViewColumns();
        }

        private void listViewSet_MouseDown(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null only over empty space. FullRowSelect lets a click on any cell
            // of a row hit that row.
            ListViewItem item = listViewSet.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                if (m_selectItem != null)
                {
                    // Marks the remembered row as selected again and takes focus off it, so a row
                    // stays highlighted after a click outside the rows.
                    m_selectItem.Selected = true;
                    m_selectItem.Focused = false;
                }
            }
            else
            {
                m_selectItem = item;
            }
        }

        private void SettingCtrl_Load(object sender, EventArgs e)
        {
            InitFont();
            SetTextAlign(HorizontalAlignment.Center);
            InitListViewColumns();
        }

        /// <summary>
        /// Rows 0, 2, 4 and so on get LawnGreen and odd rows get Gainsboro. It colours only the
        /// items present now, and setData builds new items, so call this after setData.
        /// </summary>
        public void BackColorChange()
        {
            for (int i = 0; i < listViewSet.Items.Count; i++)
            {
                if (i % 2 == 0)
                {
                    for (int j = 0; j < listViewSet.Items[i].SubItems.Count; j++)
                    {
                        listViewSet.Items[i].SubItems[j].BackColor = System.Drawing.Color.LawnGreen;
                    }

                }
                else
                {
                    for (int m = 0; m < listViewSet.Items[i].SubItems.Count; m++)
                    {
                        listViewSet.Items[i].SubItems[m].BackColor = System.Drawing.Color.Gainsboro;
                    }
                }
            }
        }

        protected override void InitMultiCtl()
        {
            LoadLan();
        }

        /// <summary>
        /// 加载语言文本
        /// </summary>
        public void LoadLan()
        {
            // Units and allowed ranges are appended outside the localized strings, so they read
            // the same in every language.
            headDate.Text = DmLanguage.LoadString("date");
            headMode.Text = DmLanguage.LoadString("mode");
            headSetPres.Text = DmLanguage.LoadString("setpres") + "(hPa)";
            headMinPres.Text = DmLanguage.LoadString("minpres") + "(hPa)";
            headMaxPres.Text = DmLanguage.LoadString("maxpres") + "(hPa)";
            headXilef.Text = DmLanguage.LoadString("xilef") + "(0～3)";
            headAbsorbSensitivity.Text = DmLanguage.LoadString("Isens") + "(1～5)";
            headExpirationSensitivity.Text = DmLanguage.LoadString("Esens") + "(1～5)";
            headAbsorbRate.Text = DmLanguage.LoadString("Irate") + "(1～3)";
            headIpap.Text = DmLanguage.LoadString("ipap") + "(hPa/cmH2O)";
            headEpap.Text = DmLanguage.LoadString("epap") + "(hPa/cmH2O)";
            headPresSup.Text = DmLanguage.LoadString("pressup") + "(hPa)";
        }

        private void InitFont()
        {
            this.listViewSet.Font = DmFont.defaultFont_9F;
        }

        /// <summary>
        /// The IPAP, EPAP and pressure-support headers are not set here and keep the Center
        /// alignment the designer gave them.
        /// </summary>
        private void SetTextAlign(HorizontalAlignment align)
        {
            headDate.TextAlign = align;
            headMode.TextAlign = align;
            headSetPres.TextAlign = align;
            headMinPres.TextAlign = align;
            headMaxPres.TextAlign = align;
            headXilef.TextAlign = align;
            headAbsorbSensitivity.TextAlign = align;
            headExpirationSensitivity.TextAlign = align;
            headAbsorbRate.TextAlign = align;
        }

        private void InitListViewColumns()
        {
            Size size = this.Size;
            int columnCount = this.listViewSet.Columns.Count;
            // Integer division, for example 1277 / 12 = 106. That is below 120, so every column
            // becomes 120, for 1440 in total, wider than the control.
            int columnWidth = size.Width / columnCount;
            columnWidth = columnWidth > COLUMN_WIDTH_MIN ? columnWidth : COLUMN_WIDTH_MIN;

            for (int i = 0; i < columnCount; i++)
            {
                this.listViewSet.Columns[i].Width = columnWidth;
            }
        }

        public void setData(List<CMyDate> dateList, CEdfLogic logic)
        {
            // Old rows are dropped first, and rows follow the order of dateList.
            this.listViewSet.Items.Clear();

            foreach (CMyDate date in dateList)
            {
                // This changes the year on the caller's own date object, before it is used for the
                // lookups and the row label.
                if (date.Year < CPubLib.MinYear())
                    date.Year += CPubLib.BaseYear();

                CSettingInfo settingInfo = logic.GetValueUnit(date);
                APMODE_E mode = logic.GetApMode(date);

                ListViewItem item = new ListViewItem();
                item.Text = CPubLib.getStrByDate(date, true);
                // Sub-items must be added in the designer's column order: mode, set, min, max,
                // relief, the two sensitivities, rate, IPAP, EPAP, support.
                item.SubItems.Add(CEdfLogic.GetModeNameByMode(mode));
                // "f1" gives one decimal place, so 10 is shown as "10.0". Set pressure appears
                // only for CPAP.
                item.SubItems.Add(mode == APMODE_E.APMODE_CPAP ? settingInfo.SetPres.ToString("f1") : string.Empty);
                item.SubItems.Add((mode == APMODE_E.APMODE_AUTOPAP || mode == APMODE_E.APMODE_AUTOSPRINT) ? settingInfo.MinPres.ToString("f1") : string.Empty);
                item.SubItems.Add((mode == APMODE_E.APMODE_AUTOPAP || mode == APMODE_E.APMODE_AUTOSPRINT) ? settingInfo.MaxPres.ToString("f1") : string.Empty);
                // These four settings are shown for every mode, with default formatting.
                item.SubItems.Add(settingInfo.Xilef.ToString());
                item.SubItems.Add(settingInfo.AbsorbSensitivity.ToString());
                item.SubItems.Add(settingInfo.ExpirationSensitivity.ToString());
                item.SubItems.Add(settingInfo.AbsorbRate.ToString());
                // Bilevel modes show MaxPres under the IPAP column and MinPres under the EPAP
                // column.
                item.SubItems.Add((mode == APMODE_E.APMODE_BILEVELPRESSURE || mode == APMODE_E.APMODE_BILEVELPLUS || mode == APMODE_E.APMODE_BILEVELSTP) ? settingInfo.MaxPres.ToString("f1") : string.Empty);
                item.SubItems.Add((mode == APMODE_E.APMODE_BILEVELPRESSURE || mode == APMODE_E.APMODE_BILEVELPLUS || mode == APMODE_E.APMODE_BILEVELSTP) ? settingInfo.MinPres.ToString("f1") : string.Empty);
                item.SubItems.Add(mode == APMODE_E.APMODE_AUTOSPRINT ? settingInfo.PresSupport.ToString("f1") : string.Empty);
                this.listViewSet.Items.Add(item);
            }
        }

        #region ListView
        private void listViewSet_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // A drag below the floor is clamped to the floor and then cancelled, so the column
            // keeps its width.
            if (e.NewWidth < COLUMN_WIDTH_MIN)
            {
                e.NewWidth = COLUMN_WIDTH_MIN;
                e.Cancel = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// The widths and texts set here are replaced on Load by InitListViewColumns and by
        /// LoadLan.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewSet = new System.Windows.Forms.ListView();
            this.headDate = new System.Windows.Forms.ColumnHeader();
            this.headMode = new System.Windows.Forms.ColumnHeader();
            this.headSetPres = new System.Windows.Forms.ColumnHeader();
            this.headMinPres = new System.Windows.Forms.ColumnHeader();
            this.headMaxPres = new System.Windows.Forms.ColumnHeader();
            this.headXilef = new System.Windows.Forms.ColumnHeader();
            this.headAbsorbSensitivity = new System.Windows.Forms.ColumnHeader();
            this.headExpirationSensitivity = new System.Windows.Forms.ColumnHeader();
            this.headAbsorbRate = new System.Windows.Forms.ColumnHeader();
            this.headIpap = new System.Windows.Forms.ColumnHeader();
            this.headEpap = new System.Windows.Forms.ColumnHeader();
            this.headPresSup = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewSet
            // 
            this.listViewSet.AutoArrange = false;
            this.listViewSet.BackColor = System.Drawing.SystemColors.Window;
            this.listViewSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headDate,
            this.headMode,
            this.headSetPres,
            this.headMinPres,
            this.headMaxPres,
            this.headXilef,
            this.headAbsorbSensitivity,
            this.headExpirationSensitivity,
            this.headAbsorbRate,
            this.headIpap,
            this.headEpap,
            this.headPresSup});
            this.listViewSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSet.FullRowSelect = true;
            this.listViewSet.GridLines = true;
            this.listViewSet.Location = new System.Drawing.Point(0, 0);
            this.listViewSet.MultiSelect = false;
            this.listViewSet.Name = "listViewSet";
            this.listViewSet.Size = new System.Drawing.Size(1277, 456);
            this.listViewSet.TabIndex = 15;
            this.listViewSet.UseCompatibleStateImageBehavior = false;
            this.listViewSet.View = System.Windows.Forms.View.Details;
            this.listViewSet.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewSet_ColumnWidthChanging);
            // 
            // headDate
            // 
            this.headDate.Text = "日期";
            this.headDate.Width = 100;
            // 
            // headMode
            // 
            this.headMode.Text = "模式";
            this.headMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headMode.Width = 82;
            // 
            // headSetPres
            // 
            this.headSetPres.Text = "设置压力";
            this.headSetPres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headSetPres.Width = 100;
            // 
            // headMinPres
            // 
            this.headMinPres.Text = "最小压力";
            this.headMinPres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headMinPres.Width = 100;
            // 
            // headMaxPres
            // 
            this.headMaxPres.Text = "最大压力";
            this.headMaxPres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headMaxPres.Width = 100;
            // 
            // headXilef
            // 
            this.headXilef.Text = "呼气释放";
            this.headXilef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headXilef.Width = 100;
            // 
            // headAbsorbSensitivity
            // 
            this.headAbsorbSensitivity.Text = "吸气灵敏度";
            this.headAbsorbSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headAbsorbSensitivity.Width = 100;
            // 
            // headExpirationSensitivity
            // 
            this.headExpirationSensitivity.Text = "呼气灵敏度";
            this.headExpirationSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headExpirationSensitivity.Width = 100;
            // 
            // headAbsorbRate
            // 
            this.headAbsorbRate.Text = "吸气速率";
            this.headAbsorbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headAbsorbRate.Width = 100;
            // 
            // headIpap
            // 
            this.headIpap.Text = "吸气压力";
            this.headIpap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headIpap.Width = 167;
            // 
            // headEpap
            // 
            this.headEpap.Text = "呼气压力";
            this.headEpap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headEpap.Width = 202;
            // 
            // headPresSup
            // 
            this.headPresSup.Text = "压力支持";
            this.headPresSup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.headPresSup.Width = 100;
            // 
            // SettingCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewSet);
            this.Name = "SettingCtrl";
            this.Size = new System.Drawing.Size(1277, 456);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
