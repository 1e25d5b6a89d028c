/*
 * Stands in for the therapy device's recorder: writes one therapy session as a standard EDF+C
 * file. Each signal's physical samples are scaled to 16-bit digital values; the events go into an
 * "EDF Annotations" signal as TALs ("+onset\x15duration\x14name\x14\0") in the record their onset
 * falls in, after the record's time-keeping TAL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using EdfFile;

namespace DeviceCard
{
    public static class CEdfWriter
    {
        /// <summary>
        /// Samples (2 bytes each) per record of the annotation signal: room for a few events.
        /// </summary>
        private const int ANNOT_SAMPLES = 60;

        public static void Write(string path, DateTime start, int records, double recordSec, List<CEdfSignal> signals, List<CEdfAnnotation> events)
        {
            CEdfSignal annotations = new CEdfSignal();
            annotations.Label = CEdfFile.strAnnotations;
            annotations.Unit = string.Empty;
            annotations.PhysMin = -1;
            annotations.PhysMax = 1;
            annotations.DigMin = -32768;
            annotations.DigMax = 32767;
            annotations.SamplesPerRecord = ANNOT_SAMPLES;
            List<CEdfSignal> all = new List<CEdfSignal>(signals);
            all.Add(annotations);

            StringBuilder head = new StringBuilder();
            Field(head, "0", 8);
            Field(head, "X X X X", 80);
            Field(head, "Startdate " + start.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture).ToUpper() + " X X X", 80);
            // Two-digit year, as EDF has it.
            Field(head, start.ToString("dd.MM.yy", CultureInfo.InvariantCulture), 8);
            Field(head, start.ToString("HH.mm.ss", CultureInfo.InvariantCulture), 8);
            Field(head, 256 * (all.Count + 1), 8);
            Field(head, "EDF+C", 44);
            Field(head, records, 8);
            Field(head, recordSec, 8);
            Field(head, all.Count, 4);
            all.ForEach(s => Field(head, s.Label, 16));
            all.ForEach(s => Field(head, string.Empty, 80));
            all.ForEach(s => Field(head, s.Unit, 8));
            all.ForEach(s => Field(head, s.PhysMin, 8));
            all.ForEach(s => Field(head, s.PhysMax, 8));
            all.ForEach(s => Field(head, s.DigMin, 8));
            all.ForEach(s => Field(head, s.DigMax, 8));
            all.ForEach(s => Field(head, string.Empty, 80));
            all.ForEach(s => Field(head, s.SamplesPerRecord, 8));
            all.ForEach(s => Field(head, string.Empty, 32));

            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes(head.ToString()));
                for (int r = 0; r < records; r++)
                {
                    foreach (CEdfSignal s in signals)
                    {
                        for (int k = 0; k < s.SamplesPerRecord; k++)
                        {
                            double digital = Math.Round(s.DigMin + (s.Values[r * s.SamplesPerRecord + k] - s.PhysMin) * (s.DigMax - s.DigMin) / (s.PhysMax - s.PhysMin));
                            writer.Write((short)Math.Max(s.DigMin, Math.Min(s.DigMax, digital)));
                        }
                    }
                    string tal = "+" + Number(r * recordSec) + "\x14\x14\0";
                    foreach (CEdfAnnotation e in events)
                    {
                        if (e.Onset >= r * recordSec && e.Onset < (r + 1) * recordSec)
                        {
                            tal += "+" + Number(e.Onset) + "\x15" + Number(e.Duration) + "\x14" + e.Text + "\x14\0";
                        }
                    }
                    byte[] bytes = new byte[ANNOT_SAMPLES * 2];
                    Encoding.UTF8.GetBytes(tal, 0, tal.Length, bytes, 0);
                    writer.Write(bytes);
                }
            }
        }

        private static string Number(double value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A header field: ASCII, left aligned, padded with spaces.
        /// </summary>
        private static void Field(StringBuilder head, object value, int len)
        {
            head.Append(Convert.ToString(value, CultureInfo.InvariantCulture).PadRight(len).Substring(0, len));
        }
    }
}
