using System;

namespace Dravevex
{
    public class CWaitingForm : CBaseForm
    {
        public void SetProgress(int percent) { throw new NotImplementedException(); }
        public void Reset() { throw new NotImplementedException(); }
        public void setTitle(string title) { throw new NotImplementedException(); }
        public void setText(string text) { throw new NotImplementedException(); }
    }
}
