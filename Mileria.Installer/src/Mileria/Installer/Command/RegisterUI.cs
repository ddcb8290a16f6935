/*
 * Runs the interactive EDS registration. The user picks one or more .eds files in a dialog, and
 * the EDS directory is read from the registry. The manager then loads its device list and
 * registers the chosen files one by one. Any exception becomes FireException.
 */
using System.Windows.Forms;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.Installer.Utils;

namespace Mileria.Installer.Command
{
    class RegisterUI : ExcuteCommand
    {
        private CommandLine m_CmdLine;
        internal CommandLine CmdLine
        {
            get { return m_CmdLine; }
        }

        public RegisterUI( CommandLine CmdLine )
        {
            m_CmdLine = CmdLine;
        }

        public override CmdErr Excute()
        {
            CmdErr  Cmdret = CmdErr.Success;

            try
            {
                using (OpenFileDialog openMIGOutputData = new OpenFileDialog())
                {
                    openMIGOutputData.Filter = "EtherNet/IP(*.eds)|*.eds";
                    openMIGOutputData.Multiselect = true;

                    // Closing the dialog without choosing files returns UserCancel before the
                    // registry is read.
                    if (DialogResult.Cancel == openMIGOutputData.ShowDialog())
                    {
                        return CmdErr.UserCancel;
                    }

                    string strEdsDir = null;
                    // The returned error code is ignored. The null check below still catches each
                    // failure, because GetRegistryValure leaves the out value null on every failed
                    // path.
                    RegAccesser.GetEdsMrgPath(out strEdsDir);
                    if (null == strEdsDir)
                    {
                        return Command.ExcuteCommand.CmdErr.NotExcute;
                    }
                    using (Mileria.SOLNORIA.Parser.CIP.EDSFileManager EDSManager = new Mileria.SOLNORIA.Parser.CIP.EDSFileManager(strEdsDir))
                    {
                        Result result = EDSManager.LoadDeviceInfoList();
                        if (result != Result.Success)
                        {
                            return CmdErr.EDS_ListReadError;
                        }

                        // Registration stops at the first file that fails, and later files are not
                        // attempted.
                        foreach (string strEdsPath in openMIGOutputData.FileNames)
                        {
                            DeviceInfo deviceinfo = null;
                            if (EDSManager.Register(strEdsPath, out deviceinfo) != Mileria.SOLNORIA.Parser.CIP.Result.Success)
                            {
                                return CmdErr.EDS_RegistError;
                            }
                        }
                    }
                }

            }
            catch
            {
                // Only exceptions reach here; the early returns above bypass Cmdret entirely.
                Cmdret = CmdErr.FireException;
            }

            return Cmdret;
        }
    }
}
