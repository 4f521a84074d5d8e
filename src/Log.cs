/*
 * Appends timestamped lines to a log file for each day, named log\yyMMdd.log under the
 * application's startup folder. The folder and the file are created when missing.
 */
using System;
using System.IO;

namespace VideoPlayer
{
    public class Log
    {
        /// <summary>
        /// Static, so writes from every Log instance are serialised.
        /// </summary>
        private static readonly object lck = new object();
        private string logFile
        {
            get
            {
                // Built again on each read, so lines written after midnight go to the next day's
                // file, and any value given to the setter is overwritten.
                filename = System.Windows.Forms.Application.StartupPath + "\\log\\" + System.DateTime.Now.ToString("yyMMdd") + ".log";
                CreateDirectory(filename);
                return filename;
            }
            set { filename = value; }
        }
        private string filename;
        private StreamWriter writer;
        public Log()
        {

        }
        public void log(string info)
        {
            lock (lck)
            {
                try
                {
                    FileInfo log = new FileInfo(logFile);
                    if (!log.Exists)
                    {
                        File.Create(logFile).Close();
                    }
                    using (StreamWriter sw = writer = File.AppendText(logFile))
                    {
                        writer.WriteLine(System.DateTime.Now.ToString("[HH:mm:ss] ") + info);
                        writer.Flush();
                        writer.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void CreateDirectory(string infoPath)
        {

            DirectoryInfo dir = Directory.GetParent(infoPath);
            if (!dir.Exists)
            {
                dir.Create();
            }
        }
    }
}
