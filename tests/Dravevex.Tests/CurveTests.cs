using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PubLib;
using Xunit;

namespace Dravevex.Tests
{
    public class CurveTests
    {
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

        [Fact]
        public void GetInterSIsTheMatchingTimeModeForEveryView()
        {
            int[] expected = { 1, 3, 5, 30, 60, 150, 300, 600, 1800, 3600, 7200 };
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.Equal(expected[i], CurveCtrl.GetInterS((VIEWMODE_E)i));
            }
        }

        [Fact]
        public void TimeInZoneKeepsAboutOneSamplePerPixelBelowTheLineBreak()
        {
            Assert.False(CurveCtrl.TimeInZone(86399, VIEWMODE_E.VIEW_24H));
            Assert.True(CurveCtrl.TimeInZone(86400, VIEWMODE_E.VIEW_24H));
            Assert.True(CurveCtrl.TimeInZone(40, VIEWMODE_E.VIEW_12S));
            Assert.True(CurveCtrl.GetInterS(VIEWMODE_E.VIEW_24H) * 12 < CPubLib.MaxSampleMs());
        }

        [Fact]
        public void LeftSCountsFromNoonPastMidnight()
        {
            DateAndTimeCtl ruler = new DateAndTimeCtl();
            Dictionary<int, string> sent = null;
            ruler.m_sendNameDic += dic => sent = dic;
            ruler.Size = new Size(930, 45);
            ruler.setSize();
            ruler.setViewMode(VIEWMODE_E.VIEW_1H);
            // 1 h view: 289 names 5 min apart from 12:00; index 132 is 23:00, 156 is 01:00.
            ruler.setPercent(132.5f / 289);
            Paint(ruler);
            Assert.Equal("23:00:00", new List<string>(sent.Values)[0]);
            Assert.Equal(39600, ruler.leftS());
            ruler.setPercent(156.5f / 289);
            Paint(ruler);
            Assert.Equal("01:00:00", new List<string>(sent.Values)[0]);
            Assert.Equal(46800, ruler.leftS());
            Assert.Equal(13, sent.Count);
        }
    }
}
