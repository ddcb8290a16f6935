/*
 * Runs the non-interactive EDS install. It opens the EDS manager on the directory given on the
 * command line and loads its device list. It then registers each .eds file found in the second
 * path, stopping at the first failure.
 */
using Mileria.SOLNORIA.Parser.CIP;
using System.IO;

namespace Mileria.Installer.Command
{
    class InstallEDS : ExcuteCommand
    {
        private CommandLine m_CmdLine;
        internal CommandLine CmdLine
        {
            get { return m_CmdLine; }
        }

        public InstallEDS( CommandLine CmdLine )
        {
            m_CmdLine = CmdLine;
        }
        public override CmdErr Excute()
        {
            using (Mileria.SOLNORIA.Parser.CIP.EDSFileManager EDSManager = new Mileria.SOLNORIA.Parser.CIP.EDSFileManager(CmdLine.strEdsDirPath))
            {
                if (EDSManager.LoadDeviceInfoList() != Result.Success)
                {
                    return CmdErr.EDS_ListReadError;
                }

                // The file-path argument is treated as a directory. GetFiles throws if it does not
                // exist, and with no try block here the exception reaches Main.
                DirectoryInfo dir = new DirectoryInfo( CmdLine.strEdsFilePath );
                foreach (FileInfo file in dir.GetFiles("*.eds"))
                {
                    DeviceInfo deviceinfo = null;
                    if (EDSManager.Register(file.FullName, out deviceinfo) != Mileria.SOLNORIA.Parser.CIP.Result.Success)
                    {
                        return CmdErr.EDS_RegistError;
                    }
                }
            }

            return CmdErr.Success;
        }
    }
}
