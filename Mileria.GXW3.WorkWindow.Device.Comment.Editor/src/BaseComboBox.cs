/*
 * Adds clipboard editing and deletion to a combo box's edit text, for callers that invoke Copy,
 * Cut, Paste, Clear and CanPaste directly. The clipboard is reached through ClipBoard, and an
 * ExternalException from it becomes a false result instead of propagating. Cut and Paste rebuild
 * Text by splicing strings around SelectionStart and SelectionLength, then set the caret
 * themselves. Clear instead leaves the deletion to the control by sending a Delete key press to
 * its own window.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>    
    /// デバイス名コンボボックスコントロール。
    /// </summary>
    class BaseComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// キー押下メッセージ。
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Deleteキーの仮想キーコード。
        /// </summary>
        private const int VK_DELETE = 0x2E;

        /// <summary>    
        /// コンストラクタ。
        /// </summary>
        public BaseComboBox()
            : base()
        {
        }

        /// <summary>
        /// 対象コンポーネントのコピー書式をクリップボードにコピーする。
        /// </summary>
        /// <returns>
        /// 正常終了の場合は true、異常終了の場合は false
        /// </returns>
        /// <remarks>
        /// WINDOWSの仕様ではクリップボードはクリップボードの所有権があるメンバー変数を
        /// 設定する時のみ、クリップボードの所有権が確定できるため、クリップボードからのみ
        /// 入力する場合から直接代入できない
        /// </remarks>
        public bool Copy()
        {
            try
            {
                // Copy never alters Text; only the selected part is offered, which is an empty
                // string when nothing is selected.
                ClipBoard.SetDataObject(this.SelectedText);
            }
            catch (ExternalException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 対象コンポーネントのカット書式をクリップボードにコピーする。
        /// </summary>
        /// <returns>
        /// 正常終了の場合は true、異常終了の場合は false
        /// </returns>
        /// <remarks>
        /// WINDOWSの仕様ではクリップボードはクリップボードの所有権があるメンバー変数を
        /// 設定する時のみ、クリップボードの所有権が確定できるため、クリップボードからのみ
        /// 入力する場合から直接代入できない
        /// </remarks>
        public bool Cut()
        {
            try
            {
                // Text is changed only after the copy succeeds, so a failed copy leaves the box
                // untouched.
                ClipBoard.SetDataObject(this.SelectedText);
            }
            catch (ExternalException)
            {
                return false;
            }

            // カット
            string eText;
            // Example: Text "ABCDE" with SelectionStart 1 and SelectionLength 2 becomes "ADE", and
            // the caret returns to 1 with nothing selected.
            int selStart = this.SelectionStart;
            eText = this.Text.Substring(0, selStart);
            eText += this.Text.Substring(selStart + this.SelectionLength);
            this.Text = eText;
            this.SelectionStart = selStart;
            this.SelectionLength = 0;

            return true;
        }

        /// <summary>
        /// 対象コンポーネントにクリップボードの値を貼り付ける。
        /// </summary>
        /// <returns>
        /// 正常終了の場合は true、異常終了の場合は false
        /// </returns>
        public bool Paste()
        {
            string text = null;
            try
            {
                text = ClipBoard.GetText();
            }
            catch (ExternalException)
            {
            }

            // A failed read leaves text null, so a clipboard error and an empty clipboard both end
            // here with false.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            // Only the part before the first carriage return is used, so "AB\r\nCD" pastes "AB".
            int idx = text.IndexOf("\r");
            if (0 <= idx)
            {
                text = text.Substring(0, idx);
            }

            // 貼り付け
            string pText;
            int selStart = this.SelectionStart;
            // The selection is replaced: Text "X1Y" with SelectionStart 1 and SelectionLength 1,
            // pasting "22", gives "X22Y" with the caret at 3, just after the inserted text.
            pText = this.Text.Substring(0, selStart);
            pText += text;
            pText += this.Text.Substring(selStart + this.SelectionLength);
            this.Text = pText;
            this.SelectionStart = selStart + text.Length;
            this.SelectionLength = 0;

            return true;
        }

        /// <summary>
        /// 編集コントロールの選択テキストを消去する。
        /// </summary>
        public void Clear()
        {
            // The control's own Delete-key handling does the removal here, instead of the Text
            // splicing that Cut uses.
            NativeMethods.SendMessage(this.Handle, WM_KEYDOWN, new System.IntPtr(VK_DELETE), System.IntPtr.Zero);
        }

        /// <summary>
        /// クリップボードから呼び出し可能かどうか
        /// </summary>
        /// <returns>
        /// 可能な場合はtrue、不可能な場合はfalse
        /// </returns>
        /// <remarks>
        /// WINDOWSの仕様ではクリップボードはクリップボードの所有権があるメンバー変数を
        /// 設定する時のみ、クリップボードの所有権が確定できるため、クリップボードからのみ
        /// 入力する場合から直接代入できない
        /// </remarks>
        public bool CanPaste()
        {
            try
            {
                // A clipboard error is reported as false, the same answer as having no text to
                // paste.
                return ClipBoard.ContainsText();
            }
            catch (ExternalException)
            {
                return false;
            }
        }
    }
}
