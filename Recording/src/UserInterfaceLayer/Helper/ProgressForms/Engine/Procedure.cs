/*
 * Wraps a not-yet-started Task<Result> and runs it synchronously on the caller's thread, returning
 * its result; Step starts at 1.
 */
using System.Threading.Tasks;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
    /// <summary>
    /// 非同期処理を生成するクラス
    /// </summary>
    public class Procedure
    {
        /// <summary>
        /// ステップ
        /// </summary>
        public int Step { get; set; }

        private readonly Task<Result> task;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="task">実行するタスク</param>
        public Procedure(Task<Result> task)
        {
            this.task = task;
            this.Step = 1;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// タスクを実行する。
        /// </summary>
        /// <returns>タスクの実行結果</returns>
        public virtual Result Execute()
        {
            // A task that is already cancelled is reported as Cancel and is not run.
            if (this.task.IsCanceled)
            {
                return Result.Cancel;
            }

            // RunSynchronously cannot run a task that has already started, so each Procedure can
            // execute its task only once.
            this.task.RunSynchronously();
            return this.task.Result;
        }
        #endregion

        #region enum
        /// <summary>
        /// 処理結果
        /// </summary>
        public enum Result
        {
            /// <summary>初期</summary>
            Init = 0,

            /// <summary>成功</summary>
            Complete = 1,

            /// <summary>中断</summary>
            Cancel = 2,

            /// <summary>失敗</summary>
            Abort = 3,

        }
        #endregion
    }
}
