/*
 * The recorded data of one patient's folder: the therapy sessions of the device card under
 * DATALOG (one EDF+ file each), grouped into therapy days that run noon to noon, and the figures
 * the screens and the report show, all computed from the samples. Identification.xml names the
 * device. Without a folder every list is empty and every figure zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PubLib;
using EdfFile;

namespace EdfLogic
{
    public class CEdfLogic
    {
        /// <summary>
        /// A day with more use than this (4 hours) is a valid day.
        /// </summary>
        private const int VALID_DAY_SEC = 4 * 3600;
        private static readonly string[] m_modeNames = { "CPAP", "APAP", "S", "ST", "T", "AutoS" };

        private string m_productName = string.Empty;
        private string m_productSN = string.Empty;
        private string m_productType = string.Empty;
        /// <summary>
        /// The sessions of each therapy day in time order; a day's samples are read on first use.
        /// </summary>
        private SortedDictionary<DateTime, List<CEdfFile>> m_dayDic = new SortedDictionary<DateTime, List<CEdfFile>>();

        /// <summary>
        /// Reads the headers of the patient folder's sessions and the device's identification.
        /// </summary>
        public void SetDataPath(string path)
        {
            m_dayDic.Clear();
            string dataPath = Path.Combine(path, "DATALOG");
            string[] files = Directory.Exists(dataPath) ? Directory.GetFiles(dataPath, "*.edf") : new string[0];
            foreach (string file in files)
            {
                CEdfFile edf = CEdfFile.Read(file);
                // A session starting before 12:00 belongs to the previous date.
                DateTime day = edf.Start.AddHours(-12).Date;
                if (!m_dayDic.ContainsKey(day))
                {
                    m_dayDic[day] = new List<CEdfFile>();
                }
                m_dayDic[day].Add(edf);
            }
            foreach (List<CEdfFile> list in m_dayDic.Values)
            {
                list.Sort((a, b) => a.Start.CompareTo(b.Start));
            }
            string idFile = Path.Combine(path, "Identification.xml");
            if (File.Exists(idFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(idFile);
                m_productName = doc.DocumentElement["ProductName"].InnerText;
                m_productSN = doc.DocumentElement["SerialNumber"].InnerText;
                m_productType = doc.DocumentElement["ProductType"].InnerText;
            }
        }

        public string GetProductSN()
        {
            return m_productSN;
        }

        public string GetProductName()
        {
            return m_productName;
        }

        public string GetProductType()
        {
            return m_productType;
        }

        /// <summary>
        /// Every day with a session, in date order; fresh objects, so callers may change them.
        /// </summary>
        public List<CMyDate> TotalUsedDate()
        {
            List<CMyDate> dates = new List<CMyDate>();
            foreach (DateTime day in m_dayDic.Keys)
            {
                dates.Add(new CMyDate(day));
            }
            return dates;
        }

        /// <summary>
        /// The day's sessions, headers only.
        /// </summary>
        private List<CEdfFile> Headers(CMyDate date)
        {
            List<CEdfFile> list;
            return m_dayDic.TryGetValue(date.ToDateTime(), out list) ? list : new List<CEdfFile>();
        }

        /// <summary>
        /// The day's sessions with their samples and events, read once and then kept.
        /// </summary>
        private List<CEdfFile> Sessions(CMyDate date)
        {
            List<CEdfFile> list = Headers(date);
            foreach (CEdfFile edf in list)
            {
                edf.LoadData();
            }
            return list;
        }

        public void LoadOneDay(CMyDate date)
        {
            Sessions(date);
        }

        /// <summary>
        /// A setting's value in force at the start of the day (its first sample), 0 if none.
        /// </summary>
        private float Setting(CMyDate date, string name)
        {
            foreach (CEdfFile edf in Sessions(date))
            {
                CEdfSignal signal = edf.GetSignal(name);
                if (signal != null && signal.Values.Length > 0)
                {
                    return signal.Values[0];
                }
            }
            return 0;
        }

        /// <summary>
        /// The mode signal holds the APMODE_E value.
        /// </summary>
        public APMODE_E GetApMode(CMyDate date)
        {
            return (APMODE_E)(int)Math.Round(Setting(date, CEdfParams.strMode));
        }

        public CSettingInfo GetValueUnit(CMyDate date)
        {
            CSettingInfo info = new CSettingInfo();
            info.SetPres = Setting(date, CEdfParams.strSetPres);
            info.MinPres = Setting(date, CEdfParams.strMinPres);
            info.MaxPres = Setting(date, CEdfParams.strMaxPres);
            info.PresSupport = Setting(date, CEdfParams.strPresSupport);
            info.Xilef = (int)Math.Round(Setting(date, CEdfParams.strXilef));
            info.AbsorbSensitivity = (int)Math.Round(Setting(date, CEdfParams.strIsens));
            info.ExpirationSensitivity = (int)Math.Round(Setting(date, CEdfParams.strEsens));
            info.AbsorbRate = (int)Math.Round(Setting(date, CEdfParams.strIrate));
            return info;
        }

        /// <summary>
        /// Clock time of a point of the session in ms since midnight.
        /// </summary>
        private static int TimeMs(CEdfFile edf, double offsetMs)
        {
            return (int)((edf.Start.TimeOfDay.TotalMilliseconds + offsetMs) % CPubLib.OneDayMs());
        }

        /// <summary>
        /// The day's samples of one signal, session after session; fresh objects on every call.
        /// </summary>
        public List<CEdfValueT> GetEdfList(string name, CMyDate date)
        {
            List<CEdfValueT> list = new List<CEdfValueT>();
            foreach (CEdfFile edf in Sessions(date))
            {
                CEdfSignal signal = edf.GetSignal(name);
                if (signal == null)
                {
                    continue;
                }
                double stepMs = edf.RecordSec * 1000 / signal.SamplesPerRecord;
                for (int i = 0; i < signal.Values.Length; i++)
                {
                    list.Add(new CEdfValueT(signal.Values[i], TimeMs(edf, i * stepMs)));
                }
            }
            return list;
        }

        /// <summary>
        /// The day's events by name (apnea and hypopnea always present); each value is the
        /// event's duration in seconds at its onset time.
        /// </summary>
        public Dictionary<string, CEdfData> GetEdfData(CMyDate date)
        {
            Dictionary<string, CEdfData> dic = new Dictionary<string, CEdfData>();
            dic[CEdfParams.strApnea] = new CEdfData();
            dic[CEdfParams.strHypopnea] = new CEdfData();
            foreach (CEdfFile edf in Sessions(date))
            {
                foreach (CEdfAnnotation annotation in edf.Annotations)
                {
                    if (!dic.ContainsKey(annotation.Text))
                    {
                        dic[annotation.Text] = new CEdfData();
                    }
                    dic[annotation.Text].EdfValue.Add(new CEdfValueT((float)annotation.Duration, TimeMs(edf, annotation.Onset * 1000)));
                }
            }
            return dic;
        }

        public List<CUsageSec> GetUsageInfo(CMyDate date)
        {
            List<CUsageSec> list = new List<CUsageSec>();
            foreach (CEdfFile edf in Headers(date))
            {
                CUsageSec usage = new CUsageSec();
                usage.BeginTime = new CMyTime(edf.Start.Hour, edf.Start.Minute, edf.Start.Second, 0);
                usage.UsedSec = edf.TotalSec;
                list.Add(usage);
            }
            return list;
        }

        private static string PresName(PRESTYPE_E type)
        {
            return type == PRESTYPE_E.PRESINS_E ? CEdfParams.strInsp : type == PRESTYPE_E.PRESEXP_E ? CEdfParams.strExp : CEdfParams.strTheraPres;
        }

        /// <summary>
        /// All samples of one signal over the dates.
        /// </summary>
        private List<float> GetValues(string name, List<CMyDate> dates)
        {
            List<float> values = new List<float>();
            foreach (CMyDate date in dates)
            {
                foreach (CEdfFile edf in Sessions(date))
                {
                    CEdfSignal signal = edf.GetSignal(name);
                    if (signal != null)
                    {
                        values.AddRange(signal.Values);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Time share per whole hPa: a sample of 9.8 counts for key 9, of PresTotal samples.
        /// </summary>
        public Dictionary<int, CPresPercent> GetPresPercent(List<CMyDate> dates, PRESTYPE_E type)
        {
            List<float> values = GetValues(PresName(type), dates);
            Dictionary<int, CPresPercent> dic = new Dictionary<int, CPresPercent>();
            foreach (float value in values)
            {
                int key = (int)Math.Floor(value);
                if (!dic.ContainsKey(key))
                {
                    dic[key] = new CPresPercent();
                    dic[key].PresTotal = values.Count;
                }
                dic[key].PresNum++;
            }
            return dic;
        }

        /// <summary>
        /// Total use, average per date passed and the days with more than 4 hours.
        /// </summary>
        public CUsageData GetUsageData(List<CMyDate> dates)
        {
            CUsageData usage = new CUsageData();
            foreach (CMyDate date in dates)
            {
                int daySec = 0;
                foreach (CEdfFile edf in Headers(date))
                {
                    daySec += edf.TotalSec;
                }
                usage.TotalSecs += daySec;
                usage.ValidDays += daySec > VALID_DAY_SEC ? 1 : 0;
            }
            usage.AverTime = dates.Count > 0 ? usage.TotalSecs / dates.Count : 0;
            return usage;
        }

        /// <summary>
        /// Events per hour of use, and median / 95th percentile / maximum of the pressures and
        /// the leak over the dates.
        /// </summary>
        public CDateParam GetParamData(List<CMyDate> dates)
        {
            CDateParam param = new CDateParam();
            int sec = 0, apnea = 0, hypopnea = 0;
            foreach (CMyDate date in dates)
            {
                foreach (CEdfFile edf in Sessions(date))
                {
                    sec += edf.TotalSec;
                    apnea += edf.Annotations.FindAll(a => a.Text == CEdfParams.strApnea).Count;
                    hypopnea += edf.Annotations.FindAll(a => a.Text == CEdfParams.strHypopnea).Count;
                }
            }
            if (sec > 0)
            {
                float hours = sec / 3600f;
                param.AhiData.Ai = apnea / hours;
                param.AhiData.Hi = hypopnea / hours;
                param.AhiData.Ahi = (apnea + hypopnea) / hours;
            }
            param.PresData = GetParamValue(GetValues(CEdfParams.strTheraPres, dates));
            param.InspData = GetParamValue(GetValues(CEdfParams.strInsp, dates));
            param.ExpData = GetParamValue(GetValues(CEdfParams.strExp, dates));
            param.LeakData = GetParamValue(GetValues(CEdfParams.strLeak, dates));
            return param;
        }

        /// <summary>
        /// Percentiles by nearest rank: the smallest sample with at least that share of the
        /// samples at or below it (of 20 samples the median is the 10th, the 95th the 19th).
        /// </summary>
        private static CParamValue GetParamValue(List<float> values)
        {
            CParamValue value = new CParamValue();
            if (values.Count == 0)
            {
                return value;
            }
            values.Sort();
            value.Median = values[(values.Count * 50 + 99) / 100 - 1];
            value.NineFive = values[(values.Count * 95 + 99) / 100 - 1];
            value.Maximum = values[values.Count - 1];
            return value;
        }

        public static string GetModeNameByMode(APMODE_E mode)
        {
            return m_modeNames[(int)mode];
        }
    }
}
