using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PubLib;
using Xunit;

namespace Dravevex.Tests
{
    public class GraphTests
    {
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        static List<T> All<T>()
        {
            return new List<T>((T[])Enum.GetValues(typeof(T)));
        }

        [Fact]
        public void DisplaySettingsOkRebuildsTheListsAndTheChartRowsCloseUp()
        {
            List<CURVEVIEW_E> curves = All<CURVEVIEW_E>();
            List<GRAMVIEW_E> grams = All<GRAMVIEW_E>();
            using (CGraphViewForm form = new CGraphViewForm(CHOOSEMODE_E.CHOOSE_CURVE, curves, grams))
            {
                form.Show();
                Field<TabControl>(form, "tabControlView").SelectedIndex = 1;
                Field<CheckBox>(form, "checkBoxGramTotal").Checked = false;
                Field<CheckBox>(form, "checkBoxGramLeak").Checked = false;
                Click(form, "buttonOk_Click");
                Assert.Same(grams, form.GramList);
                Assert.Equal(CHOOSEMODE_E.CHOOSE_GRAPH, form.ChooseMode);
                Assert.Equal(All<CURVEVIEW_E>(), curves);
            }
            Assert.Equal(new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_USAGE, GRAMVIEW_E.GRAM_AHI, GRAMVIEW_E.GRAM_PRES, GRAMVIEW_E.GRAM_TIME,
                GRAMVIEW_E.GRAM_INSP, GRAMVIEW_E.GRAM_EXP, GRAMVIEW_E.GRAM_INSPTIME, GRAMVIEW_E.GRAM_EXPTIME }, grams);

            // The main window hands the rebuilt list to the graph screen: the unchecked rows go
            // and the rows below move up into their slots.
            using (Form host = new Form())
            {
                GraphCtrl graph = new GraphCtrl();
                host.Controls.Add(graph);
                host.Show();
                graph.setSize();
                graph.setCtrlPos(grams);
                int top = Field<Control>(graph, "cTimeUsageCtrl").Top;
                int pitch = Field<Control>(graph, "cTimeRangeCtrl").Height + 5;
                Assert.False(Field<Control>(graph, "cHistogramCtrlUsage").Visible);
                Assert.False(Field<Control>(graph, "cHistogramCtrlLeak").Visible);
                Assert.Equal(top + pitch, Field<Control>(graph, "cHistogramCtrlAhi").Top);
                Assert.Equal(top + 2 * pitch, Field<Control>(graph, "cHistogramCtrlTheraPres").Top);
            }
        }

        [Fact]
        public void DisplaySettingsCancelLeavesListsAndMode()
        {
            List<CURVEVIEW_E> curves = new List<CURVEVIEW_E> { CURVEVIEW_E.CURVE_FLOW };
            List<GRAMVIEW_E> grams = new List<GRAMVIEW_E> { GRAMVIEW_E.GRAM_AHI };
            using (CGraphViewForm form = new CGraphViewForm(CHOOSEMODE_E.CHOOSE_GRAPH, curves, grams))
            {
                form.Show();
                Field<CheckBox>(form, "checkBoxGramAll").Checked = true;
                Field<CheckBox>(form, "checkBoxCurveAll").Checked = true;
                Field<TabControl>(form, "tabControlView").SelectedIndex = 0;
                Click(form, "buttonCancel_Click");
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
                Assert.Equal(5, MyDateCtrl.getDayPos(dates[40]));
                Assert.Equal(5 + 59 * strip.DayInterMax(), MyDateCtrl.getDayPos(dates[99]));
                Assert.False(MyDateCtrl.isDateExist(dates[39]));
                // Fewer dates than ticks: the strip starts at the first date whatever the fraction.
                strip.setDateList(dates.GetRange(0, 30));
                strip.setPercent(0.9f);
                Application.DoEvents();
                Assert.Equal(5, MyDateCtrl.getDayPos(dates[0]));
            }
        }
    }
}
