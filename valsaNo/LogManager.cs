/*
 * Hands out one shared LogManager from GetInstance, creating it on the first call inside a lock;
 * the private constructor stops other code from creating one.
 */
using System;

namespace valsaNo
{    
    public class LogManager
    {
        private static LogManager instance = null;
        private static object lockObject = new object();

        private LogManager() { }

        public static LogManager GetInstance()
        {
            if (instance == null)
            {
                lock (lockObject)
                {
                    instance = new LogManager();
                }
            }
            return instance;
        }

        public void Log(String eintrag)
        {
        }
    }
}
