/*
 * The main window. A menu strip, the open patient's name and one content panel, which shows the
 * start page, the settings, the statistics, the curves or the charts by m_mode. It keeps the open
 * patient, the logic over that patient's recorded data, the chosen dates (all recorded days by
 * default) and the curve and chart lists (all by default), and hands them to each screen and to
 * the report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DmSpLocalizationMgr;
using EdfLogic;
using PubLib;
using UserMgr;

namespace Dravevex
{
    /// <summary>
    /// All screens read patient data only through the fields here, and every change to them ends in
    /// ShowPanel or OpenPatient so the visible screen is refreshed.
    /// </summary>
    public class CDravevex : CBaseForm
    {
        /// <summary>
        /// The screen ShowPanel shows; the start page's buttons set it before calling ShowPanel.
        /// </summary>
        public DATAMODE_E m_mode = DATAMODE_E.MODE_START;

        /// <summary>
        /// -1 while no patient is open.
        /// </summary>
        private int m_patientId = -1;
        /// <summary>
        /// OpenPatient replaces this logic for each patient; until then it has no data path set.
        /// </summary>
        private CEdfLogic m_logic = new CEdfLogic();
        /// <summary>
        /// OpenPatient resets it to every recorded day, and the date dialog can narrow it.
        /// </summary>
        private List<CMyDate> m_dateList = new List<CMyDate>();
        /// <summary>
        /// Built from every value of the enum, so all curves and all charts are listed until
        /// CGraphViewForm returns other lists.
        /// </summary>
        private List<CURVEVIEW_E> m_curveList = new List<CURVEVIEW_E>((CURVEVIEW_E[])Enum.GetValues(typeof(CURVEVIEW_E)));
        private List<GRAMVIEW_E> m_gramList = new List<GRAMVIEW_E>((GRAMVIEW_E[])Enum.GetValues(typeof(GRAMVIEW_E)));

        /// <summary>
        /// Screens are created on first use in ShowPanel and then kept, so a screen keeps its own
        /// state when the user switches away and back.
        /// </summary>
        private StartCtrl m_startCtrl;
        private SettingCtrl m_settingCtrl;
        private CPrintStaticsCtrl m_staticsCtrl;
        private CurveCtrl m_curveCtrl;
        private GraphCtrl m_graphCtrl;

        private MenuStrip menuStripMain;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuNew;
        private ToolStripMenuItem menuOpen;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuGroup;
        private ToolStripMenuItem menuImport;
        private ToolStripMenuItem menuReport;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem menuView;
        private ToolStripMenuItem menuStart;
        private ToolStripMenuItem menuSetting;
        private ToolStripMenuItem menuStatics;
        private ToolStripMenuItem menuCurve;
        private ToolStripMenuItem menuGram;
        private ToolStripMenuItem menuChooseDate;
        private ToolStripMenuItem menuShowSet;
        private ToolStripMenuItem menuLanguage;
        private ToolStripMenuItem menuChs;
        private ToolStripMenuItem menuEng;
        private Label labelUser;
        private Panel panelMain;

        public CDravevex()
        {
            InitializeComponent();
            // m_mode starts as MODE_START, so the window opens on the start page.
            ShowPanel();
        }

        public int PatientId
        {
            get { return m_patientId; }
        }

        public CEdfLogic Logic
        {
            get { return m_logic; }
        }

        public List<CMyDate> DateList
        {
            get { return m_dateList; }
        }

        public Control CurPanel
        {
            // ShowPanel clears the panel before adding a screen, so index 0 is the only screen
            // shown.
            get { return panelMain.Controls.Count > 0 ? panelMain.Controls[0] : null; }
        }

        protected override void InitMultiCtl()
        {
            menuFile.Text = DmLanguage.LoadString("file");
            menuNew.Text = DmLanguage.LoadString("new");
            menuOpen.Text = DmLanguage.LoadString("open");
            menuEdit.Text = DmLanguage.LoadString("edituser");
            menuGroup.Text = DmLanguage.LoadString("groupmanage");
            menuImport.Text = DmLanguage.LoadString("importdata");
            menuReport.Text = DmLanguage.LoadString("report");
            menuExit.Text = DmLanguage.LoadString("exit");
            menuView.Text = DmLanguage.LoadString("view");
            menuStart.Text = DmLanguage.LoadString("startpage");
            menuSetting.Text = DmLanguage.LoadString("setting");
            menuStatics.Text = DmLanguage.LoadString("statics");
            menuCurve.Text = DmLanguage.LoadString("curve");
            menuGram.Text = DmLanguage.LoadString("gram");
            menuChooseDate.Text = DmLanguage.LoadString("choosedate");
            menuShowSet.Text = DmLanguage.LoadString("showset");
            menuLanguage.Text = DmLanguage.LoadString("language");
            // The menu check marks are reset here, so they follow each language change along with
            // the captions.
            menuChs.Checked = DmLanguage.Language == MULTILAN_E.LAN_CHS;
            menuEng.Checked = DmLanguage.Language == MULTILAN_E.LAN_ENG;
            // The patient label holds localised text, so it is rebuilt here too.
            ShowUserName();
        }

        /// <summary>
        /// Shows the screen of m_mode alone in the content panel, filled with the chosen dates of
        /// the open patient.
        /// </summary>
        public void ShowPanel()
        {
            Control ctrl;
            switch (m_mode)
            {
                case DATAMODE_E.MODE_SETTING:
                    if (m_settingCtrl == null)
                    {
                        m_settingCtrl = new SettingCtrl();
                    }
                    // Data is handed over on every show, so the screen always reflects the current
                    // dates and logic, not those it had when first created.
                    m_settingCtrl.setData(m_dateList, m_logic);
                    m_settingCtrl.BackColorChange();
                    ctrl = m_settingCtrl;
                    break;
                case DATAMODE_E.MODE_STATICS:
                    if (m_staticsCtrl == null)
                    {
                        m_staticsCtrl = new CPrintStaticsCtrl();
                    }
                    m_staticsCtrl.setData(m_logic, m_dateList);
                    ctrl = m_staticsCtrl;
                    break;
                case DATAMODE_E.MODE_CURVE:
                    if (m_curveCtrl == null)
                    {
                        m_curveCtrl = new CurveCtrl();
                    }
                    m_curveCtrl.setData(m_dateList, m_logic);
                    ctrl = m_curveCtrl;
                    break;
                case DATAMODE_E.MODE_GRAPH:
                    if (m_graphCtrl == null)
                    {
                        m_graphCtrl = new GraphCtrl();
                    }
                    // The chart screen gets its data in FitPanel, after it has been sized.
                    ctrl = m_graphCtrl;
                    break;
                // Any mode without its own case, MODE_START included, shows the start page.
                default:
                    if (m_startCtrl == null)
                    {
                        m_startCtrl = new StartCtrl();
                    }
                    ctrl = m_startCtrl;
                    break;
            }
            // The panel is cleared and refilled only when the screen changes, so showing the same
            // screen again just refreshes it.
            if (CurPanel != ctrl)
            {
                panelMain.Controls.Clear();
                panelMain.Controls.Add(ctrl);
            }
            // Sizing runs after the screen is in the panel, so it uses the panel's current client
            // size.
            FitPanel();
        }

        /// <summary>
        /// The curve and chart screens take the panel's size and lay their rows out again. The chart
        /// screen's setData sets its scrollbar's range from the new width, so it runs here too.
        /// </summary>
        private void FitPanel()
        {
            if (m_mode == DATAMODE_E.MODE_CURVE)
            {
                // Size is set before setSize and setCtrlPos so both work from the new panel size.
                m_curveCtrl.Size = panelMain.ClientSize;
                m_curveCtrl.setSize();
                m_curveCtrl.setCtrlPos(m_curveList);
            }
            else if (m_mode == DATAMODE_E.MODE_GRAPH)
            {
                m_graphCtrl.Size = panelMain.ClientSize;
                m_graphCtrl.setSize();
                m_graphCtrl.setCtrlPos(m_gramList);
                m_graphCtrl.setData(m_dateList, m_logic);
            }
        }

        public void CreateOneUser()
        {
            UserInfoForm form = new UserInfoForm(-1);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The new patient is opened at once, with the id the form reports after OK.
                OpenPatient(form.PatientId);
            }
        }

        public void OpenOneUser()
        {
            UserListForm form = new UserListForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                OpenPatient(form.UsrId);
            }
        }

        /// <summary>
        /// Makes the patient the open one and loads the recorded data of its folder; -1 closes it.
        /// </summary>
        public void OpenPatient(int patientId)
        {
            m_patientId = patientId;
            // A fresh logic object means nothing loaded for the previous patient carries over; for
            // -1 no data path is set.
            m_logic = new CEdfLogic();
            if (patientId >= 0)
            {
                m_logic.SetDataPath(PatientPath());
            }
            // Any narrowing from the date dialog is dropped, and the chosen dates again cover
            // every recorded day of this patient.
            m_dateList = m_logic.TotalUsedDate();
            ShowUserName();
            ShowPanel();
        }

        private string PatientPath()
        {
            CUsrMgr usrMgr = new CUsrMgr();
            // The folder is DataPath, then the patient's group, then its id: patient 7 in group A
            // gives DataPath\A\7. The group is looked up each time, so a renamed group yields its
            // new folder.
            return Path.Combine(usrMgr.DataPath, usrMgr.GetGroupById(m_patientId), m_patientId.ToString());
        }

        private void ShowUserName()
        {
            // No lookup happens without an open patient, and a null result leaves the name part
            // blank.
            UserInfo info = m_patientId < 0 ? null : new CUsrMgr().GetUserById(m_patientId);
            labelUser.Text = DmLanguage.LoadString("patient") + ": " + (info == null ? string.Empty : info.FamilyName + " " + info.GivenName);
        }

        /// <summary>
        /// Asks for the device's card folder and imports it into the open patient.
        /// </summary>
        public void ImportData()
        {
            // The import needs an open patient, because PatientPath is built from its id and
            // group.
            if (m_patientId < 0)
            {
                MessageBox.Show(DmLanguage.LoadString("openuserfirst"));
                return;
            }
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = DmLanguage.LoadString("importdata");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(DmLanguage.LoadString(ImportCard(dialog.SelectedPath) ? "importsuccess" : "importfail"));
            }
        }

        /// <summary>
        /// Copies the card's files into the open patient's folder and reloads its data; false when
        /// the folder holds no recording.
        /// </summary>
        public bool ImportCard(string cardPath)
        {
            // A folder without a DATALOG subfolder is refused before anything is copied.
            if (!Directory.Exists(Path.Combine(cardPath, "DATALOG")))
            {
                return false;
            }
            CMyFile.CopyDirectory(cardPath, PatientPath());
            // Reopening the same patient reloads the logic from the copied files, resets the dates
            // and refreshes the shown screen.
            OpenPatient(m_patientId);
            return true;
        }

        public void ReportPreview()
        {
            if (m_patientId < 0)
            {
                MessageBox.Show(DmLanguage.LoadString("openuserfirst"));
                return;
            }
            // The report needs the curve screen's name dictionary, view mode and current date, so
            // the curve screen is created and filled if the user has not opened it yet.
            if (m_curveCtrl == null)
            {
                m_curveCtrl = new CurveCtrl();
                m_curveCtrl.setData(m_dateList, m_logic);
            }
            CPreViewPrintForm form = new CPreViewPrintForm(m_dateList, m_curveList, m_gramList, m_curveCtrl.NameDic, m_curveCtrl.ViewMode);
            form.setData(m_logic, m_patientId, m_curveCtrl.CurDate);
            form.ShowDialog();
        }

        private void menuEdit_Click(object sender, EventArgs e)
        {
            if (m_patientId < 0)
            {
                MessageBox.Show(DmLanguage.LoadString("openuserfirst"));
                return;
            }
            // The same patient's id is passed, and the label is redrawn only when the form returns
            // OK.
            if (new UserInfoForm(m_patientId).ShowDialog() == DialogResult.OK)
            {
                ShowUserName();
            }
        }

        private void menuGroup_Click(object sender, EventArgs e)
        {
            UserMgrForm form = new UserMgrForm();
            // The delegate lets the dialog report deletions while it is open; UserDeleted is then
            // called once more after it closes.
            form._setDelegate += UserDeleted;
            form.ShowDialog();
            UserDeleted();
            // Reopening reloads from the current group folder after any rename; if UserDeleted set
            // the id to -1, this closes the patient.
            OpenPatient(m_patientId);
        }

        /// <summary>
        /// A patient deleted in group management, alone or with its group, is closed here if it was
        /// the open one.
        /// </summary>
        private void UserDeleted()
        {
            // The patient stays open as long as CUsrMgr still finds its id.
            if (m_patientId >= 0 && new CUsrMgr().GetUserById(m_patientId) == null)
            {
                m_patientId = -1;
            }
        }

        private void menuChooseDate_Click(object sender, EventArgs e)
        {
            CDateChooseForm form = new CDateChooseForm();
            // The dialog is always offered every recorded day, not only the current choice, so a
            // narrowed range can be widened again.
            form.setDateList(m_logic.TotalUsedDate());
            if (form.ShowDialog() == DialogResult.OK)
            {
                // If nothing was selected, getDateList returns an empty list and the screens show
                // no days.
                m_dateList = form.getDateList();
                ShowPanel();
            }
        }

        private void menuShowSet_Click(object sender, EventArgs e)
        {
            // The dialog opens on the curve choice while the curve screen is shown, and on the
            // chart choice otherwise.
            CHOOSEMODE_E chooseMode = m_mode == DATAMODE_E.MODE_CURVE ? CHOOSEMODE_E.CHOOSE_CURVE : CHOOSEMODE_E.CHOOSE_GRAPH;
            CGraphViewForm form = new CGraphViewForm(chooseMode, m_curveList, m_gramList);
            if (form.ShowDialog() == DialogResult.OK)
            {
                m_curveList = form.CurveList;
                m_gramList = form.GramList;
                // The type chosen in the dialog also switches the screen, so the new lists are
                // shown at once.
                m_mode = form.ChooseMode == CHOOSEMODE_E.CHOOSE_CURVE ? DATAMODE_E.MODE_CURVE : DATAMODE_E.MODE_GRAPH;
                ShowPanel();
            }
        }

        private void menuMode_Click(object sender, EventArgs e)
        {
            // Each View item's Tag holds its DATAMODE_E, set in InitializeComponent; an item
            // without a Tag would fail this cast.
            m_mode = (DATAMODE_E)((ToolStripMenuItem)sender).Tag;
            ShowPanel();
        }

        private void menuChs_Click(object sender, EventArgs e)
        {
            // Captions and check marks are updated through InitMultiCtl when the language change
            // reaches the open windows and controls.
            DmLanguage.SetLanguage(MULTILAN_E.LAN_CHS);
        }

        private void menuEng_Click(object sender, EventArgs e)
        {
            DmLanguage.SetLanguage(MULTILAN_E.LAN_ENG);
        }

        private void CDravevex_SizeChanged(object sender, EventArgs e)
        {
            // Until the first ShowPanel adds a screen there is nothing to fit.
            if (CurPanel != null)
            {
                FitPanel();
            }
        }

        /// <summary>
        /// panelMain is anchored on all four sides, so it grows with the window, and SizeChanged
        /// then fits the shown screen to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatics = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGram = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChooseDate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuShowSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEng = new System.Windows.Forms.ToolStripMenuItem();
            this.labelUser = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuView,
            this.menuLanguage});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1120, 24);
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNew,
            this.menuOpen,
            this.menuEdit,
            this.menuGroup,
            this.menuImport,
            this.menuReport,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "文件";
            this.menuNew.Name = "menuNew";
            this.menuNew.Text = "新建";
            this.menuNew.Click += (s, e) => CreateOneUser();
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Text = "打开";
            this.menuOpen.Click += (s, e) => OpenOneUser();
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Text = "编辑患者";
            this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
            this.menuGroup.Name = "menuGroup";
            this.menuGroup.Text = "组管理";
            this.menuGroup.Click += new System.EventHandler(this.menuGroup_Click);
            this.menuImport.Name = "menuImport";
            this.menuImport.Text = "导入数据";
            this.menuImport.Click += (s, e) => ImportData();
            this.menuReport.Name = "menuReport";
            this.menuReport.Text = "报告";
            this.menuReport.Click += (s, e) => ReportPreview();
            this.menuExit.Name = "menuExit";
            this.menuExit.Text = "退出";
            this.menuExit.Click += (s, e) => Close();
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStart,
            this.menuSetting,
            this.menuStatics,
            this.menuCurve,
            this.menuGram,
            this.menuChooseDate,
            this.menuShowSet});
            this.menuView.Name = "menuView";
            this.menuView.Text = "查看";
            this.menuStart.Name = "menuStart";
            this.menuStart.Tag = DATAMODE_E.MODE_START;
            this.menuStart.Text = "开始页";
            this.menuStart.Click += new System.EventHandler(this.menuMode_Click);
            this.menuSetting.Name = "menuSetting";
            this.menuSetting.Tag = DATAMODE_E.MODE_SETTING;
            this.menuSetting.Text = "设置";
            this.menuSetting.Click += new System.EventHandler(this.menuMode_Click);
            this.menuStatics.Name = "menuStatics";
            this.menuStatics.Tag = DATAMODE_E.MODE_STATICS;
            this.menuStatics.Text = "统计";
            this.menuStatics.Click += new System.EventHandler(this.menuMode_Click);
            this.menuCurve.Name = "menuCurve";
            this.menuCurve.Tag = DATAMODE_E.MODE_CURVE;
            this.menuCurve.Text = "曲线";
            this.menuCurve.Click += new System.EventHandler(this.menuMode_Click);
            this.menuGram.Name = "menuGram";
            this.menuGram.Tag = DATAMODE_E.MODE_GRAPH;
            this.menuGram.Text = "图形";
            this.menuGram.Click += new System.EventHandler(this.menuMode_Click);
            this.menuChooseDate.Name = "menuChooseDate";
            this.menuChooseDate.Text = "选择日期";
            this.menuChooseDate.Click += new System.EventHandler(this.menuChooseDate_Click);
            this.menuShowSet.Name = "menuShowSet";
            this.menuShowSet.Text = "显示设置";
            this.menuShowSet.Click += new System.EventHandler(this.menuShowSet_Click);
            // 
            // menuLanguage
            // 
            this.menuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuChs,
            this.menuEng});
            this.menuLanguage.Name = "menuLanguage";
            this.menuLanguage.Text = "语言";
            this.menuChs.Name = "menuChs";
            this.menuChs.Text = "中文";
            this.menuChs.Click += new System.EventHandler(this.menuChs_Click);
            this.menuEng.Name = "menuEng";
            this.menuEng.Text = "English";
            this.menuEng.Click += new System.EventHandler(this.menuEng_Click);
            // 
            // labelUser
            // 
            this.labelUser.Location = new System.Drawing.Point(8, 28);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(600, 20);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.Location = new System.Drawing.Point(0, 50);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1120, 700);
            // 
            // CDravevex
            // 
            this.ClientSize = new System.Drawing.Size(1120, 750);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "CDravevex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dravevex";
            this.SizeChanged += new System.EventHandler(this.CDravevex_SizeChanged);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
