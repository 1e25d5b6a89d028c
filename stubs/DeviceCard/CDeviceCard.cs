/*
 * Stands in for the CPAP / bilevel therapy device: writes its memory card for N nights made up
 * from a seed. Each therapy session is one EDF+ file <card>/DATALOG/<yyyyMMdd>_<HHmmss>.edf with
 * 60 s records: pressures, flow, flow limitation, snore and leak, the settings in force (one
 * sample per record) and the apnea / hypopnea events; <card>/Identification.xml names the device.
 * Nights go CPAP, APAP, S, ST in turn from 2026/03/02; the second night has a second session
 * after midnight.
 * Usage: DeviceCard.exe <card folder> <nights> <seed>
 */
using System;
using System.Collections.Generic;
using System.IO;
using EdfFile;
using EdfLogic;
using PubLib;

namespace DeviceCard
{
    public static class CDeviceCard
    {
        private static readonly APMODE_E[] m_modes = { APMODE_E.APMODE_CPAP, APMODE_E.APMODE_AUTOPAP, APMODE_E.APMODE_BILEVELPRESSURE, APMODE_E.APMODE_BILEVELSTP };

        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: DeviceCard.exe <card folder> <nights> <seed>");
                return 1;
            }
            int sec = WriteCard(args[0], int.Parse(args[1]), int.Parse(args[2]));
            Console.WriteLine("{0}: {1} nights, {2} h of therapy", args[0], args[1], sec / 3600f);
            return 0;
        }

        /// <summary>
        /// Writes the card and returns the seconds of therapy recorded on it.
        /// </summary>
        public static int WriteCard(string card, int nights, int seed)
        {
            Random rnd = new Random(seed);
            Directory.CreateDirectory(Path.Combine(card, "DATALOG"));
            File.WriteAllText(Path.Combine(card, "Identification.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Identification>\n  <ProductName>Stand-in PAP</ProductName>\n" +
                "  <SerialNumber>SN" + seed.ToString("D8") + "</SerialNumber>\n  <ProductType>BPAP-ST</ProductType>\n</Identification>\n");
            int sec = 0;
            for (int n = 0; n < nights; n++)
            {
                APMODE_E mode = m_modes[n % m_modes.Length];
                CSettingInfo set = new CSettingInfo();
                set.Xilef = rnd.Next(4);
                set.AbsorbSensitivity = 1 + rnd.Next(5);
                set.ExpirationSensitivity = 1 + rnd.Next(5);
                set.AbsorbRate = 1 + rnd.Next(3);
                if (mode == APMODE_E.APMODE_CPAP)
                {
                    set.SetPres = set.MinPres = set.MaxPres = 6 + rnd.Next(19) * 0.5f;
                }
                else if (mode == APMODE_E.APMODE_AUTOPAP)
                {
                    set.MinPres = 4 + rnd.Next(3);
                    set.MaxPres = 12 + rnd.Next(5);
                }
                else
                {
                    // Bilevel: EPAP as the minimum, IPAP as the maximum.
                    set.MinPres = 5 + rnd.Next(4);
                    set.MaxPres = set.MinPres + 4 + rnd.Next(5);
                    set.PresSupport = set.MaxPres - set.MinPres;
                }
                DateTime start = new DateTime(2026, 3, 2).AddDays(n).AddMinutes(21 * 60 + 30 + rnd.Next(120));
                if (n == 1)
                {
                    // The mask came off at half past midnight and went back on after 1:00.
                    int records = (int)(start.Date.AddDays(1).AddMinutes(30) - start).TotalMinutes;
                    sec += WriteSession(card, start, records, mode, set, rnd);
                    start = start.Date.AddDays(1).AddMinutes(60 + rnd.Next(30));
                }
                sec += WriteSession(card, start, 180 + rnd.Next(330), mode, set, rnd);
            }
            return sec;
        }

        private static CEdfSignal Add(List<CEdfSignal> signals, string label, string unit, int physMin, int physMax, int scale, int spr, int records)
        {
            CEdfSignal signal = new CEdfSignal();
            signal.Label = label;
            signal.Unit = unit;
            signal.PhysMin = physMin;
            signal.PhysMax = physMax;
            signal.DigMin = physMin * scale;
            signal.DigMax = physMax * scale;
            signal.SamplesPerRecord = spr;
            signal.Values = new float[records * spr];
            signals.Add(signal);
            return signal;
        }

        /// <summary>
        /// A setting in force: one sample per record.
        /// </summary>
        private static void AddSetting(List<CEdfSignal> signals, string label, float value, int records)
        {
            CEdfSignal signal = Add(signals, label, string.Empty, 0, 40, 10, 1, records);
            for (int r = 0; r < records; r++)
            {
                signal.Values[r] = value;
            }
        }

        /// <summary>
        /// One session of 60 s records; returns its length in seconds.
        /// </summary>
        private static int WriteSession(string card, DateTime start, int records, APMODE_E mode, CSettingInfo set, Random rnd)
        {
            int sec = records * 60;
            // The events, at least 60 s apart, and each second's state: 1 apnea, 2 hypopnea.
            List<CEdfAnnotation> events = new List<CEdfAnnotation>();
            byte[] state = new byte[sec];
            int gap = 3600 / (1 + rnd.Next(12));
            for (int t = 60 + rnd.Next(gap); t < sec - 60; t += 60 + rnd.Next(2 * gap))
            {
                CEdfAnnotation e = new CEdfAnnotation();
                e.Onset = t;
                e.Duration = 10 + rnd.Next(31);
                e.Text = rnd.Next(10) < 4 ? CEdfParams.strApnea : CEdfParams.strHypopnea;
                events.Add(e);
                for (int i = t; i < t + e.Duration; i++)
                {
                    state[i] = (byte)(e.Text == CEdfParams.strApnea ? 1 : 2);
                }
            }

            bool bilevel = mode != APMODE_E.APMODE_CPAP && mode != APMODE_E.APMODE_AUTOPAP;
            List<CEdfSignal> signals = new List<CEdfSignal>();
            CEdfSignal pres = Add(signals, CEdfParams.strTheraPres, "hPa", 0, 40, 10, 30, records);
            CEdfSignal insp = bilevel ? Add(signals, CEdfParams.strInsp, "hPa", 0, 40, 10, 30, records) : null;
            CEdfSignal exp = bilevel ? Add(signals, CEdfParams.strExp, "hPa", 0, 40, 10, 30, records) : null;
            CEdfSignal flow = Add(signals, CEdfParams.strFlow, "L/min", -200, 200, 10, 300, records);
            CEdfSignal ffl = Add(signals, CEdfParams.strFfl, string.Empty, 0, 1, 100, 30, records);
            CEdfSignal snore = Add(signals, CEdfParams.strSnore, string.Empty, 0, 1, 100, 30, records);
            CEdfSignal leak = Add(signals, CEdfParams.strLeak, "L/min", 0, 200, 10, 30, records);
            AddSetting(signals, CEdfParams.strMode, (int)mode, records);
            AddSetting(signals, CEdfParams.strSetPres, set.SetPres, records);
            AddSetting(signals, CEdfParams.strMinPres, set.MinPres, records);
            AddSetting(signals, CEdfParams.strMaxPres, set.MaxPres, records);
            AddSetting(signals, CEdfParams.strPresSupport, set.PresSupport, records);
            AddSetting(signals, CEdfParams.strXilef, set.Xilef, records);
            AddSetting(signals, CEdfParams.strIsens, set.AbsorbSensitivity, records);
            AddSetting(signals, CEdfParams.strEsens, set.ExpirationSensitivity, records);
            AddSetting(signals, CEdfParams.strIrate, set.AbsorbRate, records);

            // Every 2 s: APAP pressure rises during events and eases back towards the minimum;
            // bilevel therapy pressure is the breath's mean (inspiration takes 40 %).
            float p = set.MinPres, baseLeak = 5 + rnd.Next(20);
            int mouthLeak = 0;
            for (int k = 0; k < records * 30; k++)
            {
                byte s = state[k * 2];
                p = Math.Max(set.MinPres, Math.Min(set.MaxPres, p + (s != 0 ? 0.05f : -0.002f)));
                pres.Values[k] = mode == APMODE_E.APMODE_AUTOPAP ? p : bilevel ? set.MinPres + 0.4f * (set.MaxPres - set.MinPres) : set.SetPres;
                if (bilevel)
                {
                    insp.Values[k] = set.MaxPres;
                    exp.Values[k] = set.MinPres;
                }
                baseLeak = Math.Max(0, Math.Min(25, baseLeak + (float)rnd.NextDouble() - 0.5f));
                mouthLeak = mouthLeak > 0 ? mouthLeak - 1 : rnd.Next(3000) == 0 ? 150 : 0;
                leak.Values[k] = baseLeak + (mouthLeak > 0 ? 12 : 0);
                ffl.Values[k] = s == 2 ? 0.5f + 0.3f * (float)rnd.NextDouble() : 0.1f * (float)rnd.NextDouble();
                snore.Values[k] = s == 2 || rnd.Next(50) == 0 ? 0.2f + rnd.Next(9) / 10f : 0;
            }
            // Flow at 5 Hz: breaths of 3.5 to 5 s, shallow in a hypopnea, nearly none in an apnea.
            double phase = 0, period = 3.5 + rnd.NextDouble() * 1.5;
            for (int k = 0; k < records * 300; k++)
            {
                byte s = state[k / 5];
                phase += 0.2 / period * 2 * Math.PI;
                flow.Values[k] = (float)(30 * Math.Sin(phase) * (s == 1 ? 0.05 : s == 2 ? 0.4 : 1));
            }

            CEdfWriter.Write(Path.Combine(card, "DATALOG", start.ToString("yyyyMMdd_HHmmss") + ".edf"), start, records, 60, signals, events);
            return sec;
        }
    }
}
