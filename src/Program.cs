/*
 * Starts the main window only when this process is the first holder of a mutex named after the
 * product. A later launch logs that the program is already running. It then looks for another
 * process with the same name and brings that process's main window to the front.
 */
using PubLib;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

namespace Dravevex
{
    static class Program
    {
        public const UInt32 WM_SYSCOMMAND = 0x0112;
        public const UInt32 SC_MAXIMIZE = 0xF030;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, UInt32 wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            
            bool isFirst;
            // isFirst is true only when this call created the named mutex, and the mutex is held
            // for as long as Run keeps the message loop going.
            Mutex mutex = new Mutex(true, Application.ProductName, out isFirst);
            using (mutex)
                if (isFirst)
                {
                    CMyFile.WriteToLog("Process is first time to run!");
                    Run();
                }
                else
                {
                    CMyFile.WriteToLog("Process is running!");
                    CheckExistAppInProcess();
                }
        }

        private static void Run()
        {
            

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Set before Run, which blocks until the main form closes, so the form uses it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            Application.Run(new CDravevex());

        }


        /// <summary>
        /// Compares process names without regard to case, skips the current process, and raises
        /// only the first match it finds.
        /// </summary>
        private static void CheckExistAppInProcess()
        {
            //查找已有进程，如果存在，激活该进程
            Process current = Process.GetCurrentProcess();
            String appName = current.ProcessName;
            Process[] myProcsses = Process.GetProcesses();
            foreach (Process proc in myProcsses)
            {
                if (proc.Id == current.Id)
                {
                    continue;
                }
                if (appName.ToUpper() == proc.ProcessName.ToUpper())
                {
                    RaiseProcess(proc);
                    break;
                }
            }
        }

        public static void RaiseProcess(Process destProc)
        {
            IntPtr hWnd = destProc.MainWindowHandle;
            // A minimized window is shown again through ShowWindowAsync before SetForegroundWindow
            // brings it forward.
            if (IsIconic(hWnd))
            {
                ShowWindowAsync(hWnd, 9);
            }
            SetForegroundWindow(hWnd);
        }
    }
}
