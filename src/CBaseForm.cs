/*
 * The base of every window. InitMultiCtl sets the captions in the current language: it runs when
 * the window loads, once its controls exist, and again each time the language changes while the
 * window is open.
 */
using System;
using System.Windows.Forms;
using DmSpLocalizationMgr;

namespace Dravevex
{
    public class CBaseForm : Form
    {
        public CBaseForm()
        {
        }

        protected virtual void InitMultiCtl()
        {
        }

        /// <summary>
        /// The designer layouts are in pixels for a 9 pt font, which DmFont's fonts stand in for
        /// at the same size, so they are not scaled to the system font.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
        }

        protected override bool ScaleChildren
        {
            get { return false; }
        }

        protected override void OnLoad(EventArgs e)
        {
            InitMultiCtl();
            DmLanguage.LanguageChanged += Language_Changed;
            base.OnLoad(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            DmLanguage.LanguageChanged -= Language_Changed;
            base.OnHandleDestroyed(e);
        }

        private void Language_Changed(object sender, EventArgs e)
        {
            InitMultiCtl();
        }
    }
}
