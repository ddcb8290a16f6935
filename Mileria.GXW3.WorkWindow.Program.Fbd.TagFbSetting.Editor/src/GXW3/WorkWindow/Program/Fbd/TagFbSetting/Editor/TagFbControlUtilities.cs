/*
 * Static helpers that give a WinForms TextBox clipboard-style cut, copy, paste and delete, plus
 * message-box display for the TagFB settings dialog. Cut is copy followed by delete of the
 * selection. Paste first strips control characters and then enforces a caller-supplied maximum
 * length, either replacing the current selection or inserting at the caret. ShowMessage casts the
 * numeric IDs in a TagFbResultModel to MessageBox enums and maps the DialogResult back to
 * MessageBoxStatus.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// TagFB設定ダイアログのユーティリティークラスです。
    /// </summary>
    internal static class TagFbControlUtilities
    {
        /// <summary>
        /// テキストボックスの切り取り処理
        /// </summary>
        /// <param name="textBox">対象のテキストボックス</param>
        /// <returns>True:切取り成功、False:切取り失敗</returns>
        internal static bool CutTextBox(TextBox textBox)
        {
            // An empty selection makes the copy fail, and then nothing is removed from the box.
            if (!TagFbControlUtilities.CopyTextBox(textBox))
            {
                return false;
            }

            textBox.SelectedText = string.Empty;
            return true;
        }

        /// <summary>
        /// テキストボックスのコピー処理
        /// </summary>
        /// <param name="textBox">対象のテキストボックス</param>
        /// <returns>True:コピー成功、False:コピー失敗</returns>
        internal static bool CopyTextBox(TextBox textBox)
        {
            string selectText = textBox.SelectedText;

            if (string.IsNullOrEmpty(selectText))
            {
                return false;
            }

            TagFbClipboardControl.SetData(selectText);
            return true;
        }

        /// <summary>
        /// テキストボックスの貼り付け処理
        /// </summary>
        /// <param name="textBox">対象のテキストボックス</param>
        /// <param name="addText">追加文字列</param>
        /// <param name="maxLength">最大文字数</param>
        /// <returns>True:貼り付け成功、False:貼り付け失敗</returns>
        internal static bool AddTextBox(TextBox textBox, string addText, int maxLength)
        {
            // クリップボードにある制御文字を除去して文字列を取得
            addText = TagFbControlUtilities.TrimControlData(addText);

            // テキストボックスで選択されている文字列があるかどうか
            if (!string.IsNullOrEmpty(textBox.SelectedText))
            {
                // 選択されている文字列の長さを足して十分な長さがあるかどうか
                int addMaxLength = maxLength - (textBox.TextLength - textBox.SelectedText.Length);
                // Room is the limit minus the text that remains after the selection is replaced.
                // For example, maxLength 10, 8 characters with 3 selected gives 10-(8-3)=5, so
                // pasting "abcdefg" inserts "abcde".
                if (addMaxLength < addText.Length)
                {
                    // 最大文字数より大きい場合は、大きい分を削った文字列を挿入
                    textBox.SelectedText = addText.Substring(0, addMaxLength);
                }
                else
                {
                    textBox.SelectedText = addText;
                }

                return true;
            }
            else
            {
                // 文字列が最大文字数に到達しているかどうか
                if (maxLength <= textBox.Text.Length)
                {
                    // With no selection and the box already at or above the limit, nothing is
                    // pasted and the call reports failure.
                    return false;
                }

                // 入力位置を取得
                int cusser = textBox.SelectionStart;
                // The new text is built as: left of the caret, then the pasted part, then right of
                // the caret. Text is replaced wholesale, so the caret is restored afterwards.
                string workStr = string.Empty;

                // 入力位置の左の文字を退避
                workStr = textBox.Text.Substring(0, cusser);

                // 最大文字数からあと何個入力できるかを算出し
                // 足りない場合は切り詰めて格納
                int maxSetLength = maxLength - textBox.Text.Length;
                int setLength = 0;
                // For example, text of length 6, maxLength 10, caret at 2 and paste "xyzab12":
                // maxSetLength is 4, so "xyza" goes in at position 2 and the caret ends at 6.
                if (maxSetLength < addText.Length)
                {
                    workStr = workStr + addText.Substring(0, maxSetLength);
                    setLength = maxSetLength;
                }
                else
                {
                    workStr = workStr + addText;
                    setLength = addText.Length;
                }

                // カーソルの右の文字列を結合
                workStr = workStr + textBox.Text.Substring(cusser);

                // workStrをテキストボックスに格納
                textBox.Text = workStr;
                textBox.SelectionStart = cusser + setLength;

                return true;
            }
        }

        /// <summary>
        /// テキストボックスの削除処理
        /// </summary>
        /// <param name="textBox">対象のテキストボックス</param>
        /// <returns>True:削除成功、False:削除失敗</returns>
        internal static bool DeleteTextBox(TextBox textBox)
        {
            if (string.IsNullOrEmpty(textBox.SelectedText))
            {
                return false;
            }

            textBox.SelectedText = string.Empty;
            return true;
        }

        /// <summary>
        /// メッセージを表示します。
        /// </summary>
        /// <param name="result">data</param>
        /// <returns>選択メッセージ</returns>
        internal static TagFbResultModel.MessageBoxStatus ShowMessage(TagFbResultModel result)
        {
            // The result model's ButtonsID, IconID and ButtonsFocusID are passed as the numeric
            // values of the MessageBoxButtons, MessageBoxIcon and MessageBoxDefaultButton enums.
            return GetMessageBoxStatus(MessageBox.Show(result.Message, result.TitleMessage, (MessageBoxButtons)result.ButtonsID, (MessageBoxIcon)result.IconID, (MessageBoxDefaultButton)result.ButtonsFocusID));
        }

        /// <summary>
        /// メッセージボックスの選択結果を返す。
        /// </summary>
        /// <param name="result">ダイアログ選択結果</param>
        /// <returns>選択メッセージ</returns>
        private static TagFbResultModel.MessageBoxStatus GetMessageBoxStatus(DialogResult result)
        {
            // Yes is the fallback, so OK and any result without a case (Abort, Retry, Ignore,
            // None) are reported as Yes.
            TagFbResultModel.MessageBoxStatus status = TagFbResultModel.MessageBoxStatus.Yes;

            switch (result)
            {
                case DialogResult.Yes:
                    status = TagFbResultModel.MessageBoxStatus.Yes;
                    break;

                case DialogResult.No:
                    status = TagFbResultModel.MessageBoxStatus.No;
                    break;

                case DialogResult.OK:
                    status = TagFbResultModel.MessageBoxStatus.Yes;
                    break;

                case DialogResult.Cancel:
                    status = TagFbResultModel.MessageBoxStatus.Cancel;
                    break;
            }

            return status;
        }

        /// <summary>
        /// クリップボードから取得した文字列に含まれる制御文字を除去します。
        /// </summary>
        /// <param name="trimData">クリップボードから取得した文字列</param>
        /// <returns>制御文字を除去した文字列</returns>
        public static string TrimControlData(string trimData)
        {
            string trimmedStr = string.Empty;
            // char.IsControl also matches tab, CR and LF, so multi-line or tab-separated clipboard
            // text is joined into one line.
            foreach (char c in trimData)
            {
                if (!char.IsControl(c))
                {
                    trimmedStr += c;
                }
            }

            return trimmedStr;
        }
    }
}
