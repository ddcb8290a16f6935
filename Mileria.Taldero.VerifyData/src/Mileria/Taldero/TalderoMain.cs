using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mileria.Taldero.Entity;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Properties;
using Mileria.Taldero.Utility;

namespace Mileria.Taldero
{
    static class TalderoMain
    {
        #region Methods

        /// <summary>The main entry point for the application.</summary>
        /// <param name="args">Arguments</param>
        [STAThread]
        static void Main(string[] args)
        {
            // 0. Without arguments there is nothing to do; otherwise read the INI file.
            if (args.Length == 0)
            {
                return;
            }
            // Settings load before the first log line and outside the try, so a failure here is
            // not caught by the handlers below.
            IniFileEntity.Instance.LoadIniFile();

            // Log run start
            DebugLog.LogWrite("Run start.");

            // Enabling Windows XP visual effects before any controls are created
            Application.EnableVisualStyles();
            // Must run before any form or control is created, otherwise WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            
            try
            {
                // 1. Parse Arguments
                ArugmentOptionEntity.Instance.ParseArguments(args.ToList());

                // For catch unexpected errors
                Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);

                // 2. Init And Load MainForm
                var mainFrm = new VerifyImageViewForm();

                // Set central display when main form displaying.
                mainFrm.StartPosition = FormStartPosition.Manual;
                // Centres inside the working area, which leaves out the taskbar, and adds its X so
                // a working area not starting at 0 still centres. Example: width 1920, form 800, X
                // 0 gives (1920-800)/2 = 560.
                int positionX = (Screen.PrimaryScreen.WorkingArea.Width - mainFrm.Width) / 2 + Screen.PrimaryScreen.WorkingArea.X;
                int positionY = (Screen.PrimaryScreen.WorkingArea.Height - mainFrm.Height) / 2 + Screen.PrimaryScreen.WorkingArea.Y;
                mainFrm.Location = new Point(positionX, positionY);
                // Blocks until the main form closes. The ThreadException handler is attached
                // before this call so it covers errors raised on the UI thread during the message
                // loop.
                Application.Run(mainFrm);
            }
            // Command line arguments wrong.
            catch (System.ArgumentException e)
            {
                // Argument errors show a fixed message with a common error code and do not include
                // the exception text.
                DebugLog.LogWrite(e.ToString());
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessageCommonInvalidArguments, ErrorCodes.CommonArgumentError),
                    Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
            // If verify file not found, display error.
            catch (TalderoFileNotFoundException ex)
            {
                DebugLog.LogWrite(ex.ToString());
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessageVerifyFileNotExist, ex.FilePath, ex.ErrorCode),
                    Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
            catch (System.Exception e)
            {
                // Covers anything not matched above, including failures while building the form.
                DebugLog.LogWrite(e.ToString());
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessageUnexpectedError, ErrorCodes.CommonException, e.StackTrace),
                    Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }

            // Log run end
            DebugLog.LogWrite("Run end.");
        }

        /// <summary>Events are raised when the application receives an exception.</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Argument about exception.</param>
        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                DebugLog.LogWrite(e.Exception.ToString());
                Win32Wrapper.ShowMessageBoxForeground(e.Exception.Message,
                    Resources.MessageTitleCommon, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
            finally
            {
                // Runs even if logging or the message box throws, so the application always shuts
                // down after an unhandled UI-thread exception rather than continuing in an unknown
                // state.
                Application.Exit();
            }
        }

        #endregion
    }
}
