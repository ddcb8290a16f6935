/*
 * Entry point: sets up Windows Forms visuals, parses the process arguments and runs the matching
 * command if there is one.
 */
using System;

using System.Windows.Forms;

using Mileria.Installer.Utils;
using Mileria.Installer.Command;

namespace Mileria.Installer
{
    static class MainExc
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                CommandLine CmdLine = new CommandLine(System.Environment.GetCommandLineArgs());

                ExcuteCommand ExcCmd = ExcuteCommand.GetExcuteCommand(CmdLine);
                if (ExcCmd != null)
                {
                    // The command's result is discarded, and the empty catch below swallows any
                    // exception, so the process exits silently either way.
                    ExcCmd.Excute();
                }
            }
            catch
            {
            }
        }
    }
}
