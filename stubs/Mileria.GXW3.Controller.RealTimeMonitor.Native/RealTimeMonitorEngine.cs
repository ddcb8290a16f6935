// Stand-in for the native real-time monitor engine the C++/CLI controller (180) hands its work to:
// it keeps the connection destination the real-time monitor tool is to use (as last set) and
// the setting files it was asked to start the tool with. The tool itself is a separate program
// that is not here, so starting it only records its setting file.
using System.Collections.Generic;
using System.IO;

namespace Mileria.GXW3.Controller.RealTimeMonitor.Native
{
    public static class RealTimeMonitorEngine
    {
        private static readonly List<string> s_started = new List<string>();

        /// <summary>The connection destination (route text) of the current target.</summary>
        public static string ConnectInfo = string.Empty;

        public static long RetryCount;

        /// <summary>The CPU number of a multiple CPU system (0: the connected CPU).</summary>
        public static long MultiCpuInfo;

        /// <summary>The folder the setting files are written to.</summary>
        public static string SettingFolder = Path.GetTempPath();

        /// <summary>The setting file the next start hands to the tool.</summary>
        public static string GetSettingFilePath()
        {
            return Path.Combine(SettingFolder, "RealTimeMonitorSetting.gz");
        }

        /// <summary>Starts the tool on a written setting file; false when the file is not there.</summary>
        public static bool Start(string settingFile)
        {
            if (!File.Exists(settingFile))
            {
                return false;
            }
            lock (s_started)
            {
                s_started.Add(settingFile);
            }
            return true;
        }

        /// <summary>The setting files the tool was started with, oldest first.</summary>
        public static string[] Started
        {
            get { lock (s_started) { return s_started.ToArray(); } }
        }
    }
}
