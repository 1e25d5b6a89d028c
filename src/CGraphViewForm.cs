/*
 * Runs a modal dialog that lets the user choose which curve charts and which histograms are shown,
 * and which of the two tab pages is active. The caller passes in a mode and two lists. On Load,
 * the form turns these into checkbox states and selects a tab. On OK, it writes the checkbox
 * states back into those same list objects and sets the mode from the selected tab. Each "all" box
 * pushes its own state down to every box in its group. Cancel closes the form without touching the
 * lists or the mode.
 */
using DmSpLocalizationMgr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dravevex
{
    public class CGraphViewForm : CBaseForm
    {
        private TabControl tabControlView;

        private TabPage tabPageCurve;

        private TabPage tabPageGram;

        private Label labelView;

        private GroupBox groupBoxCurve;

        private CheckBox checkBoxCurveLeak;

        private CheckBox checkBoxCurveSnore;

        private CheckBox checkBoxCurveFFL;

        private CheckBox checkBoxCurveEvent;

        private CheckBox checkBoxCurveFlow;

        private CheckBox checkBoxCurveAll;

        private CheckBox checkBoxCurveTherapy;

        private GroupBox groupBox1;

        private CheckBox checkBoxGramTime;

        private CheckBox checkBoxGramPres;

        private CheckBox checkBoxGramLeak;

        private CheckBox checkBoxGramAhi;

        private CheckBox checkBoxGramTotal;

        private CheckBox checkBoxGramAll;

        private CheckBox checkBoxGramUsage;

        private Button buttonOk;

        private Button buttonCancel;

        private ImageList imageList1;

        private CheckBox checkBoxGramExp;

        private CheckBox checkBoxGramInsp;

        private CheckBox checkBoxGramInspTime;

        private CheckBox checkBoxGramExpTime;

        /// <summary>
        /// Defaults to the curve page, but the constructor always overwrites it with the caller's
        /// mode.
        /// </summary>
        private CHOOSEMODE_E m_chooseMode = CHOOSEMODE_E.CHOOSE_CURVE;

        /// <summary>
        /// The new lists here are replaced in the constructor by the caller's own list objects, so
        /// the dialog reads from and writes into the caller's lists.
        /// </summary>
        private List<CURVEVIEW_E> m_curveList = new List<CURVEVIEW_E>();

        private List<GRAMVIEW_E> m_gramList = new List<GRAMVIEW_E>();

        private IContainer components = null;

        public CHOOSEMODE_E ChooseMode
        {
            get { return m_chooseMode; }
            set { m_chooseMode = value; }
        }

        /// <summary>
        /// Returns the same list object the caller passed in. After OK it holds the confirmed
        /// selection; after Cancel it is unchanged.
        /// </summary>
        public List<CURVEVIEW_E> CurveList
        {
            get { return m_curveList; }
        }

        public List<GRAMVIEW_E> GramList
        {
            get { return m_gramList; }
        }

        /// <summary>
        /// The lists are stored by reference, not copied. They must not be null, because Load reads
        /// their Count. The Load handler is attached after the controls exist, so it can set their
        /// state.
        /// </summary>
        public CGraphViewForm(CHOOSEMODE_E chooseMode, List<CURVEVIEW_E> curveList, List<GRAMVIEW_E> gramList)
        {
            m_curveList = curveList;
            m_gramList = gramList;
            m_chooseMode = chooseMode;
            InitializeComponent();
            Load += CGraphViewForm_Load;
        }

        private void CGraphViewForm_Load(object sender, EventArgs e)
        {
            // Only the count is compared with the number of enum names. Any list of that length
            // takes this branch, whatever values it holds. Checking the "all" box fires its
            // CheckedChanged handler, which checks all six curve boxes.
            if (m_curveList.Count == Enum.GetNames(typeof(CURVEVIEW_E)).Length)
            {
                checkBoxCurveAll.Checked = true;
            }
            else
            {
                // Each box mirrors whether its value appears in the list. Values in the list with
                // no matching box are ignored here and are dropped when OK rebuilds the list.
                checkBoxCurveTherapy.Checked = m_curveList.Contains(CURVEVIEW_E.CURVE_THERAPY);
                checkBoxCurveFlow.Checked = m_curveList.Contains(CURVEVIEW_E.CURVE_FLOW);
                checkBoxCurveEvent.Checked = m_curveList.Contains(CURVEVIEW_E.CURVE_EVENT);
                checkBoxCurveFFL.Checked = m_curveList.Contains(CURVEVIEW_E.CURVE_FFL);
                checkBoxCurveSnore.Checked = m_curveList.Contains(CURVEVIEW_E.CURVE_SNORE);
                checkBoxCurveLeak.Checked = m_curveList.Contains(CURVEVIEW_E.CURVE_LEAK);
            }
            // Same rule as for curves. The "all" handler checks all ten histogram boxes.
            if (m_gramList.Count == Enum.GetNames(typeof(GRAMVIEW_E)).Length)
            {
                checkBoxGramAll.Checked = true;
            }
            else
            {
                checkBoxGramUsage.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_USAGE);
                checkBoxGramTotal.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_TOTAL);
                checkBoxGramAhi.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_AHI);
                checkBoxGramLeak.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_LEAK);
                checkBoxGramPres.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_PRES);
                checkBoxGramInsp.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_INSP);
                checkBoxGramExp.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_EXP);
                checkBoxGramTime.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_TIME);
                checkBoxGramInspTime.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME);
                checkBoxGramExpTime.Checked = m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME);
            }
            // Any mode other than CHOOSE_CURVE opens on the histogram page.
            if (m_chooseMode == CHOOSEMODE_E.CHOOSE_CURVE)
            {
                tabControlView.SelectedTab = tabPageCurve;
            }
            else
            {
                tabControlView.SelectedTab = tabPageGram;
            }
            // In imageList1, image 0 is keyed "gram.png" and image 1 is keyed "graph.png". So the
            // curve page takes index 1 and the histogram page takes index 0.
            tabControlView.ImageList = imageList1;
            tabPageCurve.ImageIndex = 1;
            tabPageGram.ImageIndex = 0;
            // Fonts are applied last, after all checkbox and tab state is set.
            InitFont();
        }

        /// <summary>
        /// Replaces the designer captions with strings looked up by key from DmLanguage. The "leak"
        /// and "therapres" keys are shared by a curve box and a histogram box. checkBoxGramAhi is
        /// not assigned here, so it keeps its designer text, where "&amp;&amp;" shows as a single
        /// ampersand.
        /// </summary>
        protected override void InitMultiCtl()
        {
            Text = DmLanguage.LoadString("showset");
            labelView.Text = DmLanguage.LoadString("showset");
            buttonOk.Text = DmLanguage.LoadString("ok");
            buttonCancel.Text = DmLanguage.LoadString("cancel");
            tabPageCurve.Text = DmLanguage.LoadString("curve");
            tabPageGram.Text = DmLanguage.LoadString("gram");
            checkBoxCurveAll.Text = DmLanguage.LoadString("all");
            checkBoxGramAll.Text = DmLanguage.LoadString("all");
            checkBoxCurveTherapy.Text = DmLanguage.LoadString("therapres");
            checkBoxCurveFlow.Text = DmLanguage.LoadString("flow");
            checkBoxCurveEvent.Text = DmLanguage.LoadString("event");
            checkBoxCurveFFL.Text = DmLanguage.LoadString("ffl");
            checkBoxCurveSnore.Text = DmLanguage.LoadString("snoreindex");
            checkBoxCurveLeak.Text = DmLanguage.LoadString("leak");
            checkBoxGramUsage.Text = DmLanguage.LoadString("usage");
            checkBoxGramTotal.Text = DmLanguage.LoadString("totalusage");
            checkBoxGramLeak.Text = DmLanguage.LoadString("leak");
            checkBoxGramPres.Text = DmLanguage.LoadString("therapres");
            checkBoxGramTime.Text = DmLanguage.LoadString("presandtime");
            checkBoxGramInsp.Text = DmLanguage.LoadString("ipap");
            checkBoxGramExp.Text = DmLanguage.LoadString("epap");
            checkBoxGramInspTime.Text = DmLanguage.LoadString("ipapandtime");
            checkBoxGramExpTime.Text = DmLanguage.LoadString("epapandtime");
        }

        /// <summary>
        /// Applies the same 9-point default font to the labelled controls. checkBoxGramAhi is not
        /// in this list and keeps its inherited font.
        /// </summary>
        private void InitFont()
        {
            labelView.Font = DmFont.defaultFont_9F;
            buttonOk.Font = DmFont.defaultFont_9F;
            buttonCancel.Font = DmFont.defaultFont_9F;
            tabPageCurve.Font = DmFont.defaultFont_9F;
            tabPageGram.Font = DmFont.defaultFont_9F;
            checkBoxCurveAll.Font = DmFont.defaultFont_9F;
            checkBoxGramAll.Font = DmFont.defaultFont_9F;
            checkBoxCurveTherapy.Font = DmFont.defaultFont_9F;
            checkBoxCurveFlow.Font = DmFont.defaultFont_9F;
            checkBoxCurveEvent.Font = DmFont.defaultFont_9F;
            checkBoxCurveFFL.Font = DmFont.defaultFont_9F;
            checkBoxCurveSnore.Font = DmFont.defaultFont_9F;
            checkBoxCurveLeak.Font = DmFont.defaultFont_9F;
            checkBoxGramUsage.Font = DmFont.defaultFont_9F;
            checkBoxGramTotal.Font = DmFont.defaultFont_9F;
            checkBoxGramLeak.Font = DmFont.defaultFont_9F;
            checkBoxGramPres.Font = DmFont.defaultFont_9F;
            checkBoxGramTime.Font = DmFont.defaultFont_9F;
            checkBoxGramInsp.Font = DmFont.defaultFont_9F;
            checkBoxGramExp.Font = DmFont.defaultFont_9F;
            checkBoxGramInspTime.Font = DmFont.defaultFont_9F;
            checkBoxGramExpTime.Font = DmFont.defaultFont_9F;
        }

        /// <summary>
        /// Both checking and unchecking "all" propagate, so unchecking it clears every curve box.
        /// Toggling a single box never updates the "all" box.
        /// </summary>
        private void checkBoxCurveAll_CheckedChanged(object sender, EventArgs e)
        {
            setCurveChecked(checkBoxCurveAll.Checked);
        }

        private void checkBoxGramAll_CheckedChanged(object sender, EventArgs e)
        {
            setGramChecked(checkBoxGramAll.Checked);
        }

        /// <summary>
        /// Sets the six curve boxes that buttonOk_Click reads. The "all" box is not among them, so
        /// this cannot loop back into its handler.
        /// </summary>
        private void setCurveChecked(bool check)
        {
            checkBoxCurveTherapy.Checked = check;
            checkBoxCurveFlow.Checked = check;
            checkBoxCurveEvent.Checked = check;
            checkBoxCurveFFL.Checked = check;
            checkBoxCurveSnore.Checked = check;
            checkBoxCurveLeak.Checked = check;
        }

        /// <summary>
        /// Covers all ten histogram boxes, including AHI, matching the boxes that Load and
        /// buttonOk_Click handle.
        /// </summary>
        private void setGramChecked(bool check)
        {
            checkBoxGramUsage.Checked = check;
            checkBoxGramTotal.Checked = check;
            checkBoxGramAhi.Checked = check;
            checkBoxGramLeak.Checked = check;
            checkBoxGramPres.Checked = check;
            checkBoxGramTime.Checked = check;
            checkBoxGramInsp.Checked = check;
            checkBoxGramExp.Checked = check;
            checkBoxGramInspTime.Checked = check;
            checkBoxGramExpTime.Checked = check;
        }

        /// <summary>
        /// The mode comes from the tab showing at confirm time, not from the mode passed in. For
        /// example, opening in curve mode and pressing OK on the histogram page returns
        /// CHOOSE_GRAPH.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (tabControlView.SelectedTab == tabPageCurve)
            {
                m_chooseMode = CHOOSEMODE_E.CHOOSE_CURVE;
            }
            else
            {
                m_chooseMode = CHOOSEMODE_E.CHOOSE_GRAPH;
            }
            // Both lists are cleared and rebuilt in place, so any other holder of these list
            // objects sees the new contents. The rebuilt order follows the order of the checks
            // below, not the caller's order. For example, with Flow and Leak checked the result is
            // [CURVE_FLOW, CURVE_LEAK].
            m_curveList.Clear();
            m_gramList.Clear();
            if (checkBoxCurveTherapy.Checked)
            {
                m_curveList.Add(CURVEVIEW_E.CURVE_THERAPY);
            }
            if (checkBoxCurveFlow.Checked)
            {
                m_curveList.Add(CURVEVIEW_E.CURVE_FLOW);
            }
            if (checkBoxCurveEvent.Checked)
            {
                m_curveList.Add(CURVEVIEW_E.CURVE_EVENT);
            }
            if (checkBoxCurveFFL.Checked)
            {
                m_curveList.Add(CURVEVIEW_E.CURVE_FFL);
            }
            if (checkBoxCurveSnore.Checked)
            {
                m_curveList.Add(CURVEVIEW_E.CURVE_SNORE);
            }
            if (checkBoxCurveLeak.Checked)
            {
                m_curveList.Add(CURVEVIEW_E.CURVE_LEAK);
            }
            // If no box is checked, the list is left empty and is still returned with OK.
            if (checkBoxGramUsage.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_USAGE);
            }
            if (checkBoxGramTotal.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_TOTAL);
            }
            if (checkBoxGramAhi.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_AHI);
            }
            if (checkBoxGramLeak.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_LEAK);
            }
            if (checkBoxGramPres.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_PRES);
            }
            if (checkBoxGramTime.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_TIME);
            }
            if (checkBoxGramInsp.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_INSP);
            }
            if (checkBoxGramExp.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_EXP);
            }
            if (checkBoxGramInspTime.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_INSPTIME);
            }
            if (checkBoxGramExpTime.Checked)
            {
                m_gramList.Add(GRAMVIEW_E.GRAM_EXPTIME);
            }
            // Setting DialogResult on a modal form already ends ShowDialog. Close is an extra,
            // harmless step.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here. Closing a modal form this way makes ShowDialog return
            // Cancel, and the lists and mode stay as they were passed in.
            Close();
        }

        /// <summary>
        /// The components container owns imageList1 and disposes it with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout, loads the tab icons from the form's resources, and wires
        /// events only for the two "all" boxes and the two buttons. The captions set here are
        /// replaced later by InitMultiCtl.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dravevex.CGraphViewForm));
            this.labelView = new System.Windows.Forms.Label();
            this.tabControlView = new System.Windows.Forms.TabControl();
            this.tabPageCurve = new System.Windows.Forms.TabPage();
            this.groupBoxCurve = new System.Windows.Forms.GroupBox();
            this.checkBoxCurveLeak = new System.Windows.Forms.CheckBox();
            this.checkBoxCurveSnore = new System.Windows.Forms.CheckBox();
            this.checkBoxCurveFFL = new System.Windows.Forms.CheckBox();
            this.checkBoxCurveEvent = new System.Windows.Forms.CheckBox();
            this.checkBoxCurveFlow = new System.Windows.Forms.CheckBox();
            this.checkBoxCurveAll = new System.Windows.Forms.CheckBox();
            this.checkBoxCurveTherapy = new System.Windows.Forms.CheckBox();
            this.tabPageGram = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxGramExp = new System.Windows.Forms.CheckBox();
            this.checkBoxGramInsp = new System.Windows.Forms.CheckBox();
            this.checkBoxGramTime = new System.Windows.Forms.CheckBox();
            this.checkBoxGramPres = new System.Windows.Forms.CheckBox();
            this.checkBoxGramLeak = new System.Windows.Forms.CheckBox();
            this.checkBoxGramAhi = new System.Windows.Forms.CheckBox();
            this.checkBoxGramTotal = new System.Windows.Forms.CheckBox();
            this.checkBoxGramAll = new System.Windows.Forms.CheckBox();
            this.checkBoxGramUsage = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxGramInspTime = new System.Windows.Forms.CheckBox();
            this.checkBoxGramExpTime = new System.Windows.Forms.CheckBox();
            this.tabControlView.SuspendLayout();
            this.tabPageCurve.SuspendLayout();
            this.groupBoxCurve.SuspendLayout();
            this.tabPageGram.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelView
            // 
            this.labelView.AutoSize = true;
            this.labelView.Location = new System.Drawing.Point(3, 15);
            this.labelView.Name = "labelView";
            this.labelView.Size = new System.Drawing.Size(89, 12);
            this.labelView.TabIndex = 1;
            this.labelView.Text = "显示和隐藏设置";
            // 
            // tabControlView
            // 
            this.tabControlView.Controls.Add(this.tabPageCurve);
            this.tabControlView.Controls.Add(this.tabPageGram);
            this.tabControlView.Location = new System.Drawing.Point(5, 36);
            this.tabControlView.Name = "tabControlView";
            this.tabControlView.SelectedIndex = 0;
            this.tabControlView.Size = new System.Drawing.Size(237, 386);
            this.tabControlView.TabIndex = 0;
            // 
            // tabPageCurve
            // 
            this.tabPageCurve.Controls.Add(this.groupBoxCurve);
            this.tabPageCurve.Location = new System.Drawing.Point(4, 22);
            this.tabPageCurve.Name = "tabPageCurve";
            this.tabPageCurve.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCurve.Size = new System.Drawing.Size(229, 360);
            this.tabPageCurve.TabIndex = 0;
            this.tabPageCurve.Text = "曲线图";
            this.tabPageCurve.UseVisualStyleBackColor = true;
            // 
            // groupBoxCurve
            // 
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveLeak);
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveSnore);
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveFFL);
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveEvent);
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveFlow);
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveAll);
            this.groupBoxCurve.Controls.Add(this.checkBoxCurveTherapy);
            this.groupBoxCurve.Location = new System.Drawing.Point(6, 17);
            this.groupBoxCurve.Name = "groupBoxCurve";
            this.groupBoxCurve.Size = new System.Drawing.Size(220, 337);
            this.groupBoxCurve.TabIndex = 2;
            this.groupBoxCurve.TabStop = false;
            // 
            // checkBoxCurveLeak
            // 
            this.checkBoxCurveLeak.AutoSize = true;
            this.checkBoxCurveLeak.Location = new System.Drawing.Point(6, 210);
            this.checkBoxCurveLeak.Name = "checkBoxCurveLeak";
            this.checkBoxCurveLeak.Size = new System.Drawing.Size(48, 16);
            this.checkBoxCurveLeak.TabIndex = 6;
            this.checkBoxCurveLeak.Text = "泄漏";
            this.checkBoxCurveLeak.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurveSnore
            // 
            this.checkBoxCurveSnore.AutoSize = true;
            this.checkBoxCurveSnore.Location = new System.Drawing.Point(6, 175);
            this.checkBoxCurveSnore.Name = "checkBoxCurveSnore";
            this.checkBoxCurveSnore.Size = new System.Drawing.Size(72, 16);
            this.checkBoxCurveSnore.TabIndex = 5;
            this.checkBoxCurveSnore.Text = "打鼾指数";
            this.checkBoxCurveSnore.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurveFFL
            // 
            this.checkBoxCurveFFL.AutoSize = true;
            this.checkBoxCurveFFL.Location = new System.Drawing.Point(6, 140);
            this.checkBoxCurveFFL.Name = "checkBoxCurveFFL";
            this.checkBoxCurveFFL.Size = new System.Drawing.Size(72, 16);
            this.checkBoxCurveFFL.TabIndex = 4;
            this.checkBoxCurveFFL.Text = "通气指数";
            this.checkBoxCurveFFL.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurveEvent
            // 
            this.checkBoxCurveEvent.AutoSize = true;
            this.checkBoxCurveEvent.Location = new System.Drawing.Point(6, 105);
            this.checkBoxCurveEvent.Name = "checkBoxCurveEvent";
            this.checkBoxCurveEvent.Size = new System.Drawing.Size(48, 16);
            this.checkBoxCurveEvent.TabIndex = 3;
            this.checkBoxCurveEvent.Text = "事件";
            this.checkBoxCurveEvent.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurveFlow
            // 
            this.checkBoxCurveFlow.AutoSize = true;
            this.checkBoxCurveFlow.Location = new System.Drawing.Point(6, 70);
            this.checkBoxCurveFlow.Name = "checkBoxCurveFlow";
            this.checkBoxCurveFlow.Size = new System.Drawing.Size(60, 16);
            this.checkBoxCurveFlow.TabIndex = 2;
            this.checkBoxCurveFlow.Text = "气流量";
            this.checkBoxCurveFlow.UseVisualStyleBackColor = true;
            // 
            // checkBoxCurveAll
            // 
            this.checkBoxCurveAll.AutoSize = true;
            this.checkBoxCurveAll.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCurveAll.Name = "checkBoxCurveAll";
            this.checkBoxCurveAll.Size = new System.Drawing.Size(48, 16);
            this.checkBoxCurveAll.TabIndex = 0;
            this.checkBoxCurveAll.Text = "全选";
            this.checkBoxCurveAll.UseVisualStyleBackColor = true;
            this.checkBoxCurveAll.CheckedChanged += new System.EventHandler(this.checkBoxCurveAll_CheckedChanged);
            // 
            // checkBoxCurveTherapy
            // 
            this.checkBoxCurveTherapy.AutoSize = true;
            this.checkBoxCurveTherapy.Location = new System.Drawing.Point(6, 35);
            this.checkBoxCurveTherapy.Name = "checkBoxCurveTherapy";
            this.checkBoxCurveTherapy.Size = new System.Drawing.Size(72, 16);
            this.checkBoxCurveTherapy.TabIndex = 1;
            this.checkBoxCurveTherapy.Text = "治疗压力";
            this.checkBoxCurveTherapy.UseVisualStyleBackColor = true;
            // 
            // tabPageGram
            // 
            this.tabPageGram.Controls.Add(this.groupBox1);
            this.tabPageGram.Location = new System.Drawing.Point(4, 22);
            this.tabPageGram.Name = "tabPageGram";
            this.tabPageGram.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGram.Size = new System.Drawing.Size(229, 360);
            this.tabPageGram.TabIndex = 1;
            this.tabPageGram.Text = "直方图";
            this.tabPageGram.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxGramInspTime);
            this.groupBox1.Controls.Add(this.checkBoxGramExpTime);
            this.groupBox1.Controls.Add(this.checkBoxGramExp);
            this.groupBox1.Controls.Add(this.checkBoxGramInsp);
            this.groupBox1.Controls.Add(this.checkBoxGramTime);
            this.groupBox1.Controls.Add(this.checkBoxGramPres);
            this.groupBox1.Controls.Add(this.checkBoxGramLeak);
            this.groupBox1.Controls.Add(this.checkBoxGramAhi);
            this.groupBox1.Controls.Add(this.checkBoxGramTotal);
            this.groupBox1.Controls.Add(this.checkBoxGramAll);
            this.groupBox1.Controls.Add(this.checkBoxGramUsage);
            this.groupBox1.Location = new System.Drawing.Point(6, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 337);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // checkBoxGramExp
            // 
            this.checkBoxGramExp.AutoSize = true;
            this.checkBoxGramExp.Location = new System.Drawing.Point(4, 210);
            this.checkBoxGramExp.Name = "checkBoxGramExp";
            this.checkBoxGramExp.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramExp.TabIndex = 8;
            this.checkBoxGramExp.Text = "呼气压力";
            this.checkBoxGramExp.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramInsp
            // 
            this.checkBoxGramInsp.AutoSize = true;
            this.checkBoxGramInsp.Location = new System.Drawing.Point(6, 180);
            this.checkBoxGramInsp.Name = "checkBoxGramInsp";
            this.checkBoxGramInsp.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramInsp.TabIndex = 7;
            this.checkBoxGramInsp.Text = "吸气压力";
            this.checkBoxGramInsp.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramTime
            // 
            this.checkBoxGramTime.AutoSize = true;
            this.checkBoxGramTime.Location = new System.Drawing.Point(5, 240);
            this.checkBoxGramTime.Name = "checkBoxGramTime";
            this.checkBoxGramTime.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramTime.TabIndex = 6;
            this.checkBoxGramTime.Text = "治疗时间";
            this.checkBoxGramTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramPres
            // 
            this.checkBoxGramPres.AutoSize = true;
            this.checkBoxGramPres.Location = new System.Drawing.Point(6, 150);
            this.checkBoxGramPres.Name = "checkBoxGramPres";
            this.checkBoxGramPres.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramPres.TabIndex = 5;
            this.checkBoxGramPres.Text = "治疗压力";
            this.checkBoxGramPres.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramLeak
            // 
            this.checkBoxGramLeak.AutoSize = true;
            this.checkBoxGramLeak.Location = new System.Drawing.Point(6, 120);
            this.checkBoxGramLeak.Name = "checkBoxGramLeak";
            this.checkBoxGramLeak.Size = new System.Drawing.Size(48, 16);
            this.checkBoxGramLeak.TabIndex = 4;
            this.checkBoxGramLeak.Text = "泄漏";
            this.checkBoxGramLeak.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramAhi
            // 
            this.checkBoxGramAhi.AutoSize = true;
            this.checkBoxGramAhi.Location = new System.Drawing.Point(6, 90);
            this.checkBoxGramAhi.Name = "checkBoxGramAhi";
            this.checkBoxGramAhi.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramAhi.TabIndex = 3;
            this.checkBoxGramAhi.Text = "AHI && AI";
            this.checkBoxGramAhi.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramTotal
            // 
            this.checkBoxGramTotal.AutoSize = true;
            this.checkBoxGramTotal.Location = new System.Drawing.Point(6, 60);
            this.checkBoxGramTotal.Name = "checkBoxGramTotal";
            this.checkBoxGramTotal.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramTotal.TabIndex = 2;
            this.checkBoxGramTotal.Text = "使用时间";
            this.checkBoxGramTotal.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramAll
            // 
            this.checkBoxGramAll.AutoSize = true;
            this.checkBoxGramAll.Location = new System.Drawing.Point(6, 0);
            this.checkBoxGramAll.Name = "checkBoxGramAll";
            this.checkBoxGramAll.Size = new System.Drawing.Size(48, 16);
            this.checkBoxGramAll.TabIndex = 0;
            this.checkBoxGramAll.Text = "全选";
            this.checkBoxGramAll.UseVisualStyleBackColor = true;
            this.checkBoxGramAll.CheckedChanged += new System.EventHandler(this.checkBoxGramAll_CheckedChanged);
            // 
            // checkBoxGramUsage
            // 
            this.checkBoxGramUsage.AutoSize = true;
            this.checkBoxGramUsage.Location = new System.Drawing.Point(6, 30);
            this.checkBoxGramUsage.Name = "checkBoxGramUsage";
            this.checkBoxGramUsage.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramUsage.TabIndex = 1;
            this.checkBoxGramUsage.Text = "时间分布";
            this.checkBoxGramUsage.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(43, 428);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(71, 27);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(138, 428);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(71, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "gram.png");
            this.imageList1.Images.SetKeyName(1, "graph.png");
            // 
            // checkBoxGramInspTime
            // 
            this.checkBoxGramInspTime.AutoSize = true;
            this.checkBoxGramInspTime.Location = new System.Drawing.Point(5, 270);
            this.checkBoxGramInspTime.Name = "checkBoxGramInspTime";
            this.checkBoxGramInspTime.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramInspTime.TabIndex = 10;
            this.checkBoxGramInspTime.Text = "吸气时间";
            this.checkBoxGramInspTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxGramExpTime
            // 
            this.checkBoxGramExpTime.AutoSize = true;
            this.checkBoxGramExpTime.Location = new System.Drawing.Point(6, 300);
            this.checkBoxGramExpTime.Name = "checkBoxGramExpTime";
            this.checkBoxGramExpTime.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGramExpTime.TabIndex = 9;
            this.checkBoxGramExpTime.Text = "呼气时间";
            this.checkBoxGramExpTime.UseVisualStyleBackColor = true;
            // 
            // CGraphViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 459);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelView);
            this.Controls.Add(this.tabControlView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CGraphViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CGraphViewForm";
            this.tabControlView.ResumeLayout(false);
            this.tabPageCurve.ResumeLayout(false);
            this.groupBoxCurve.ResumeLayout(false);
            this.groupBoxCurve.PerformLayout();
            this.tabPageGram.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
