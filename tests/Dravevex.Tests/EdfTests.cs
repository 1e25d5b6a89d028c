/*
 * Follows session data from EDF files through to the screens. Sessions go into the DATALOG folder
 * of a temp card, either as single files through CEdfWriter.Write or as a whole card from
 * CDeviceCard.WriteCard. Signal, Event and Session build the writer's input for the single files.
 * The reader test checks the raw bytes and what CEdfFile and CEdfLogic read back. The logic test
 * checks usage, event rates and pressure statistics worked out from known samples, and the import
 * test opens the main window and reads its setting and statistics screens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DeviceCard;
using EdfFile;
using EdfLogic;
using PubLib;
using UserMgr;
using Xunit;
using static Dravevex.Tests.CTestAccess;

namespace Dravevex.Tests
{
    public class EdfTests
    {
        /// <summary>
        /// A fresh GUID-named folder under the temp path, with an empty DATALOG subfolder where the
        /// session files are written and later read.
        /// </summary>
        private static string NewCard()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "DATALOG"));
            return dir;
        }

        /// <summary>
        /// Only the label, physical maximum, digital range, samples per record and samples are set;
        /// every other CEdfSignal property keeps its initial value.
        /// </summary>
        private static CEdfSignal Signal(string label, int spr, int physMax, int digMin, int digMax, float[] values)
        {
            CEdfSignal signal = new CEdfSignal();
            signal.Label = label;
            signal.PhysMax = physMax;
            signal.DigMin = digMin;
            signal.DigMax = digMax;
            signal.SamplesPerRecord = spr;
            signal.Values = values;
            return signal;
        }

        private static CEdfAnnotation Event(double onset, double duration, string text)
        {
            CEdfAnnotation e = new CEdfAnnotation();
            e.Onset = onset;
            e.Duration = duration;
            e.Text = text;
            return e;
        }

        /// <summary>
        /// A session of 1 h records; therapy pressure every 15 min: 4.0, 4.5, 5.0 ...
        /// </summary>
        private static void Session(string card, DateTime start, int records, List<CEdfAnnotation> events)
        {
            // Each 1 h record holds four samples, one per 15 min, and sample k is 4 + 0.5 k. A
            // 5-record session therefore holds 20 values, from 4.0 up to 13.5.
            float[] pres = new float[records * 4];
            for (int k = 0; k < pres.Length; k++)
            {
                pres[k] = 4 + k * 0.5f;
            }
            List<CEdfSignal> signals = new List<CEdfSignal> { Signal(CEdfParams.strTheraPres, 4, 40, 0, 400, pres) };
            // The file is named from the start time as yyyyMMdd_HHmmss, and each record is 3600 s
            // long.
            CEdfWriter.Write(Path.Combine(card, "DATALOG", start.ToString("yyyyMMdd_HHmmss") + ".edf"), start, records, 3600, signals, events);
        }

        /// <summary>
        /// Text of the first control with that name anywhere below parent.
        /// </summary>
        private static string Text(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void ImportedCardFillsSettingAndStatisticsScreens()
        {
            // Users.xml in the base directory is deleted before the run and again at its end. That
            // way no earlier user carries over into the test and none is left behind.
            string store = Path.Combine(CPubLib.GetBaseDirectory(), "Users.xml");
            string data = NewCard(), card = NewCard();
            // The result is checked later against the total time on the statistics screen, so it
            // is used as the card's total seconds of use.
            int sec = CDeviceCard.WriteCard(card, 5, 42);
            File.Delete(store);
            new CUsrMgr().DataPath = data;
            UserInfo info = new UserInfo();
            // AddOneUser is given info, whose PatientId then opens that user in the main window.
            new CUsrMgr().AddOneUser("Default", info);
            using (CDravevex main = new CDravevex())
            {
                main.OpenPatient(info.PatientId);
                Assert.True(main.ImportCard(card));
                // The serial carries the 42 passed to WriteCard, padded to eight digits.
                Assert.Equal("SN00000042", main.Logic.GetProductSN());

                // m_mode is set directly, and ShowPanel then switches CurPanel to the matching
                // screen.
                main.m_mode = DATAMODE_E.MODE_SETTING;
                main.ShowPanel();
                ListView list = (ListView)main.CurPanel.Controls.Find("listViewSet", true)[0];
                Assert.Equal(5, list.Items.Count);
                string[] modes = { "CPAP", "APAP", "S", "ST", "CPAP" };
                for (int i = 0; i < 5; i++)
                {
                    // Set pressure for CPAP, minimum for APAP, IPAP for the bilevel nights.
                    Assert.Equal(modes[i], list.Items[i].SubItems[1].Text);
                    // Nights repeat every four, so i % 4 picks the column. Value 0 (CPAP, the
                    // first and fifth nights) fills column 2, 1 (APAP) fills column 3, and 2 and 3
                    // (S, ST) fill column 9; the other two columns stay empty.
                    Assert.Equal(i % 4 == 0, list.Items[i].SubItems[2].Text.Length > 0);
                    Assert.Equal(i % 4 == 1, list.Items[i].SubItems[3].Text.Length > 0);
                    Assert.Equal(i % 4 > 1, list.Items[i].SubItems[9].Text.Length > 0);
                }

                main.m_mode = DATAMODE_E.MODE_STATICS;
                main.ShowPanel();
                Control statics = main.CurPanel;
                CMyTime total = CPubLib.SecToTime(sec);
                // The label must match the hour, minute and second from SecToTime, joined by
                // colons.
                Assert.Equal(total.Hour + ":" + total.Minute + ":" + total.Second, Text(statics, "labelTotalTimeV"));
                Assert.Equal("5", Text(statics, "labelTotalDaysV"));
                // The AHI is shown with one decimal, taken from GetParamData over all the imported
                // dates.
                Assert.Equal(main.Logic.GetParamData(main.DateList).AhiData.Ahi.ToString("f1"), Text(statics, "labelAhiV"));
                // The five-day figures are kept so they can be compared with the two-day ones
                // after the date dialog.
                string ahi = Text(statics, "labelAhiV"), ipap = Text(statics, "labelIpapMaxV");

                // The date dialog is answered from a timer: the second day first, then the first.
                Modal<CDateChooseForm>(() => Click(main, "menuChooseDate_Click"), form =>
                {
                    ((ComboBox)form.Controls.Find("comboBoxFrom", true)[0]).SelectedIndex = 1;
                    ((ComboBox)form.Controls.Find("comboBoxTo", true)[0]).SelectedIndex = 0;
                    // Modal runs the menu handler, which opens the dialog modally. Modal's timer
                    // finds the dialog, and this lambda sets the range and presses OK, which must
                    // close it so that the handler can return.
                    Click(form, "buttonOk_Click");
                });
                Assert.Equal("2", Text(statics, "labelTotalDaysV"));
                Assert.NotEqual(ahi, Text(statics, "labelAhiV"));
                Assert.NotEqual(ipap, Text(statics, "labelIpapMaxV"));
            }
            File.Delete(store);
            Directory.Delete(data, true);
            Directory.Delete(card, true);
        }

        [Fact]
        public void ReaderScalesSamplesAndReadsEventsAcrossMidnight()
        {
            string card = NewCard();
            // The file name carries the same start as the header: 2026-03-02 23:59:30.
            string path = Path.Combine(card, "DATALOG", "20260302_235930.edf");
            // Leak 0..50 L/min on digital -1000..1000: 10 L/min is stored as -600.
            List<CEdfSignal> signals = new List<CEdfSignal> { Signal(CEdfParams.strLeak, 2, 50, -1000, 1000, new float[] { 10, 20, 30, 40 }) };
            // Two records of 60 s, with 2 leak samples each, put the samples 30 s apart. The
            // apnea's onset of 70.5 s falls in the second record, which covers 60 to 120 s.
            CEdfWriter.Write(path, new DateTime(2026, 3, 2, 23, 59, 30), 2, 60, signals, new List<CEdfAnnotation> { Event(70.5, 12, CEdfParams.strApnea) });
            byte[] bytes = File.ReadAllBytes(path);
            // The start date begins at byte 168, after the 8-byte version and two 80-byte
            // identification fields: 8 + 80 + 80.
            Assert.Equal("02.03.26", Encoding.ASCII.GetString(bytes, 168, 8));
            // The header is 256 × (2 + 1) = 768 bytes for the leak and annotation signals, so byte
            // 768 is the first leak sample.
            Assert.Equal(-600, BitConverter.ToInt16(bytes, 768));

            CEdfFile edf = CEdfFile.Read(path);
            edf.LoadData();
            Assert.Equal(new DateTime(2026, 3, 2, 23, 59, 30), edf.Start);
            // Two records of 60 s make 120 s.
            Assert.Equal(120, edf.TotalSec);
            // Each value maps onto a whole digital step, so it reads back exactly: 20, 30 and 40
            // are stored as -200, 200 and 600.
            Assert.Equal(new float[] { 10, 20, 30, 40 }, edf.GetSignal(CEdfParams.strLeak).Values);
            CEdfAnnotation apnea = Assert.Single(edf.Annotations);
            Assert.Equal(70.5, apnea.Onset);
            Assert.Equal(12, apnea.Duration);
            Assert.Equal(CEdfParams.strApnea, apnea.Text);

            // Clock times wrap at midnight: 23:59:30, 00:00:00, 00:00:30, 00:01:00.
            CEdfLogic logic = new CEdfLogic();
            logic.SetDataPath(card);
            CMyDate date = new CMyDate(2026, 3, 2);
            // 23:59:30 is 86370 s into the day, or 86370000 ms. The next samples cross midnight
            // and restart from 0, yet all are still listed under 2026-03-02.
            Assert.Equal(new[] { 86370000, 0, 30000, 60000 }, logic.GetEdfList(CEdfParams.strLeak, date).ConvertAll(v => v.TimeMs));
            CEdfValueT eve = Assert.Single(logic.GetEdfData(date)[CEdfParams.strApnea].EdfValue);
            // 23:59:30 plus 70.5 s is 00:00:40.5, or 40500 ms. The event's value is its duration,
            // 12 s.
            Assert.Equal(40500, eve.TimeMs);
            Assert.Equal(12f, eve.EdfValue);
            Directory.Delete(card, true);
        }

        [Fact]
        public void LogicFiguresFollowTheSamples()
        {
            string card = NewCard();
            // Day 1: 5 h from 22:00 with 3 apneas and 7 hypopneas. Day 2: 2 h from 23:00 and 2 h
            // from 02:00 the next morning, before noon so still day 2: exactly 4 h, not valid.
            List<CEdfAnnotation> events = new List<CEdfAnnotation>();
            // The onsets run 100 s, 1800 s, … up to 100 + 9 × 1700 = 15400 s, all inside the 18000
            // s session. k from 0 to 2 gives apneas, the rest hypopneas.
            for (int k = 0; k < 10; k++)
            {
                events.Add(Event(100 + k * 1700, 20, k < 3 ? CEdfParams.strApnea : CEdfParams.strHypopnea));
            }
            Session(card, new DateTime(2026, 3, 2, 22, 0, 0), 5, events);
            // The sessions are written out of date order, but the dates and day 2's sessions still
            // come back sorted.
            Session(card, new DateTime(2026, 3, 4, 2, 0, 0), 2, new List<CEdfAnnotation>());
            Session(card, new DateTime(2026, 3, 3, 23, 0, 0), 2, new List<CEdfAnnotation>());
            CEdfLogic logic = new CEdfLogic();
            logic.SetDataPath(card);
            List<CMyDate> dates = logic.TotalUsedDate();
            Assert.Equal(new[] { new CMyDate(2026, 3, 2), new CMyDate(2026, 3, 3) }, dates);
            Assert.Equal(new[] { 23, 2 }, logic.GetUsageInfo(dates[1]).ConvertAll(u => u.BeginTime.Hour));

            CUsageData usage = logic.GetUsageData(dates);
            // 5 h + 2 h + 2 h = 9 h. Averaged over two days, that is 4.5 h, or 16200 s.
            Assert.Equal(9 * 3600, usage.TotalSecs);
            Assert.Equal(9 * 1800, usage.AverTime);
            Assert.Equal(1, usage.ValidDays);

            // Day 1's 20 pressures 4.0 .. 13.5: the median is the 10th, the 95th percentile the 19th.
            List<CMyDate> day1 = dates.GetRange(0, 1);
            CDateParam param = logic.GetParamData(day1);
            // 10 events over 5 h is 2.0 an hour. The 3 apneas give 0.6 and the 7 hypopneas 1.4.
            Assert.Equal(2.0, param.AhiData.Ahi, 3);
            Assert.Equal(0.6, param.AhiData.Ai, 3);
            Assert.Equal(1.4, param.AhiData.Hi, 3);
            // Sorted, the 10th value is 4 + 9 × 0.5 = 8.5 and the 19th is 4 + 18 × 0.5 = 13.0. The
            // 20th, 13.5, is the maximum.
            Assert.Equal(8.5f, param.PresData.Median);
            Assert.Equal(13.0f, param.PresData.NineFive);
            Assert.Equal(13.5f, param.PresData.Maximum);
            // Keys are whole pressures, so 4.0 to 13.5 spans 4 to 13: ten keys. Key 4 holds 4.0
            // and 4.5, two samples, and PresTotal is all 20 of the day's samples.
            Dictionary<int, CPresPercent> share = logic.GetPresPercent(day1, PRESTYPE_E.PRESTHER_E);
            Assert.Equal(10, share.Count);
            Assert.Equal(2, share[4].PresNum);
            Assert.Equal(20, share[13].PresTotal);
            // The card can be deleted before the last checks, since they use new CEdfLogic objects
            // with no data path set.
            Directory.Delete(card, true);

            // Before any patient is open the figures are zero.
            Assert.Equal(0, new CEdfLogic().GetUsageData(new List<CMyDate>()).TotalSecs);
            Assert.Equal(0f, new CEdfLogic().GetParamData(new List<CMyDate>()).PresData.Maximum);
        }
    }
}
