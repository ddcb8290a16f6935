/*
 * Appends one time-stamped line per call to a log file named by the settings singleton. It does
 * nothing unless logging is on and both the directory and the file name are set. A lock serializes
 * writers within this process, and I/O or access-denied failures are swallowed so those never
 * reach the caller.
 */
using System;
using System.IO;
using Mileria.Taldero.Entity;

namespace Mileria.Taldero.Utility
{
    /// <summary>
    /// Run log: appends time-stamped lines to [Log]LogDir\LogName of TALDERO.ini while [Log]LogMode is "ON".
    /// </summary>
    internal static class DebugLog
    {
        /// <summary>
        /// One lock shared by all callers keeps appends from different threads from colliding on
        /// the file.
        /// </summary>
        private static readonly object SyncRoot = new object();

        public static void LogWrite(string message)
        {
            var ini = IniFileEntity.Instance;
            // The comparison is case-sensitive, so only exactly "ON" enables logging.
            if (ini.LogMode != "ON" || string.IsNullOrEmpty(ini.LogDir) || string.IsNullOrEmpty(ini.LogName))
            {
                return;
            }
            try
            {
                lock (SyncRoot)
                {
                    Directory.CreateDirectory(ini.LogDir);
                    File.AppendAllText(Path.Combine(ini.LogDir, ini.LogName),
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
