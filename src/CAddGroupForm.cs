using System;

namespace Dravevex
{
    public class CAddGroupForm : CBaseForm
    {
        public CAddGroupForm(string oldGroup) { throw new NotImplementedException(); }
        public string NewGroup { get { throw new NotImplementedException(); } }
    }
}
