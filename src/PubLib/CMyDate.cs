/*
 * A calendar day and a time of day as the EDF data and the screens hand them on. Two CMyDate of
 * the same day are equal.
 */
using System;

namespace PubLib
{
    /// <summary>
    /// Holds a calendar day and a time of day as plain public fields. CMyDate compares by value
    /// through Equals, GetHashCode and ==, so equal days act as one key, and ToDateTime widens
    /// two-digit years by CPubLib's year rule.
    /// </summary>
    public class CMyDate
    {
        public short Year;
        public byte Month = 1;
        public byte Day = 1;

        public CMyDate()
        {
        }

        /// <summary>
        /// Copies the three fields, so later changes to other do not reach this instance.
        /// </summary>
        public CMyDate(CMyDate other)
        {
            Year = other.Year;
            Month = other.Month;
            Day = other.Day;
        }

        public CMyDate(short year, byte month, byte day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        public CMyDate(DateTime dt) : this((short)dt.Year, (byte)dt.Month, (byte)dt.Day)
        {
        }

        public DateTime ToDateTime()
        {
            // Year 26 becomes 2026, and a default instance (0/1/1) gives 2000/01/01.
            return new DateTime(Year < CPubLib.MinYear() ? Year + CPubLib.BaseYear() : Year, Month, Day);
        }

        public override bool Equals(object obj)
        {
            CMyDate other = obj as CMyDate;
            return other != null && other.Year == Year && other.Month == Month && other.Day == Day;
        }

        public override int GetHashCode()
        {
            // Day fills bits 0-4 and Month bits 5-8, so 2026/3/2 gives 1037312 | 96 | 2 = 1037410.
            return (Year << 9) | (Month << 5) | Day;
        }

        public static bool operator ==(CMyDate a, CMyDate b)
        {
            // A null left side is equal only to null, and Equals is not called for it.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(CMyDate a, CMyDate b)
        {
            return !(a == b);
        }
    }

    public class CMyTime
    {
        public int Hour;
        public int Minute;
        public int Second;
        public int Millisecond;

        public CMyTime()
        {
        }

        public CMyTime(int hour, int minute, int second, int millisecond)
        {
            Hour = hour;
            Minute = minute;
            Second = second;
            Millisecond = millisecond;
        }
    }
}
