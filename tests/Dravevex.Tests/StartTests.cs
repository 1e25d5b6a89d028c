using System.Windows.Forms;
using DmSpLocalizationMgr;
using Xunit;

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
    }
}
