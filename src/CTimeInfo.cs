using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dravevex
{
    public class CTimeInfo
    {
        public List<string> NameList = new List<string>();
        public List<CScaleX> ScaleXList = new List<CScaleX>();
        public CTimeInfo(Point origin, VIEWMODE_E mode, int interval) { throw new NotImplementedException(); }
    }
}
