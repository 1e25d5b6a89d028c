/*
 * The report through CPreViewPrintForm as the main window opens it, on a patient whose folder
 * holds a stand-in card: each mode's page and control counts against the form's own comments,
 * the PDF that saveToPdf writes, also from save as's worker thread, the paging rules under it,
 * the pages of each control in turn, and the clinic settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DeviceCard;
using DmSpLocalizationMgr;
using Dravevex.Print;
using EdfLogic;
using PdfSharp.Pdf.IO;
using PubLib;
using UserMgr;
using Xunit;
using static Dravevex.Tests.CTestAccess;

namespace Dravevex.Tests
{
    public class ReportTests : IDisposable
    {
        static readonly string m_store = Path.Combine(CPubLib.GetBaseDirectory(), "Users.xml");
        readonly string m_data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ReportTests()
        {
            File.Delete(m_store);
            new CUsrMgr().DataPath = m_data;
        }

        public void Dispose()
        {
            File.Delete(m_store);
            if (Directory.Exists(m_data))
            {
                Directory.Delete(m_data, true);
            }
        }

        /// <summary>
        /// A stored patient whose folder holds a card of so many nights from 2026/03/02.
        /// </summary>
        CEdfLogic Patient(int nights, out int id)
        {
            UserInfo info = new UserInfo { FamilyName = "Chen", GivenName = "Mei" };
            new CUsrMgr().AddOneUser("Default", info);
            id = info.PatientId;
            string folder = Path.Combine(m_data, "Default", id.ToString());
            CDeviceCard.WriteCard(folder, nights, 42);
            CEdfLogic logic = new CEdfLogic();
            logic.SetDataPath(folder);
            return logic;
        }

        /// <summary>
        /// Opens the report as CDravevex.ReportPreview does; showing it builds the gram mode.
        /// </summary>
        static CPreViewPrintForm Report(CEdfLogic logic, int id, List<CMyDate> dates, List<CURVEVIEW_E> curves, List<GRAMVIEW_E> grams)
        {
            CPreViewPrintForm form = new CPreViewPrintForm(dates, curves, grams, new Dictionary<int, string>(), VIEWMODE_E.VIEW_24H);
            form.setData(logic, id, dates[0]);
            form.Show();
            return form;
        }

        /// <summary>
        /// Picks a mode in the combo box and answers the date dialog it opens with OK (all dates).
        /// </summary>
        static void Mode(CPreViewPrintForm form, PRINTMODE_E mode)
        {
            Modal<CDateChooseForm>(() => Field<ComboBox>(form, "comboBoxMode").SelectedIndex = (int)mode,
                dialog => dialog.DialogResult = DialogResult.OK);
        }

        /// <summary>
        /// Asserts the mode's page and control counts, then saves the PDF as "save as" does after
        /// its file dialog and asserts the PDF has that many pages.
        /// </summary>
        void Check(CPreViewPrintForm form, int pages, int ctrls)
        {
            Assert.Equal(pages, Field<int>(form, "m_pageCount"));
            Assert.Equal(ctrls, Field<int>(form, "m_printCtrlCount"));
            string file = Path.Combine(m_data, "report.pdf");
            form.GetType().GetField("m_printCtrlIndex", Any).SetValue(form, 0);
            if (ctrls > 1)
            {
                Call(form, "setCtrlData");
                Call(form, "setCtrlView", false);
            }
            Assert.True((bool)Call(form, "saveToPdf", file));
            PdfSharp.Pdf.PdfDocument pdf = PdfReader.Open(file, PdfDocumentOpenMode.Import);
            Assert.Equal(pages, pdf.PageCount);
            // Each page is its 750 x 1090 bitmap at 96 dpi.
            Assert.Contains("562.5 0 0 817.5", Encoding.ASCII.GetString(pdf.Pages[0].Contents.CreateSingleContent().Stream.UnfilteredValue));
        }

        /// <summary>
        /// Shows the first control with the pager hidden, as preview, print and save as do first.
        /// </summary>
        static void FirstControl(CPreViewPrintForm form)
        {
            form.GetType().GetField("m_printCtrlIndex", Any).SetValue(form, 0);
            Call(form, "setCtrlData");
            Call(form, "setCtrlView", false);
        }

        /// <summary>
        /// Whether row y of a page holds anything drawn, neither transparent nor white.
        /// </summary>
        static bool Inked(Bitmap page, int y)
        {
            return Enumerable.Range(0, page.Width).Any(x => page.GetPixel(x, y).A > 0 && page.GetPixel(x, y).ToArgb() != Color.White.ToArgb());
        }

        /// <summary>
        /// Renders the first so many pages in order from the first control, as saveToPdf does, and
        /// tells for each whether its body, between the header and footer rules, holds anything.
        /// </summary>
        static List<bool> Bodies(CPreViewPrintForm form, int pages)
        {
            FirstControl(form);
            List<bool> bodies = new List<bool>();
            for (int i = 0; i < pages; i++)
            {
                form.GetType().GetField("m_curPage", Any).SetValue(form, i);
                using (Bitmap page = (Bitmap)Call(form, "Draw", Graphics.FromImage(new Bitmap(1, 1))))
                {
                    bodies.Add(Enumerable.Range(75, 990).Any(y => Inked(page, y)));
                }
            }
            form.GetType().GetField("m_curPage", Any).SetValue(form, 0);
            return bodies;
        }

        /// <summary>
        /// Saves as "save as" does after its file dialog, SavePdf on a worker thread while the wait
        /// form is shown, and answers the message box the worker shows at the end with its text.
        /// </summary>
        static string SaveAs(CPreViewPrintForm form, string file)
        {
            int open = Application.OpenForms.Count;
            Thread worker = new Thread(o => Call(form, "SavePdf", o));
            worker.Start(file);
            Field<CWaitingForm>(form, "m_waitForm").ShowDialog();
            string text = null;
            while (worker.IsAlive)
            {
                Application.DoEvents();
                Form box = Application.OpenForms.Cast<Form>().Skip(open).FirstOrDefault(f => !(f is CWaitingForm));
                if (box != null && text == null)
                {
                    text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
                    box.DialogResult = DialogResult.OK;
                }
                Thread.Sleep(10);
            }
            return text;
        }

        [Fact]
        public void ReportBuildsEveryModeAndSavesItsPages()
        {
            int id;
            CEdfLogic logic = Patient(20, out id);
            List<CURVEVIEW_E> curves = new List<CURVEVIEW_E> { CURVEVIEW_E.CURVE_THERAPY, CURVEVIEW_E.CURVE_EVENT, CURVEVIEW_E.CURVE_LEAK };
            List<GRAMVIEW_E> grams = Enum.GetValues(typeof(GRAMVIEW_E)).Cast<GRAMVIEW_E>().ToList();
            using (CPreViewPrintForm form = Report(logic, id, logic.TotalUsedDate().GetRange(0, 3), curves, grams))
            {
                Assert.Equal("Chen Mei", Field<Label>(form, "labelNameV").Text);
                Assert.Equal("SN00000042", Field<Label>(form, "labelDevSNV").Text);
                // Gram at once: 20 nights are one group, whose 10 grams are 10 bands: 3 pages.
                Check(form, 3, 1);
                // The whole panel with its charts, also below what its scrolling parent shows.
                Panel panelData = Field<Panel>(form, "panelData");
                int shown = Field<Panel>(form, "panelPrint").Height;
                using (Bitmap bmp = PanleBmp.GetBitmap(panelData))
                {
                    Assert.Equal(panelData.Height, bmp.Height);
                    Assert.Contains(Enumerable.Range(shown, bmp.Height - shown), y => bmp.GetPixel(200, y).ToArgb() == Color.LightGray.ToArgb());
                }

                Mode(form, PRINTMODE_E.MODE_STATICS);
                Check(form, 1, 1);

                // 3 dates with 3 curves give 9 bands: 3 pages in 2 controls, paged through.
                Mode(form, PRINTMODE_E.MODE_CURVE);
                Assert.Equal(2, Field<List<CMultiPrintCurveCtrl>>(form, "m_printCurveCtrlList").Count);
                // Every night's event row has apnea bars, not only the curve screen's day.
                Color bar = LeftScaleCtl.getApneaColor();
                Func<Color, bool> apnea = c => Math.Abs(c.R - bar.R) + Math.Abs(c.G - bar.G) + Math.Abs(c.B - bar.B) < 30;
                foreach (CMultiPrintCurveCtrl multi in Field<List<CMultiPrintCurveCtrl>>(form, "m_printCurveCtrlList"))
                {
                    foreach (CPrintCurveCtrl night in Field<List<CPrintCurveCtrl>>(multi, "m_curveCtrlList"))
                    {
                        Panel events = Field<Panel>(Field<CTimeCurveCtrl>(night, "cTimeCurveCtrlEvent"), "panelTime");
                        using (Bitmap bmp = new Bitmap(events.Width, events.Height))
                        {
                            events.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                            Assert.Contains(Enumerable.Range(0, bmp.Width), x => apnea(bmp.GetPixel(x, bmp.Height - 43)));
                        }
                    }
                }
                // Page 0 holds the first three bands at 92 % of the panel's width, and nothing below
                // them down to the footer's rule at 1070.
                using (Bitmap panel = PanleBmp.GetBitmap(Field<Panel>(form, "panelData")))
                using (Bitmap page = (Bitmap)Call(form, "Draw", Graphics.FromImage(new Bitmap(1, 1))))
                {
                    int top = 75 + Field<Panel>(form, "panelProfile").Height;
                    Func<Bitmap, int, int, int> lastBar = (bmp, y0, y1) => Enumerable.Range(0, bmp.Width).Last(x => Enumerable.Range(y0, y1 - y0).Any(y => apnea(bmp.GetPixel(x, y))));
                    int scaled = 20 + lastBar(panel, 0, 585) * 92 / 100;
                    Assert.InRange(lastBar(page, top, top + 585), scaled - 2, scaled + 2);
                    Assert.DoesNotContain(Enumerable.Range(top + 585, 1065 - top - 585), y => Inked(page, y));
                }
                Assert.True(Field<Button>(form, "buttonNext").Visible);
                Call(form, "buttonNext_Click", null, EventArgs.Empty);
                Assert.Equal("2", Field<TextBox>(form, "textBoxIndex").Text);
                Assert.False(Field<Button>(form, "buttonNext").Enabled);
                Check(form, 3, 2);

                // Two curve controls and one gram control give 6 pages.
                Mode(form, PRINTMODE_E.MODE_All);
                Check(form, 6, 2);
            }
        }

        [Fact]
        public void PagingRules()
        {
            int id;
            CEdfLogic logic = Patient(35, out id);
            List<CMyDate> dates = logic.TotalUsedDate();
            List<GRAMVIEW_E> grams = new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_TIME, GRAMVIEW_E.GRAM_USAGE, GRAMVIEW_E.GRAM_AHI, GRAMVIEW_E.GRAM_LEAK };
            // Four grams hold both date groups in one control: the report counts the control it
            // built rather than waiting for the two its estimate (7 bands) expects.
            using (CPreViewPrintForm form = Report(logic, id, dates, new List<CURVEVIEW_E>(), new List<GRAMVIEW_E>(grams)))
            {
                Assert.Single(Field<List<CMultiPrintGramCtrl>>(form, "m_printGramCtrlList"));
                Assert.Equal(1, Field<int>(form, "m_printCtrlCount"));
                Assert.Equal(2, Field<int>(form, "m_pageCount"));
                // A group spans GetPageDays() days from its first: 03/02-03/31, then 04/01-04/05.
                Dictionary<int, List<CMyDate>> dic = Field<Dictionary<int, List<CMyDate>>>(form, "m_dateDic");
                dic.Clear();
                Call(form, "getDateList");
                Assert.Equal(new[] { 30, 5 }, dic.Values.Select(l => l.Count));
                Assert.Equal(new CMyDate(2026, 4, 1), dic[1][0]);
            }
            // All grams: 10 bands, then 7 without the three time grams, give 4 pages.
            using (CPreViewPrintForm form = Report(logic, id, dates, new List<CURVEVIEW_E>(), Enum.GetValues(typeof(GRAMVIEW_E)).Cast<GRAMVIEW_E>().ToList()))
            {
                Check(form, 4, 2);
            }

            // Pages of 4 rows (780) fit twice under 1560, so a third group crosses; later pages
            // lose the time gram.
            Dictionary<int, List<CMyDate>> groups = new Dictionary<int, List<CMyDate>>
            {
                { 0, dates.GetRange(0, 10) }, { 1, dates.GetRange(10, 10) }, { 2, dates.GetRange(20, 10) }
            };
            CMultiPrintGramCtrl gram = new CMultiPrintGramCtrl();
            gram.setCtrlPos(grams);
            gram.setData(logic, dates, groups);
            Assert.True(gram.isCrossPage());
            Assert.Equal(new[] { 0, 1 }, gram.GetKeys());
            Assert.Equal(1560, gram.GetHeight());
            Assert.DoesNotContain(GRAMVIEW_E.GRAM_TIME, grams);
            // Curves 390 high go at 0, 390 and 780; the fourth date crosses with index 3.
            CMultiPrintCurveCtrl curve = new CMultiPrintCurveCtrl();
            curve.setCtrlPos(new List<CURVEVIEW_E> { CURVEVIEW_E.CURVE_THERAPY, CURVEVIEW_E.CURVE_FLOW });
            curve.setData(logic, dates.GetRange(0, 5), dates[0], new Dictionary<int, string>(), VIEWMODE_E.VIEW_24H);
            Assert.True(curve.isCrossPage());
            Assert.Equal(3, curve.GetDateIndex());
            Assert.Equal(1170, curve.GetHeight());
        }

        [Fact]
        public void PagesShowEachControlInTurn()
        {
            int id;
            CEdfLogic logic = Patient(35, out id);
            List<CMyDate> dates = logic.TotalUsedDate();
            List<CURVEVIEW_E> curves = new List<CURVEVIEW_E> { CURVEVIEW_E.CURVE_THERAPY, CURVEVIEW_E.CURVE_EVENT, CURVEVIEW_E.CURVE_LEAK };
            List<GRAMVIEW_E> grams = new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_USAGE, GRAMVIEW_E.GRAM_TOTAL, GRAMVIEW_E.GRAM_AHI,
                GRAMVIEW_E.GRAM_LEAK, GRAMVIEW_E.GRAM_PRES, GRAMVIEW_E.GRAM_INSP, GRAMVIEW_E.GRAM_EXP };
            using (CPreViewPrintForm form = Report(logic, id, dates.GetRange(0, 3), curves, grams))
            {
                // Seven grams for each date group, 14 bands in 2 controls: the second control starts
                // under the first one's last 4 bands on page 1, and page 2 goes on with its bands 2-6.
                Assert.Equal(2, Field<int>(form, "m_printCtrlCount"));
                Assert.Equal(new[] { true, true, true, true }, Bodies(form, 4));

                // The preview dialog prints the document again, from the first control.
                PrintDocument doc = Field<PrintDocument>(form, "printDocument1");
                doc.PrintController = new PreviewPrintController();
                FirstControl(form);
                List<Bitmap> runs = new List<Bitmap>();
                for (int run = 0; run < 2; run++)
                {
                    doc.Print();
                    runs.AddRange(((PreviewPrintController)doc.PrintController).GetPreviewPageInfo().Select(p => new Bitmap(p.Image)));
                }
                Assert.Equal(8, runs.Count);
                for (int i = 0; i < 4; i++)
                {
                    Assert.All(Enumerable.Range(75, 990), y => Assert.Equal(runs[i].GetPixel(200, y), runs[i + 4].GetPixel(200, y)));
                }

                // All mode with the two gram controls: the first curve control follows the first
                // gram control, on pages 2 and 3.
                Mode(form, PRINTMODE_E.MODE_All);
                Assert.Equal(2, Field<List<CMultiPrintGramCtrl>>(form, "m_printGramCtrlList").Count);
                Assert.True(Bodies(form, 4)[3]);
            }
        }

        [Fact]
        public void SaveAsRunsOnTheUiThreadAndReportsAFailure()
        {
            int id;
            CEdfLogic logic = Patient(35, out id);
            using (CPreViewPrintForm form = Report(logic, id, logic.TotalUsedDate(), new List<CURVEVIEW_E>(), Enum.GetValues(typeof(GRAMVIEW_E)).Cast<GRAMVIEW_E>().ToList()))
            {
                // The export shows, sizes and draws the two gram controls, and closes the wait
                // form, all on the UI thread; the clinic's file is read from the program's folder
                // also when a file dialog has changed the current one.
                List<int> threads = new List<int>();
                foreach (CMultiPrintGramCtrl gram in Field<List<CMultiPrintGramCtrl>>(form, "m_printGramCtrlList"))
                {
                    gram.VisibleChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                }
                Field<CWaitingForm>(form, "m_waitForm").FormClosing += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                string file = Path.Combine(m_data, "report.pdf");
                string cwd = Environment.CurrentDirectory;
                Environment.CurrentDirectory = m_data;
                try
                {
                    Assert.Equal(DmLanguage.LoadString("savesuccess") + file, SaveAs(form, file));
                }
                finally
                {
                    Environment.CurrentDirectory = cwd;
                }
                Assert.NotEmpty(threads);
                Assert.All(threads, t => Assert.Equal(Thread.CurrentThread.ManagedThreadId, t));
                Assert.Equal(4, PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount);

                // A folder that is gone ends in the failure message, and the next print starts at
                // page 0.
                Assert.Equal(DmLanguage.LoadString("savefail"), SaveAs(form, Path.Combine(m_data, "gone", "report.pdf")));
                Assert.Equal(0, Field<int>(form, "m_curPage"));
            }
        }

        [Fact]
        public void CurveHourListRunsAcrossMidnight()
        {
            CPrintCurveCtrl ctrl = new CPrintCurveCtrl();
            Func<int, int, int, List<int>> hours = (h, m, sec) =>
            {
                CUsageSec usage = new CUsageSec();
                usage.BeginTime = new CMyTime(h, m, 0, 0);
                usage.UsedSec = sec;
                object[] args = { new CMyDate(2026, 1, 5), new List<CUsageSec> { usage }, 0, 0, false };
                Assert.True((bool)Call(ctrl, "GetBeginAndEndHour", args));
                return (List<int>)Call(ctrl, "GetHourList", args[2], args[3], args[4]);
            };
            Assert.Equal(new[] { 22, 23, 0, 1, 2, 3, 4 }, hours(22, 0, 5 * 3600 + 1200));
            Assert.Equal(new[] { 23, 0 }, hours(23, 30, 1800));
            Assert.Equal(new[] { 5, 6, 7 }, hours(5, 20, 3600));
            // A full day from noon wraps to 25 hours.
            Assert.Equal(25, hours(12, 0, 24 * 3600).Count);
        }

        [Fact]
        public void ClinicSettingsSaveAndReload()
        {
            string dir = CPubLib.GetBaseDirectory();
            string xml = File.ReadAllText("HospitalInfo.xml");
            string logoDir = Path.Combine(dir, "HospiImage");
            byte[] blank = File.ReadAllBytes(Path.Combine(logoDir, "HospiImage.png"));
            string logo = Path.Combine(Path.GetTempPath(), "clinic logo.bmp");
            new Bitmap(30, 20).Save(logo, ImageFormat.Bmp);
            try
            {
                CHospiSettingForm form = new CHospiSettingForm();
                form.Show();
                // The shipped blank logo is found, so name and address save without a new one.
                Assert.NotNull(Field<PictureBox>(form, "pictureBoxHospiLogo").Image);
                Field<TextBox>(form, "textBoxHospiName").Text = "North Clinic";
                Field<TextBox>(form, "textBoxHospiAdress").Text = "1 Main St";
                form.GetType().GetField("m_strPhoto", Any).SetValue(form, logo);
                Call(form, "buttonSave_Click", null, EventArgs.Empty);

                form = new CHospiSettingForm();
                form.Show();
                Assert.Equal("North Clinic", Field<TextBox>(form, "textBoxHospiName").Text);
                Assert.Equal("1 Main St", Field<TextBox>(form, "textBoxHospiAdress").Text);
                Assert.Equal(new[] { "HospiImage.bmp" }, Directory.GetFiles(logoDir).Select(Path.GetFileName));
                Assert.Equal(new Size(30, 20), Field<PictureBox>(form, "pictureBoxHospiLogo").Image.Size);
                form.Close();
            }
            finally
            {
                File.WriteAllText("HospitalInfo.xml", xml);
                CHospiSettingForm.DeleteFolder(logoDir);
                File.WriteAllBytes(Path.Combine(logoDir, "HospiImage.png"), blank);
                File.Delete(logo);
            }
        }

        [Fact]
        public void ClinicSettingsLiveBesideTheProgram()
        {
            // Started from another folder, on the first run before the settings file exists: the
            // form opens empty, and each Save writes the file beside the program.
            string file = Path.Combine(CPubLib.GetBaseDirectory(), "HospitalInfo.xml");
            string xml = File.ReadAllText(file);
            string cwd = Environment.CurrentDirectory;
            Directory.CreateDirectory(m_data);
            Environment.CurrentDirectory = m_data;
            try
            {
                File.Delete(file);
                CHospiSettingForm form = new CHospiSettingForm();
                form.Show();
                Field<TextBox>(form, "textBoxHospiName").Text = "North Clinic";
                Call(form, "buttonSave_Click", null, EventArgs.Empty);

                form = new CHospiSettingForm();
                form.Show();
                Assert.Equal("North Clinic", Field<TextBox>(form, "textBoxHospiName").Text);
                Field<TextBox>(form, "textBoxHospiAdress").Text = "1 Main St";
                Call(form, "buttonSave_Click", null, EventArgs.Empty);
                Assert.Contains("HospitalAdress=\"1 Main St\"", File.ReadAllText(file));
                Assert.False(File.Exists("HospitalInfo.xml"));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                File.WriteAllText(file, xml);
            }
        }
    }
}
