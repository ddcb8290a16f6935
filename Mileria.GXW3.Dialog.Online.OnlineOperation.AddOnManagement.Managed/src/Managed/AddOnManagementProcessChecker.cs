/*
 * Decides whether this program may continue by counting processes named GXW3. Check returns true
 * only when the one such process is the current one, and shows a warning and returns false when
 * there are two or more. The private helpers use the same name lookup: CloseGxw3Processes asks
 * each GXW3 main window to close, and WaitForExit polls ExistsGxw3Process behind a wait progress
 * display. The string table loaded in the constructor supplies all shown text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// AddOnManagementClassがインストールを行うごとに、
    /// チェック処理を行います。
    /// </summary>
    internal class AddOnManagementProcessChecker
    {

        /// <summary>文字表（仮）</summary>
        private StringTable strTable;

        /// <summary>終了確認回数</summary>
        private readonly int WaitCount = 300;

        /// <summary>終了確認間隔</summary>
        private readonly int WaitInterval = 100;

        /// <summary>コンストラクタ。</summary>
        public AddOnManagementProcessChecker()
        {
            //文字表を読み込む
            this.strTable = StringTable.CreateStringTable(this);
        }

        /// <summary>
        /// プロセス配列を取得する。（プロセス名、GXW3.exe）
        /// </summary>
        /// <returns>プロセス配列</returns>
        private Process[] GetGxw3Processes()
        {
            // Matches by process name without the .exe extension, so the current process also
            // counts if it carries that name.
            return Process.GetProcessesByName("GXW3");
        }

        /// <summary>
        /// プロセス名GXW3が2件以上あるかチェック
        /// </summary>
        /// <returns>2件以上のときtrue そうではないときfalse</returns>
        private bool ExistsGxw3Process()
        {
            // A count of 0 or 1 gives false, so one surviving process is treated as none.
            return (1 < this.GetGxw3Processes().Length);
        }

        /// <summary>
        /// 指定した間隔で終了するプロセスの数を調べる。
        /// </summary>
        /// <returns>すべて終了したかtrue すべて終了してないかfalse</returns>
        private bool WaitForExit()
        {
            //プログレスバーの表示にかかるため、キャレット表示にする
            String msg = this.strTable.GetString(GXW3StringID.ID_DIALOG_ONLINE_MULTIAPP_CHECK_MSG);

            using (Progress prg = new Progress(EPROGRESSTYPE.WAIT, msg))
            {
                for (int index = 0; index < WaitCount; index++)
                {
                    // Sleeping before each count gives windows time to close, and DoEvents keeps
                    // this thread's UI responsive while it waits.
                    Thread.Sleep(this.WaitInterval);
                    Application.DoEvents();
                    if (false == this.ExistsGxw3Process())
                    {
                        // Returning from inside the using block still disposes the progress
                        // display.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// GXW3をすべて終了する処理
        /// </summary>
        private void CloseGxw3Processes()
        {
            foreach (Process p in this.GetGxw3Processes())
            {
                try
                {
                    // CloseMainWindow only requests a close and does not force termination; the
                    // empty catch ignores processes that exit or cannot be queried in between.
                    p.CloseMainWindow();
                }
                catch { }
            }
        }

        /// <summary>
        /// アドオン導入プログラムを複数起動させない
        /// </summary>
        /// <returns>同プログラムを起動する場合はtrue、起動しない場合はfalseを返す</returns>
        public bool Check()
        {
            // プロセスを格納
            Process[] gxw3Processs = Process.GetProcessesByName("GXW3");

            // 自分のプロセスを格納
            Process currentProcess
                = Process.GetCurrentProcess();

            // With one GXW3 process whose Id equals the current one, the result is true; with one
            // whose Id differs, it is false.
            if (gxw3Processs.Length <= 1)
            {
                //自分のプロセスが先頭から始まらない場合は
                //すでにプロセスがあるのでfalseを返す
                if (gxw3Processs[0].Id
                    != currentProcess.Id)
                {
                    return false;
                }
            }
            else
            {
                // With two or more GXW3 processes, the user is told and the check fails without
                // closing anything.
                MessageBox.Show(this.strTable.GetString(
                                        GXW3StringID.ID_DIALOG_ONLINE_MULTIAPP_CHECK),
                                this.strTable.GetString(
                                        GXW3StringID.ID_DIALOG_ONLINE_ADDON_MANAGEMENT_PRODUCTNAME),
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk,
                                                        MessageBoxDefaultButton.Button2);
                return false;
            }

            return true;
        }
    }
}
