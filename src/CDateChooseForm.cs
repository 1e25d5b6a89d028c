using System;
using System.Collections.Generic;
using PubLib;

namespace Dravevex
{
    public class CDateChooseForm : CBaseForm
    {
        public void setDateList(List<CMyDate> dates) { throw new NotImplementedException(); }
        public List<CMyDate> getDateList() { throw new NotImplementedException(); }
    }
}
