/*
 * Scopes a connection to a ladder program for one thread, typically in a using block: the
 * constructor opens the connection and Dispose closes it. The constructor records whether this
 * instance started a new connection, which happens unless the program is already connected by the
 * given thread. At dispose, a commit runs only for such a new connection when autoCommit was
 * requested, and Close runs even if Commit throws.
 */
using System;
namespace Mileria.GXW3.Resident.Managed.LadderEditor {
    /// <summary>
    /// 【目的】指定されたスレッドが指定されたラダープログラムに対する接続
    /// 　　　　開閉状態を管理。
    /// </summary>
    internal class SafeConnection : IDisposable {
        /// <summary>
        /// ラダープログラム
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody m_LdBody;
        /// <summary>
        /// 新規接続フラグ
        /// </summary>
        private bool m_isNewConnection;
        /// <summary>
        /// 自動コミットフラグ
        /// </summary>
        private bool m_autoCommit;
        /// <summary>
        /// 【機能】SafeConnection クラスを新規作成する。（コンストラクタ）
        /// 【目的】オブジェクトの生成、指定されたスレッドが指定されたラダープログラムに対する接続
        ///         開閉状態を管理。
        /// </summary>
        /// <param name="ldBody">ラダープログラム</param>
        /// <param name="autoCommit">true:自動的にコミットを行う</param>
        /// <param name="threadId">スレッドID</param>
        public SafeConnection(
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody,
            bool autoCommit,
            int threadId
        ) {
            // 変数初期化
            m_isNewConnection = false;
            m_autoCommit = autoCommit;
            m_LdBody = ldBody;
            try {
                // 接続状態にあり、かつ同一スレッドで開いた接続の場合
                if (m_LdBody.IsConnected() &&
                    m_LdBody.IsOwnThreadOpenedConnection(threadId)
                ) {
                    // なにもしない
                }
                else {
                    // 新規に接続するフラグを立てて、開く
                    m_isNewConnection = true;
                }
                // Open is called in both branches; the new-connection flag affects only the later
                // commit decision, not whether the connection is opened.
                m_LdBody.Open();
            }
            catch (System.Exception) {
                // 開く際に例外が起こっても何もしない
            }
        }
        /// <summary>
        /// 【機能】自動コミットを行う、クローズする。
        /// 【目的】リソースの開放
        /// </summary>
        private void CommitAndClose() {
            bool isTrue = true;
            try {
                // コミットを行う場合
                if (isTrue == m_isNewConnection &&
                    isTrue == m_autoCommit) {
                    // Example: autoCommit true, but the same thread had already connected, so no
                    // commit happens and only Close runs.
                    m_LdBody.Commit();
                }
            }
            finally {
                // 必ずクローズを行う
                m_LdBody.Close();
            }
        }

        /// <summary>
        /// When disposing is false nothing happens, so commit and close happen only through the
        /// public Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                CommitAndClose();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }//class
}//namespace
