/*
 * One sample of a signal (its value and its clock time in ms since midnight), and one kind of
 * event with its list (the value is the event's duration in seconds).
 */
using System.Collections.Generic;

namespace EdfFile
{
    public class CEdfValueT
    {
        public float EdfValue;
        public int TimeMs;

        public CEdfValueT(float value, int timeMs)
        {
            EdfValue = value;
            TimeMs = timeMs;
        }
    }

    public class CEdfData
    {
        public List<CEdfValueT> EdfValue = new List<CEdfValueT>();
    }
}
