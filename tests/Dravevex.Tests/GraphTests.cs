/*
 * Tests the graph screen's day-by-day charts, the scales its axes paint, its scrollbar and date
 * strip, and the dialog that picks which rows are shown. Card writes a multi-night card to a
 * GUID-named temp folder and returns a CEdfLogic on it. The folder is recorded in m_cards and
 * removed in Dispose, which xUnit calls after each test on that test's own instance. ShowGraph
 * puts a GraphCtrl in a shown 1120 × 700 form with every GRAMVIEW_E row. Chart contents are read
 * from private fields through CTestAccess, and painted output is compared as pixels from PanleBmp
 * bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceCard;
using EdfLogic;
using PubLib;
using Xunit;
using static Dravevex.Tests.CTestAccess;

namespace Dravevex.Tests
{
    public class GraphTests : IDisposable
    {
        /// <summary>
        /// The cards a test made, removed after it.
        /// </summary>
        List<string> m_cards = new List<string>();

        /// <summary>
        /// Runs after each test and deletes every card written through Card, with its contents.
        /// </summary>
        public void Dispose()
        {
            m_cards.ForEach(card => Directory.Delete(card, true));
        }

        /// <summary>
        /// Every value of enum T, sorted by underlying value, as Enum.GetValues returns them.
        /// </summary>
        static List<T> All<T>()
        {
            return new List<T>((T[])Enum.GetValues(typeof(T)));
        }

        /// <summary>
        /// A stand-in card of so many nights (CPAP, APAP, S, ST in turn from 2026/03/02).
        /// </summary>
        CEdfLogic Card(int nights)
        {
            string card = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The folder is recorded before the write, so Dispose removes it even if writing
            // throws.
            m_cards.Add(card);
            CDeviceCard.WriteCard(card, nights, 7);
            CEdfLogic logic = new CEdfLogic();
            logic.SetDataPath(card);
            return logic;
        }

        /// <summary>
        /// The graph takes the host's client area, and then setSize and setCtrlPos lay out every
        /// GRAMVIEW_E row.
        /// </summary>
        static GraphCtrl ShowGraph(Form host)
        {
            GraphCtrl graph = new GraphCtrl();
            host.ClientSize = new Size(1120, 700);
            host.Controls.Add(graph);
            host.Show();
            graph.Size = host.ClientSize;
            graph.setSize();
            graph.setCtrlPos(All<GRAMVIEW_E>());
            return graph;
        }

        /// <summary>
        /// Reads the chart's private list field by name and maps each entry to its date with the
        /// given selector, ready to compare with the card's days.
        /// </summary>
        static List<CMyDate> Dates<T>(object chart, string list, Func<T, CMyDate> date)
        {
            return Field<List<T>>(chart, list).ConvertAll(v => date(v));
        }

        [Fact]
        public void GraphScreenGivesEachSeriesTheDaysOfItsMode()
        {
            CEdfLogic logic = Card(8);
            List<CMyDate> days = logic.TotalUsedDate();
            using (Form host = new Form())
            {
                GraphCtrl graph = ShowGraph(host);
                // Only the first two days are passed as the chosen range. The asserts below still
                // expect the per-day histograms to cover all eight days.
                graph.setData(days.GetRange(0, 2), logic);
                Assert.Equal(days, Dates<CUsageDateV>(Field<object>(graph, "cHistogramCtrlUsage"), "m_usageList", v => v.Date));
                Assert.Equal(days, Dates<CAhiDateV>(Field<object>(graph, "cHistogramCtrlAhi"), "m_ahiList", v => v.Date));
                Assert.Equal(days, Dates<CParamDateV>(Field<object>(graph, "cHistogramCtrlLeak"), "m_paramList", v => v.Date));
                // Nights go CPAP, APAP, S, ST: therapy pressure takes the first two of each four,
                // IPAP and EPAP the bilevel two.
                List<CMyDate> single = days.FindAll(d => days.IndexOf(d) % 4 < 2);
                // With eight nights, indexes 0, 1, 4 and 5 go to therapy pressure, and 2, 3, 6 and
                // 7 go to IPAP and EPAP.
                List<CMyDate> bilevel = days.FindAll(d => days.IndexOf(d) % 4 >= 2);
                Assert.Equal(single, Dates<CParamDateV>(Field<object>(graph, "cHistogramCtrlTheraPres"), "m_paramList", v => v.Date));
                Assert.Equal(bilevel, Dates<CParamDateV>(Field<object>(graph, "cHistogramCtrlInsp"), "m_paramList", v => v.Date));
                Assert.Equal(bilevel, Dates<CParamDateV>(Field<object>(graph, "cHistogramCtrlExp"), "m_paramList", v => v.Date));
                // The second night has a session after midnight: two bars on one day.
                Assert.Equal(2, Field<List<CUsageInfo>>(Field<object>(graph, "cTimeUsageCtrl"), "m_infoList")[1].UseList.Count);
                // The distributions are over the chosen dates only, a CPAP and an APAP night.
                Assert.NotEmpty(Field<Dictionary<int, CPresPercent>>(Field<object>(graph, "cPresTimeCtrlPres"), "m_presDic"));
                // Neither chosen night is bilevel, so the IPAP share has nothing to hold.
                Assert.Empty(Field<Dictionary<int, CPresPercent>>(Field<object>(graph, "cPresTimeCtrlInspPer"), "m_presDic"));
            }
        }

        /// <summary>
        /// The part of the panel's picture that rect covers, as ARGB values.
        /// </summary>
        static int[] Pixels(Panel panel, Rectangle rect)
        {
            // Pixels are taken row by row, left to right, so two rectangles of the same size give
            // arrays that compare pixel for pixel. GetPixel throws if rect reaches outside the
            // bitmap.
            using (Bitmap bmp = PanleBmp.GetBitmap(panel))
            {
                List<int> argb = new List<int>();
                for (int y = rect.Top; y < rect.Bottom; y++)
                {
                    for (int x = rect.Left; x < rect.Right; x++)
                    {
                        argb.Add(bmp.GetPixel(x, y).ToArgb());
                    }
                }
                return argb.ToArray();
            }
        }

        [Fact]
        public void AxesPaintScalesOtherThanTheScreensOwn()
        {
            using (Form host = new Form())
            {
                GraphCtrl graph = ShowGraph(host);
                // A tick every 5 hours: 12, 7, 2, 21 and 16 o'clock down the day.
                CTimeRangeCtrl hours = Field<CTimeRangeCtrl>(graph, "cTimeRangeCtrl");
                hours.setScale(5);
                // Drawing the panel into a bitmap is the whole check for 5-hour ticks: it must
                // finish without throwing.
                PanleBmp.GetBitmap(Field<Panel>(hours, "panelTime")).Dispose();

                // Pressures from 5 hPa: the label under the second tick reads 6, as the seventh
                // does on the axis from 0 (both axes 750 px wide, 25 px a tick).
                CPresTimeCtrl from5 = Field<CPresTimeCtrl>(graph, "cPresTimeCtrlInspPer");
                CPresTimeCtrl from0 = Field<CPresTimeCtrl>(graph, "cPresTimeCtrlExpPer");
                // Equal widths give both axes the same tick spacing.
                from5.Width = from0.Width = 750;
                // Only from5 gets a new scale, 5 to 35 in steps of 1; from0 keeps the scale it
                // starts with.
                from5.setScaleH(5, 35, 1);
                Panel panel5 = Field<Panel>(from5, "panelPres"), panel0 = Field<Panel>(from0, "panelPres");
                // A 12 × 15 px box at the panel's bottom edge, starting 3 px left of x = 25, the
                // second tick.
                Rectangle label = new Rectangle(25 - 3, panel5.Height - 15, 12, 15);
                // Shifted by 5 × 25 = 125 px, the same box sits under from0's seventh tick, value
                // 6. It must match the 6 on the axis that starts at 5.
                Assert.Equal(Pixels(panel0, new Rectangle(label.X + 5 * 25, label.Y, label.Width, label.Height)), Pixels(panel5, label));
            }

            // A zero step: a scale and the charts that take the same one still paint, and finish.
            Exception error = null;
            // Painting runs on its own thread, so a loop that never ends fails the Join below
            // after 10 s instead of stopping the test run. IsBackground keeps such a thread from
            // holding the process open.
            System.Threading.Thread paint = new System.Threading.Thread(() =>
            {
                try
                {
                    LeftScaleCtl scale = new LeftScaleCtl();
                    scale.setScale(0, 40, 0);
                    scale.setData("AHI", "(events/hour)");
                    PanleBmp.GetBitmap(Field<Panel>(scale, "panelScale")).Dispose();
                    CPresTimeCtrl share = new CPresTimeCtrl();
                    share.setScaleH(0, 30, 0);
                    foreach (CPaintBaseCtrl chart in new CPaintBaseCtrl[] { new CHistogramCtrl(), new GraphicAreaCtl(), share })
                    {
                        chart.setScale(0, 40, 0);
                        // Each chart's first child control is taken as the panel it paints on.
                        PanleBmp.GetBitmap((Panel)chart.Controls[0]).Dispose();
                    }
                }
                catch (Exception e)
                {
                    // An exception on this thread would not reach the test's asserts, so it is
                    // kept here and checked after the Join.
                    error = e;
                }
            });
            paint.IsBackground = true;
            paint.Start();
            Assert.True(paint.Join(10000), "painting a zero step never ends");
            Assert.Null(error);
        }

        [Fact]
        public void ScrollbarTravelsOnlyWhenTheDaysOutrunTheStrip()
        {
            using (Form host = new Form())
            {
                GraphCtrl graph = ShowGraph(host);
                HScrollBar bar = Field<HScrollBar>(graph, "hScrollBar");
                // Pixels per day, read from the graph's date strip before any data is set.
                int day = Field<MyDateCtrl>(graph, "myDateCtrl").DayInterMax();
                graph.setData(new List<CMyDate>(), Card(8));
                // With only eight nights, Minimum and Maximum are both the bar's width, so the
                // thumb has no room to move.
                Assert.Equal(bar.Width, bar.Minimum);
                Assert.Equal(bar.Width, bar.Maximum);

                CEdfLogic logic = Card(70);
                List<CMyDate> days = logic.TotalUsedDate();
                graph.setData(new List<CMyDate>(), logic);
                // With seventy nights, the range runs from width - 5 to 70 days' worth of pixels,
                // and the thumb starts at Minimum.
                Assert.Equal(bar.Width - 5, bar.Minimum);
                Assert.Equal(70 * day, bar.Maximum);
                Assert.Equal(bar.Minimum, bar.Value);
                // At the far end the strip, and the bars with it, show the last 60 days.
                int end = bar.Maximum - bar.LargeChange + 1;
                // In WinForms, the largest Value a user can scroll to is Maximum - LargeChange +
                // 1, which is the end computed above.
                Call(graph, "hScrollBar_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value, end, ScrollOrientation.HorizontalScroll));
                Application.DoEvents();
                // 70 - 60 = 10, so the strip starts at days[10], at x = 5, and days[69] sits 59
                // day widths further on.
                Assert.Equal(5, MyDateCtrl.getDayPos(days[10]));
                Assert.Equal(5 + 59 * day, MyDateCtrl.getDayPos(days[69]));
            }
        }

        [Fact]
        public void DisplaySettingsOkRebuildsTheListsAndTheChartRowsCloseUp()
        {
            List<CURVEVIEW_E> curves = All<CURVEVIEW_E>();
            List<GRAMVIEW_E> grams = All<GRAMVIEW_E>();
            // Both lists start with every value of their enum, and the form opens in curve mode.
            using (CGraphViewForm form = new CGraphViewForm(CHOOSEMODE_E.CHOOSE_CURVE, curves, grams))
            {
                form.Show();
                // Choosing tab 1 and pressing OK switches ChooseMode to CHOOSE_GRAPH.
                Field<TabControl>(form, "tabControlView").SelectedIndex = 1;
                Field<CheckBox>(form, "checkBoxGramTotal").Checked = false;
                Field<CheckBox>(form, "checkBoxGramLeak").Checked = false;
                Click(form, "buttonOk_Click");
                // The form hands back the same grams object, rebuilt in place, so the caller's
                // list holds the result; the curve list is left as it was.
                Assert.Same(grams, form.GramList);
                Assert.Equal(CHOOSEMODE_E.CHOOSE_GRAPH, form.ChooseMode);
                Assert.Equal(All<CURVEVIEW_E>(), curves);
            }
            // The rows left after Total and Leak are unchecked.
            Assert.Equal(new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_USAGE, GRAMVIEW_E.GRAM_AHI, GRAMVIEW_E.GRAM_PRES, GRAMVIEW_E.GRAM_TIME,
                GRAMVIEW_E.GRAM_INSP, GRAMVIEW_E.GRAM_EXP, GRAMVIEW_E.GRAM_INSPTIME, GRAMVIEW_E.GRAM_EXPTIME }, grams);

            // The main window hands the rebuilt list to the graph screen: the unchecked rows go
            // and the rows below move up into their slots.
            using (Form host = new Form())
            {
                GraphCtrl graph = ShowGraph(host);
                graph.setCtrlPos(grams);
                int top = Field<Control>(graph, "cTimeUsageCtrl").Top;
                // Rows sit one time-range row's height plus a 5 px gap apart. With Usage and Leak
                // hidden, AHI moves up to one pitch below the time-usage row, and therapy pressure
                // to two.
                int pitch = Field<Control>(graph, "cTimeRangeCtrl").Height + 5;
                Assert.False(Field<Control>(graph, "cHistogramCtrlUsage").Visible);
                Assert.False(Field<Control>(graph, "cHistogramCtrlLeak").Visible);
                Assert.Equal(top + pitch, Field<Control>(graph, "cHistogramCtrlAhi").Top);
                Assert.Equal(top + 2 * pitch, Field<Control>(graph, "cHistogramCtrlTheraPres").Top);
            }

            // Applied through the main window while a screen is scrolled to its bottom: the shown
            // rows start again at the top of the panel's content.
            using (CDravevex main = new CDravevex())
            {
                main.Show();
                // This runs once for the graph screen, unchecking the IPAP row, and once for the
                // curve screen, unchecking flow.
                foreach (string[] screen in new[] { new[] { "panelGraph", "checkBoxGramInsp" }, new[] { "panelCurve", "checkBoxCurveFlow" } })
                {
                    main.m_mode = screen[0] == "panelGraph" ? DATAMODE_E.MODE_GRAPH : DATAMODE_E.MODE_CURVE;
                    main.ShowPanel();
                    Panel panel = Field<Panel>(main.CurPanel, screen[0]);
                    // Each screen is scrolled to its bottom before the dialog runs.
                    panel.AutoScrollPosition = new Point(0, panel.VerticalScroll.Maximum);
                    Modal<CGraphViewForm>(() => Click(main, "menuShowSet_Click"), form =>
                    {
                        Field<CheckBox>(form, screen[1]).Checked = false;
                        Click(form, "buttonOk_Click");
                    });
                    Application.DoEvents();
                    // AutoScrollPosition.Y is zero or negative once scrolled, so Top minus Y gives
                    // each row's place in the scrolled content. The highest visible row must sit 5
                    // px from the top of that content.
                    Assert.Equal(5, panel.Controls.Cast<Control>().Where(c => c.Visible).Min(c => c.Top - panel.AutoScrollPosition.Y));
                }
            }
        }

        [Fact]
        public void DisplaySettingsCancelLeavesListsAndMode()
        {
            List<CURVEVIEW_E> curves = new List<CURVEVIEW_E> { CURVEVIEW_E.CURVE_FLOW };
            List<GRAMVIEW_E> grams = new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_AHI };
            // The form starts in graph mode with one row in each list. Every box is then checked
            // and the curve tab chosen before Cancel.
            using (CGraphViewForm form = new CGraphViewForm(CHOOSEMODE_E.CHOOSE_GRAPH, curves, grams))
            {
                form.Show();
                Field<CheckBox>(form, "checkBoxGramAll").Checked = true;
                Field<CheckBox>(form, "checkBoxCurveAll").Checked = true;
                Field<TabControl>(form, "tabControlView").SelectedIndex = 0;
                Click(form, "buttonCancel_Click");
                // Cancel keeps the mode and leaves both lists as they were, whatever was changed
                // on the form.
                Assert.Equal(CHOOSEMODE_E.CHOOSE_GRAPH, form.ChooseMode);
            }
            Assert.Equal(new List<CURVEVIEW_E> { CURVEVIEW_E.CURVE_FLOW }, curves);
            Assert.Equal(new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_AHI }, grams);
        }

        [Fact]
        public void DateStripClampsTheFirstShownDate()
        {
            List<CMyDate> dates = new List<CMyDate>();
            for (int i = 0; i < 100; i++)
            {
                // 100 consecutive days from 2026-01-01.
                dates.Add(new CMyDate(new DateTime(2026, 1, 1).AddDays(i)));
            }
            using (Form host = new Form())
            {
                MyDateCtrl strip = new MyDateCtrl();
                host.Controls.Add(strip);
                host.Show();
                strip.Width = 915;
                strip.setSize();
                strip.setDateList(dates);
                // Half way along 100 dates is 50, pulled back to 40 so that the last 60 fill the strip.
                strip.setPercent(0.5f);
                Application.DoEvents();
                // dates[40] is drawn at x = 5, the strip's left edge, and dates[99] sits 59 day
                // widths further on, the last of 60.
                Assert.Equal(5, MyDateCtrl.getDayPos(dates[40]));
                Assert.Equal(5 + 59 * strip.DayInterMax(), MyDateCtrl.getDayPos(dates[99]));
                // isDateExist is false for the day just before the shown window.
                Assert.False(MyDateCtrl.isDateExist(dates[39]));
                // Fewer dates than ticks: the strip starts at the first date whatever the fraction.
                strip.setDateList(dates.GetRange(0, 30));
                strip.setPercent(0.9f);
                Application.DoEvents();
                // With only 30 dates, a fraction of 0.9 still puts dates[0] at x = 5.
                Assert.Equal(5, MyDateCtrl.getDayPos(dates[0]));
            }
        }
    }
}
