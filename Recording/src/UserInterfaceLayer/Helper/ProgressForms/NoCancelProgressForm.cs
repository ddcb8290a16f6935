/*
 * A progress dialog with no cancel button and no control box. A system close command is dropped in
 * WndProc, and FormClosing is cancelled for every close reason except UserClosing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Recording.Utility.Checker;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms
{
    /// <summary>
    /// キャンセルボタンを持たない進捗表示ダイアログ
    /// </summary>
    public partial class NoCancelProgressForm : ProgressForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NoCancelProgressForm()
        {
            // キャンセルボタンを無効にする
            this.cancelButton.Visible = false;
            // Xボタンを無効にする
            this.ControlBox = false;
        }

        /// <summary>
        /// 処理Messageを受け取るためのオーバーライド
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            // 閉じられる場合は閉じさせない
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == SC_CLOSE)
                {
                    // Dropping the message blocks close requests sent as system commands, such as
                    // Alt+F4; all other system commands pass to the base.
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// FormClosingイベント上書き対応
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void ProgressFormFormClosing(object sender, FormClosingEventArgs e)
        {
            ArgumentChecker.IsNull(e);

            // ユーザー操作・プログラムからのクローズ以外の場合は閉じる処理を無効にする
            if (e.CloseReason != CloseReason.UserClosing)
            {
                // Closes started by an owner form, by Application.Exit or by Windows shutdown are
                // refused this way.
                e.Cancel = true;
            }
        }
    }
}
