/*
 * Sends a command id to the current process's main window through the Win32 SendMessage call.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// TagFbSetting メインフレームのアダプタクラスです
    /// </summary>
    internal static class TagFbMainFrameAdapter
    {
        /// <summary>
        /// WIN32 APIのSendMessageのインポート
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// メインフレームにコマンドを送信します
        /// </summary>
        /// <param name="commandId">コマンドID</param>
        internal static void RequestCommandToMainFrame(int commandId)
        {
            try
            {
                // Message 0x0111 carries commandId in wParam and 0 in lParam. Any exception is
                // caught and dropped, so the caller is not told whether the send worked.
                Process currentProcess = Process.GetCurrentProcess();
                SendMessage(currentProcess.MainWindowHandle, 0x0111, commandId, 0);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
