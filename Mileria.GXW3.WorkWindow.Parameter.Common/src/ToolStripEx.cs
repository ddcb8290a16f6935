/*
 * A ToolStrip that lets the click which activates its window also reach the strip. When the
 * default handler answers WM_MOUSEACTIVATE with MA_ACTIVATEANDEAT, which would discard that click,
 * the answer becomes MA_ACTIVATE, which activates and keeps it.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    using System;

    internal class ToolStripEx : System.Windows.Forms.ToolStrip
    {
        private const uint WM_MOUSEACTIVATE = 0x0021;   // マウスクリックでのアクティブ化
        private const uint MA_ACTIVATE = 1;

        private const uint MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// メッセージプロシージャをオーバーライド
        /// http://msdn.microsoft.com/ja-jp/library/system.windows.forms.control.wndproc(v=vs.80).aspx
        /// </summary>
        /// <param name="m">メッセージ情報</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base handler runs first so that m.Result holds its answer before it is checked
            // and rewritten.
            base.WndProc(ref m);

            if (WM_MOUSEACTIVATE == m.Msg && (IntPtr)MA_ACTIVATEANDEAT == m.Result)
            {
                // 返す値を変更する
                m.Result = (IntPtr)MA_ACTIVATE;
            }
        }
    }
}
