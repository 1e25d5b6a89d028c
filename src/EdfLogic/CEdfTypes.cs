/*
 * The therapy modes and pressure-distribution kinds, and the figures CEdfLogic hands out: a
 * day's settings, usage over some days, AHI and a parameter's median / 95th / maximum, a usage
 * section and a pressure's share of the time.
 */
using PubLib;

namespace EdfLogic
{
    /// <summary>
    /// Six modes; the other names are the spellings that the screens and the report use for them.
    /// </summary>
    public enum APMODE_E
    {
        APMODE_CPAP,
        APMODE_AUTOPAP,
        APMODE_BILEVELPRESSURE,
        APMODE_BILEVELSTP,
        APMODE_BILEVELPLUS,
        APMODE_AUTOSPRINT,

        CPAP = APMODE_CPAP,
        APM_CPAP = APMODE_CPAP,
        MODE_MANUAL = APMODE_CPAP,
        APAP = APMODE_AUTOPAP,
        APM_AUTO = APMODE_AUTOPAP,
        MODE_A = APMODE_AUTOPAP,
        MODE_APAP = APMODE_AUTOPAP,
        MODE_S = APMODE_BILEVELPRESSURE,
        APM_BIPAP_S = APMODE_BILEVELPRESSURE,
        BIPAP_AVAPS = APMODE_BILEVELPRESSURE,
        PB = APMODE_BILEVELPRESSURE,
        MODE_AUTO_PAP = APMODE_BILEVELPRESSURE,
        MODE_ST = APMODE_BILEVELSTP,
        APM_BIPAP_ST = APMODE_BILEVELSTP,
        BIPAP_ST = APMODE_BILEVELSTP,
        MODE_T = APMODE_BILEVELPLUS,
        MODE_AUTOST = APMODE_AUTOSPRINT,
    }

    public enum PRESTYPE_E
    {
        PRESTHER_E,
        PRESINS_E,
        PRESEXP_E,

        TOTAL_PERCENT = PRESTHER_E,
        INSP_PERCENT = PRESINS_E,
        EXP_PERCENT = PRESEXP_E,
    }

    public class CSettingInfo
    {
        public float SetPres;
        public float MinPres;
        public float MaxPres;
        public float PresSupport;
        public int Xilef;
        public int AbsorbSensitivity;
        public int ExpirationSensitivity;
        public int AbsorbRate;
    }

    public class CUsageData
    {
        public int TotalSecs;
        public int AverTime;
        public int ValidDays;
    }

    public class CAhiValue
    {
        public float Ahi;
        public float Ai;
        public float Hi;
    }

    public class CParamValue
    {
        public float Median;
        public float NineFive;
        public float Maximum;
    }

    public class CDateParam
    {
        public CAhiValue AhiData = new CAhiValue();
        public CParamValue PresData = new CParamValue();
        public CParamValue InspData = new CParamValue();
        public CParamValue ExpData = new CParamValue();
        public CParamValue LeakData = new CParamValue();
    }

    public class CUsageSec
    {
        public CMyTime BeginTime;
        public int UsedSec;
    }

    public class CPresPercent
    {
        public int PresNum;
        public int PresTotal;
    }
}
