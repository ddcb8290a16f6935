/*
 * Parses the process argument array into one of two installer commands, keeping the two EDS paths
 * only for the install command; any other or malformed input leaves the command as NotCmd.
 */
namespace Mileria.Installer.Command
{
    class CommandLine
    {
        /// <summary>
        /// Index 0 is skipped because Environment.GetCommandLineArgs puts the executable path
        /// there, so the command name is the first user argument.
        /// </summary>
        static readonly int INDEX_COMMAND = 1;
        static readonly int INDEX_EDS_DIRECTORY_PATH = 2;
        static readonly int INDEX_EDS_FILE_PATH = 3;

        static readonly string CMD_EDS_INSTALL = "EDSInstall";
        static readonly string CMD_EDS_REGISTER_UI = "RegisterEDS";
        
        public enum CMD
        {
            NotCmd              = -1,
            EDS_Install         = 0,
            EDS_RegisterUI      = 1,
        };

        private CMD         m_AnalysisCmd           = CMD.NotCmd;
        private string      m_strEdsDirPath         = string.Empty;
        private string      m_strEdsPath            = string.Empty;

        public CMD AnalysisCmd
        {
            get { return m_AnalysisCmd; }
        }
        public string strEdsDirPath
        {
            get { return m_strEdsDirPath; }
        }

        public string strEdsFilePath
        {
            get { return m_strEdsPath; }
        }

        public CommandLine(string[] strArgs)
        {
            try
            {
                if (null == strArgs || 1 > strArgs.Length)
                {
                    return;
                }

                // The string == comparison is ordinal and case-sensitive, so "edsinstall" matches
                // no command.
                if (CMD_EDS_INSTALL == strArgs[INDEX_COMMAND])
                {
                    m_AnalysisCmd = CMD.EDS_Install;
                    m_strEdsDirPath = strArgs[INDEX_EDS_DIRECTORY_PATH];
                    m_strEdsPath = strArgs[INDEX_EDS_FILE_PATH];
                }
                else if (CMD_EDS_REGISTER_UI == strArgs[INDEX_COMMAND])
                {
                    m_AnalysisCmd = CMD.EDS_RegisterUI;
                }
            }
            catch
            {
                // Too few arguments throw IndexOutOfRangeException and land here, so the command
                // falls back to NotCmd. This covers only the command name without its two paths,
                // or a single element holding just the executable path.
                m_AnalysisCmd = CMD.NotCmd;
            }
        }
    }
}
