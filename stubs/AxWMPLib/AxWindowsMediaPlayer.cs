/*
 * Stand-in for the Windows Media Player ActiveX control (a host program's component that does not
 * exist here): a plain control with the members the start page uses. It keeps the URL it is given
 * and plays nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public string URL { get; set; }

        public AxHost.State OcxState { get; set; }

        public void close()
        {
            URL = string.Empty;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
