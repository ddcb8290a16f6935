using System;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.Helper
{
    /// <summary>
    /// マウスカーソルの表示を制御するクラス
    /// </summary>
    internal static class MouseCursorHelper
    {
        /// <summary>
        /// 待機カーソル状態遷移を行うための Disposable インスタンスを返す
        /// </summary>
        /// <param name="control">カーソル状態の影響を受けるコントロール</param>
        /// <returns>Disposable インスタンス</returns>
        /// <example>
        /// using (MouseCursorHelper.ChangeWaitCursorAsDisposable(this)){ ... }
        /// </example>
        public static IDisposable ChangeWaitCursorAsDisposable(Control control)
        {
            // The previous cursor is captured now and restored on Dispose, so nested uses restore
            // in reverse order.
            var beforeCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;

            return new Disposable(() =>
            {
                control.Cursor = beforeCursor;
            });
        }

        /// <summary>
        /// アクションを実行する Disposable クラス
        /// </summary>
        private class Disposable : IDisposable
        {
            private System.Action disposeAction;

            /// <summary>
            /// 本体の処理終了後に実行するアクションを指定して Disposable のインスタンスを作成します
            /// </summary>
            /// <param name="action">本体の処理終了後に実行するアクション</param>
            public Disposable(System.Action action)
            {
                this.disposeAction = action;
            }

            /// <summary>
            /// 構築時に指定したアクションを実行する
            /// </summary>
            public void Dispose()
            {
                // The action is cleared after running, so disposing twice restores the cursor only
                // once.
                disposeAction?.Invoke();

                disposeAction = null;
            }
        }
    }
}
