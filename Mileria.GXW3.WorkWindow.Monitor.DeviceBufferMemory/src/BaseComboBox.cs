/*
 * Adds clipboard Copy, Cut and Paste and a Delete-key Clear to the shared ComboBoxEx base. Copy
 * and Cut put the selected text on the clipboard. Cut and Paste then rebuild Text from the pieces
 * around the selection and leave the caret collapsed after the edit. Each clipboard call turns an
 * ExternalException into a false result instead of letting it propagate. Clear sends a Delete key
 * press to the control's own handle instead of editing Text.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// Base combox
    /// </summary>
    internal class BaseComboBox : Mileria.GXW3.Standard.Managed.ComboBoxEx
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseComboBox()
            : base()
        {
        }

        #region Copy/Cut/Paste操作関連

        /// <summary>
        /// 選択されたテキストをクリップボードにコピーする処理
        /// </summary>
        /// <returns>正常終了の場合「true」を返し、そうでない場合「false」を返す</returns>
        public bool Copy()
        {
            // An ExternalException from the clipboard, such as when it cannot be opened, is
            // reported as false, and the control is left as it was.
            try
            {
                Clipboard.SetText(this.SelectedText);
            }
            catch (ExternalException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 選択されたテキストを切り取り、クリップボードにコピーする処理
        /// </summary>
        /// <returns>正常終了の場合「true」を返し、そうでない場合「false」を返す</returns>
        public bool Cut()
        {
            // クリップボードに切り取る文字列を転送
            try
            {
                // The clipboard is written first, so if that fails the method returns false and
                // the text stays uncut.
                Clipboard.SetText(this.SelectedText);
            }
            catch (ExternalException)
            {
                return false;
            }
            // 切り取り処理
            string str;
            // Offsets are read before Text is replaced. Example: Text "ABCDEF", start 2, length 2
            // gives "AB" + "EF" = "ABEF", with the caret put back at 2.
            int selectIndex = this.SelectionStart;

            str = this.Text.Substring(0, selectIndex);                          // 選択テキストの先頭まで抜き出し
            str += this.Text.Substring(selectIndex + this.SelectionLength);     // 選択テキストの末尾から文字列末尾を結合
            this.Text = str;

            this.SelectionStart = selectIndex;  // どこに選択位置を持っていくか...
            this.SelectionLength = 0;

            return true;
        }

        /// <summary>
        /// クリップボードからペーストする
        /// </summary>
        /// <remarks>
        /// 途中で改行はなし、すべて上段行への挿入扱い
        /// 選択範囲があれば、その範囲を置き換える
        /// </remarks>
        /// <returns>正常終了の場合「true」を返し、そうでない場合「false」を返す</returns>
        public bool Paste()
        {
            // クリップボードから文字列取得
            string clipboardStr = string.Empty;
            try
            {
                clipboardStr = Clipboard.GetText();
            }
            catch (ExternalException)
            {
                return false;
            }
            // An empty or unavailable clipboard returns false before the control is touched. A
            // text that starts with a carriage return passes this check, is cut to an empty string
            // below, and still removes the current selection.
            if (string.IsNullOrEmpty(clipboardStr))
            {
                return false;
            }

            // クリップボードに「改行」が含まれる可能性があれば、「改行」を削る
            int position = clipboardStr.IndexOf("\x000d");
            // 0以上は存在する
            if (0 <= position)
            {
                // 0も取ってしまっているので、行末に。
                clipboardStr = clipboardStr.Substring(0, position);
            }

            // 文字列を挿入する位置はわかりました
            // ペーストする
            string str;
            // Only text before the first carriage return is inserted, so "12\r\n34" pastes as
            // "12". Example: Text "ABCDEF", start 1, length 3, clipboard "XY" gives "A" + "XY" +
            // "EF" = "AXYEF", and the caret lands at 1 + 2 = 3, just after the inserted text.
            int selectIndex = this.SelectionStart;

            str = this.Text.Substring(0, selectIndex);                      // 選択位置(挿入位置)こみで、先頭から選択テキストの先頭まで抜き出し
            str += clipboardStr;                                            // クリップボードの文字列を挿入
            str += this.Text.Substring(selectIndex + this.SelectionLength); // 元の文字列から選択テキストの末尾から文字列末尾を結合

            this.Text = str;

            this.SelectionStart = selectIndex + clipboardStr.Length; // どこに選択位置を持っていくか...
            this.SelectionLength = 0;

            return true;
        }

        /// <summary>
        /// 選択されたテキストをデリート処理
        /// </summary>
        public new void Clear()
        {
            // WM_KEYDOWN (0x0100) / VK_DELETE (0x2E)
            NativeMethods.SendMessage(this.Handle, 0x0100, (System.IntPtr)0x2E, System.IntPtr.Zero);
        }

        /// <summary>
        /// クリップボードのテキスト貼り付け可能値確認
        /// </summary>
        /// <returns>テキスト貼り付け可能な場合「true」を返し、そうでない場合「false」を返す</returns>
        public bool CanPaste()
        {
            // This only reports whether text is present; an ExternalException while querying
            // counts as not pasteable.
            try
            {
                return Clipboard.ContainsText();
            }
            catch (ExternalException)
            {
                return false;
            }
        }
        #endregion
    }
}
