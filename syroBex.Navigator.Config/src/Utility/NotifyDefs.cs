using System;
using System.IO;

namespace syroBex.Navigator.Config.Utility
{
    /// <summary>Return code of a notification from the host into the data manager.</summary>
    public enum ExternalNotifyReturnCode
    {
        SUCCESS = 0,
        FAIL = 1,
    }

    /// <summary>Which host notification failed; shown after the error code in a message.</summary>
    public enum FunctionKey
    {
        SETUP_DATA_MANAGER = 1,
        SET_COLOR_INFO,
        SET_OPTION_INFO,
        SET_UNIT_LIST,
        SET_BMP_RESOURCE,
        SET_PROPERTY_VALUE,
        SET_UNIT_DISPLAY_STATE,
        UNEXPECTED_FUNCTION,
    }

    /// <summary>String numbers of the unit configuration's own bitmaps and texts.</summary>
    public enum StringNoUnitConfigKey
    {
        IDS_CANNOT_NUMBERING = 1,
    }

    /// <summary>Trace log: writes caught exceptions to the log file.</summary>
    public static class TraceLog
    {
        public static void LogPrint(Exception ex)
        {
            Logger.Write("TRACE", ex);
        }

        /// <summary>Writes an error code to the log file under the given trace kind.</summary>
        public static void LogOutput(int code, TraceType type)
        {
            Logger.Write(type.ToString(), string.Format("code {0}", code));
        }
    }

    /// <summary>Log file of the unit configuration, in the temporary folder.</summary>
    public static class Logger
    {
        public static string LogFilePath = Path.Combine(Path.GetTempPath(), "syroBex.Navigator.Config.log");

        public static void Fatal(Exception ex)
        {
            Write("FATAL", ex);
        }

        public static bool ExistLogFile()
        {
            return File.Exists(LogFilePath);
        }

        internal static void Write(string level, object entry)
        {
            try
            {
                File.AppendAllText(LogFilePath, string.Format("{0:s} {1} {2}{3}", DateTime.Now, level, entry, Environment.NewLine));
            }
            catch (IOException)
            {
            }
        }
    }
}

namespace syroBex.Navigator.Config.Utility
{
    /// <summary>Results the unit configuration's work operations return (WO_OK is success).</summary>
    public static class ErrorCode
    {
        public const int WO_OK = 0;
        public const int WO_ERR_MODIFY = 1;
        public const int WO_ERR_RELOAD = 2;
    }
}
