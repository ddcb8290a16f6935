/*
 * A text box that accepts only decimal digits, whether typed or pasted, and checks its value
 * against a range. OnKeyPress drops non-digit keys but lets Backspace and the clipboard shortcuts
 * through. WndProc routes every WM_PASTE to Paste, which inserts clipboard text only if it is all
 * digits, cut to fit MaxLength. CheckValue stores its result in ErrorValue for the caller to read
 * and, on success, rewrites the text without leading zeros.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 数値のみ入力可能なテキストボックスコントロール
    /// </summary>
    class NumericTextBox : TextBox
    {
        #region [Const]
        /// <summary>
        /// 貼り付けメッセージ
        /// </summary>
        private const int WM_PASTE = 0x0302;
        #endregion

        #region [Enum]
        /// <summary>
        /// エラー種別
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// 正常
            /// </summary>
            Succeed = 0,

            /// <summary>
            /// 範囲外エラー
            /// </summary>
            OutOfRange,

            /// <summary>
            /// 未入力エラー
            /// </summary>
            Empty,

            /// <summary>
            /// タイムアウト未満エラー
            /// </summary>
            TimeoutUnderInterval,

            /// <summary>
            /// エラーリッスン時間超過エラー
            /// </summary>
            TimeoutOverErrListenTime
        }
        #endregion

        #region [Properties]
        /// <summary>
        /// エラー種別
        /// </summary>
        public ErrorType ErrorValue { get; set; }
        #endregion

        #region [Constructor]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NumericTextBox() : base()
        {
        }
        #endregion

        #region [Protected/Private Method]
        /// <summary>
        /// 入力キーが変化した時に発生するイベント
        /// </summary>
        /// <param name="e">入力キーの情報</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Backspaceキーはそのまま通す
            if (0x08 == e.KeyChar)
            {
                // Backspace is let through so that digits can be deleted even though other typed
                // non-digits are blocked.
                return;
            }

            // 入力した文字コードに対し、数値以外の文字の場合は、無効にする。
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (0x01 != e.KeyChar) && (0x03 != e.KeyChar) && (0x16 != e.KeyChar) && (0x18 != e.KeyChar))
            {
                // Any character other than a digit, Backspace or the control codes for Ctrl+A,
                // Ctrl+C, Ctrl+V and Ctrl+X (0x01, 0x03, 0x16, 0x18) is marked handled, so it is
                // never inserted. The shortcuts stay usable, and a paste then arrives as WM_PASTE.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="e"></param>
        private void Paste(EventArgs e)
        {
            // クリップボードのデータをテキストデータで取得
            string szText = string.Empty;
            try
            {
                // A clipboard failure is swallowed and leaves the text empty, so nothing is
                // pasted.
                szText = Clipboard.GetText();
            }
            catch
            {
                // ※処理しない
            }

            // 数値のみ貼り付け可能
            if (!string.IsNullOrEmpty(szText) && System.Text.RegularExpressions.Regex.IsMatch(szText, "^[0-9]+$"))
            {
                // 最大文字数が設定されていた場合は、最大文字数より文字数を大きくしない
                if (0 < MaxLength)
                {
                    // 選択状態にあるデータの文字数を取得
                    int nSelectLength = SelectedText.Length;
                    // テキストボックスに貼り付ける文字の文字数を取得
                    int nInLength = szText.Length;
                    // テキストボックス入力中に保持している文字数を取得
                    int nInputLength = Text.Length;

                    // テキストボックス入力中に保持している文字数と
                    // テキストボックスに貼り付ける文字の文字数の合計が最大文字数を超えていた場合
                    if ((nInputLength - nSelectLength + nInLength) > MaxLength)
                    {
                        // 最大文字数に合わせて、貼り付ける文字数を切り捨てる
                        nInLength = MaxLength - (nInputLength - nSelectLength);
                        // Cuts the paste to the room left once the selection is replaced. For
                        // example, with MaxLength 5, text "123" with one character selected and
                        // "4567" on the clipboard: 3 - 1 + 4 = 6 > 5, so only "456" is inserted.
                        szText = szText.Substring(0, nInLength);
                    }
                }

                // テキストボックスに貼り付け
                SelectedText = szText;
            }
        }

        /// <summary>
        /// 任意のウィンドウメッセージを受け取った時に発生するイベント
        /// </summary>
        /// <param name="m">ウィンドウメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            if(WM_PASTE == m.Msg)
            {
                Paste(new EventArgs());
                // Returning without base.WndProc stops the default paste, so clipboard text that
                // fails the digit check is dropped rather than inserted.
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 値のチェック
        /// </summary>
        /// <param name="max">最大値</param>
        /// <param name="min">最小値</param>
        /// <returns></returns>
        public bool CheckValue(UInt32 max, UInt32 min)
        {
            UInt32 value = 0;

            // A read-only box always passes, whatever its text. The parameters take max before
            // min.
            if (ReadOnly)
            {
                ErrorValue = ErrorType.Succeed;
            }
            else if (string.IsNullOrEmpty(Text))
            {
                ErrorValue = ErrorType.Empty;
            }
            else if (!UInt32.TryParse(Text, out value) || (min > value) || (max < value))
            {
                // Text that does not parse as UInt32 is reported as OutOfRange, the same as a
                // number below min or above max. Both bounds are inclusive.
                ErrorValue = ErrorType.OutOfRange;
            }
            else
            {
                ErrorValue = ErrorType.Succeed;
                //文字列を正規化する
                Normalize();
            }

            if (ErrorValue != ErrorType.Succeed)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  文字列を正規化する
        /// </summary>
        private void Normalize()
        {
            int value = 0;
            // Parsing through int drops leading zeros, e.g. "0050" becomes "50". Setting Text
            // raises TextChanged.
            if (int.TryParse(Text, out value))
            {
                Text = value.ToString();
            }
        }
        #endregion
    }
}
