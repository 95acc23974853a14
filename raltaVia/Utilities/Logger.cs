/*
 * Writes timestamped lines to ruwa.log in the system temp path. Creating the single instance
 * rotates an existing log into the backup file; Log is static and opens, appends and closes the
 * file per call, so rotation happens only if GetInstance ran first.
 */
using System;
using System.IO;

namespace raltaVia.Utilities
{
	public class Logger
	{
		private Logger()
		{
            if (File.Exists(Path.Combine(logPath, logFile)))
            {
                // Copy with overwrite, then delete, so a new instance starts a fresh log and keeps
                // only the previous one.
                File.Copy(Path.Combine(logPath, logFile), Path.Combine(logPath, bakFile), true);
                File.Delete(Path.Combine(logPath, logFile));
            }
		}

        public static Logger GetInstance()
        {
            if (instance == null)
            {
                lock (lockObject)
                {
                    instance = new Logger();
                }
            }
            return instance;
        }

        public static void Log(string message)
        {
			sw = new StreamWriter(Path.Combine(logPath, logFile), true);
            string dateiEintrag = DateTime.Now.ToString();
            sw.WriteLine(dateiEintrag + "\t" + message);
            sw.Close();
        }
	   
        private static Logger instance = null;
        private static object lockObject = new object();
        private static string logFile = "ruwa.log";
        private static string bakFile = "ruwa.bak";
        private static string logPath = Path.GetTempPath();
        private static StreamWriter sw = null;
    }
}
