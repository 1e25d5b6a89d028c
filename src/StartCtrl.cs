/*
 * Builds the start page, a user control whose icons and buttons hand each step of the workflow to
 * the hosting CDravevex form: pictures call its user, import and report methods, and the four
 * buttons set its m_mode before calling ShowPanel. Construction builds the designer controls and
 * then points the hidden media player at a help video. Localized text comes from InitMultiCtl
 * through LoadLan. Fonts and colours are applied only when the control loads, replacing the
 * designer values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PubLib;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public partial class StartCtrl : CBaseCtrl
    {
        public StartCtrl()
        {
            // The designer controls must exist before axmedia runs, because it reaches
            // axWindowsMediaPlayer1.
            InitializeComponent();
            axmedia();
        }
        protected override void InitMultiCtl()
        {
            LoadLan();
        }
        /// <summary>
        /// Public so the text can be reloaded later. All four "click" hints share one string key,
        /// and the designer's text is overwritten.
        /// </summary>
        public void LoadLan()
        {
            labelClick.Text = DmLanguage.LoadString("click");
            labelClick1.Text = DmLanguage.LoadString("click");
            labelClick2.Text = DmLanguage.LoadString("click");
            labelClick3.Text = DmLanguage.LoadString("click");
            labelStep1.Text = DmLanguage.LoadString("step1");
            labelStep2.Text = DmLanguage.LoadString("step2");
            labelStep3.Text = DmLanguage.LoadString("step3");
            labelStep4.Text = DmLanguage.LoadString("step4");
            buttonStatics.Text = DmLanguage.LoadString("statics");
            buttonSetting.Text = DmLanguage.LoadString("setting");
            buttonCurve.Text = DmLanguage.LoadString("curve");
            buttonGraph.Text = DmLanguage.LoadString("gram");
            labelNew.Text = DmLanguage.LoadString("new");
            labelOpen.Text = DmLanguage.LoadString("open");
            labelImport.Text = DmLanguage.LoadString("importdata");
            labelReport.Text = DmLanguage.LoadString("report");
            labelGuide.Text = DmLanguage.LoadString("useguide");
            labelvideo.Text = DmLanguage.LoadString("videoguide");
        }
        /// <summary>
        /// Sizes run 9F for the captions and the data buttons, 12F for the click hints and the step
        /// labels, and 18F for the guide and video headings. Only the guide heading is bold at that
        /// size.
        /// </summary>
        private void InitFont()
        {
            labelClick.Font = DmFont.defaultFont3_12F;
            labelClick1.Font = DmFont.defaultFont3_12F;
            labelClick2.Font = DmFont.defaultFont3_12F;
            labelClick3.Font = DmFont.defaultFont3_12F;
            labelStep1.Font = DmFont.boldFont3_12F;
            labelStep2.Font = DmFont.boldFont3_12F;
            labelStep3.Font = DmFont.boldFont3_12F;
            labelStep4.Font = DmFont.boldFont3_12F;
            buttonSetting.Font = DmFont.defaultFont3_9F;
            buttonStatics.Font = DmFont.defaultFont3_9F;
            buttonCurve.Font = DmFont.defaultFont3_9F;
            buttonGraph.Font = DmFont.defaultFont3_9F;
            labelNew.Font = DmFont.defaultFont3_9F;
            labelOpen.Font = DmFont.defaultFont3_9F;
            labelImport.Font = DmFont.defaultFont3_9F;
            labelReport.Font = DmFont.defaultFont3_9F;
            labelGuide.Font = DmFont.boldFont3_18F;
            labelvideo.Font = DmFont.defaultFont3_18F;
        }
        /// <summary>
        /// labelNew, labelOpen, labelImport and labelReport are not recoloured, so they keep the
        /// designer's grey (64, 64, 64).
        /// </summary>
        private void InitColor()
        {
            labelGuide.ForeColor = Color.FromArgb(69, 91, 160);
            labelClick.ForeColor = Color.FromArgb(69, 91, 160);
            labelClick1.ForeColor = Color.FromArgb(69, 91, 160);
            labelClick2.ForeColor = Color.FromArgb(69, 91, 160);
            labelClick3.ForeColor = Color.FromArgb(69, 91, 160);
            labelStep1.ForeColor = Color.FromArgb(69, 91, 160);
            labelStep2.ForeColor = Color.FromArgb(69, 91, 160);
            labelStep3.ForeColor = Color.FromArgb(69, 91, 160);
            labelStep4.ForeColor = Color.FromArgb(69, 91, 160);
            labelvideo.ForeColor = Color.FromArgb(69, 91, 160);
            buttonStatics.ForeColor = Color.FromArgb(69, 91, 160);
            buttonSetting.ForeColor = Color.FromArgb(69, 91, 160);
            buttonCurve.ForeColor = Color.FromArgb(69, 91, 160);
            buttonGraph.ForeColor = Color.FromArgb(69, 91, 160);
        }

        /// <summary>
        /// Runs on Load, after the constructor, so these fonts and colours win over the ones set in
        /// InitializeComponent.
        /// </summary>
        private void StartCtrl_Load(object sender, EventArgs e)
        {
            InitFont();
            InitColor();
        }

        /// <summary>
        /// Loads help.AVI into the player and then closes it, so nothing stays playing. Any
        /// exception is logged and shown as a localized message, and construction still completes.
        /// </summary>
        private void axmedia()
        {
            try
            {
                axWindowsMediaPlayer1.URL = "help.AVI";
                axWindowsMediaPlayer1.close();
            }
            catch (Exception ex)
            {
                CPubLib.ExceptionLog(ex);
                MessageBox.Show(DmLanguage.LoadString("imageerr"));
            }
        }

        /// <summary>
        /// Each click handler casts ParentForm straight to CDravevex. The control therefore has to
        /// sit on that form, or the cast throws.
        /// </summary>
        private void pictureBoxNew_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.CreateOneUser();
        }

        private void pictureBoxOpen_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.OpenOneUser();
        }

        private void pictureBoxImport_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.ImportData();
        }

        private void pictureBoxreport_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.ReportPreview();
        }

        /// <summary>
        /// Each of the four mode buttons follows the same pattern, differing only in the DATAMODE_E
        /// value. That value is stored in m_mode before ShowPanel is called.
        /// </summary>
        private void buttonSetting_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.m_mode = DATAMODE_E.MODE_SETTING;
            f.ShowPanel();
        }

        private void buttonStatics_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.m_mode = DATAMODE_E.MODE_STATICS;
            f.ShowPanel();
        }

        private void buttonCurve_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.m_mode = DATAMODE_E.MODE_CURVE;
            f.ShowPanel();
        }

        private void buttonGraph_Click(object sender, EventArgs e)
        {
            CDravevex f = (CDravevex)ParentForm;
            f.m_mode = DATAMODE_E.MODE_GRAPH;
            f.ShowPanel();
        }

        /// <summary>
        /// Any pointer movement over the panel gives it focus, taking focus away from whichever
        /// control held it.
        /// </summary>
        private void panelStart_MouseMove(object sender, MouseEventArgs e)
        {
            panelStart.Focus();
        }
    }
}
