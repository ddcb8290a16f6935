/*
 * Creates a Subversion repository by running svnadmin.exe as a hidden child process with the
 * create command and the quoted path, and reports the outcome as an ErrDef code. CreateRepository
 * takes the start settings from CreateProcessStartInfo, builds the argument with QuoteArgument,
 * and reads all of stderr before waiting for exit. A nonzero exit code, any stderr text or any
 * exception gives ERR_SVN_GENERAL. LastErrorMessage holds the stderr or exception text of the
 * latest call and is overwritten on each call.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;

namespace Mileria.Svn.Managed
{
    /// <summary>
    /// SVNのadminコマンドを実行するクラス
    /// SVNのDLLで対応していない機能は、子コマンドを実行する事で対応する。
    /// </summary>
    internal class SvnAdmin
    {
        #region 定数

        /// <summary>
        /// コマンド(リポジトリ生成処理)
        /// </summary>
        private const string COMMAND_CREATE = "create ";

        /// <summary>
        /// SVN管理コマンドのファイル名
        /// </summary>
        private const string SVN_ADMIN_FILE_NAME = "svnadmin.exe";
        #endregion

        #region プロパティ

        /// <summary>
        /// 最終エラーメッセージ
        /// </summary>
        public string LastErrorMessage
        {
            get;
            private set;
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SvnAdmin()
        {
            // Starts empty so the property does not read as null before the first CreateRepository
            // call.
            LastErrorMessage = string.Empty;
        }

        /// <summary>
        /// リポジトリを生成する
        /// </summary>
        /// <param name="repositoryPath"> 生成するリポジトリのパス </param>
        /// <returns> 処理に成功した場合は、ErrDef.ERR_SUCCESSを返す </returns>
        public uint CreateRepository(string repositoryPath)
        {
            uint ret = ErrDef.ERR_SUCCESS;

            // ProcessStartInfoを取得する
            ProcessStartInfo startInfo = this.CreateProcessStartInfo();
            if (startInfo == null)
            {
                ret = ErrDef.ERR_SVN_GENERAL;
                return ret;
            }

            try
            {
                // Quoting keeps a path that contains spaces as a single argument for svnadmin, and
                // a null path becomes an empty quoted argument.
                startInfo.Arguments = COMMAND_CREATE + QuoteArgument(repositoryPath);

                // コマンドを実行
                using (Process p = new Process())
                {
                    p.StartInfo = startInfo;
                    p.EnableRaisingEvents = true;
                    p.Start();

                    // エラーメッセージ読み込み
                    // 注意: リダイレクトしている時は、プロセス終了前にすべての出力を読み込む
                    LastErrorMessage = p.StandardError.ReadToEnd();

                    // The wait comes after ReadToEnd, and ExitCode can be read only once the
                    // process has exited.
                    p.WaitForExit();

                    // Any stderr text counts as failure even when the exit code is 0, so warnings
                    // also yield ERR_SVN_GENERAL.
                    if (p.ExitCode != 0 || string.IsNullOrEmpty(LastErrorMessage) == false)
                    {
                        ret = ErrDef.ERR_SVN_GENERAL;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = ErrDef.ERR_SVN_GENERAL;
                // Covers failures such as Start throwing when svnadmin.exe cannot be found; the
                // full exception text, stack trace included, replaces any earlier message.
                LastErrorMessage = ex.ToString();

            }

            return ret;
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// ProcessStartInfoを生成する
        /// </summary>
        /// <returns> ProcessStartInfoクラス </returns>
        private ProcessStartInfo CreateProcessStartInfo()
        {
            // FileName has no directory, so the executable is found by the system's normal
            // executable search rather than at a fixed location.
            return new ProcessStartInfo()
            {
                UseShellExecute = false,
                RedirectStandardInput = true,  // 標準入力を制御可能に
                RedirectStandardOutput = true,  // 標準出力を制御可能に
                RedirectStandardError = true,  // 標準エラー出力を制御可能に
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = SVN_ADMIN_FILE_NAME
            };
        }

        /// <summary>
        /// コマンドライン引数として安全に引用符で囲む
        /// </summary>
        /// <param name="value"> 引数の値 </param>
        /// <returns> 引用符で囲んだ引数 </returns>
        private static string QuoteArgument(string value)
        {
            // Follows the Windows command-line parsing convention, in which backslashes are
            // literal unless they precede a quote. A run of n backslashes before an embedded quote
            // becomes 2n+1, and before the closing quote it becomes 2n. For example, C:\a b\
            // becomes "C:\a b\\" and a"b becomes "a\"b".
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    // Backslashes are held back until the next character shows whether they must
                    // be doubled.
                    backslashes++;
                    continue;
                }
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so that the last one does not escape the closing
            // quote.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        #endregion

    }
}
