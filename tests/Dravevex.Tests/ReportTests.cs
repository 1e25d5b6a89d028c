using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dravevex.Print;
using EdfLogic;
using PubLib;
using Xunit;

namespace Dravevex.Tests
{
    public class ReportTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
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
                Assert.NotNull(((PictureBox)Field(form, "pictureBoxHospiLogo")).Image);
                ((TextBox)Field(form, "textBoxHospiName")).Text = "North Clinic";
                ((TextBox)Field(form, "textBoxHospiAdress")).Text = "1 Main St";
                form.GetType().GetField("m_strPhoto", Any).SetValue(form, logo);
                Call(form, "buttonSave_Click", null, EventArgs.Empty);

                form = new CHospiSettingForm();
                form.Show();
                Assert.Equal("North Clinic", ((TextBox)Field(form, "textBoxHospiName")).Text);
                Assert.Equal("1 Main St", ((TextBox)Field(form, "textBoxHospiAdress")).Text);
                Assert.Equal(new[] { "HospiImage.bmp" }, Directory.GetFiles(logoDir).Select(Path.GetFileName));
                Assert.Equal(new Size(30, 20), ((PictureBox)Field(form, "pictureBoxHospiLogo")).Image.Size);
                form.Close();
            }
            finally
            {
                File.WriteAllText("HospitalInfo.xml", xml);
                CHospiSettingForm.DeleteFolder(logoDir);
                File.WriteAllBytes(Path.Combine(logoDir, "HospiImage.png"), blank);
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
    }
}
