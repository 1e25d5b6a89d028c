/*
 * File helpers: the program's log (Dravevex.log beside the program), the test for a file that
 * another program holds open, and the copy of a folder tree.
 */
using System;
using System.IO;

namespace PubLib
{
    /// <summary>
    /// Helpers for the program's log file beside the program, a test of whether another handle
    /// holds a file, and a recursive folder copy.
    /// </summary>
    public static class CMyFile
    {
        public const string Version = "1.0.0";

        public static string LogFile()
        {
            return Path.Combine(CPubLib.GetBaseDirectory(), "Dravevex.log");
        }

        public static void WriteToLog(string message)
        {
            try
            {
                // Each line is local time as yyyy/MM/dd HH:mm:ss followed by the message; an
                // IOException while appending is dropped so logging cannot fail the caller.
                File.AppendAllText(LogFile(), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        public static bool IsFileOpend(string path)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                // Read-write access with no sharing throws an IOException while another handle
                // holds the file; a missing file counts as not open.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        public static void CopyDirectory(string sourceDir, string destDir)
        {
            Directory.CreateDirectory(destDir);
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                // Files already at the destination are overwritten; each subfolder, even an empty
                // one, is recreated by the recursion below.
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                CopyDirectory(dir, Path.Combine(destDir, Path.GetFileName(dir)));
            }
        }
    }
}
