using System;
using System.Collections.Generic;
using PubLib;
using EdfLogic;

namespace Dravevex
{
    public class CurveCtrl : CBaseCtrl
    {
        public static int GetInterS(VIEWMODE_E mode) { throw new NotImplementedException(); }
        public static bool TimeInZone(int intervalMs, VIEWMODE_E mode) { throw new NotImplementedException(); }
        public CMyDate CurDate { get { throw new NotImplementedException(); } }
        public VIEWMODE_E ViewMode { get { throw new NotImplementedException(); } }
        public Dictionary<int, string> NameDic { get { throw new NotImplementedException(); } }
        public void setSize() { throw new NotImplementedException(); }
        public void setCtrlPos(List<CURVEVIEW_E> curveList) { throw new NotImplementedException(); }
        public void setData(List<CMyDate> dateList, CEdfLogic logic) { throw new NotImplementedException(); }
    }
}
