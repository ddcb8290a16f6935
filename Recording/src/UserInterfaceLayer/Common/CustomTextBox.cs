/*
 * A TextBox that raises a cancellable TextChanging event with the would-be text before a typed or
 * pasted character is applied. When focus leaves with changed text it also raises a cancellable
 * TextValidating event. Typing goes through OnKeyPress and pasting through WndProc, and both build
 * the candidate string with GetNextString from the current selection. OnEnter saves the text in
 * m_lastText, and OnValidating compares against it and reverts to it on cancel; m_changing stops
 * these two from overwriting each other's state. A ToolTip shows the full text on hover when it
 * does not fit, and is cleared on leave or on any text change.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
namespace Recording.UserInterfaceLayer.Common
{
    /// <summary>
    /// 独自実装のテキストボックスクラス
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// テキスト変更中イベントハンドラ
        /// </summary>
        /// <param name="sender">発火コントロール</param>
        /// <param name="e">パラメータ</param>
        public delegate void TextChangingEventHandler(object sender, CustomTextBoxTextChangingEventArgs e);

        /// <summary>
        /// テキスト検証中イベントハンドラ
        /// </summary>
        /// <param name="sender">発火コントロール</param>
        /// <param name="e">パラメータ</param>
        public delegate void TextValidatingEventHandler(object sender, CustomTextBoxTextValidatingEventArgs e);

        /// <summary>
        /// ペーストデータ判定
        /// </summary>
        private const int WM_PASTE = 770;

        /// <summary>
        /// エディタ開始時の文字列
        /// </summary>
        private string m_lastText;

        /// <summary>
        /// 処理中
        /// </summary>
        private bool m_changing;

        /// <summary>
        /// ツールチップ
        /// </summary>
        private ToolTip m_toolTip;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomTextBox()
        {
            this.Initialize();
        }

        /// <summary>
        /// テキスト変更中イベント
        /// </summary>
        public event TextChangingEventHandler TextChanging;

        /// <summary>
        /// テキスト検証中イベント
        /// </summary>
        public event TextValidatingEventHandler TextValidating;

        /// <summary>
        /// 検証がキャンセルされたかどうかを取得・設定する
        /// </summary>
        public static bool ValidatingCanceled { get; set; }

        #region 終了処理
        /// <summary>
        /// コンポーネント終了
        /// </summary>
        /// <param name="disposing">
        /// 任意のコンポーネント破棄時はtrue、それ以外はfalse
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // リソースの解放
            if (disposing == true && m_toolTip != null)
            {
                m_toolTip.Dispose();
                // With the field set to null, a repeated Dispose skips the tooltip.
                m_toolTip = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 外部処理

        #region 初期化

        /// <summary>
        /// コンポーネント設定
        /// </summary>
        private void Initialize()
        {
            m_lastText = string.Empty;
            m_changing = false;
            m_toolTip = new ToolTip();
        }

        #endregion

        #region Winドウズフォーム

        /// <summary>
        /// Winドウズフォーム処理
        /// </summary>
        /// <param name="m">Windowsメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Only editable boxes take this path; in a read-only box the paste message goes to the
            // default handling.
            if (m.Msg == WM_PASTE && !this.ReadOnly)
            {
                // Clipboard.GetText returns an empty string when there is no text. The loop then
                // runs zero times, but the message is still consumed.
                string text = Clipboard.GetText();
                if (text != null)
                {
                    // A paste is replayed one character at a time, as if typed, so a handler can
                    // cancel single characters. Example: pasting "ab" into "xy" with the caret at
                    // 1 gives "xay" with the caret at 2, then "xaby" with the caret at 3.
                    foreach (Char keyChar in text.ToCharArray())
                    {
                        bool isFilter = true;
                        // In a single-line box, CR and LF are dropped without raising
                        // TextChanging.
                        if (!this.Multiline)
                        {
                            // Multiline = falseの場合は改行・復帰は抜く
                            if (keyChar == '\n' || keyChar == '\r')
                            {
                                isFilter = false;
                            }
                        }

                        if (isFilter)
                        {
                            CustomTextBoxTextChangingEventArgs args = new CustomTextBoxTextChangingEventArgs
                            {
                                PrevText = this.Text,
                                NextText = this.GetNextString(keyChar),
                                KeyChar = keyChar
                            };
                            this.OnTextChanging(args);
                            // A character is applied only if no handler cancelled it and the
                            // result fits MaxLength; a character that would exceed it is skipped.
                            if (!args.Cancel && this.GetNextString(keyChar).Length <= this.MaxLength)
                            {
                                int sstart = this.SelectionStart;
                                // Assigning Text resets the caret, so it is placed again from the
                                // saved start plus the one inserted character.
                                this.Text = this.GetNextString(keyChar);
                                this.SelectionStart = sstart + 1;
                                this.SelectionLength = 0;
                            }
                        }
                    }

                    // Returning here skips base.WndProc, so the default paste does not insert the
                    // clipboard a second time.
                    return;
                }
            }

            base.WndProc(ref m);
        }
        #endregion     

        /// <summary>
        /// 入力時ハンドラ
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // While OnValidating is running, m_changing is set, and entering does not overwrite
            // the saved text or the selection.
            if (!m_changing)
            {
                // This value is what OnValidating compares against and what it restores on cancel.
                m_lastText = this.Text;
                this.SelectAll();
            }
        }

        /// <summary>
        /// カーソルがコントロールに入った時
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The tooltip is offered only for unmasked boxes, so password text is never shown in
            // it.
            if (this.UseSystemPasswordChar == false)
            {
                if (this.PasswordChar.Equals('\0') == true)
                {
                    Size clientSize = this.ClientSize;
                    Size size2 = TextRenderer.MeasureText(this.Text, this.Font);
                    // MeasureText measures the whole text in the current font; the tooltip is set
                    // only when that is wider or taller than the client area.
                    if (clientSize.Width < size2.Width || clientSize.Height < size2.Height)
                    {
                        // 文字列を見るためにツールチップをセットする
                        m_toolTip.SetToolTip(this, this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// カーソルがコントロールから出た時
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing on leave means a later hover measures the text again instead of reusing an
            // old tip.
            m_toolTip.SetToolTip(this, string.Empty);
        }

        /// <summary>
        /// テキスト変更時ハンドラ
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Any text change removes the current tip so it never shows old text.
            m_toolTip.SetToolTip(this, string.Empty);
        }

        /// <summary>
        /// KeyPressイベントハンドラ
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // KeyPress subscribers run first, and their Handled flag is not checked here.
            // Printable characters always raise TextChanging. CR and LF raise it only in multiline
            // boxes, and characters 30 and 31 also raise it. Other control characters, such as
            // backspace, pass through with no event, so deletions are not reported.
            if (Char.IsControl(e.KeyChar) == false)
            {
                // イベント作成
                CustomTextBoxTextChangingEventArgs args = new CustomTextBoxTextChangingEventArgs
                {
                    PrevText = this.Text,
                    NextText = this.GetNextString(e.KeyChar),
                    KeyChar = e.KeyChar
                };

                // イベントの発火
                this.OnTextChanging(args);

                // キャンセル
                if (args.Cancel)
                {
                    // Setting Handled keeps the TextBox from inserting the character.
                    e.Handled = true;
                    return;
                }
            }
            else if ('\n' == e.KeyChar || '\r' == e.KeyChar)
            {
                // 改行・復帰は複数行のみ
                if (this.Multiline)
                {
                    // イベント作成
                    CustomTextBoxTextChangingEventArgs args = new CustomTextBoxTextChangingEventArgs
                    {
                        PrevText = this.Text,
                        NextText = this.GetNextString(e.KeyChar),
                        KeyChar = e.KeyChar
                    };

                    // イベントの発火
                    this.OnTextChanging(args);

                    // キャンセル
                    if (args.Cancel)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else if (30 == e.KeyChar || 31 == e.KeyChar)
            {
                // イベント作成
                CustomTextBoxTextChangingEventArgs args = new CustomTextBoxTextChangingEventArgs
                {
                    PrevText = this.Text,
                    NextText = this.GetNextString(e.KeyChar),
                    KeyChar = e.KeyChar
                };

                // イベントの発火
                this.OnTextChanging(args);

                // キャンセル
                if (args.Cancel)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (127 <= e.KeyChar)
            {
                // 入力文字コードが127以上の制御文字は無効
                e.Handled = true;
            }
        }

        /// <summary>
        /// コマンドキー処理
        /// </summary>
        /// <param name="msg">
        /// Windows
        /// メッセージ
        /// </param>
        /// <param name="keyData">
        /// キー値
        /// </param>
        /// <returns>
        /// 成功した場合はtrue、それ以外の場合はfalse
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // CTRL＋BackSpace操作を無効にする
            if ((Keys.Back | Keys.Control) == keyData)
            {
                // Returning true marks the key as processed, so Ctrl+Backspace never reaches the
                // text box.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// キーコードを付加した文字列を取得
        /// </summary>
        /// <param name="keyChar">文字コード</param>
        /// <returns>文字列</returns>
        private string GetNextString(Char keyChar)
        {
            // The result is the text before the selection, then keyChar, then the text after the
            // selection. Example: Text "abcdef", SelectionStart 2, SelectionLength 2, keyChar 'X'
            // gives "ab"+"X"+"ef" = "abXef". With SelectionLength 0 it gives "abXcdef".
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append(this.Text.Substring(0, this.SelectionStart));
            buf.Append(keyChar);

            if (this.SelectionLength <= 0)
            {
                buf.Append(this.Text.Substring(this.SelectionStart));
            }
            else
            {
                buf.Append(this.Text.Substring(this.SelectionStart + this.SelectionLength));
            }

            return buf.ToString();
        }

        /// <summary>
        /// 検証中の処理
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // m_changing keeps validation from running again when the revert below sets Text and
            // SelectAll, or when a handler causes nested focus events.
            if (!m_changing)
            {
                m_changing = true;
                // Unchanged text raises no TextValidating event.
                if (m_lastText != this.Text)
                {
                    CustomTextBoxTextValidatingEventArgs args = new CustomTextBoxTextValidatingEventArgs
                    {
                        PrevText = m_lastText, 
                        NextText = this.Text
                    };
                    this.OnTextValidating(args);
                    
                    if (args.Cancel)
                    {
                        // On cancel, the text goes back to the saved value and is selected, and
                        // e.Cancel keeps focus in the box.
                        this.Text = m_lastText;
                        this.SelectAll();
                        e.Cancel = true;
                        // This static flag is shared by every CustomTextBox. It is only ever set
                        // to true in this class.
                        ValidatingCanceled = true;
                    }
                    else
                    {
                        // An accepted value becomes the new baseline for the next comparison.
                        m_lastText = this.Text;
                    }
                }
                
                m_changing = false;
            }
            // The base handler runs even after a cancel, so Validating subscribers still run and
            // can see e.Cancel.
            base.OnValidating(e);
        }

        /// <summary>
        /// テキスト変更前のイベント発火
        /// </summary>
        /// <param name="e">テキスト変更イベントパラメータ</param>
        private void OnTextChanging(CustomTextBoxTextChangingEventArgs e)
        {
            if (this.TextChanging != null)
            {
                this.TextChanging(this, e);
            }
        }

        /// <summary>
        /// テキスト検証中のイベント発火
        /// </summary>
        /// <param name="e">テキスト検証イベントパラメータ</param>
        private void OnTextValidating(CustomTextBoxTextValidatingEventArgs e)
        {
            if (this.TextValidating != null)
            {
                this.TextValidating(this, e);
            }
        }
        #endregion
    }

    /// <summary>
    /// IPコントロール入力検証イベントパラメータ
    /// </summary>
    public class IPAddressControlIPTextValidatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IPAddressControlIPTextValidatingEventArgs()
        {
            // Both texts start empty, so a handler sees an empty string rather than null unless a
            // value was assigned.
            this.PrevIPText = string.Empty;
            this.NextIPText = string.Empty;
        }
        /// <summary>
        /// 変更前データ【Get&Set】
        /// </summary>
        public string PrevIPText { get; set; }

        /// <summary>
        /// 変更後データ【Get&Set】
        /// </summary>
        public string NextIPText { get; set; }
    }

    /// <summary>
    /// 独自実装のテキストボックスクラス用テキスト変更時イベントパラメータ
    /// </summary>
    public class CustomTextBoxTextChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomTextBoxTextChangingEventArgs()
        {
            // The defaults are empty texts and a NUL key character; CustomTextBox always sets all
            // three when it raises TextChanging.
            this.PrevText = string.Empty;
            this.NextText = string.Empty;
            this.KeyChar = '\0';
        }

        /// <summary>
        /// 変更前データ【Get&Set】
        /// </summary>
        public string PrevText
        {
            get; set;
        }

        /// <summary>
        /// 変更後データ【Get&Set】
        /// </summary>
        public string NextText
        {
            get; set;
        }

        /// <summary>
        /// 入力文字データ【Get&Set】
        /// </summary>
        public char KeyChar
        {
            get; set;
        }
    }

    /// <summary>
    /// 独自実装のテキストボックスクラス用テキスト検証中イベントパラメータ
    /// </summary>
    public class CustomTextBoxTextValidatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomTextBoxTextValidatingEventArgs()
        {
            // OnValidating fills both texts: PrevText with the saved baseline and NextText with
            // the current Text.
            this.PrevText = string.Empty;
            this.NextText = string.Empty;
        }

        /// <summary>
        /// 変更前データ【Get&Set】
        /// </summary>
        public string PrevText
        {
            get; set;
        }

        /// <summary>
        /// 変更後データ【Get&Set】
        /// </summary>
        public string NextText
        {
            get; set;
        }
    }
}
