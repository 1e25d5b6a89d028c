/*
 * Opens the main window and checks its start page and its language menu. The first test compares
 * the step label with the language table's string. The second clicks the English item, clears the
 * cached text table so the next lookup reads the file again, and puts Chinese back in a finally
 * block, so the later tests, which run one at a time, start in Chinese.
 */
using System.Reflection;
using System.Windows.Forms;
using DmSpLocalizationMgr;
using Xunit;

// The tests share the program's files beside it (language, patients) and WinForms state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dravevex.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnStartPage()
        {
            using (CDravevex form = new CDravevex())
            {
                form.Show();
                Assert.IsType<StartCtrl>(form.CurPanel);
                Control step1 = form.CurPanel.Controls.Find("labelStep1", true)[0];
                Assert.Equal(DmLanguage.LoadString("step1"), step1.Text);
            }
        }

        [Fact]
        public void LanguageMenuSwitchesCaptionsAndIsKept()
        {
            using (CDravevex form = new CDravevex())
            {
                form.Show();
                Control step1 = form.CurPanel.Controls.Find("labelStep1", true)[0];
                string chinese = step1.Text;
                // menuEng is a private field of the form, so it is read by reflection.
                ToolStripMenuItem eng = (ToolStripMenuItem)typeof(CDravevex).GetField("menuEng", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                try
                {
                    eng.PerformClick();
                    Assert.NotEqual(chinese, step1.Text);
                    Assert.Equal("Patient: ", form.Controls.Find("labelUser", true)[0].Text);
                    // A restart reads the file again.
                    typeof(DmLanguage).GetField("m_textDic", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    // With the cache cleared, English can only come back from what the click
                    // stored.
                    Assert.Equal(MULTILAN_E.LAN_ENG, DmLanguage.Language);
                    Assert.Equal(step1.Text, DmLanguage.LoadString("step1"));
                }
                finally
                {
                    DmLanguage.SetLanguage(MULTILAN_E.LAN_CHS);
                }
                // Setting the language also relabels the window that is already open.
                Assert.Equal(chinese, step1.Text);
            }
        }
    }
}
