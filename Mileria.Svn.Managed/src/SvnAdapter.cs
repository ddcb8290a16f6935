/*
 * Wraps a SharpSvn client to create or select a local Subversion repository whose tree lives under
 * a _ROOT folder, and to check out, update, commit, revert, read logs and read properties against
 * it, returning uint codes where 1 means success. Most public calls first clear the recorded
 * error, create the shared client on demand and record any exception for GetLastException.
 * CreateRepository or SetCurrentRepository must run first, since the remote methods build URIs
 * from the paths they store. Failed working-copy operations register folders for a later CleanUp
 * with an empty path, and a lock file and a named mutex give exclusive access across processes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections.ObjectModel;
using System.Threading;
using System.Net;

using SharpSvn;

namespace Mileria.Svn.Managed
{
    /// <summary>
    /// SVNアダプター
    /// </summary>
    public class SvnAdapter
    {
        /* 定数 */
        private const string SVN_MANAGEMENT_FOLDER_NAME = ".svn";

        /// <summary>
        /// Windows path separator; LockWorkArea replaces it with URI_SEPARATOR to build the mutex
        /// name.
        /// </summary>
        private const char PATH_SEPARATOR = '\\';
        /// <summary>
        /// GetLogList joins the repository path and the split remote segments with this before
        /// parsing the result as a Uri.
        /// </summary>
        private const char URI_SEPARATOR = '/';
        /// <summary>
        /// String forms of the two separators, for String.Split and String.Join, which take string
        /// separators here.
        /// </summary>
        private const string PATH_SEPARATOR_STR = "\\";
        private const string URI_SEPARATOR_STR = "/";
        private const string SLUSH_STR = "\\";

        /// <summary>
        /// Every repository made here keeps its versioned tree in this top-level folder instead of
        /// at the repository root.
        /// </summary>
        private const string ROOT_DIRECTORY_NAME = "_ROOT";
        /// <summary>
        /// Format for the base location of that folder; for example a repository at C:\repo gives
        /// C:\repo\_ROOT, which is stored as m_currentRepositoryPath and also lets CheckPath probe
        /// whether a folder holds such a repository.
        /// </summary>
        private const string ROOT_DIRECTORY_PATH = "{0}\\_ROOT";

        /// <summary>
        /// Empty file that CreateRepository makes in the repository folder; LockRepository holds it
        /// open with FileShare.None, so only one holder at a time can lock the repository.
        /// </summary>
        private const string SVN_REPOSITORY_LOCK_NAME = "_lock";
        /// <summary>
        /// File in the repository folder whose raw bytes ReadAdditionInfos and SaveAdditionInfos
        /// exchange; saving keeps a copy with a .bak suffix until the write has either succeeded or
        /// been rolled back.
        /// </summary>
        private const string ADDITION_INFO_FILE_NAME = "_addition";

        /// <summary>
        /// Appended to the repository path, so it starts with a separator. Subversion lets revision
        /// properties such as svn:log change only when a pre-revprop-change hook exists and
        /// succeeds, and EditLogMessage relies on that.
        /// </summary>
        private const string HOOK_FILE_PATH = "\\hooks\\pre-revprop-change.exe";

        /// <summary>
        /// Retry budget for the addition-info file loops: the counter steps from 3000 down to 0 by
        /// REVISION_FILEIO_LOOP_SLEEP_TIME, which gives 31 attempts.
        /// </summary>
        private const int REVISION_FILEIO_WAIT_TIME = 3000;
        /// <summary>
        /// Milliseconds slept after each IOException in those loops, so repeated sharing failures
        /// wait at most about 31 × 100 = 3100 ms before the loop gives up.
        /// </summary>
        private const int REVISION_FILEIO_LOOP_SLEEP_TIME = 100;

        /// <summary>
        /// Code that GetLastException reports when the last failure was a non-SVN exception, which
        /// carries only a message and no numeric code.
        /// </summary>
        private const string OTHER_SVNEXCEPTION_ERROR_CODE = "W99999999";

        /* 環境影響エラーと判定するAprエラー番号 */
        private const int APR_ENVIRONMENT_ERROR_CODE = 120112;

        /* SVNクライアント */
        private SvnClient m_client = null;

        /* SVNコミットエスケープ用コンテナ */
        private List<String> m_cleanUpPathList = null;

        /* エラーコード格納用 */
        private uint m_svnErrorCode = 0;
        /// <summary>
        /// Together with m_svnErrorCode, these hold the codes of the last SvnException;
        /// GetLastException reports only the first nonzero one, in the order svn, apr, windows.
        /// </summary>
        private uint m_aprErrorCode = 0;
        private uint m_windowsErrorCode = 0;

        /* リポジトリ格納用 */
        private String m_repositoryPath = String.Empty;
        /// <summary>
        /// Base location for every remote URI: the repository path plus \_ROOT. Relative remote
        /// paths are combined with it, and Path.Combine drops the base when the second part is
        /// rooted, so callers must pass relative paths.
        /// </summary>
        private String m_currentRepositoryPath = String.Empty;
        /// <summary>
        /// Root folder relative to the repository; it is always \_ROOT once a repository has been
        /// created or selected.
        /// </summary>
        private String m_currentRepositoryRootPath = String.Empty;
        /// <summary>
        /// Message of the last non-SVN exception; an empty string means no such failure was
        /// recorded.
        /// </summary>
        private String m_exceptionMessage = String.Empty;

        /* 排他制御 */
        private FileStream m_sharedFile = null;
        /// <summary>
        /// Named mutex owned while a work area is locked. It is null when this instance holds none,
        /// and one instance can hold at most one.
        /// </summary>
        private Mutex m_workAreaMutex = null;
        /// <summary>
        /// Start and End bracket the long client calls; the same object also receives the client in
        /// EnableCancel.
        /// </summary>
        private SvnCanceller m_canceller = new SvnCanceller();

        /// <summary>
        /// Maps each SvnChangeAction key to the integer value of the matching
        /// SharpSvn.SvnChangeAction member, the same integers that GetEditedPathList uses as
        /// dictionary keys; ConvertAction reads it.
        /// </summary>
        private readonly Dictionary<SvnChangeAction, int> ACTION_TABLE =
            new Dictionary<SvnChangeAction, int>()
            {
                { SvnChangeAction.None, (int)SharpSvn.SvnChangeAction.None },
                { SvnChangeAction.Add, (int)SharpSvn.SvnChangeAction.Add },
                { SvnChangeAction.Delete, (int)SharpSvn.SvnChangeAction.Delete },
                { SvnChangeAction.Modify, (int)SharpSvn.SvnChangeAction.Modify },
                { SvnChangeAction.Replace, (int)SharpSvn.SvnChangeAction.Replace },
            };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SvnAdapter()
        {
            // Created here so that SetCleanUpPath can add to it from the first failing operation;
            // SetCurrentRepository and a successful CreateRepository clear it.
            this.m_cleanUpPathList = new List<string>();
        }



        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SvnAdapter()
        {
            // Releases the client, the work-area mutex and the lock file stream if the instance is
            // collected while still holding them, and nulls each field after closing it.
            if (this.m_client != null)
            {
                //SVNクライアントを解放
                this.m_client.Dispose();
                this.m_client = null;
            }

            //リポジトリロック解除
            if (this.m_workAreaMutex != null)
            {
                this.m_workAreaMutex.Close();
                this.m_workAreaMutex = null;
            }

            if (this.m_sharedFile != null)
            {
                this.m_sharedFile.Close();
                this.m_sharedFile = null;
            }
        }

        /// <summary>
        /// リポジトリ作成
        /// </summary>
        /// <param name="repositoryPath">作成パス</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint CreateRepository(string repositoryPath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(repositoryPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            //パス判定
            result = this.CheckPath(repositoryPath);

            //戻り値をチェック
            if (0x80000004 != result)
            {
                //戻り値を返却
                return result;
            }

            //リポジトリを作成
            SvnAdmin adnin = new SvnAdmin();

            //リポジトリを作成
            result = adnin.CreateRepository(repositoryPath);

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            //指定パス取得
            this.m_currentRepositoryPath = String.Format(SvnAdapter.ROOT_DIRECTORY_PATH, repositoryPath);
            // These paths are stored only after SvnAdmin has made the repository, so a failed
            // creation leaves the previously selected repository in place.
            this.m_currentRepositoryRootPath = PATH_SEPARATOR + SvnAdapter.ROOT_DIRECTORY_NAME;
            // RemoteCreateDirectory below builds its URI from m_currentRepositoryPath, so these
            // fields must be set first. With an empty relative path, Path.Combine returns the base
            // unchanged, so the call creates the _ROOT folder itself with an empty log message.
            this.m_repositoryPath = repositoryPath;

            //リモートでルートディレクトリを作成
            result = RemoteCreateDirectory(String.Empty, String.Empty);

            // The lock file and the hook are written only when the root folder was created;
            // otherwise the code from RemoteCreateDirectory is returned and neither file exists.
            if (1 == result)
            {
                // Paths registered for cleanup belonged to the previously used repository, so the
                // list starts empty for the new one.
                m_cleanUpPathList.Clear();
                
                // A failure in this block returns 0x02000003 even though the repository and its
                // _ROOT folder already exist on disk.
                try
                {
                    //ロックファイルを生成
                    string path = System.IO.Path.Combine(repositoryPath, SVN_REPOSITORY_LOCK_NAME);
                    // File.Create makes an empty file, truncating any existing one. The stream is
                    // closed at once so that LockRepository can later open the file exclusively.
                    using (FileStream fs = System.IO.File.Create(path))
                    {
                        fs.Close();
                    }

                    // pre-revprop-change.exe文字列を配列化
                    string lockFilePath = repositoryPath + HOOK_FILE_PATH;
                    // The hook's raw bytes come from the assembly's embedded resources and are
                    // written unchanged.
                    byte[] byteArray = SvnAdapterManaged.Properties.Resources.pre_revprop_change;

                    // WriteAllBytes replaces any file already at that path. If the hooks folder is
                    // absent it throws, and the catch below reports 0x02000003.
                    System.IO.File.WriteAllBytes(lockFilePath, byteArray);

                }
                catch (Exception e)
                {
                    //例外エラーを設定
                    SetExceptionError(e);

                    //リターンコードを「その他」に設定
                    return 0x02000003;
                }
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// カレントリポジトリ設定
        /// </summary>
        /// <param name="repositoryPath">設定パス</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint SetCurrentRepository(string repositoryPath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(repositoryPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            //パス判定
            result = this.CheckPath(repositoryPath);

            //戻り値をチェック
            if (0x80000006 != result)
            {
                //戻り値を返却
                return result;
            }

            //指定パス取得
            this.m_currentRepositoryPath = String.Format(SvnAdapter.ROOT_DIRECTORY_PATH, repositoryPath);
            // The paths are stored only when CheckPath reports an existing repository
            // (0x80000006), meaning a non-empty folder whose _ROOT location answers a log request.
            // Every other code, including errors, is returned and leaves the current repository
            // unchanged.
            this.m_currentRepositoryRootPath = PATH_SEPARATOR + SvnAdapter.ROOT_DIRECTORY_NAME;
            this.m_repositoryPath = repositoryPath;

            //クリーンアッププリストを初期化
            m_cleanUpPathList.Clear();

            // result still holds 0x80000006 from CheckPath, so success has to be set explicitly.
            result = 1;

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// リポジトリチェック
        /// </summary>
        /// <param name="repositoryPath">設定パス</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint CheckRepository(string repositoryPath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(repositoryPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            //パスチェックを返却
            return this.CheckPath(repositoryPath);
        }

        /// <summary>
        /// リポジトリロック
        /// </summary>
        /// <returns>ロック結果</returns>
        public uint LockRepository()
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を設定
            uint result = 1;

            // An instance that already holds the stream gets 0x80000008 without reopening the
            // file, the same code returned when another process or instance holds the lock.
            try
            {

                // FileMode.OpenOrCreate recreates the lock file if it was removed. FileShare.None
                // makes any second open of it, from this process or another, fail with an
                // IOException.
                if (this.m_sharedFile == null)
                {
                    // ロックファイルをロック
                    this.m_sharedFile = new FileStream(
                            System.IO.Path.Combine(
                                this.m_repositoryPath,
                                SVN_REPOSITORY_LOCK_NAME
                            ),
                            FileMode.OpenOrCreate,
                            FileAccess.ReadWrite,
                            FileShare.None
                    );
                }
                else
                {
                    //リターンコードを「リポジトリ二重起動」に設定
                    result = 0x80000008;
                }
            }
            catch (Exception ex)
            {
                // An IOException, which includes the sharing violation raised when the file is
                // already open elsewhere, is treated as the repository being in use and is not
                // recorded as an error.
                IOException ioException = ex as IOException;

                if (ioException != null)
                {
                    //リターンコードを「リポジトリ二重起動」に設定
                    result = 0x80000008;
                }
                else
                {
                    // Any other failure, such as missing access rights, is recorded for
                    // GetLastException.
                    SetExceptionError(ex);

                    //リターンコードを「その他」に設定
                    result = 0x02000003;
                }
            }

            return result;
        }

        /// <summary>
        /// リポジトリアンロック
        /// </summary>
        /// <returns>アンロック結果</returns>
        public uint UnlockRepository()
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を設定
            uint result = 1;

            // Closing the stream releases the exclusive share, after which another holder's
            // LockRepository can succeed.
            try
            {
                if (this.m_sharedFile != null)
                {
                    // ロックファイルをアンロック
                    this.m_sharedFile.Close();
                    // Nulling the field lets this instance lock again; a second unlock without a
                    // lock returns 0x80000009.
                    this.m_sharedFile = null;
                }
                else
                {
                    //リターンコードを「リポジトリ未起動」に設定
                    result = 0x80000009;
                }
            }
            catch (Exception e)
            {
                //エラーを設定
                SetExceptionError(e);

                //リターンコードを「その他」に設定
                result = 0x02000003;
            }

            return result;
        }

        /// <summary>
        /// 作業エリアにコピー
        /// </summary>
        /// <param name="workAreaPath">作業エリア</param>
        /// <param name="remotePath">リモートパス</param>
        /// <param name="revision">リビジョン</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint CheckOut(string workAreaPath, string remotePath, long revision)
        {
            //前回情報のクリア
            this.SetExceptionError();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            // Only workAreaPath is checked for emptiness. remotePath is combined with the
            // repository base, so an empty remotePath checks out the whole _ROOT folder, and a
            // null one makes Path.Combine throw, which the generic catch reports as 0x02000003.
            try
            {
                // Cancellation is started before any client call and ended in the finally block,
                // so every exit, including exceptions, pairs Start with End.
                this.m_canceller.Start();

                //コミットURIを取得
                SvnUriTarget uri = new SvnUriTarget(System.IO.Path.Combine(this.m_currentRepositoryPath, remotePath));

                //SVNオプションを設定
                SvnCheckOutArgs checkOutArg = new SvnCheckOutArgs();
                //「-1」は全最新を取るので
                if (-1 != revision)
                {
                    // Any value other than -1 pins the revision; for example 5 checks out r5.
                    checkOutArg.Revision = new SvnRevision(revision);
                }

                //作業エリアにチェックアウトを実行
                SvnUpdateResult checkOutResult;
                // A false return without an exception maps to 0x02000004; thrown SvnExceptions are
                // sorted by their code in the catch below.
                if (!this.m_client.CheckOut(uri, workAreaPath, checkOutArg, out checkOutResult))
                {
                    //戻り値を「チェックアウト失敗」に設定
                    result = 0x02000004;
                }
            }
            catch (SvnException exSVN)
            {
                //エラーを設定
                this.SetExceptionError(exSVN);
                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_WC_OBSTRUCTED_UPDATE == exSVN.SvnErrorCode)
                {
                    //戻り値を「作業エリア更新不可」に設定
                    result = 0x02000014;
                }
                else if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }
            }
            catch (Exception ex)
            {
                SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }
            finally
            {
                //Cancel解除
                this.m_canceller.End();
            }

            // Any failure registers the work area for a later CleanUp call; SetCleanUpPath ignores
            // the path if the folder was never created.
            if (result != 1)
            {
                SetCleanUpPath(new List<string> { workAreaPath });
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// 指定したリビジョンまで差分更新
        /// </summary>
        /// <param name="workAreaPath">作業エリア</param>
        /// <param name="revision">リビジョン</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint Update(string workAreaPath, long revision)
        {
            //前回情報のクリア
            this.SetExceptionError();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            // Unlike in CheckOut, a failure here may also be refined by ChangeErrorCode, which can
            // replace the code based on the Windows, Subversion or APR codes and on the root cause
            // message.
            try
            {
                this.m_canceller.Start();

                //SVNオプションを設定
                SvnUpdateArgs updateArg = new SvnUpdateArgs();

                //「-1」は全最新を取るので
                if (-1 != revision)
                {
                    // A revision other than -1 moves the work area to that revision, for example 3
                    // to r3, even when it is older than the current one.
                    updateArg.Revision = new SvnRevision(revision);
                }

                //作業エリアを更新
                SvnUpdateResult updateResult;
                // A false return only sets 0x02000012; the working copy root check below still
                // runs before that code is returned.
                if (!this.m_client.Update(workAreaPath, updateArg, out updateResult))
                {
                    //戻り値を「アップデートエラー」に設定
                    result = 0x02000012;
                }

                // A null working copy root means the path is not inside a working copy. 0x02000017
                // is then returned even when the update itself reported failure, and returning
                // from inside the try still runs the finally block.
                if (null == this.m_client.GetWorkingCopyRoot(workAreaPath))
                {
                    //戻り値を「ワークコピールートなし」に設定
                    return 0x02000017;
                }

                // Unversioned data is removed only after a successful update.
                if (1 != result)
                {
                    //戻り型を返却
                    return result;
                }

                //帳簿にないデータを削除
                result = DeleteNotVersionedData(workAreaPath);
            }
            catch (SvnException exSVN)
            {
                //エラーを設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「アップデート失敗」に設定
                    result = 0x0100000C;
                }

                // A cancellation keeps 0x8000000C; other codes may be replaced by ChangeErrorCode,
                // which checks against the work area path.
                this.ChangeErrorCode(exSVN, new List<string> { workAreaPath }, ref result);
            }
            catch (Exception ex)
            {
                //エラーを設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }
            finally
            {
                //Cancel解除
                this.m_canceller.End();

                // Registration runs in the finally block after cancellation ends, and it tests the
                // value held in result at that point.
                if (result != 1)
                {
                    SetCleanUpPath(new List<string> {workAreaPath});
                }
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// SVNコミット
        /// </summary>
        /// <param name="workAreaPath">SVNステータスチェック地点</param>
        /// <param name="propertyPath">属性設定地点</param>
        /// <param name="comment">コメント</param>
        /// <param name="properties">追加プロパティ</param>
        /// <param name="committedRevision">コミットしたリビジョン</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint Commit(string workAreaPath, string propertyPath, string comment, Dictionary<string, List<byte>> properties, out long committedRevision)
        {
            //前回情報のクリア
            this.SetExceptionError();

            //コミットリビジョンを初期化
            committedRevision = -1;

            //引数がNullか貯めるかチェック
            if (String.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // Declared outside the try so that the catch can pass it to ChangeErrorCode and the
            // finally can register it for cleanup; it collects every path that takes part in the
            // commit.
            List<string> commitPathList = new List<string>();

            try
            {
                // Cancellation covers the status, add, delete, property and commit steps, and the
                // early returns below still end it in the finally block.
                this.m_canceller.Start();

                //追加、削除、変更のパスを取得
                Dictionary<int, List<string>> svnChangeList;
                // The change list is keyed by the integer value of SharpSvn.SvnChangeAction. A key
                // exists only when at least one path has that action, which is why each branch
                // tests ContainsKey.
                result = GetEditedPathList(workAreaPath, out svnChangeList);

                //戻り値をチェック
                if (1 != result)
                {
                    //戻り値が失敗なら処理を中断
                    return result;
                }

                //追加ありならば
                if (svnChangeList.ContainsKey((int)SharpSvn.SvnChangeAction.Add))
                {
                    // Paths join the commit list before AddPath runs, so if adding fails they are
                    // still registered for cleanup in the finally block.
                    commitPathList.AddRange(svnChangeList[(int)SharpSvn.SvnChangeAction.Add]);

                    //追加するパスがあったら
                    //追加する
                    result = AddPath(svnChangeList[(int)SharpSvn.SvnChangeAction.Add]);

                    // A failed add stops the commit; AddPath has already recorded the error and
                    // registered the folders of its paths.
                    if (1 != result)
                    {
                        return result;
                    }
                }

                //削除ありならば
                if (svnChangeList.ContainsKey((int)SharpSvn.SvnChangeAction.Delete))
                {
                    // Missing paths are scheduled for deletion with Force, so a path that vanished
                    // from disk is removed from the repository by this commit.
                    commitPathList.AddRange(svnChangeList[(int)SharpSvn.SvnChangeAction.Delete]);

                    //削除するパスがあったら
                    //削除する
                    result = DeletePath(svnChangeList[(int)SharpSvn.SvnChangeAction.Delete]);

                    // A failed delete stops the commit before any property is set.
                    if (1 != result)
                    {
                        return result;
                    }
                }

                //更新ありならば
                if (svnChangeList.ContainsKey((int)SharpSvn.SvnChangeAction.Modify))
                {
                    //コミットリストに追加
                    commitPathList.AddRange(svnChangeList[(int)SharpSvn.SvnChangeAction.Modify]);
                }

                //プロパティ設定
                result = SetProperty(propertyPath, properties);

                // Properties are set on propertyPath before committing. SetProperty clears the
                // recorded error first, and a null dictionary makes SetProperties throw inside its
                // loop, which it reports as 0x02000003.
                if (1 != result)
                {
                    return result;
                }

                //プロパティを追加
                if (!commitPathList.Any(path => path == propertyPath))
                {
                    //追加するパスがあったら
                    commitPathList.Add(propertyPath);
                }

                //SVNオプションを設定
                SvnCommitArgs commitArg = new SvnCommitArgs();
                // comment is passed unchanged as the log message of the new revision.
                commitArg.LogMessage = comment;
                // Infinite depth makes a listed directory commit everything below it, including
                // the contents of newly added folders.
                commitArg.Depth = SvnDepth.Infinity;

                //SVNコミット
                SvnCommitResult ret;
                // A false return maps to 0x02000005, but ret is still read below.
                if (!m_client.Commit(commitPathList, commitArg, out ret))
                {
                    //戻り値を「SVNコミット失敗エラー」に設定
                    result = 0x02000005;
                }

                // committedRevision stays at -1 when no result object is returned.
                if (null != ret)
                {
                    //コミットリビジョンを設定
                    committedRevision = ret.Revision;
                }
            }
            catch (SvnException exSVN)
            {
                //エラーを設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_WC_NOT_UP_TO_DATE == exSVN.SvnErrorCode)
                {
                    //戻り値を「SVNアップデートコンフリクトエラー」に設定
                    result = 0x01000019;
                }
                else if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「SVNコミット失敗エラー」に設定
                    result = 0x0100000C;
                }
                
                // WC_NOT_UP_TO_DATE, reported as 0x01000019, means the repository holds newer
                // changes to those paths. ChangeErrorCode may still override any code except a
                // cancellation, using the paths collected so far.
                this.ChangeErrorCode(exSVN, commitPathList, ref result);
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }
            finally
            {
                //Cancel解除
                this.m_canceller.End();

                // Every path collected so far is registered for cleanup on failure, so a later
                // CleanUp with an empty path processes their folders.
                if (result != 1)
                {
                    SetCleanUpPath(commitPathList);
                }
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// 作業コピー領域の元に戻す
        /// </summary>
        /// <param name="workAreaPath">作業エリア</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint Revert(string workAreaPath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // Unlike CheckOut, Update and Commit, this call runs without the canceller's Start and
            // End. Infinite depth reverts every local change below the path; items that were
            // scheduled for addition stay on disk as unversioned files, which
            // DeleteNotVersionedData then removes.
            try
            {
                //Revertオプションを設定
                SvnRevertArgs revertArg = new SvnRevertArgs()
                {
                    Depth = SvnDepth.Infinity
                };

                //作業コピーの領域を元に戻す
                if (!this.m_client.Revert(workAreaPath, revertArg))
                {
                    //リターンコードを「リバート失敗」に設定
                    result = 0x0200000A;
                }
                else
                {
                    //帳簿にないデータを削除
                    result = this.DeleteNotVersionedData(workAreaPath);
                }
            }
            catch (SvnException exSVN)
            {
                //エラーを設定
                this.SetExceptionError(exSVN);

                //戻り値を「リバート失敗」に設定
                result = 0x0100000C;

                // Every SVN failure starts as 0x0100000C and may then be refined from the
                // exception's codes or from the root cause message.
                this.ChangeErrorCode(exSVN, new List<string>{workAreaPath}, ref result);
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            // As in CheckOut, any failure registers the work area for a later cleanup.
            if (result != 1)
            {
                SetCleanUpPath(new List<string> {workAreaPath});
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// 作業エリアをロック
        /// </summary>
        /// <param name="workAreaPath">作業エリア</param>
        /// <returns>ロック結果</returns>
        public uint LockWorkArea(string workAreaPath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を設定
            uint result = 1;

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            // The mutex name is the work area path with backslashes turned into slashes, because
            // Windows reserves the backslash in object names for namespace prefixes; for example
            // C:\work\a becomes C:/work/a.
            try
            {
                string sName = workAreaPath.Replace(PATH_SEPARATOR, URI_SEPARATOR);

                // flag stays false when this instance already holds a mutex, so a second
                // LockWorkArea call, even for another path, returns 0x8000000A.
                bool flag = false;
                if (this.m_workAreaMutex == null)
                {
                    // initiallyOwned true asks for ownership, but ownership is granted only when
                    // the mutex is newly created; flag reports whether that happened.
                    this.m_workAreaMutex = new Mutex(true, sName, out flag);
                    // When another holder has already created the named mutex, this handle does
                    // not own it and is closed at once.
                    if (!flag)
                    {
                        this.m_workAreaMutex.Close();
                        this.m_workAreaMutex = null;
                    }
                }

                if (!flag)
                {
                    //リターンコードを「作業エリア二重起動」に設定
                    result = 0x8000000A;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from opening an existing mutex without rights, is
                // recorded, and a half-made mutex is closed.
                SetExceptionError(ex);

                //リターンコードを「その他」に設定
                result = 0x02000003;

                if (this.m_workAreaMutex != null)
                {
                    this.m_workAreaMutex.Close();
                    this.m_workAreaMutex = null;
                }
            }

            return result;
        }

        /// <summary>
        /// 作業エリアをアンロック
        /// </summary>
        /// <param name="workAreaPath">作業エリア</param>
        /// <returns>アンロック結果</returns>
        public uint UnlockWorkArea(string workAreaPath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を設定
            uint result = 1;

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            try
            {
                // The held mutex is released whatever path is passed; the path only has to be
                // non-empty.
                if (this.m_workAreaMutex != null)
                {
                    //アンロック
                    this.m_workAreaMutex.Close();
                    // Nulling the field lets LockWorkArea create a mutex again.
                    this.m_workAreaMutex = null;
                }
                else
                {
                    //リターンコードを「作業エリア未起動」に設定
                    result = 0x8000000B;
                }
            }
            catch (Exception ex)
            {
                SetExceptionError(ex);

                //リターンコードを「その他」に設定
                result = 0x02000003;
            }
            return result;
        }
        
        /// <summary>
        /// ログ取得
        /// </summary>
        /// <param name="remotePath">ログ取得パス</param>
        /// <param name="lowerLimitRevision">リビジョンの最小値</param>
        /// <param name="svnlogInfos">リビジョン毎のパス情報</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint GetLogList(string remotePath, long lowerLimitRevision, out Dictionary<long, SvnLogInfo> svnlogInfos)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を初期化
            svnlogInfos = new Dictionary<long, SvnLogInfo>();

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り値を返却
                return result;
            }

            try
            {
                // Cancellation starts after the client is created and ends in the finally block,
                // which also runs for every return inside the loop below.
                this.m_canceller.Start();

                //リポジトリの最新リビジョンを取得
                long latestRevision = 0;
                // The last changed revision of the _ROOT base becomes the upper end of the log
                // range.
                result = GetLastestRevision(String.Empty, out latestRevision);

                if (1 != result)
                {
                    //取得失敗
                    return result;
                }

                // A lower limit above that revision means no entries can exist, so success is
                // returned with an empty dictionary.
                if (latestRevision < lowerLimitRevision)
                {
                    //取れるログなし
                    return 1;
                }

                //パスを一番目まで繰り返し上がる
                List<string> svnPathList = remotePath.Split(new string[] { PATH_SEPARATOR_STR }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // The segments start with the repository base. For remotePath a\b\c.txt and base
                // C:\repo\_ROOT the list is C:\repo\_ROOT, a, b, c.txt. A null remotePath makes
                // Split throw, which the outer catch reports as 0x02000003.
                svnPathList.Insert(0, this.m_currentRepositoryPath);

                // Stays null when every candidate path fails or GetLog returns false.
                Collection<SvnLogEventArgs> logs = null;

                //パスでイベント情報を取得
                while (svnPathList.Count > 0)
                {
                    // Each pass asks for the log of the current list joined with slashes and then
                    // drops the last segment. A path that does not exist in the range therefore
                    // falls back to its parent: c.txt, then b, then a, then the base, after which
                    // the loop ends.
                    try
                    {
                        Uri logUri = new Uri(string.Join(URI_SEPARATOR_STR, svnPathList));

                        //パス末尾を削除
                        svnPathList.RemoveAt(svnPathList.Count - 1);


                        // オプション設定
                        SvnLogArgs args = new SvnLogArgs(new SvnRevisionRange(lowerLimitRevision, latestRevision));
                        // Only the message, revision and time of each entry are used, so changed
                        // paths and properties are not fetched.
                        args.RetrieveChangedPaths = false;
                        args.RetrieveAllProperties = false;

                        //セミコロンを変換したUriを作成
                        string absoluteUri = logUri.AbsoluteUri;
                        // AbsoluteUri leaves semicolons unescaped, so they are turned into %3B
                        // before the log request.
                        Uri escapedUri = new Uri(ConvertSemicolon(absoluteUri));

                        //ログ取得
                        if (!this.m_client.GetLog(escapedUri, args, out logs))
                        {
                            // A false return stops the walk with no entries, which ends in success
                            // with an empty dictionary.
                            logs = null;
                            break;
                        }

                        //ログ取得成功
                        break;
                    }
                    catch (SvnException exSVN)
                    {
                        //SVNエラーコードの判定
                        if (SvnErrorCode.SVN_ERR_FS_NOT_FOUND == exSVN.SvnErrorCode
                                || SvnErrorCode.SVN_ERR_CLIENT_UNRELATED_RESOURCES == exSVN.SvnErrorCode)
                        {
                            // A missing path or unrelated resources only clears logs; the loop
                            // continues with the parent path.
                            logs = null;
                        }
                        else
                        {
                            if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                            {
                                // A cancellation returns at once without recording the exception.
                                return 0x8000000C;
                            }

                            SetExceptionError(exSVN);

                            // This specific Subversion error code is reported as 0x02000001; every
                            // other unexpected SVN error is reported as 0x02000003.
                            if (730061 == exSVN.SubversionErrorCode)
                            {
                                return 0x02000001;
                            }
                            else
                            {
                                return 0x02000003;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        //エラー設定
                        this.SetExceptionError(ex);

                        // Any non-SVN exception ends the walk with 0x02000003.
                        return 0x02000003;
                    }
                }

                //フォルダログの該当パスが存在しない場合は前リビジョンの情報を取得する
                if (((null == logs) || (false == logs.Any())))
                {
                    //取れるログなし
                    return 1;
                }

                // Entries are keyed by revision; when two entries share a revision, the later one
                // replaces the earlier.
                foreach (var log in logs.Select(log => CreateFolderLogInfo(log)))
                {
                    if (false == svnlogInfos.ContainsKey(log.Revision))
                    {
                        svnlogInfos.Add(log.Revision, new SvnLogInfo());
                    }

                    svnlogInfos[log.Revision] = log;
                }
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }
            finally
            {
                //Cancel解除
                this.m_canceller.End();
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// 作業コピー領域のローカルなファイルの変更リストを取得する
        /// </summary>
        /// <param name="workAreaPath">作業エリア</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint GetLocalFilesChangeList(string workAreaPath, out Dictionary<int, List<string>> changeList)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を初期化
            changeList = new Dictionary<int, List<string>>();

            //引数がNullか貯めるかチェック
            if (string.IsNullOrEmpty(workAreaPath))
            {
                //リターンコードを「起動引数が不正」に設定
                return 0x80000001;
            }

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // Client exceptions are caught inside GetSvnStatusEventArgs and returned as codes, so
            // this try only makes sure cancellation ends. Keys are SharpSvn.SvnChangeAction
            // integer values, and directory paths end with a backslash.
            try
            {
                this.m_canceller.Start();

                //追加、削除、変更のパスを取得
                result = GetEditedPathList(workAreaPath, out changeList);
            }
            finally
            {
                //Cancel解除
                this.m_canceller.End();
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="workAreapath">作業エリアパス</param>
        /// <returns></returns>
        public uint CleanUp(string workAreapath)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // An empty path means clean every folder registered by earlier failed operations;
            // CleanUpDirectory then removes from that list the folders it cleaned.
            if (String.IsNullOrEmpty(workAreapath))
            {
                result = CleanUpDirectory(this.m_cleanUpPathList);
            }
            else  if (!System.IO.Directory.Exists(workAreapath))
            {
                //存在しないパスは実行しない
                result = 0x80000003;
            }
            else
            {
                // A single existing folder is cleaned directly and is not compared with the
                // registered list.
                result = CleanUpDirectory(workAreapath);
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// 最後のエラー情報を取得
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <returns>リターンコード</returns>
        public uint GetLastException(out string errorCode, out string errorMessage)
        {
            // Both outputs stay empty when no error was recorded, and the method always returns 1.
            errorCode = String.Empty;
            errorMessage = String.Empty;

            if (m_svnErrorCode != 0)
            {
                // Codes are written in decimal after a one-letter prefix; for example an svn code
                // of 12345 gives S12345. Only the highest-priority nonzero code is reported, and
                // no message goes with it.
                errorCode = "S" + m_svnErrorCode.ToString();
            }
            else if (m_aprErrorCode != 0)
            {
                errorCode = "A" + m_aprErrorCode.ToString();
            }
            else if (m_windowsErrorCode != 0)
            {
                errorCode = "W" + m_windowsErrorCode.ToString();
            }
            else if (String.Empty != m_exceptionMessage)
            {
                // Only non-SVN exceptions carry a message, and it is paired with the fixed code
                // W99999999.
                errorCode = SvnAdapter.OTHER_SVNEXCEPTION_ERROR_CODE;
                errorMessage = m_exceptionMessage;
            }

            return 1;
        }

        /// <summary>
        /// 作業エリアにプロパティ設定する
        /// </summary>
        /// <param name="workAreaPath"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public uint SetProperty(string workAreaPath, Dictionary<string, List<byte>> properties)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // プロパティ設定
            result = SetProperties(workAreaPath, properties);
            // This public entry clears the recorded error and makes sure the client exists before
            // the properties are set; Commit calls it as one of its steps.
            return result;
        }
        
        /// <summary>
        /// 追加情報の読取り
        /// </summary>
        /// <returns></returns>
        public uint ReadAdditionInfos(out List<byte> additionInfos)
        {
            // The output always holds a list, which is empty when nothing is read.
            // m_repositoryPath must have been set by CreateRepository or SetCurrentRepository.
            additionInfos = new List<byte>();

            // 戻り値の初期化
            uint returnCode = 0x02000016;

            //リポジトリのパスにファイルがあるならば読み取る
            string path = System.IO.Path.Combine(m_repositoryPath, SvnAdapter.ADDITION_INFO_FILE_NAME);

            // A missing file is not an error; it only means no addition information has been saved
            // yet.
            if (!System.IO.File.Exists(path))
            {
                //ファイルがないなら戻り値を成功に設定
                return 1;
            }

            //ファイルをロックしてデータをひたすら取得するまで壊しつづける
            //で、により頑張り値を３秒に設定
            for (int sleepTime = REVISION_FILEIO_WAIT_TIME; sleepTime >= 0; sleepTime = sleepTime - REVISION_FILEIO_LOOP_SLEEP_TIME)
            {
                // Each attempt reads the whole file, and a success falls through to the break at
                // the end of the loop body.
                try
                {
                    //ファイルを開いて読む
                    additionInfos = new List<byte>(System.IO.File.ReadAllBytes(path));

                    //戻り型を正常終了に設定
                    returnCode = 1;
                }
                catch (Exception e)
                {
                    // An IOException, such as a sharing violation while SaveAdditionInfos writes,
                    // waits 100 ms and tries again. If all 31 attempts fail, the initial
                    // 0x02000016 is returned with an empty list.
                    IOException ioException = e as IOException;
                    if (ioException != null)
                    {
                        System.Threading.Thread.Sleep(SvnAdapter.REVISION_FILEIO_LOOP_SLEEP_TIME);
                    }
                    else
                    {
                        // Any other exception is recorded and ends the retries at once with
                        // 0x02000003.
                        SetExceptionError(e);

                        //戻り値を「その他」エラーに設定
                        returnCode = 0x02000003;
                        break;
                    }

                    continue;
                }

                //ファイル作成成功または、例外の場合はループを抜ける
                break;
            }

            return returnCode;
        }

        /// <summary>
        /// 追加情報保存
        /// </summary>
        /// <returns></returns>
        public uint SaveAdditionInfos(List<byte> additionInfos)
        {
            // 戻り値の初期化
            uint returnCode = 0x02000016;

            //初めの追加情報なのでファイルを作成しなくて良し
            if ((null == additionInfos) || (0 == additionInfos.Count()))
            {
                // A null or empty list returns success without touching an existing file.
                return 1;
            }

            //リポジトリのパスにファイルを保存する
            string path = System.IO.Path.Combine(m_repositoryPath, SvnAdapter.ADDITION_INFO_FILE_NAME);

            //バックアップ用のパスを生成する
            string backupPath = path + ".bak";

            //ファイルを書き込む前に既存のデータをバックアップする
            if (System.IO.File.Exists(path))
            {
                // The current file is copied to the .bak path first, overwriting an older backup,
                // so it can be restored if every write attempt fails.
                System.IO.File.Copy(path, backupPath, true);
            }
            else
            {
                // A null backup path records that no file existed before, which decides below
                // whether a failure deletes or restores.
                backupPath = null;
            }

            //ファイルをロックしてデータをひたすら取得するまで壊しつづける
            //なので頑張り値を３秒に設定
            for (int sleepTime = REVISION_FILEIO_WAIT_TIME; sleepTime >= 0; sleepTime = sleepTime - REVISION_FILEIO_LOOP_SLEEP_TIME)
            {
                // WriteAllBytes replaces the whole file; the retries follow the same 31-attempt,
                // 100 ms pattern as ReadAdditionInfos.
                try
                {
                    //既存のデータを消してファイルの作成
                    System.IO.File.WriteAllBytes(path, additionInfos.ToArray());

                    //戻り型を正常終了に設定
                    returnCode = 1;
                }
                catch (Exception e)
                {
                    IOException ioException = e as IOException;

                    //ファイルが使われているなら
                    if (ioException != null)
                    {
                        // Waits before the next attempt; after the last one, the loop ends with
                        // 0x02000016 still set.
                        System.Threading.Thread.Sleep(SvnAdapter.REVISION_FILEIO_LOOP_SLEEP_TIME);
                    }
                    else
                    {
                        SetExceptionError(e);

                        //戻り値を「その他」エラーに設定
                        returnCode = 0x02000003;

                        // Non-IO failures are recorded and stop the retries at once.
                        break;
                    }

                    continue;
                }

                //ファイル作成成功または、例外の場合はループを抜ける
                break;
            }

            // On failure with no earlier file, any partly written file is deleted, so the file
            // ends up either complete or absent.
            if (String.IsNullOrEmpty(backupPath))
            {
                if (returnCode != 1)
                {
                    System.IO.File.Delete(path);
                }
            }
            else
            {
                // On failure the backup is copied back over the partly written file; for example
                // 31 sharing failures leave 0x02000016 and the previous contents.
                if (returnCode != 1)
                {
                    System.IO.File.Copy(backupPath, path, true);
                }

                // The backup is removed both after a success and after a restore.
                System.IO.File.Delete(backupPath);
            }

            return returnCode;
        }
        
        /// <summary>
        /// プロパティ取得
        /// </summary>
        /// <param name="remotePath">パス</param>
        /// <param name="revision">リビジョン</param>
        /// <param name="value">プロパティ値</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint GetProperty(string remotePath, long revision, string key, out List<byte> value)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //戻り値を初期化
            value = new List<byte>();

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            //コミットURIを取得
            Uri uri = new Uri(System.IO.Path.Combine(this.m_currentRepositoryPath, remotePath));

            // The URI is built from remotePath combined with the repository base, as in the other
            // remote methods; an empty remotePath addresses _ROOT itself.
            try
            {
                //オプションを設定
                SvnGetPropertyArgs getPropArgs = new SvnGetPropertyArgs();

                //「-1」は全最新を取るので
                if (-1 != revision)
                {
                    // Any value other than -1 reads the property as it was at that revision.
                    getPropArgs.Revision = new SvnRevision(revision);
                }
                 
                //プロパティリストを取得する
                SvnTargetPropertyCollection targetPropList = new SvnTargetPropertyCollection();
                // A false return or no matching target means the property is not available; this
                // is reported as 0x0200000E, with value left as an empty list.
                if ((!this.m_client.GetProperty(uri, key, getPropArgs, out targetPropList)) 
                    || (0 == targetPropList.Count))
                {
                    result = 0x0200000E;
                    return result;
                }

                // Only the first target's raw bytes are returned, without any text decoding.
                value = targetPropList[0].RawValue.ToList();
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// API通信用接続チェック
        /// </summary>
        /// <param name="cancelKeyCode">キャンセルキーコード</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint EnableCancel(int cancelKeyCode)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // Hands the client and the key code to the canceller; the canceller's return code is
            // passed through unchanged.
            return this.m_canceller.EnableApiCancel(this.m_client, cancelKeyCode);
        }

        /// <summary>
        /// API通信用接続チェック停止
        /// </summary>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        public uint DisableCancel()
        {
            //エラー情報をクリア
            this.SetExceptionError();

            // Needs no client, so this method only clears the recorded error before delegating.
            return this.m_canceller.DisableApiCancel();
        }
        /// <summary>
        /// ログ修正
        /// </summary>
        /// <param name="revision">リビジョン</param>
        /// <param name="comment">コメント</param>
        /// <returns></returns>
        public uint EditLogMessage(long revision, string comment)
        {
            //エラー情報をクリア
            this.SetExceptionError();

            //SVNクライアントを作成
            uint result = this.CreateClient();

            //戻り値をチェック
            if (1 != result)
            {
                //戻り型を返却
                return result;
            }

            // Replaces svn:log of the given revision at the repository base, for example revision
            // 7's message with comment. This needs the pre-revprop-change hook that
            // CreateRepository writes.
            try
            {
                //ログメッセージを修正
                bool ret = m_client.SetRevisionProperty(new Uri(this.m_currentRepositoryPath),
                                                        new SvnRevision(revision),
                                                        "svn:log",
                                                        comment);

                // A false return without an exception maps to 0x02000003.
                if (!ret)
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                    return result;
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// パス判定
        /// </summary>
        /// <param name="path">判定パス</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint CheckPath(string path)
        {
            //戻り値の初期化
            uint result = 1;

            // Classifies the path for the callers: 0x80000003 for a file, 0x80000002 for nothing
            // at the path, 0x80000004 for an empty folder, 0x80000006 for a folder with a readable
            // _ROOT location and 0x80000005 for any other non-empty folder. CreateRepository needs
            // 0x80000004 and SetCurrentRepository needs 0x80000006, so this method never returns
            // 1.
            if (!Directory.Exists(path))
            {
                if (File.Exists(path))
                {
                    result = 0x80000003;
                }
                else
                {
                    result = 0x80000002;
                }
            }
            else
            {
                // Enumeration errors on an existing folder are mapped: missing access rights give
                // 0x02000015 without recording an error, and anything else gives 0x02000003.
                try
                {
                    //指定ディレクトリ内を探す
                    if (Directory.EnumerateFileSystemEntries(path).Count() != 0)
                    {
                        //_ROOTディレクトリの存在をチェック
                        Uri uri = new Uri(String.Format(SvnAdapter.ROOT_DIRECTORY_PATH, path));

                        // CheckUriExists asks for one log entry at the folder's _ROOT location;
                        // for example a non-empty C:\data that holds no repository fails that
                        // request and yields 0x80000005.
                        result = CheckUriExists(uri);
                        if (1 != result)
                        {
                            // Every failure code from CheckUriExists, whether an address error or
                            // a log error, collapses into 0x80000005; any error details it
                            // recorded remain available.
                            return 0x80000005;
                        }

                        //既存のリポジトリ
                        result = 0x80000006;
                    }
                    else
                    {
                        //空のディレクトリ
                        result = 0x80000004;
                    }
                }
                catch (Exception ex)
                {
                    //戻り値を「アクセス権限不足エラー」に設定
                    if (ex is UnauthorizedAccessException)
                    {
                        result = 0x02000015;
                    }
                    else
                    {
                        //エラー設定
                        SetExceptionError(ex);

                        //戻り値を「その他」に設定
                        result = 0x02000003;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Uri存在チェックメソッド
        /// </summary>
        /// <param name="uri">チェック対象Uri</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint CheckUriExists(Uri uri)
        {
            //戻り値の初期化
            uint result = 1;
            // Existence is tested by requesting the log, because a log request fails for a
            // location that is not in a repository.
            try
            {
                //アドレス存在チェック
                Collection<SvnLogEventArgs> logs;
                // A limit of 1 keeps the request to a single entry, since only success or failure
                // matters.
                SvnLogArgs args = new SvnLogArgs()
                {
                    Limit = 1
                };

                //セミコロンを変換したUriを作成
                string absoluteUri = uri.AbsoluteUri;
                // Semicolons are escaped for the same reason as in GetLogList.
                Uri escapedUri = new Uri(ConvertSemicolon(absoluteUri));

                // A false return is treated like a missing address and gives 0x80000007.
                if (!this.m_client.GetLog(escapedUri, args, out logs))
                {
                    //戻り値をアドレス解決エラーに設定
                    result = 0x80000007;
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //アドレス解決エラーの場合
                if (SvnErrorCode.SVN_ERR_FS_NOT_FOUND == exSVN.SvnErrorCode)
                {
                    //戻り値をアドレス解決エラーに設定
                    result = 0x80000007;
                }
                else
                {
                    //戻り値を「ログ取得エラー」に設定
                    result = 0x02000001;
                }
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            return result;
        }

        /// <summary>
        /// SVNステータスイベントパス一覧取得
        /// </summary>
        /// <param name="workAreaPath">作業エリアパス</param>
        /// <param name="statusInfos">ステータスイベント一覧</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint GetSvnStatusEventArgs(string workAreaPath, out Collection<SvnStatusEventArgs> statusInfos, SvnStatusArgs statusArgs = null)
        {
            //戻り値を初期化
            statusInfos = new Collection<SvnStatusEventArgs>();

            //戻り値を初期化
            uint result = 1;

            // statusInfos starts as an empty collection; callers read it only when 1 is returned.
            try
            {
                bool getSvnInfo;

                // Without arguments the client's default status settings apply; both callers in
                // this class pass infinite depth.
                if (null == statusArgs)
                {
                    //作業コピー領域を指定して追加分と修正分を取得
                    getSvnInfo = m_client.GetStatus(workAreaPath, out statusInfos);
                }
                else
                {
                    //作業コピー領域を指定して追加分と修正分を取得
                    getSvnInfo = m_client.GetStatus(workAreaPath, statusArgs, out statusInfos);
                }

                // A false return maps to 0x0200000D without recording an error.
                if (!getSvnInfo)
                {
                    //戻り値を「svn status取得失敗」に設定
                    return 0x0200000D;
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }

                // Any code except a cancellation may be replaced using the exception's codes or
                // the root cause message, checked against the work area path.
                this.ChangeErrorCode(exSVN, new List<string> {workAreaPath}, ref result);
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            return result;
        }
        
        /// <summary>
        /// プロパティ取得
        /// </summary>
        /// <param name="targetUri">対象Uri</param>
        /// <param name="properties">プロパティリスト</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint GetProperties(SvnUriTarget targetUri, long revision, out Dictionary<string, List<byte>> properties)
        {
            //戻り値を初期化
            properties = new Dictionary<string, List<byte>>();

            //戻り値を初期化
            uint result = 1;

            // Collects every property of the target into a dictionary keyed by property name, with
            // the values as raw bytes.
            try
            {
                //オプションを設定
                SvnPropertyListArgs getPropListArgs = new SvnPropertyListArgs();

                //「-1」は全最新を取るので
                if (-1 != revision)
                {
                    getPropListArgs.Revision = new SvnRevision(revision);
                }

                //プロパティリストを取得する
                Collection<SvnPropertyListEventArgs> targetPropList = new Collection<SvnPropertyListEventArgs>();
                // A false return maps to 0x0200000E and leaves properties empty.
                if (!m_client.GetPropertyList(targetUri, getPropListArgs, out targetPropList))
                {
                     //戻り値を「プロパティ取得エラー」に設定
                    result = 0x0200000E;
                    return result;
                }

                foreach (SvnPropertyListEventArgs args in targetPropList)
                {
                    foreach (SvnPropertyValue property in args.Properties)
                    {
                        property.RawValue.ToList();
                        // Dictionary.Add throws on a repeated name, for example when the same
                        // property is reported for two targets; the generic catch then returns
                        // 0x02000003.
                        properties.Add(property.Key, property.RawValue.ToList());
                    }
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            return result;
        }

        /// <summary>
        /// プロパティ設定
        /// </summary>
        /// <param name="workAreaPath">作業エリアパス</param>
        /// <param name="properties">プロパティ一覧</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint SetProperties(string workAreaPath, Dictionary<string, List<byte>> properties)
        {
            //戻り値を初期化
            uint result = 1;

            // Sets each property on workAreaPath in dictionary order and stops at the first
            // failure; properties set before that failure stay set locally.
            try
            {
                foreach (KeyValuePair<string, List<byte>> list in properties)
                {
                    // Values go to the client as raw bytes, so binary and text values are stored
                    // exactly as given.
                    if (!m_client.SetProperty(workAreaPath, list.Key, list.Value))
                    {
                        //戻り値を「プロパティ設定エラー」に設定
                        result = 0x02000007;
                        break;
                    }
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            return result;
        }

        /// <summary>
        /// SVNクライアント作成
        /// </summary>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint CreateClient()
        {
            //戻り値をデフォルトに設定
            uint result = 1;

            try
            {
                // One client is created per adapter and reused by every later call; once it
                // exists, this method does nothing and returns 1. An empty NetworkCredential is
                // set as its default credentials only at creation.
                if (this.m_client == null)
                {
                    //SVNクライアントを作成
                    this.m_client = new SvnClient();

                    //ネットワーク資格情報を設定
                    NetworkCredential networkCredential = new NetworkCredential();
                    this.m_client.Authentication.DefaultCredentials = networkCredential;
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// URLエスケープ 
        /// </summary>
        /// <param name="strUnEscapedPath"></param>
        /// <returns></returns>
        private string ConvertURLEscape(string strUnEscapedPath)
        {
            // Replaces %, # and $ with their percent escapes. % goes first so that the %
            // introduced for # and $ is not escaped again; for example a%#b becomes a%25%23b.
            string strUnEscapedUrl = strUnEscapedPath;

            if (0 <= strUnEscapedPath.IndexOf("%"))
            {
                strUnEscapedUrl = strUnEscapedUrl.Replace("%", "%25");
            }
            if (0 <= strUnEscapedPath.IndexOf("#"))
            {
                strUnEscapedUrl = strUnEscapedUrl.Replace("#", "%23");
            }
            if (0 <= strUnEscapedPath.IndexOf("$"))
            {
                strUnEscapedUrl = strUnEscapedUrl.Replace("$", "%24");
            }
            return strUnEscapedUrl;
        }

        /// <summary>
        /// 最終エラー情報の設定
        /// </summary>
        /// <param name="exception">例外情報</param>
        private void SetExceptionError(Exception exception = null)
        {
            // Called with no argument at the start of most public methods, so GetLastException
            // reports only the failure of the latest call.
            if (null == exception)
            {
                m_svnErrorCode = 0;
                m_aprErrorCode = 0;
                m_windowsErrorCode = 0;
                m_exceptionMessage = string.Empty;
            }
            else if (exception is SvnException)
            {
                SvnException svnException = exception as SvnException;

                // An SvnException stores all three codes and no message; GetLastException then
                // prefers the svn code.
                m_svnErrorCode = (uint)svnException.SvnErrorCode;
                m_aprErrorCode = (uint)svnException.AprErrorCode;
                m_windowsErrorCode = (uint)svnException.WindowsErrorCode;
                m_exceptionMessage = string.Empty;
            }
            else
            {
                m_svnErrorCode = 0;
                m_aprErrorCode = 0;
                m_windowsErrorCode = 0;
                // Any other exception keeps only its message, which GetLastException reports with
                // the fixed code W99999999.
                m_exceptionMessage = exception.Message;
            }
        }

        /// <summary>
        /// エラーコード調整
        /// </summary>
        /// <param name="svnException">svn例外情報</param>
        /// <param name="returnCode">戻り値</param>
        private void ChangeErrorCode(SvnException svnException, List<string> pathList, ref uint returnCode)
        {
            // Only the root cause's message is used. When there is no root cause or its message is
            // empty, neither the code checks nor the message checks run, and returnCode stays as
            // the caller set it.
            string errorMessage = string.Empty;
            
            if (null != svnException.RootCause)
            {
                errorMessage = svnException.RootCause.Message;
            }
        
            if (!string.IsNullOrEmpty(errorMessage))
            {
                ChangeErrorCode(errorMessage, svnException, pathList, ref returnCode);
            }

            return;
        }

        /// <summary>
        /// エラーコード調整
        /// </summary>
        /// <param name="errorMessage">エラー内容</param>
        /// <param name="svnException">svn例外情報</param>
        /// <param name="returnCode">戻り値</param>
        /// <returns>true：値編集、false：値据え置き</returns>
        private bool ChangeErrorCode(string errorMessage, SvnException svnException, List<string> pathList, ref uint returnCode)
        {
            //戻り値初期化
            bool result = false;
           
            //ユーザーキャンセルはスルー
            if (0x8000000C == returnCode)
            {
                // A user cancellation is never replaced.
                return result;
            }

            // Both checks run in this order, so a match from the message check overwrites the code
            // chosen from the exception; for example access denied sets 0x02000015 and a file then
            // found busy sets 0x02000016. Only the second check's flag is returned.
            result = JudgeErrorCodeFromSvnException(svnException, ref returnCode);
            result = ChangeErrorCodeFromErrorMessage(errorMessage, pathList, ref returnCode);

            return result;
        }

        /// <summary>
        /// Svnエラーからエラーコードを判定
        /// </summary>
        /// <param name="svnException"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        private bool JudgeErrorCodeFromSvnException(SvnException svnException, ref uint returnCode)
        {
            //// windows標準エラー判定
            if ((null != svnException)
                    && (default(SvnWindowsErrorCode) != svnException.WindowsErrorCode))
            {
                // A nonzero Windows error decides on its own: refused or unreachable connections
                // give 0x02000001, access denied gives 0x02000015, and any other Windows code
                // returns false without looking at the svn or APR codes.
                switch (svnException.WindowsErrorCode)
                {
                    //接続できなかった場合
                    case SvnWindowsErrorCode.WSAECONNREFUSED:
                    case SvnWindowsErrorCode.WSAEHOSTUNREACH:
                        //環境影響エラー
                        returnCode = 0x02000001;
                        return true;

                    //アクセス拒否
                    case SvnWindowsErrorCode.ERROR_ACCESS_DENIED:
                        returnCode = 0x02000015;
                        return true;

                    default:
                        return false;
                }
            }

            //// Svnエラー判定
            if ((null != svnException)
                    && (default(SvnErrorCode) != svnException.SvnErrorCode))
            {
                // Only two Subversion codes are mapped; any other one leaves returnCode unchanged.
                switch (svnException.SvnErrorCode)
                {
                    case SvnErrorCode.SVN_ERR_IO_UNIQUE_NAMES_EXHAUSTED:
                        returnCode = 0x02000018;
                        return true;

                    //作業コピーが存在しない場合
                    case SvnErrorCode.SVN_ERR_WC_NOT_WORKING_COPY:
                        returnCode = 0x02000017;
                        return true;

                    default:
                        break;
                }
            }
            //// Aprエラー判定
            else if ((null != svnException)
                    && (APR_ENVIRONMENT_ERROR_CODE == (int)svnException.AprErrorCode))
            {
                //環境影響エラー
                returnCode = 0x02000001;
                // The APR check runs only when the Subversion code has its default value, because
                // it is the else branch of the svn check; a match with APR_ENVIRONMENT_ERROR_CODE
                // gives 0x02000001.
                return true;
            }
 
            return false;

        }

        /// <summary>
        /// エラーメッセージエラーコード判定
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <param name="pathList"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        private bool ChangeErrorCodeFromErrorMessage(string errorMessage, List<string> pathList, ref uint returnCode)
        {
            // Looks for a cause in the message text. It first checks for a case-insensitive
            // "readonly" anywhere, then finds paths inside the message that name existing files
            // under one of pathList's entries and opens them exclusively to see whether access is
            // refused or the file is in use.
            bool result = false;
           
            // 読取専用サーチ
            int readOnlyIndex = errorMessage.IndexOf("readonly", StringComparison.OrdinalIgnoreCase);

            // 読取専用判定
            if (-1 != readOnlyIndex)
            {
                // A readonly match wins before any file is tested.
                returnCode = 0x02000015;
                return true;
            }
            
            //ファイルロックチェック
            //ファイル候補一覧
            List<string> checkFileList = new List<string>();

            //すでにロックして確認済みのファイル一覧
            List<string> checkedFileList = new List<string>();

            // checkFileList gathers candidates across all base paths, and checkedFileList makes
            // sure each file is opened at most once.
            foreach (string basePath in pathList)
            {
                string chackMessage = errorMessage;

                // Any exception while scanning silently ends the scan for this base path;
                // candidates found so far are still tested below.
                try
                {
                    //エラーメッセージに作業領域の文字列が含まれていなければ終了
                    while (chackMessage.Length != 0)
                    {
                        // Each pass finds the next case-insensitive occurrence of basePath in the
                        // rest of the message. The text after the first character of that
                        // occurrence is searched next, so for the message text C:\w\a.txt: busy
                        // the remainder :\w\a.txt: busy holds no further match and the loop ends.
                        int index = chackMessage.IndexOf(basePath, StringComparison.OrdinalIgnoreCase);
                        if (-1 == index)
                        {
                            break;
                        }

                        //作業リージョンの文字列から始まる文字列を取得
                        string subChackMessage = chackMessage.Substring(chackMessage.IndexOf(basePath, StringComparison.OrdinalIgnoreCase));

                        // Tries ever shorter prefixes of the text that starts at the occurrence
                        // until one is an existing file; for basePath C:\w\ the prefixes shrink
                        // from C:\w\a.txt: busy until C:\w\a.txt exists and is added.
                        for (int lastIndex = subChackMessage.Length; 0 < lastIndex; lastIndex--)
                        {
                            string fileName = subChackMessage.Substring(0, lastIndex);

                            //作業対象のファイルのパスに一致しなくても、パスに存在するファイルのパスであれば候補リストに入れる
                            if (System.IO.File.Exists(fileName))
                            {
                                //候補リストにあるパスなら見なかったことに
                                if (checkFileList.Contains(fileName))
                                {
                                    // A file that is already listed ends this occurrence without
                                    // being added twice.
                                    break;
                                }

                                checkFileList.Add(fileName);
                                break;
                            }

                            // Shrinking stops once the prefix equals basePath itself, so nothing
                            // shorter than the base path is tested.
                            if (fileName.Equals(basePath, StringComparison.OrdinalIgnoreCase))
                            {
                                break;
                            }
                        }

                        //渡されてきた作業領域のパスより後続した文字列がなくなるまで作業領域のパスを探す
                        chackMessage = subChackMessage.Substring(1);
                    }
                }
                catch
                {
                }

                //全ての問題ソースを見終わってから該当ファイルをチェックする
                if (checkedFileList.Count != checkFileList.Count)
                {
                    //見終わってから読み込めるかチェックすれば再チェックはしない
                    foreach (string checkFile in checkFileList)
                    {
                        // Files already tested under an earlier base path are skipped.
                        if (checkedFileList.Contains(checkFile))
                        {
                            continue;
                        }
                        else
                        {
                            checkedFileList.Add(checkFile);

                            //ファイルアクセスチェック
                            FileStream fs = null;
                            try
                            {
                                // Opening with ReadWrite and FileShare.None succeeds only if
                                // nobody else has the file open and it is writable; on success the
                                // finally block closes it and the next candidate is tried.
                                fs = new FileStream(checkFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                                continue;
                            }
                            catch (UnauthorizedAccessException)
                            {
                                //ファイルへの読取りアクセスが拒否されている
                                returnCode = 0x02000015;
                                // Refused access means the file cannot be written, which is
                                // reported as 0x02000015.
                                result = true;
                                break;
                            }
                            catch (IOException)
                            {
                                //ファイルが既に使われていた
                                returnCode = 0x02000016;
                                // An IOException on open means the file is in use, which is
                                // reported as 0x02000016.
                                result = true;
                                break;
                            }
                            finally
                            {
                                if (null != fs)
                                {
                                    fs.Close();
                                }
                            }
                        }
                    }

                    // The first file found refused or busy ends the scan over all base paths.
                    if (result)
                    {
                        //ループを抜ける
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 作業リージョン以下の編集済みパスを取得
        /// </summary>
        /// <param name="workAreaPath"></param>
        /// <param name="changeList"></param>
        /// <returns></returns>
        private uint GetEditedPathList(string workAreaPath, out Dictionary<int, List<string>> changeList)
        {
            //戻り値を初期化
            changeList = new Dictionary<int, List<string>>();
            // Lists every status entry under the work area and files each path under one of three
            // SharpSvn.SvnChangeAction integer keys.
            uint result = 1;

            //作業リージョン以下すべてのパスを取得
            SvnStatusArgs settingsArgs = new SvnStatusArgs()
            {
                Depth = SvnDepth.Infinity
            };

            Collection<SvnStatusEventArgs> statusList = null;
            // Infinite depth covers the whole tree below the work area; a status failure returns
            // its code with an empty change list.
            result = GetSvnStatusEventArgs(workAreaPath, out statusList, settingsArgs);
            if (1 != result)
            {
                //取得失敗
                return result;
            }

            //すべてのパスを編集済みパスリストに格納する
            //一度のforeachで値を編集するとコレクションへの参照が原因でエラーが出たので
            foreach (SvnStatusEventArgs args in statusList)
            {
                // Each entry starts as Modify, so anything not classed below, such as modified,
                // conflicted or already scheduled items, is committed as a change.
                if (null != args)
                {
                    //状況の既定値を「更新」に設定
                    int action = (int)SharpSvn.SvnChangeAction.Modify;

                    //状態によって対象パスの格納先を決める
                    //ローカルの追加パス取得
                    if (SvnStatus.NotVersioned == args.LocalNodeStatus || SvnStatus.Ignored == args.LocalContentStatus)
                    {
                        // Unversioned nodes and ignored content are both to be added, so Commit
                        // also adds ignored files.
                        action = (int)SharpSvn.SvnChangeAction.Add;
                    }

                    //削除パス
                    if (SvnStatus.Missing == args.LocalNodeStatus)
                    {
                        // Missing nodes, which are in the working copy but gone from disk, are to
                        // be deleted; this test comes last and wins.
                        action = (int)SharpSvn.SvnChangeAction.Delete;
                    }

                    // Keys are created only when a path arrives, so a missing key means no path
                    // has that action.
                    if (!changeList.ContainsKey(action))
                    {
                        changeList.Add(action, new List<string>());
                    }

                    //PC上でファイルとして扱い易いようにパスにスラッシュを入れる
                    string path = args.FullPath;
                    // Directories get a trailing backslash, for example C:\w\sub becomes
                    // C:\w\sub\; the Directory.Exists test also catches folders whose status kind
                    // is not Directory.
                    if (SvnNodeKind.Directory == args.NodeKind || Directory.Exists(path))
                    {
                        path += "\\";
                    }

                    changeList[action].Add(path);
                }
            }

            return result;
        }

        /// <summary>
        /// 追加対象パスを追加する
        /// </summary>
        /// <param name="addPaths"></param>
        /// <returns></returns>
        private uint AddPath(List<string> addPaths)
        {
            //戻り値を初期化
            uint result = 1;

            // Adds each path with infinite depth, so a new folder brings its contents with it; the
            // first false return gives 0x02000005 and stops the loop.
            try
            {
                foreach (string path in addPaths)
                {
                    if (!m_client.Add(path, SvnDepth.Infinity))
                    {
                        result = 0x02000005;
                        break;
                    }
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }

                // A cancellation stays as it is; other codes may be refined using the paths being
                // added.
                this.ChangeErrorCode(exSVN, addPaths, ref result);
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            // Failed adds register the folders of the paths for a later cleanup.
            if (1 != result)
            {
                SetCleanUpPath(addPaths);
            }
            return result;
        }

        /// <summary>
        /// 削除対象パスを削除する
        /// </summary>
        /// <param name="deletePaths"></param>
        /// <returns></returns>
        private uint DeletePath(List<string> deletePaths)
        {
            //戻り値を初期化
            uint result = 1;
            try
            {
                // An empty list skips the client call and returns 1.
                if (0 != deletePaths.Count)
                {
                    //削除オプションの設定
                    SvnDeleteArgs deleteArgs = new SvnDeleteArgs();
                    // Force lets the deletion go ahead even when the items have local
                    // modifications, and KeepLocal false removes whatever is left on disk.
                    deleteArgs.Force = true;
                    deleteArgs.KeepLocal = false;

                    //削除対象リストパスが1パス以上有ったら削除
                    if (!this.m_client.Delete(deletePaths, deleteArgs))
                    {
                        // All paths go into one delete call; a false return gives 0x02000005.
                        result = 0x02000005;
                    }
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }

                this.ChangeErrorCode(exSVN, deletePaths, ref result);
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            if (1 != result)
            {
                // Failed deletes register the folders of the paths that still exist; paths already
                // gone from disk are skipped by SetCleanUpPath.
                SetCleanUpPath(deletePaths);
            }

            return result;
        }

        /// <summary>
        /// 最新リビジョンを取得
        /// </summary>
        /// <param name="remotePath">リモートパス</param>
        /// <param name="revision">リビジョン</param>
        /// <returns></returns>
        private uint GetLastestRevision(string remotePath, out long revision)
        {
            //戻り値を初期化
            revision = -1;
            //リターンコードを初期化
            uint result = 1;

            try
            {
                // An empty remotePath asks about the _ROOT base itself, which is how GetLogList
                // calls it.
                SvnInfoEventArgs info;

                //コミットURIを取得
                Uri uri = new Uri(System.IO.Path.Combine(this.m_currentRepositoryPath, remotePath));

                //情報を取得します
                if (this.m_client.GetInfo(uri, out info))
                {
                    // LastChangeRevision is the last revision that changed this node, and
                    // GetLogList uses it as the top of its range.
                    revision = info.LastChangeRevision;
                }
                else
                {
                    // A false return without an exception maps to 0x02000003, and revision stays
                    // -1.
                    result = 0x02000003;
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //SVNエラーコードの判定
                if (SvnErrorCode.SVN_ERR_CANCELLED == exSVN.SvnErrorCode)
                {
                    //戻り値を「ユーザーキャンセル」に設定
                    result = 0x8000000C;
                }
                else
                {
                    //戻り値を「その他」に設定
                    result = 0x02000003;
                }
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            //戻り値を設定
            return result;
        }

        /// <summary>
        /// ログ値を変換
        /// </summary>
        /// <param name="svnLogs">svnログ更新を変換</param>
        /// <returns>変換後の情報</returns>
        private SvnLogInfo CreateFolderLogInfo(SvnLogEventArgs svnLogs)
        {
            // Copies only the message, revision and time; the other log data is not kept.
            return new SvnLogInfo()
            {
                LogMessage = svnLogs.LogMessage,
                Revision = svnLogs.Revision,
                Time = svnLogs.Time
            };
        }

        /// <summary>
        /// 作業ディレクトリをクリーンアップ
        /// </summary>
        /// <param name="workAreapath">作業エリアパス</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint CleanUpDirectory(string workAreapath)
        {
            // Runs svn cleanup on the folder and then removes unversioned, added and ignored data,
            // so the folder matches the repository.
            uint returnCode = 1;

            try
            {
                //作業エリアをクリーンアップ
                if (!this.m_client.CleanUp(workAreapath))
                {
                    // A false cleanup return gives 0x02000003, while any exception, SVN or not,
                    // becomes 0x0200000B, which the list version treats as a signal to stop.
                    returnCode = 0x02000003;
                    return returnCode;
                }

                returnCode = DeleteNotVersionedData(workAreapath);
            }
            catch (Exception ex)
            {
                SetExceptionError(ex);
                returnCode = 0x0200000B;
            }

            return returnCode;
        }

        /// <summary>
        /// 作業ディレクトリをクリーンアップ
        /// </summary>
        /// <param name="cleanUpDirectoryList">作業エリアパスリスト</param>
        /// <returns>リターンコード(DLL独自の定義を参照)</returns>
        private uint CleanUpDirectory(List<string> cleanUpDirectoryList)
        {
            uint returnCode = 1;
            // Works on a copy so that finished folders can be dropped while the original list is
            // being enumerated.
            List<string> extraDirectoryList = new List<string>(cleanUpDirectoryList);

            foreach (string clearUpDirectory in cleanUpDirectoryList)
            {
                // returnCode holds the result of the last folder processed.
                returnCode = CleanUpDirectory(clearUpDirectory);

                if (returnCode == 0x0200000B)
                {
                    // 0x0200000B stops the loop, and that folder and every later one stay
                    // registered; for [A, B, C] with B throwing, A is dropped and B and C remain.
                    break;
                }

                //問題なければエスケープ一覧から外す
                extraDirectoryList.Remove(clearUpDirectory);
            }

            //量が違ったら対象が消えているのでエスケープ一覧を変更
            if (cleanUpDirectoryList.Count() != extraDirectoryList.Count())
            {
                // The caller passes m_cleanUpPathList itself, so rewriting it in place updates the
                // stored registry.
                cleanUpDirectoryList.Clear();
                cleanUpDirectoryList.AddRange(extraDirectoryList);
            }

            return returnCode;
        }

        /// <summary>
        /// クリーンアップパス設定
        /// </summary>
        /// <param name="cleanUpPathList">パス一覧</param>
        private void SetCleanUpPath(List<string> cleanUpPathList)
        {
            // Registers folders, not files, for a later CleanUp: a file path is replaced by its
            // parent folder, a folder is kept as given, and a path that no longer exists is
            // skipped.
            foreach (string checkPath in cleanUpPathList)
            {
                string checkDirectoryPath = String.Empty;

                //ファイルならディレクトリ名を保持して使用する
                if (File.Exists(checkPath))
                {
                    // For example, a failed commit of C:\w\a.txt registers C:\w.
                    checkDirectoryPath = Path.GetDirectoryName(checkPath);
                }
                else if (Directory.Exists(checkPath))
                {
                    //ディレクトリなら該当する情報をそのまま使用する
                    checkDirectoryPath = checkPath;
                }
                else
                {
                    //存在しないパスは登録しない
                    continue;
                }

                //あるものは登録しない
                if (!m_cleanUpPathList.Contains(checkDirectoryPath))
                {
                    // Duplicates are avoided by exact string comparison, so C:\w\sub\ and C:\w\sub
                    // count as different entries.
                    m_cleanUpPathList.Add(checkDirectoryPath);
                }
            }
        }

        /// <summary>
        /// リモートディレクトリ作成
        /// </summary>
        /// <param name="remoteRelativePath">作成地</param>
        /// <param name="comment">コメント</param>
        /// <returns>ステータス判定</returns>
        private uint RemoteCreateDirectory(string remoteRelativePath, string comment)
        {
            // Creates a folder directly in the repository as its own revision, with comment as the
            // log message; CreateRepository passes empty values to create _ROOT.
            uint result = 1;

            try
            {
                //コミットURIを取得
                Uri uri = new Uri(System.IO.Path.Combine(this.m_currentRepositoryPath, remoteRelativePath));

                //SVNオプションを設定
                SvnCreateDirectoryArgs createArg = new SvnCreateDirectoryArgs();
                createArg.LogMessage = comment;

                //SVNディレクトリ作成
                bool ret = this.m_client.RemoteCreateDirectory(uri, createArg);

                if (!ret)
                {
                    result = 0x02000003;
                }
            }
            catch (SvnException exSVN)
            {
                //エラー設定
                this.SetExceptionError(exSVN);

                //戻り値を「SVNディレクトリ作成エラー」に設定
                result = 0x01000020;
            }
            catch (Exception ex)
            {
                //エラー設定
                this.SetExceptionError(ex);

                //戻り値を「その他」に設定
                result = 0x02000003;
            }

            return result;
        }

        /// <summary>
        /// Svnアクションの変換
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private int ConvertAction(SvnChangeAction action)
        {
            // Returns the mapped integer, or 0 for a value that is not in ACTION_TABLE.
            int returnCode = 0;

            if (ACTION_TABLE.ContainsKey(action))
            {
                returnCode = ACTION_TABLE[action];
            }

            return returnCode;
        }

        /// <summary>
        /// 帳簿にないデータを削除
        /// </summary>
        /// <param name="workAreapath"></param>
        /// <returns></returns>
        private uint DeleteNotVersionedData(string workAreapath)
        {
            // Deletes from disk every unversioned, scheduled-for-add or ignored item below the
            // work area, leaving only versioned data.
            uint result = 1;

            //作業リージョン以下すべてのパスを取得
            SvnStatusArgs settingsArgs = new SvnStatusArgs()
            {
                Depth = SvnDepth.Infinity
            };

            Collection<SvnStatusEventArgs> statusList = null;
            // A status failure returns its code without deleting anything.
            result = GetSvnStatusEventArgs(workAreapath, out statusList, settingsArgs);
            if (1 != result)
            {
                //取得失敗
                return result;
            }

            //帳簿にないデータを削除
            foreach (SvnStatusEventArgs args in statusList)
            {
                if (null != args)
                {
                    //未登録、追加、無視
                    if ((SvnStatus.NotVersioned == args.LocalNodeStatus)
                            || (SvnStatus.Added == args.LocalNodeStatus)
                            || (SvnStatus.Ignored == args.LocalContentStatus))
                    {
                        // Folders are deleted recursively, and entries listed later that lay
                        // inside a deleted folder no longer exist, so the Exists checks skip them.
                        // Exceptions from Delete are not caught here; they reach the try blocks of
                        // the callers.
                        if (Directory.Exists(args.FullPath))
                        {
                            Directory.Delete(args.FullPath, true);
                        }
                        else if (File.Exists(args.FullPath))
                        {
                            File.Delete(args.FullPath);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ";"がURLの記述中にある場合はSVNコマンドに"%3B"に変換して渡す
        /// </summary>
        /// <param name="strUnEscapedPath"></param>
        /// <returns></returns>
        private string ConvertSemicolon(string strUnEscapedPath)
        {
            // Only semicolons are replaced; for example …/_ROOT/a;b becomes …/_ROOT/a%3Bb.
            string strUnEscapedUrl = strUnEscapedPath;

            if (0 <= strUnEscapedPath.IndexOf(";"))
            {
                strUnEscapedUrl = strUnEscapedUrl.Replace(";", "%3B");
            }

            return strUnEscapedUrl;
        }
    }
}
