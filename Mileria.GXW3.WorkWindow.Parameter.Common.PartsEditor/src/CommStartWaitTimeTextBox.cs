/*
 * Restricts typing to the digits 0 to 9, plus the bell, backspace and Enter characters, and
 * replaces the right-click menu with an empty one.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 通信開始待ち時間入力テキストボックス
    /// </summary>
    internal class CommStartWaitTimeTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommStartWaitTimeTextBox()
        {
            // 右クリックメニューを非表示にする
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="e">キーボードイベント引数</param>
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\a' ||
                e.KeyChar == (char)System.Windows.Forms.Keys.Back ||
                e.KeyChar == (char)System.Windows.Forms.Keys.Enter )
            {
                return;
            }

            // Any other character is marked handled, so it is never inserted. For example '7' is
            // kept while '-' or '.' is dropped.
            if ('0' > e.KeyChar || '9' < e.KeyChar)
            {
                e.Handled = true;
            }
        }
    }
}
