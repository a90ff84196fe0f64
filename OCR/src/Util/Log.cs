using System;
using System.IO;

namespace Util
{
    /// <summary>
    /// Appends time-stamped lines to log.txt in the application-data folder that holds config.xml.
    /// </summary>
    public static class Log
    {
        private static object _lock = new object();

        public static void WriteLine(string line)
        {
            lock (_lock)
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"ZendeRen");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line + Environment.NewLine);
            }
        }
    }
}
