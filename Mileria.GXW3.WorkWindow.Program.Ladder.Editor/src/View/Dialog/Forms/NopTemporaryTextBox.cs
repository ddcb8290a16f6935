/*
 * A text box that handles paste itself and inserts only the clipboard's Unicode text up to the
 * first carriage return, so the box receives a single line; with no Unicode text on the clipboard,
 * pasting does nothing.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// NopTemporalyのテキストボックスのクラス
    /// </summary>
    public class NopTemporaryTextBox : TextBox
    {
        /// <summary>
        /// Ctrl+V操作確定時を判定する
        /// </summary>
        /// <param name="m">m</param>
        /// <remarks>押下されたキーを確認する</remarks>
        protected override void WndProc( ref Message m )
        {
            const int WM_PASTE = 0x302;

            // ペーストされてきたのを受け取る。
            if ( WM_PASTE == m.Msg )
            {
                object data = Clipboard.GetDataObject().GetData( DataFormats.UnicodeText );
                if ( data == null )
                {
                    return;
                }
                // Clipboard.GetDataObject().GetData 改行コード付きで貼り付けて来るのでそのまま貼り付けると、複数行になってしまうので分割する。
                string[] text = data.ToString().Split( new char[] { '\r' } );
                // Returning here skips the default paste handling.
                this.Paste( text[ 0 ] );
                return;
            }
            base.WndProc( ref m );
        }
    }
}
