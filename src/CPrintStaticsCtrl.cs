/*
 * Fills a fixed-layout print panel with usage and therapy statistics for a list of dates. The
 * caller passes an EDF logic object and the date list to setData. setData writes the first-to-last
 * date range, then asks the logic for usage and parameter aggregates and formats them into the
 * value labels. Captions come from the localization lookup in InitMultiCtl, and fonts are assigned
 * once at construction. A mouse press on the panel is passed on to SendValue subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PubLib;
using EdfLogic;
using DmSpLocalizationMgr;

namespace Dravevex
{
  public partial class CPrintStaticsCtrl : CBaseCtrl
  {
    /// <summary>
    /// Raised from the panel's MouseDown handler, with the panel as sender and the original
    /// MouseEventArgs.
    /// </summary>
    public event EventHandler SendValue;

    /// <summary>
    /// Placeholder so the field is never null before setData runs; setData replaces it with the
    /// caller's instance.
    /// </summary>
    private CEdfLogic m_logic = new CEdfLogic();
    /// <summary>
    /// Holds the caller's list reference after setData; the list is not copied.
    /// </summary>
    private List<CMyDate> m_dateList = new List<CMyDate>();

    #region Constructed Method

    /// <summary>
    /// The function defines the construction of CPrintStaticsCtrl
    /// </summary>
    public CPrintStaticsCtrl()
    {
        InitializeComponent();
        // Hooked on the panel rather than on the control itself, because the panel fills the whole
        // 898x355 control, so clicks land on the panel.
        panelStatic.MouseDown += new MouseEventHandler(panelStatic_MouseDown);
        InitFont();
    }

    /// <summary>
    /// The function defines the event which is triggered when
    /// clicking on the static panel
    /// </summary>
    /// <param name="sender">the caller object</param>
    /// <param name="e">the transfer object</param>
    private void panelStatic_MouseDown(object sender, MouseEventArgs e)
    {
        // With no subscribers the click is ignored.
        if (this.SendValue != null)
        {
            this.SendValue(sender, e);
        }
    }

    #endregion

    #region Multi Language

    /// <summary>
    /// The function initilize the multi language controls
    /// </summary>
    protected override void InitMultiCtl()
    {
        labelUseInfo.Text = DmLanguage.LoadString("usageinfo");
        // The unit suffix is appended after the localized caption, so translations must not
        // include it themselves.
        labelTotalTime.Text = DmLanguage.LoadString("totaltime") + "(hh:mm:ss)";
        labelAverTime.Text = DmLanguage.LoadString("avertime") + "(hh:mm:ss)";
        labelTotalDays.Text = DmLanguage.LoadString("totaldays");
        labelValidDays.Text = DmLanguage.LoadString("validdays");

        // Pressure headings get hPa and leak gets L/min, replacing the designer's placeholder
        // captions at runtime.
        labelTheraPres.Text = DmLanguage.LoadString("therapres") + "(hPa)";
        labelTheraMed.Text = DmLanguage.LoadString("median");
        labelTheraNf.Text = DmLanguage.LoadString("ninefive");
        labelTheraMax.Text = DmLanguage.LoadString("maxvalue");

        labelIpap.Text = DmLanguage.LoadString("ipap") + "(hPa)";
        labelIpapMed.Text = DmLanguage.LoadString("median");
        labelIpapNf.Text = DmLanguage.LoadString("ninefive");
        labelIpapMax.Text = DmLanguage.LoadString("maxvalue");

        labelExp.Text = DmLanguage.LoadString("epap") + "(hPa)";
        labelExpMed.Text = DmLanguage.LoadString("median");
        labelExpNf.Text = DmLanguage.LoadString("ninefive");
        labelExpMax.Text = DmLanguage.LoadString("maxvalue");

        labelLeak.Text = DmLanguage.LoadString("leak") + "(L/min)";
        labelLeakMed.Text = DmLanguage.LoadString("median");
        labelLeakNf.Text = DmLanguage.LoadString("ninefive");
        labelLeakMax.Text = DmLanguage.LoadString("maxvalue");
    }

    /// <summary>
    /// The function defines the font for CPrintStaticsCtrl
    /// </summary>
    private void InitFont()
    {
        // Section headings use the bold font and item captions the default font; value labels are
        // not set here and keep the control's font.
        this.labelDateRange.Font = DmFont.boldFont_9F;

        this.labelUseInfo.Font = DmFont.boldFont_9F;
        this.labelTheraPres.Font = DmFont.boldFont_9F;
        this.labelAhiInfo.Font = DmFont.boldFont_9F;

        this.labelTotalTime.Font = DmFont.defaultFont_9F;
        this.labelAverTime.Font = DmFont.defaultFont_9F;
        this.labelTotalDays.Font = DmFont.defaultFont_9F;
        this.labelValidDays.Font = DmFont.defaultFont_9F;

        this.labelTheraMed.Font = DmFont.defaultFont_9F;
        this.labelTheraNf.Font = DmFont.defaultFont_9F;
        this.labelTheraMax.Font = DmFont.defaultFont_9F;

        this.labelIpap.Font = DmFont.boldFont_9F;
        this.labelIpapMed.Font = DmFont.defaultFont_9F;
        this.labelIpapNf.Font = DmFont.defaultFont_9F;
        this.labelIpapMax.Font = DmFont.defaultFont_9F;

        this.labelExp.Font = DmFont.boldFont_9F;
        this.labelExpMed.Font = DmFont.defaultFont_9F;
        this.labelExpNf.Font = DmFont.defaultFont_9F;
        this.labelExpMax.Font = DmFont.defaultFont_9F;

        this.labelLeak.Font = DmFont.boldFont_9F;
        this.labelLeakMed.Font = DmFont.defaultFont_9F;
        this.labelLeakNf.Font = DmFont.defaultFont_9F;
        this.labelLeakMax.Font = DmFont.defaultFont_9F;
    }

    #endregion

    #region Public Method

    /// <summary>
    /// The function returns the static panel's height
    /// </summary>
    /// <returns>panelStatic's height</returns>
    public int GetHeight()
    {
        // Returns the panel's height, not the control's, so a caller sizing a printout follows the
        // panel.
        return this.panelStatic.Height;
    }

    /// <summary>
    /// The function set data for CPrintStaticsCtrl
    /// </summary>
    /// <param name="logic">the Edf logic</param>
    /// <param name="dateList">the date list</param>
    public void setData(CEdfLogic logic, List<CMyDate> dateList)
    {
      // Both helpers below read these fields, so they must be assigned before either helper is
      // called.
      this.m_logic = logic;
      this.m_dateList = dateList;

      // The date range is written first; setStaticInfo runs even when the list is empty so that
      // the value labels get cleared.
      setSettingInfo();

      setStaticInfo();
    }

    #endregion

    #region private Method

    /// <summary>
    /// The function sets the setting information according to date list
    /// </summary>
    private void setSettingInfo()
    {
      int nCount = m_dateList.Count;
      // On an empty list the range label keeps whatever text it had before.
      if (nCount == 0)
      {
        return;
      }

      // The first and last entries are taken as the range as they stand; the list is not sorted or
      // checked here.
      CMyDate start = m_dateList[0];
      CMyDate end = m_dateList[nCount - 1];

      // A year below CPubLib.MinYear() is treated as short and shifted by CPubLib.BaseYear()
      // before display.
      if (start.Year < CPubLib.MinYear())
      {
        start.Year += CPubLib.BaseYear();
      }

      if (end.Year < CPubLib.MinYear())
      {
        end.Year += CPubLib.BaseYear();
      }

      // D4 pads the year to four digits and D2 pads the month and day to two, so month 3 prints as
      // 03.
      labelDateRange.Text = string.Format("{0:D4}/{1:D2}/{2:D2}", 
          start.Year, start.Month, start.Day) + " - " + 
          string.Format("{0:D4}/{1:D2}/{2:D2}", 
          end.Year, end.Month, end.Day);
    }

    /// <summary>
    /// The function sets the statistics info according to date list
    /// </summary>
    private void setStaticInfo()
    {
      // nCount only decides whether every value label is blanked; the logic is still queried with
      // an empty list.
      int nCount = m_dateList.Count;
      CUsageData usageData = m_logic.GetUsageData(m_dateList);
      CDateParam paramData = m_logic.GetParamData(m_dateList);

      // Both usage figures are in seconds and are split into hour, minute and second parts for
      // display.
      CMyTime totalTime = CPubLib.SecToTime(usageData.TotalSecs);
      CMyTime averTime = CPubLib.SecToTime(usageData.AverTime);

      // Total days is the number of dates passed in, while valid days comes from the usage data.
      labelTotalDaysV.Text = nCount == 0 ? string.Empty : nCount.ToString();
      labelValidDaysV.Text = nCount == 0 ? string.Empty : usageData.ValidDays.ToString();

      // Parts are not zero-padded, so Hour 1, Minute 5, Second 3 prints as 1:5:3.
      labelTotalTimeV.Text = nCount == 0 ? string.Empty : 
          string.Format("{0}:{1}:{2}",
          totalTime.Hour, totalTime.Minute, totalTime.Second);

      labelAverTimeV.Text = nCount == 0 ? string.Empty :
          string.Format("{0}:{1}:{2}", averTime.Hour, averTime.Minute,
          averTime.Second);

      // "f1" rounds to one decimal place using the current culture's separator, so 4.26 shows as
      // 4.3.
      labelAiV.Text = nCount == 0 ? string.Empty : paramData.AhiData.Ai.ToString("f1");
      labelHiV.Text = nCount == 0 ? string.Empty : paramData.AhiData.Hi.ToString("f1");
      labelAhiV.Text = nCount == 0 ? string.Empty : paramData.AhiData.Ahi.ToString("f1");

      // The same median, 95th-percentile and maximum layout repeats for therapy, inspiratory and
      // expiratory pressure and for leak, each with one decimal.
      labelTheraMedV.Text = nCount == 0 ? string.Empty : paramData.PresData.Median.ToString("f1");
      labelTheraNfV.Text = nCount == 0 ? string.Empty : paramData.PresData.NineFive.ToString("f1");
      labelTheraMaxV.Text = nCount == 0 ? string.Empty : paramData.PresData.Maximum.ToString("f1");

      labelIpapMedV.Text = nCount == 0 ? string.Empty : paramData.InspData.Median.ToString("f1");
      labelIpapNfV.Text = nCount == 0 ? string.Empty :paramData.InspData.NineFive.ToString("f1");
      labelIpapMaxV.Text = nCount == 0 ? string.Empty :paramData.InspData.Maximum.ToString("f1");

      labelExpMedV.Text = nCount == 0 ? string.Empty :paramData.ExpData.Median.ToString("f1");
      labelExpNfV.Text = nCount == 0 ? string.Empty :paramData.ExpData.NineFive.ToString("f1");
      labelExpMaxV.Text = nCount == 0 ? string.Empty :paramData.ExpData.Maximum.ToString("f1");

      labelLeakMedV.Text = nCount == 0 ? string.Empty : paramData.LeakData.Median.ToString("f1");
      labelLeakNfV.Text = nCount == 0 ? string.Empty :paramData.LeakData.NineFive.ToString("f1");
      labelLeakMaxV.Text = nCount == 0 ? string.Empty :paramData.LeakData.Maximum.ToString("f1");
    }

    #endregion
  }//end CPrintStaticsCtrl
}//end Dravevex
