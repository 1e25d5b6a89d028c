/*
 * The signal labels of the device's EDF files, as the curves and charts ask for them.
 */
namespace PubLib
{
    /// <summary>
    /// Each label must equal a signal's trimmed header label exactly, case included; a label that
    /// no session holds gives no samples and a setting of 0.
    /// </summary>
    public static class CEdfParams
    {
        public const string strTheraPres = "TheraPres";
        public const string strInsp = "InspPres";
        public const string strExp = "ExpPres";
        public const string strFlow = "Flow";
        public const string strFfl = "FFL";
        public const string strSnore = "Snore";
        public const string strLeak = "Leak";
        /// <summary>
        /// These two are matched against annotation texts, not signal labels.
        /// </summary>
        public const string strHypopnea = "Hypopnea";
        public const string strApnea = "Apnea";
        public const string strAhi = "AHI";
        public const string strAi = "AI";
        /// <summary>
        /// The first sample of the day is rounded and cast to APMODE_E.
        /// </summary>
        public const string strMode = "Mode";
        /// <summary>
        /// Each setting takes the first sample from the day's first session that has the signal.
        /// </summary>
        public const string strSetPres = "SetPres";
        public const string strMinPres = "MinPres";
        public const string strMaxPres = "MaxPres";
        public const string strXilef = "Xilef";
        public const string strIsens = "Isens";
        public const string strEsens = "Esens";
        public const string strIrate = "Irate";
        public const string strPresSupport = "PresSupport";
    }
}
