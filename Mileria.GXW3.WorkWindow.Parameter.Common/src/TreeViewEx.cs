/*
 * A TreeView that swallows left-button double-clicks. The message is marked handled and never
 * reaches the base handler, so the default double-click behaviour, such as expanding a node, does
 * not happen.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    using System;

    public class TreeViewEx : System.Windows.Forms.TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        /// <summary>
        /// メッセージプロシージャをオーバーライド
        /// http://msdn.microsoft.com/ja-jp/library/system.windows.forms.control.wndproc(v=vs.80).aspx
        /// </summary>
        /// <param name="m">メッセージ情報</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // WM_ButtonDblClkだけは拡張したどの画面にもすべて当てはまる
            // ダブルクリックしても展開されないようにしておく
            if (WM_LBUTTONDBLCLK == m.Msg)
            {
                // Returning before base.WndProc is what suppresses the default handling.
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }
    }
}
