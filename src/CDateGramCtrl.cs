using System;
using System.Collections.Generic;
using PubLib;

namespace Dravevex
{
    public class CDateGramCtrl : CGramCtrl
    {
        public event EventHandler SendValue;
        public void setDateList(List<CMyDate> dates) { throw new NotImplementedException(); }
        public void setData(List<CUsageInfo> list) { throw new NotImplementedException(); }
        public static int GetPageDays() { throw new NotImplementedException(); }
    }
}
