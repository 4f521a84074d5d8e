/*
 * Startup gate. When no other process shares this one's name, Main either shows SettingForm or,
 * with no arguments and an updater executable next to the program, starts that updater and exits
 * instead. Any command-line argument skips the updater and opens SettingForm directly. A second
 * instance only shows a warning and then ends.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using System.IO;


namespace VideoPlayer
{
    static class Program
    {
        /// <summary>
        /// Sent to the updater as its first argument, so the updater's command line is "3 qqzm".
        /// </summary>
        const int ZMUID = 3;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            // Checked before the instance test, in the startup folder, where it is also started
            // from, whatever the working directory.
            bool updaterExists = System.IO.File.Exists(Application.StartupPath + "\\ZMInternalUpdate.exe");

            if (AppInstance() == false)
            {
                if (args.Length > 0)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new SettingForm());
                }
                else
                {
                    if (updaterExists == true)
                    {
                        Process.Start(Application.StartupPath + "\\ZMInternalUpdate.exe", ZMUID.ToString() + " qqzm");
                        // No message loop is running yet, so the return below is what ends Main;
                        // Exit alone would not stop it.
                        Application.Exit();
                        return;
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new SettingForm());
                }
            }
            else
            {
                
                 
                    // Both buttons lead to the same end: Main returns without opening a window.
                    System.Windows.Forms.MessageBox.Show("已经运行了一个程序", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
              
            }
        }

        public static bool AppInstance()
        {
            // The list includes the current process, so a count of 1 means this is the only
            // instance; returning false in that case means no other instance is running.
            Process[] myProcesses = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            if (myProcesses.Length <= 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
