/*
 * Reads one EDF or EDF+ file: the header (start date and time, record count and duration), each
 * signal's samples scaled from digital to physical values, and the onsets, durations and texts
 * of the "EDF Annotations" signal. The header's two-digit year follows the CPubLib MinYear /
 * BaseYear rule.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using PubLib;

namespace EdfFile
{
    /// <summary>
    /// One signal: its label, unit and scaling, and once the data is read its physical values.
    /// </summary>
    public class CEdfSignal
    {
        public string Label;
        public string Unit;
        public double PhysMin;
        public double PhysMax;
        public int DigMin;
        public int DigMax;
        public int SamplesPerRecord;
        public float[] Values = new float[0];

        public float ToPhysical(int digital)
        {
            return (float)(PhysMin + (digital - DigMin) * (PhysMax - PhysMin) / (DigMax - DigMin));
        }
    }

    /// <summary>
    /// One annotation: onset and duration in seconds from the file's start (0 when none given).
    /// </summary>
    public class CEdfAnnotation
    {
        public double Onset;
        public double Duration;
        public string Text;
    }

    public class CEdfFile
    {
        public const string strAnnotations = "EDF Annotations";

        public string FilePath;
        public DateTime Start;
        public int RecordCount;
        public double RecordSec;
        public bool HasData;
        public List<CEdfSignal> Signals = new List<CEdfSignal>();
        public List<CEdfAnnotation> Annotations = new List<CEdfAnnotation>();

        /// <summary>
        /// Length of the recording: records × record duration.
        /// </summary>
        public int TotalSec
        {
            get { return (int)Math.Round(RecordCount * RecordSec); }
        }

        public CEdfSignal GetSignal(string label)
        {
            return Signals.Find(s => s.Label == label);
        }

        /// <summary>
        /// Reads the header; LoadData reads the samples and annotations.
        /// </summary>
        public static CEdfFile Read(string path)
        {
            CEdfFile edf = new CEdfFile();
            edf.FilePath = path;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                string head = Encoding.ASCII.GetString(reader.ReadBytes(256));
                // "dd.mm.yy" and "hh.mm.ss"; a year below MinYear gets BaseYear added.
                CMyDate date = new CMyDate(short.Parse(head.Substring(174, 2)), byte.Parse(head.Substring(171, 2)), byte.Parse(head.Substring(168, 2)));
                edf.Start = date.ToDateTime().Add(new TimeSpan(int.Parse(head.Substring(176, 2)), int.Parse(head.Substring(179, 2)), int.Parse(head.Substring(182, 2))));
                edf.RecordCount = int.Parse(Field(head, 236, 8));
                edf.RecordSec = double.Parse(Field(head, 244, 8), CultureInfo.InvariantCulture);
                int ns = int.Parse(Field(head, 252, 4));

                // Each header field is a block of ns entries: label 16, transducer 80, unit 8,
                // physical min / max 8, digital min / max 8, prefilter 80, samples 8, reserved 32.
                string sh = Encoding.ASCII.GetString(reader.ReadBytes(ns * 256));
                for (int i = 0; i < ns; i++)
                {
                    CEdfSignal signal = new CEdfSignal();
                    signal.Label = Field(sh, i * 16, 16);
                    signal.Unit = Field(sh, ns * 96 + i * 8, 8);
                    signal.PhysMin = double.Parse(Field(sh, ns * 104 + i * 8, 8), CultureInfo.InvariantCulture);
                    signal.PhysMax = double.Parse(Field(sh, ns * 112 + i * 8, 8), CultureInfo.InvariantCulture);
                    signal.DigMin = int.Parse(Field(sh, ns * 120 + i * 8, 8));
                    signal.DigMax = int.Parse(Field(sh, ns * 128 + i * 8, 8));
                    signal.SamplesPerRecord = int.Parse(Field(sh, ns * 216 + i * 8, 8));
                    edf.Signals.Add(signal);
                }
            }
            return edf;
        }

        private static string Field(string text, int pos, int len)
        {
            return text.Substring(pos, len).Trim();
        }

        /// <summary>
        /// Reads the samples and events once. The records follow the header; each holds every
        /// signal's samples in turn as 16-bit little endian integers (an annotation signal's as
        /// UTF-8 text).
        /// </summary>
        public void LoadData()
        {
            if (HasData)
            {
                return;
            }
            foreach (CEdfSignal signal in Signals)
            {
                signal.Values = new float[signal.Label == strAnnotations ? 0 : RecordCount * signal.SamplesPerRecord];
            }
            using (BinaryReader reader = new BinaryReader(File.OpenRead(FilePath)))
            {
                reader.BaseStream.Seek(256 * (Signals.Count + 1), SeekOrigin.Begin);
                for (int r = 0; r < RecordCount; r++)
                {
                    foreach (CEdfSignal signal in Signals)
                    {
                        byte[] data = reader.ReadBytes(signal.SamplesPerRecord * 2);
                        if (signal.Label == strAnnotations)
                        {
                            ReadAnnotations(Encoding.UTF8.GetString(data));
                            continue;
                        }
                        for (int k = 0; k < signal.SamplesPerRecord; k++)
                        {
                            signal.Values[r * signal.SamplesPerRecord + k] = signal.ToPhysical(BitConverter.ToInt16(data, k * 2));
                        }
                    }
                }
            }
            HasData = true;
        }

        /// <summary>
        /// Each TAL is "+onset[\x15duration]\x14text\x14...\0"; the record's time-keeping TAL has
        /// no text and is skipped.
        /// </summary>
        private void ReadAnnotations(string text)
        {
            foreach (string tal in text.Split('\0'))
            {
                string[] parts = tal.Split('\x14');
                if (parts.Length < 2)
                {
                    continue;
                }
                string[] times = parts[0].Split('\x15');
                for (int i = 1; i < parts.Length; i++)
                {
                    if (parts[i].Length == 0)
                    {
                        continue;
                    }
                    CEdfAnnotation annotation = new CEdfAnnotation();
                    annotation.Onset = double.Parse(times[0], CultureInfo.InvariantCulture);
                    annotation.Duration = times.Length > 1 ? double.Parse(times[1], CultureInfo.InvariantCulture) : 0;
                    annotation.Text = parts[i];
                    Annotations.Add(annotation);
                }
            }
        }
    }
}
