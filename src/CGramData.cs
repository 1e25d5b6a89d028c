/*
 * What the charts hold per day (usage, AHI, a parameter's figures, the usage sections) and the
 * geometry they share: a ruler tick, a row's anchor points and a hover strip with its tip.
 */
using System.Collections.Generic;
using System.Drawing;
using PubLib;
using EdfLogic;

namespace Dravevex
{
    public class CUsageDateV
    {
        public CMyDate Date;
        public CUsageData UsageData;
    }

    public class CAhiDateV
    {
        public CMyDate Date;
        public CAhiValue AhiData;
    }

    public class CParamDateV
    {
        public CMyDate Date;
        public CParamValue ParamData;
    }

    public class CUsageInfo
    {
        public CMyDate Date;
        public List<CUsageSec> UseList;
    }

    public class CScaleX
    {
        public Point UpPoint;
        public Point DownPoint;
    }

    public class CScaleY
    {
        public Point LeftPoint;
        public Point RightPoint;
    }

    public class CRectTip
    {
        public RectangleF MyRect;
        public string Text;
    }
}
