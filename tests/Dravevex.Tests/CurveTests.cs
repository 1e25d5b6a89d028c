/*
 * Checks the curve screen and its time ruler against a card written by CDeviceCard.WriteCard and
 * loaded through CEdfLogic. The main test drives CurveCtrl as a user would: it sets the date and
 * view combo boxes and calls the scroll handler by reflection. It then reads the graphic areas'
 * private lists with CTestAccess.Field. Paint gives a control a shown form if it has none and
 * pumps the message queue, so the work done while painting is finished before the asserts. The
 * smaller tests pin the view intervals, TimeInZone and the ruler's seconds-from-noon count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DeviceCard;
using EdfFile;
using EdfLogic;
using PubLib;
using Xunit;
using static Dravevex.Tests.CTestAccess;

namespace Dravevex.Tests
{
    public class CurveTests
    {
        /// <summary>
        /// A control with no form has no window to paint into, so it is put in a new form of its
        /// own size and shown first. DoEvents then runs the queued paint messages before the caller
        /// goes on.
        /// </summary>
        private static void Paint(Control ctrl)
        {
            if (ctrl.FindForm() == null)
            {
                Form form = new Form();
                form.ClientSize = ctrl.Size;
                form.Controls.Add(ctrl);
                form.Show();
            }
            ctrl.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Searches every level below parent, not only its direct children, and takes the first
        /// match. A name that matches nothing throws IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Three nights from 2026/03/02: CPAP, APAP with a session after midnight, bilevel S.
        /// </summary>
        [Fact]
        public void CurveScreenShowsTheChosenNightInTheRulersWindow()
        {
            // Each run writes its card to a new GUID-named folder under the temp path, so runs
            // share no files. The folder is removed at the end.
            string card = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The 42 comes back as the serial SN00000042 in the import test in EdfTests.
            CDeviceCard.WriteCard(card, 3, 42);
            CEdfLogic logic = new CEdfLogic();
            logic.SetDataPath(card);
            CurveCtrl curve = new CurveCtrl();
            curve.Size = new Size(1100, 700);
            curve.setSize();
            // All CURVEVIEW_E values are passed, in enum order, so each curve row is laid out
            // before data is set.
            curve.setCtrlPos(new List<CURVEVIEW_E>((CURVEVIEW_E[])Enum.GetValues(typeof(CURVEVIEW_E))));
            curve.setData(logic.TotalUsedDate(), logic);

            // Before any paint the report gets the first window's ticks, noon to noon; the last
            // night is chosen: bilevel, so the pressure row gets the two pressure lists.
            Assert.Equal(13, curve.NameDic.Count);
            Assert.Equal("12:00:00", new List<string>(curve.NameDic.Values)[0]);
            Assert.Equal(new CMyDate(2026, 3, 4), curve.CurDate);
            GraphicAreaCtl pres = Find<GraphicAreaCtl>(curve, "graphicAreaCtlTheraPres");
            Assert.Null(Field<object>(pres, "m_edfList"));
            Assert.NotEmpty(Field<List<CEdfValueT>>(pres, "m_edfInspList"));
            Assert.NotEmpty(Field<List<CEdfValueT>>(pres, "m_edfExpList"));
            GraphicAreaCtl eve = Find<GraphicAreaCtl>(curve, "graphicAreaCtlEvent");
            Assert.NotEmpty(Field<Dictionary<string, CEdfData>>(eve, "m_eveDic")[CEdfParams.strApnea].EdfValue);

            // The APAP night in the 1 h view, scrolled to 00:00 (index 144 of the 5 min names).
            Find<ComboBox>(curve, "comboBoxDate").SelectedIndex = 1;
            // Setting SelectedIndex raises the combo's change event at once. By here the pressure
            // row holds the APAP night's single list, and the bilevel list is null.
            Assert.NotEmpty(Field<List<CEdfValueT>>(pres, "m_edfList"));
            Assert.Null(Field<object>(pres, "m_edfInspList"));
            Find<ComboBox>(curve, "comboBoxView").SelectedIndex = (int)VIEWMODE_E.VIEW_1H;
            // The handler is called directly with a ThumbPosition event whose new value is 144. At
            // 5 minutes a name, 144 × 5 min is 12 h after noon, which is midnight.
            Call(curve, "hScrollBar_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, 144));
            Paint(curve);
            Paint(curve);
            Assert.Equal("00:00:00", new List<string>(curve.NameDic.Values)[0]);
            GraphicAreaCtl flow = Find<GraphicAreaCtl>(curve, "graphicAreaCtlFlow");
            // The flow row keeps a reference to the screen's own NameDic, not a copy of it.
            Assert.Same(curve.NameDic, Field<object>(flow, "m_nameDic"));

            // One hit strip per kept sample: the samples from 00:00 to the end of the session at
            // 00:30, none from before midnight or after 01:00.
            int width = new List<int>(curve.NameDic.Keys)[12];
            // width is the key of the 13th and last name: 01:00, after 12 steps of 5 minutes. Half
            // of it is 00:30, where the session ends, so every strip's X must lie between 0 and
            // width / 2 + 1.
            List<CRectTip> strips = Field<List<CRectTip>>(flow, "m_valueRList");
            Assert.InRange(strips.Count, 300, 2000);
            foreach (CRectTip strip in strips)
            {
                Assert.InRange(strip.MyRect.X, 0, width / 2 + 1);
            }
            Directory.Delete(card, true);
        }

        [Fact]
        public void GetInterSIsTheMatchingTimeModeForEveryView()
        {
            // Seconds per step for each view, listed in the order of VIEWMODE_E's values 0 to 10.
            // The cast (VIEWMODE_E)i ties this table to that order.
            int[] expected = { 1, 3, 5, 30, 60, 150, 300, 600, 1800, 3600, 7200 };
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i], CurveCtrl.GetInterS((VIEWMODE_E)i));
            }
        }

        [Fact]
        public void TimeInZoneKeepsAboutOneSamplePerPixelBelowTheLineBreak()
        {
            // For the 24 h view, 86399 is out of zone and 86400, a full day, is in. For the 12 s
            // view, 40 is already in.
            Assert.False(CurveCtrl.TimeInZone(86399, VIEWMODE_E.VIEW_24H));
            Assert.True(CurveCtrl.TimeInZone(86400, VIEWMODE_E.VIEW_24H));
            Assert.True(CurveCtrl.TimeInZone(40, VIEWMODE_E.VIEW_12S));
            // The 24 h view's 7200 s step times 12 is 86400, which must be below
            // CPubLib.MaxSampleMs().
            Assert.True(CurveCtrl.GetInterS(VIEWMODE_E.VIEW_24H) * 12 < CPubLib.MaxSampleMs());
        }

        [Fact]
        public void LeftSCountsFromNoonPastMidnight()
        {
            DateAndTimeCtl ruler = new DateAndTimeCtl();
            Dictionary<int, string> sent = null;
            // The ruler's m_sendNameDic event is caught so that the last dictionary it sends can
            // be checked.
            ruler.m_sendNameDic += dic => sent = dic;
            ruler.Size = new Size(930, 45);
            ruler.setSize();
            ruler.setViewMode(VIEWMODE_E.VIEW_1H);
            // 1 h view: 289 names 5 min apart from 12:00; index 132 is 23:00, 156 is 01:00.
            ruler.setPercent(132.5f / 289);
            // The extra half index keeps the fraction inside the wanted name rather than on its
            // edge. Here 132.5 / 289 picks index 132, which is 23:00.
            Paint(ruler);
            Assert.Equal("23:00:00", new List<string>(sent.Values)[0]);
            // leftS counts seconds from 12:00, and 23:00 is 11 h on: 39600 s.
            Assert.Equal(39600, ruler.leftS());
            ruler.setPercent(156.5f / 289);
            Paint(ruler);
            Assert.Equal("01:00:00", new List<string>(sent.Values)[0]);
            // 01:00 is 13 h after noon, 46800 s. The count runs on past midnight instead of
            // dropping back to 3600.
            Assert.Equal(46800, ruler.leftS());
            // Thirteen names are sent: one hour's window at 5 minutes a name, 01:00 through 02:00.
            Assert.Equal(13, sent.Count);
        }
    }
}
