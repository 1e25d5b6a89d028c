/*
 * Shared static helpers: the time and date arithmetic of the curves and charts (a day is
 * 86400 s and a therapy day runs noon to noon), the text forms of dates and times, the
 * two-digit-year rule of the EDF headers, the zero test and the exception log.
 */
using System;
using System.IO;

namespace PubLib
{
    public static class CPubLib
    {
        /// <summary>
        /// EDF headers carry two-digit years: a year below MinYear gets BaseYear added.
        /// </summary>
        public static int MinYear()
        {
            return 1900;
        }

        public static short BaseYear()
        {
            return 2000;
        }

        public static int OneDayS()
        {
            return 86400;
        }

        public static int OneDayMs()
        {
            return 86400000;
        }

        /// <summary>
        /// A gap between two samples longer than this breaks the curve; it stays above the
        /// widest thinning step of CurveCtrl.TimeInZone.
        /// </summary>
        public static int MaxSampleMs()
        {
            return 300000;
        }

        public static bool IsZero(float v)
        {
            return Math.Abs(v) < 0.000001f;
        }

        public static bool IsTimeInRange(int seconds, int begin, int end)
        {
            return seconds >= begin && seconds <= end;
        }

        public static bool IsTimeInRange(int seconds, int begin1, int end1, int begin2, int end2)
        {
            return IsTimeInRange(seconds, begin1, end1) || IsTimeInRange(seconds, begin2, end2);
        }

        /// <summary>
        /// Offset of a time of day from the base time, in ms; a time before the base lies on
        /// the next day, past midnight.
        /// </summary>
        public static int GetDiffMs(int timeMs, int baseMs)
        {
            int diff = timeMs - baseMs;
            return diff < 0 ? diff + OneDayMs() : diff;
        }

        public static int TimeToSec(CMyTime t)
        {
            return t.Hour * 3600 + t.Minute * 60 + t.Second;
        }

        /// <summary>
        /// Hours are not wrapped, so a total of 30 h stays 30:00:00.
        /// </summary>
        public static CMyTime SecToTime(int sec)
        {
            return new CMyTime(sec / 3600, sec % 3600 / 60, sec % 60, 0);
        }

        /// <summary>
        /// "yyyy/MM/dd": zero padded, so string order is date order.
        /// </summary>
        public static string getStrByDate(CMyDate d, bool flag)
        {
            return string.Format("{0:D4}/{1:D2}/{2:D2}", d.Year, d.Month, d.Day);
        }

        public static string getStrByTime(CMyTime t)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hour, t.Minute, t.Second);
        }

        /// <summary>
        /// Parses "HH:mm:ss"; missing parts are zero.
        /// </summary>
        public static CMyTime getTimeByStr(string s)
        {
            string[] parts = s.Split(':');
            int[] v = new int[3];
            for (int i = 0; i < 3 && i < parts.Length; i++)
            {
                int.TryParse(parts[i], out v[i]);
            }
            return new CMyTime(v[0], v[1], v[2], 0);
        }

        /// <summary>
        /// Days from one date to the other, e.g. 2026/01/01 to 2026/01/08 gives 7.
        /// </summary>
        public static int DaysPerDate(CMyDate from, CMyDate to)
        {
            return (int)(to.ToDateTime() - from.ToDateTime()).TotalDays;
        }

        public static string GetBaseDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static void ExceptionLog(Exception e)
        {
            CMyFile.WriteToLog(e.ToString());
        }
    }
}
